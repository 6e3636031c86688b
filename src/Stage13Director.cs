using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

using System.Collections.Generic;
using UnityEngine.UI;


/// <summary>
/// Stage 13 director; HARD page 13 is hard stage 8, and a full progress bar loads Stage 14.
/// </summary>
public class Stage13Director : MonoBehaviour
{
	GameObject header;
	float attack = 0;
	GameObject progressbar;
	GameObject scrollbar;

	// Use this for initialization
	void Start()
	{
		header = GameObject.Find("HeaderStageName");
		var eventName = "Pages";
		var param = new Dictionary<string, object>
		{
			{"Page13",true}
		};
		Analytics.CustomEvent(eventName, param);
		progressbar = GameObject.Find("ProgressBarPrefab");

		// Keeps the highest stage reached; never lowers it.
		if (PlayerPrefs.GetInt("STAGE", 13) <= 13)
		{
			PlayerPrefs.SetInt("STAGE", 13);
		}

		if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 8 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			PlayerPrefs.SetInt("HARDSTAGE", 8);
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack = PlayerPrefs.GetFloat("TIME", 0);
			header.GetComponent<Text>().text = "<color=white><b>PAGE 13 </b> TIME: " + attack.ToString("F2") + "</color>";
		}
		else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			header.GetComponent<Text>().text = "<color=white><b>HARD 08 </b> TAP ENTER</color>";
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (progressbar.GetComponent<Image>().fillAmount >= 1)
		{
			SceneManager.LoadScene("Stage14Scene");
		}

		// The header shows the running time with two decimals, e.g. 12.345 shows as "12.35".
		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack += Time.deltaTime;
			header.GetComponent<Text>().text = "<color=white><b>PAGE 13 </b> TIME: " + attack.ToString("F2") + "</color>";
			PlayerPrefs.SetFloat("TIME", attack);
		}
	}
}
