/*
 * Drives page 04, which is also the first hard page. Start records STAGE and HARDSTAGE progress
 * and sets the header for TIME or HARD mode. Once the progress bar is full, Update goes to
 * Stage6Scene in HARD mode or Stage5Scene otherwise, and it keeps the TIME total running.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage4Director : MonoBehaviour
{
    GameObject header;
    float attack;
    GameObject progressbar;

    // Start is called before the first frame update
    void Start()
    {
        header = GameObject.Find("HeaderStageName");
        progressbar = GameObject.Find("ProgressBarPrefab");
        if (PlayerPrefs.GetInt("STAGE", 4) <= 4)
        {
            PlayerPrefs.SetInt("STAGE", 4);
        }
        // HARDSTAGE is written only in HARD mode and only when it is 1 or less, so a higher value
        // from later hard pages is kept.
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 1 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            PlayerPrefs.SetInt("HARDSTAGE", 1);
        }

        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack = PlayerPrefs.GetFloat("TIME", 0f);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 04 </b> TIME: " + attack.ToString("F2") + "</color>";
            
        } else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            // HARD mode shows a fixed label instead of a timer, because Update's timer branch runs
            // only in TIME mode.
            header.GetComponent<Text>().text = "<color=white><b>HARD 01 </b> TAP ENTER</color>";
        }
        
        
    }

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            // HARD mode skips Stage5Scene.
            if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
            {
                SceneManager.LoadScene("Stage6Scene");
            } else
            {
                SceneManager.LoadScene("Stage5Scene");
            }
            
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 04 </b> TIME: " + attack.ToString("F2") + "</color>";
            PlayerPrefs.SetFloat("TIME", attack);
        }
        
    }
}
