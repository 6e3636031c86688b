/*
 * Drives page 03. Start records progress and, in TIME mode, resumes the time total carried over
 * from earlier pages. Update adds each frame's time, saves it and loads Stage4Scene when the
 * progress bar fill reaches 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage3Director : MonoBehaviour
{
    GameObject header;
    float attack;
    GameObject progressbar;

    // Start is called before the first frame update
    void Start()
    {
        header = GameObject.Find("HeaderStageName");
        progressbar = GameObject.Find("ProgressBarPrefab");
        // Raises STAGE to 3 only when it is unset or 3 or less, so a higher saved page is kept.
        if (PlayerPrefs.GetInt("STAGE", 3) <= 3)
        {
            PlayerPrefs.SetInt("STAGE", 3);
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack = PlayerPrefs.GetFloat("TIME", 0f);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 03 </b> TIME: " + attack.ToString("F2") + "</color>";
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            // The header shows the total to two decimals, so 12.3456 appears as 12.35.
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 03 </b> TIME: " + attack.ToString("F2") + "</color>";
            PlayerPrefs.SetFloat("TIME", attack);
        }
        
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            SceneManager.LoadScene("Stage4Scene");
        }
    }
}
