/*
 * Runs page 11: on load it sends a Pages analytics event, caps the frame rate at 60, raises the
 * saved STAGE and HARDSTAGE progress and sets the header text for TIME or HARD mode. Each frame it
 * loads Stage12Scene once the progress bar image is full. In TIME mode it adds the frame time to a
 * running total, shows it in the header and writes it back to TIME, so the timer carries over
 * between pages.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Stage11Director : MonoBehaviour
{
	GameObject header;
	float attack = 0;
	GameObject progressbar;

	// Use this for initialization
	void Start()
	{
		header = GameObject.Find("HeaderStageName");
		var eventName = "Pages";
		var param = new Dictionary<string, object>
		{
			{"Page11",true}
		};
		Analytics.CustomEvent(eventName, param);
		Application.targetFrameRate = 60;
		progressbar = GameObject.Find("ProgressBarPrefab");

		// Writes 11 only when the stored stage is 11 or lower, or missing since the default is 11,
		// so a later stage already reached is kept.
		if (PlayerPrefs.GetInt("STAGE", 11) <= 11)
		{
			PlayerPrefs.SetInt("STAGE", 11);
		}

		// HARD progress is counted separately; page 11 is hard stage 6 and is only written in HARD
		// mode, never lowering a higher value.
		if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 6 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			PlayerPrefs.SetInt("HARDSTAGE", 6);
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack = PlayerPrefs.GetFloat("TIME", 0);
			// F2 gives two decimals, so 3.14159 seconds shows as 3.14.
			header.GetComponent<Text>().text = "<color=white><b>PAGE 11 </b> TIME: " + attack.ToString("F2") + "</color>";
		}
		else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			header.GetComponent<Text>().text = "<color=white><b>HARD 06 </b> TAP ENTER</color>";
		}

	}
	
	// Update is called once per frame
	void Update()
	{
		if (progressbar.GetComponent<Image>().fillAmount >= 1)
		{
			SceneManager.LoadScene("Stage12Scene");
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack += Time.deltaTime;
			header.GetComponent<Text>().text = "<color=white><b>PAGE 11 </b> TIME: " + attack.ToString("F2") + "</color>";
			PlayerPrefs.SetFloat("TIME", attack);
		}
	}
}
