/*
 * Drives page 06, the second hard page. Start records STAGE and HARDSTAGE progress and picks the
 * TIME or HARD header. Update loads Stage7Scene when the progress bar is full and keeps the TIME
 * total running.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage6Director : MonoBehaviour
{
    GameObject header;
    float attack;
    GameObject progressbar;

    // Start is called before the first frame update
    void Start()
    {
        header = GameObject.Find("HeaderStageName");
        progressbar = GameObject.Find("ProgressBarPrefab");
        if (PlayerPrefs.GetInt("STAGE", 6) <= 6)
        {
            PlayerPrefs.SetInt("STAGE", 6);
        }
        // Runs only in HARD mode and only when HARDSTAGE is 2 or less; for example, 1 from page 04
        // becomes 2.
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 2 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            PlayerPrefs.SetInt("HARDSTAGE", 2);
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack = PlayerPrefs.GetFloat("TIME", 0f);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 06 </b> TIME: " + attack.ToString("F2") + "</color>";
        }else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            // In HARD mode the header stays fixed, since Update's timer runs only in TIME mode.
            header.GetComponent<Text>().text = "<color=white><b>HARD 02 </b> TAP ENTER</color>";
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            SceneManager.LoadScene("Stage7Scene");
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 06 </b> TIME: " + attack.ToString("F2") + "</color>";
            PlayerPrefs.SetFloat("TIME", attack);
        }
        
    }
}
