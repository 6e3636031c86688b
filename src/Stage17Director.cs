/*
 * Sets up page 17. Start sends an analytics event, raises the saved progress and writes the header
 * for HARD or TIME mode. Update moves on to Stage18Scene once the progress bar image reaches full
 * fill. In TIME mode, Update keeps counting, showing and saving the shared running time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class Stage17Director : MonoBehaviour
{
    private GameObject header;
    private float attack;
    private GameObject progressbar;

    // Use this for initialization
    void Start()
    {
        header = GameObject.Find("HeaderStageName");
        Analytics.CustomEvent("Pages", new Dictionary<string, object> { { "Page17", true } });
        progressbar = GameObject.Find("ProgressBarPrefab");

        // The stored STAGE value only goes up. When the key is missing, the default of 17 passes
        // the check and 17 is written.
        if (PlayerPrefs.GetInt("STAGE", 17) <= 17)
        {
            PlayerPrefs.SetInt("STAGE", 17);
        }
        // Page 17 counts as hard stage 12. This is written only in HARD mode, and only if the
        // stored value is not already above 12.
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 12 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            PlayerPrefs.SetInt("HARDSTAGE", 12);
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            // Continues the timer saved by page 16 or an earlier page. A value of 0 means no time
            // has been recorded yet.
            attack = PlayerPrefs.GetFloat("TIME", 0);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 17 </b> TIME: " + attack.ToString("F2") + "</color>";
        }
        else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            header.GetComponent<Text>().text = "<color=white><b>HARD 12 </b> TAP ENTER</color>";
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // fillAmount goes from 0 to 1, so this is true only when the bar is completely full.
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            SceneManager.LoadScene("Stage18Scene");
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 17 </b> TIME: " + attack.ToString("F2") + "</color>";
            // Saving every frame keeps the total up to date for the scene that loads next.
            PlayerPrefs.SetFloat("TIME", attack);
        }
    }
}
