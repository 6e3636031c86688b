/*
 * On start, it logs a Page10 analytics event and saves stage 10 as reached. Each frame it loads
 * Stage11Scene once the bar is full; in TIME mode it also shows the running time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class Stage10Director : MonoBehaviour

{


	private GameObject header;
    private float attack;
    private GameObject progressbar;

	// Use this for initialization
	void Start () {

        header = GameObject.Find("HeaderStageName");

		Analytics.CustomEvent("Pages", new Dictionary<string, object>
					  {
						{ "Page10", true }

					  });
		progressbar = GameObject.Find("ProgressBarPrefab");


        // Never lowers STAGE: a missing key reads as 10 and is written, 9 becomes 10, and 14 is
        // left alone.
        if (PlayerPrefs.GetInt("STAGE", 10) <= 10)
        {
            PlayerPrefs.SetInt("STAGE", 10);
        }


		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{

			attack = PlayerPrefs.GetFloat("TIME", 0f);
			header.GetComponent<Text>().text = "<color=white><b>PAGE 10 </b> TIME: " + attack.ToString("F2") + "</color>";


		}

	}
	
	// Update is called once per frame
	void Update () {
		
		if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            SceneManager.LoadScene("Stage11Scene");
        }


		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			// The time carries across stages through the TIME key, which is rewritten every frame.
			// F2 shows two decimals, so 12.346 displays as 12.35.
			attack += Time.deltaTime;
			header.GetComponent<Text>().text = "<color=white><b>PAGE 10 </b> TIME: " + attack.ToString("F2") + "</color>";
			PlayerPrefs.SetFloat("TIME", attack);
		}

    }
}
