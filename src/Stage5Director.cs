/*
 * Drives page 05. Start records STAGE progress and resumes the TIME-mode total. Update loads
 * Stage6Scene once the progress bar is full and, in TIME mode, adds the frame's time to the total,
 * shows it and saves it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage5Director : MonoBehaviour
{
    GameObject header;
    float attack;
    GameObject progressbar;
    // Start is called before the first frame update
    void Start()
    {
        header = GameObject.Find("HeaderStageName");
        progressbar = GameObject.Find("ProgressBarPrefab");
        // An unset value, or one of 5 or less, becomes 5; a higher stored page is kept.
        if (PlayerPrefs.GetInt("STAGE", 5) <= 5)
        {
            PlayerPrefs.SetInt("STAGE", 5);
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack = PlayerPrefs.GetFloat("TIME", 0f);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 05 </b> TIME: " + attack.ToString("F2") + "</color>";
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            SceneManager.LoadScene("Stage6Scene");
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 05 </b> TIME: " + attack.ToString("F2") + "</color>";
            // Stage6Director reads this value in its Start.
            PlayerPrefs.SetFloat("TIME", attack);
        }
        
    }
}
