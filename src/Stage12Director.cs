/*
 * Runs page 12: on load it sends a Pages analytics event, raises the saved STAGE and HARDSTAGE
 * progress and sets the header for TIME or HARD mode. Each frame it loads Stage13Scene once the
 * progress bar image is full. In TIME mode it keeps adding frame time to the total read from TIME,
 * shows it in the header and saves it each frame, so the next page continues counting from it.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Stage12Director : MonoBehaviour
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
			{"Page12",true}
		};
		Analytics.CustomEvent(eventName, param);
		progressbar = GameObject.Find("ProgressBarPrefab");
		// Writes 12 only when the stored stage is 12 or lower, or missing, so a later stage
		// already reached is kept.
		if (PlayerPrefs.GetInt("STAGE", 12) <= 12)
		{
			PlayerPrefs.SetInt("STAGE", 12);
		}

		// Page 12 counts as hard stage 7; the value is raised only in HARD mode and never lowered.
		if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 7 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			PlayerPrefs.SetInt("HARDSTAGE", 7);
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack = PlayerPrefs.GetFloat("TIME", 0);
			header.GetComponent<Text>().text = "<color=white><b>PAGE 12 </b> TIME: " + attack.ToString("F2") + "</color>";
		}
		else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			header.GetComponent<Text>().text = "<color=white><b>HARD 07 </b> TAP ENTER</color>";
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (progressbar.GetComponent<Image>().fillAmount >= 1)
		{
			SceneManager.LoadScene("Stage13Scene");
		}

		// The scene load above does not end this frame, so the timer is still updated once more
		// before the change.
		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack += Time.deltaTime;
			header.GetComponent<Text>().text = "<color=white><b>PAGE 12 </b> TIME: " + attack.ToString("F2") + "</color>";
			PlayerPrefs.SetFloat("TIME", attack);
		}
	}
}
