/*
 * Handles page 20. It logs analytics and raises the STAGE and HARDSTAGE progress values. In TIME
 * mode it resumes the saved clock, and in HARD mode it labels the page "HARD 15". Each frame it
 * advances when the progress bar is full, and in TIME mode it ticks and saves the clock.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class Stage20Director : MonoBehaviour
{

	float attack = 0;

	GameObject header;

	GameObject progressbar;

	// Start is called before the first frame update
	void Start()
    {
		header = GameObject.Find("HeaderStageName");

		Analytics.CustomEvent("Pages", new Dictionary<string, object>
			{
				{"Page20", true},
			});

		progressbar = GameObject.Find("ProgressBarPrefab");

		// Raises STAGE to at least 20 and never lowers a later page already reached.
		if (PlayerPrefs.GetInt("STAGE", 20) <= 20)
		{
			PlayerPrefs.SetInt("STAGE", 20);
		}

		// Only in HARD mode is HARDSTAGE raised to 15. A stored 16 stays as it is.
		if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 15 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			PlayerPrefs.SetInt("HARDSTAGE", 15);
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			// Continues from the time the previous page saved. If nothing was stored, it starts
			// from 0.
			attack = PlayerPrefs.GetFloat("TIME", 0);
			header.GetComponent<Text>().text = "<color=white><b>PAGE 20 </b> TIME: " + attack.ToString("F2") + "</color>";
		}
		else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			header.GetComponent<Text>().text = "<color=white><b>HARD 15 </b> TAP ENTER</color>";
		}

		
	}

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            // HARD mode skips page 21 and jumps to Stage22Scene.
            if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
            {
                SceneManager.LoadScene("Stage22Scene");
            }
            else
            {
				SceneManager.LoadScene("Stage21Scene");
			}
		}

		// The clock keeps running until the scene changes, and it is saved each frame so the next
		// page can pick it up.
		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack += Time.deltaTime;
			header.GetComponent<Text>().text = "<color=white><b>PAGE 20 </b> TIME: " + attack.ToString("F2") + "</color>";
			PlayerPrefs.SetFloat("TIME", attack);

		}
	}

}
