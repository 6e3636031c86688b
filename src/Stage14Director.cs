/*
 * Runs page 14: on load it sends a Pages analytics event, raises the saved STAGE and HARDSTAGE
 * progress and sets the header for TIME or HARD mode. Each frame it loads Stage15Scene once the
 * progress bar image is full. In TIME mode it adds frame time to the total read from TIME, shows
 * it in the header and writes it back each frame.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Stage14Director : MonoBehaviour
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
			{"Page14",true}
		};
		Analytics.CustomEvent(eventName, param);
		progressbar = GameObject.Find("ProgressBarPrefab");
		// Writes 14 only when the stored stage is 14 or lower, or missing, so a later stage
		// already reached is kept.
		if (PlayerPrefs.GetInt("STAGE", 14) <= 14)
		{
			PlayerPrefs.SetInt("STAGE", 14);
		}

		// Page 14 counts as hard stage 9; only written in HARD mode and never lowers a higher
		// value.
		if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 9 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			PlayerPrefs.SetInt("HARDSTAGE", 9);
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack = PlayerPrefs.GetFloat("TIME", 0);
			header.GetComponent<Text>().text = "<color=white><b>PAGE 14 </b> TIME: " + attack.ToString("F2") + "</color>";
		}
		else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			header.GetComponent<Text>().text = "<color=white><b>HARD 09 </b> TAP ENTER</color>";
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (progressbar.GetComponent<Image>().fillAmount >= 1)
		{
			SceneManager.LoadScene("Stage15Scene");
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack += Time.deltaTime;
			header.GetComponent<Text>().text = "<color=white><b>PAGE 14 </b> TIME: " + attack.ToString("F2") + "</color>";
			PlayerPrefs.SetFloat("TIME", attack);
		}
	}
}
