/*
 * Runs page 15: on load it sends a Pages analytics event, raises the saved STAGE and HARDSTAGE
 * progress and sets the header for TIME or HARD mode. Each frame it loads Stage16Scene once the
 * progress bar image is full. In TIME mode it adds frame time to the total read from TIME, shows
 * it in the header and saves it every frame, so the count carries over to the next page.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Stage15Director : MonoBehaviour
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
			{"Page15",true}
		};
		Analytics.CustomEvent(eventName, param);
		progressbar = GameObject.Find("ProgressBarPrefab");

		// Writes 15 only when the stored stage is 15 or lower, or missing, so a later stage
		// already reached is kept.
		if (PlayerPrefs.GetInt("STAGE", 15) <= 15)
		{
			PlayerPrefs.SetInt("STAGE", 15);
		}

		// Page 15 counts as hard stage 10; raised only in HARD mode and never lowered.
		if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 10 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			PlayerPrefs.SetInt("HARDSTAGE", 10);
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack = PlayerPrefs.GetFloat("TIME", 0);
			header.GetComponent<Text>().text = "<color=white><b>PAGE 15 </b> TIME: " + attack.ToString("F2") + "</color>";
		}
		else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			header.GetComponent<Text>().text = "<color=white><b>HARD 10 </b> TAP ENTER</color>";
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (progressbar.GetComponent<Image>().fillAmount >= 1)
		{
			SceneManager.LoadScene("Stage16Scene");
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack += Time.deltaTime;
			header.GetComponent<Text>().text = "<color=white><b>PAGE 15 </b> TIME: " + attack.ToString("F2") + "</color>";
			PlayerPrefs.SetFloat("TIME", attack);
		}
	}
}
