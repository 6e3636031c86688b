/*
 * Drives page 07, the third hard page. Start updates STAGE and HARDSTAGE and sets the TIME or HARD
 * header. Update moves to Stage8Scene once the progress bar is full and, in TIME mode, advances,
 * shows and saves the running time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage7Director : MonoBehaviour
{
    GameObject header;
    float attack;
    GameObject progressbar;

    // Start is called before the first frame update
    void Start()
    {
        header = GameObject.Find("HeaderStageName");
        progressbar = GameObject.Find("ProgressBarPrefab");
        if (PlayerPrefs.GetInt("STAGE", 7) <= 7)
        {
            PlayerPrefs.SetInt("STAGE", 7);
        }
        // HARD mode only: a HARDSTAGE of 2 from page 06 becomes 3, while a stored 4 or more is
        // kept.
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 3 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            PlayerPrefs.SetInt("HARDSTAGE", 3);
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack = PlayerPrefs.GetFloat("TIME", 0f);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 07 </b> TIME: " + attack.ToString("F2") + "</color>";
        } else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            header.GetComponent<Text>().text = "<color=white><b>HARD 03 </b> TAP ENTER</color>";
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // There is no mode check here, so every mode goes on to Stage8Scene.
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            SceneManager.LoadScene("Stage8Scene");
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 07 </b> TIME: " + attack.ToString("F2") + "</color>";
            PlayerPrefs.SetFloat("TIME", attack);
        }
        
    }
}
