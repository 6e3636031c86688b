/*
 * Drives page 08, the fourth hard page. Start records STAGE and HARDSTAGE progress and shows the
 * TIME or HARD header. Update loads Stage9Scene when the progress bar fills and keeps the TIME
 * total running in TIME mode.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage8Director : MonoBehaviour
{
    GameObject header;
    float attack;
    GameObject progressbar;

    // Start is called before the first frame update
    void Start()
    {
        header = GameObject.Find("HeaderStageName");
        progressbar = GameObject.Find("ProgressBarPrefab");
        if (PlayerPrefs.GetInt("STAGE", 8) <= 8)
        {
            PlayerPrefs.SetInt("STAGE", 8);
        }
        // HARD mode raises HARDSTAGE to 4 only from 4 or less; higher values stay.
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 4 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            PlayerPrefs.SetInt("HARDSTAGE", 4);
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack = PlayerPrefs.GetFloat("TIME", 0f);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 08 </b> TIME: " + attack.ToString("F2") + "</color>";
        }else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            // HARD mode has a fixed label, and no timer is shown.
            header.GetComponent<Text>().text = "<color=white><b>HARD 04 </b> TAP ENTER</color>";
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            SceneManager.LoadScene("Stage9Scene");
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            // The total resumes in Start from the saved TIME, so the count continues across pages.
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 08 </b> TIME: " + attack.ToString("F2") + "</color>";
            PlayerPrefs.SetFloat("TIME", attack);
        }
        
    }
}
