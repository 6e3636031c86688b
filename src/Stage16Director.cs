/*
 * Sets up page 16: it sends an analytics event, records progress in PlayerPrefs and writes the
 * header for the current mode. Update loads Stage17Scene once the progress bar image is completely
 * filled. In TIME mode, Update also adds each frame's time to a running total, shows it in the
 * header and saves it to PlayerPrefs. Because the total is saved, the next stage's director can
 * continue from it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class Stage16Director : MonoBehaviour
{
    private GameObject header;
    private float attack;
    private GameObject progressbar;

    // Use this for initialization
    void Start()
    {
        header = GameObject.Find("HeaderStageName");
        Analytics.CustomEvent("Pages", new Dictionary<string,object> { { "Page16", true } } );
        progressbar = GameObject.Find("ProgressBarPrefab");
        // STAGE is only ever raised. A stored 20 stays 20, a stored 10 becomes 16, and a missing
        // key reads as 16 and is then written.
        if (PlayerPrefs.GetInt("STAGE", 16) <= 16)
        {
            PlayerPrefs.SetInt("STAGE", 16);
        }
        // In HARD mode this page counts as hard stage 11. HARDSTAGE is raised to 11 only if it is
        // currently 11 or lower.
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 11 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            PlayerPrefs.SetInt("HARDSTAGE", 11);
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            // Resumes from the total saved by earlier stages, or from 0 if nothing was saved. "F2"
            // shows two decimals, for example 12.3456 is shown as "12.35".
            attack = PlayerPrefs.GetFloat("TIME", 0);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 16 </b> TIME: " + attack.ToString("F2") + "</color>";
        }
        else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            header.GetComponent<Text>().text = "<color=white><b>HARD 11 </b> TAP ENTER</color>";
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // This check runs every frame with no flag, so it relies on the scene change to stop it.
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            SceneManager.LoadScene("Stage17Scene");
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 16 </b> TIME: " + attack.ToString("F2") + "</color>";
            // The total is saved every frame, so the value is current whenever the scene switches.
            PlayerPrefs.SetFloat("TIME", attack);
        }
    }
}
