/*
 * Drives page 09, the fifth hard page. Start records STAGE and HARDSTAGE progress and sets the
 * TIME or HARD header. Once the progress bar is full, Update loads Stage11Scene in HARD mode or
 * Stage10Scene otherwise, and it keeps the TIME total running.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage9Director : MonoBehaviour
{
    GameObject header;
    float attack;
    GameObject progressbar;

    // Start is called before the first frame update
    void Start()
    {
        header = GameObject.Find("HeaderStageName");
        progressbar = GameObject.Find("ProgressBarPrefab");
        if (PlayerPrefs.GetInt("STAGE", 9) <= 9)
        {
            PlayerPrefs.SetInt("STAGE", 9);
        }
        // HARD mode only: raised to 5 when it is 5 or less; for example, 4 from page 08 becomes 5.
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 5 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            PlayerPrefs.SetInt("HARDSTAGE", 5);
        }

        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack = PlayerPrefs.GetFloat("TIME", 0f);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 09 </b> TIME: " + attack.ToString("F2") + "</color>";
        } else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            header.GetComponent<Text>().text = "<color=white><b>HARD 05 </b> TAP ENTER</color>";
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            // HARD mode skips Stage10Scene.
            if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
            {
                SceneManager.LoadScene("Stage11Scene");
            } else
            {
                SceneManager.LoadScene("Stage10Scene");
            }
            
        }
        // This still runs in the frame that calls LoadScene, since the scene change takes effect
        // on a later frame.
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 09 </b> TIME: " + attack.ToString("F2") + "</color>";
            PlayerPrefs.SetFloat("TIME", attack);
        }
        
    }
}
