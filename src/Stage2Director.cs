/*
 * Drives page 02. Start records progress and, in TIME mode, resumes the running time that is
 * shared across pages. Update advances and saves that time each frame, and loads Stage3Scene once
 * the progress bar image is full.
 */
using System.Security.Policy;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage2Director : MonoBehaviour
{
    GameObject header;
    float attack;
    GameObject progressbar;

    // Start is called before the first frame update
    void Start()
    {
        progressbar = GameObject.Find("ProgressBarPrefab");
        header = GameObject.Find("HeaderStageName");
        // With STAGE unset, the default 2 passes the test and 2 is stored; a stored 5 fails it, so
        // progress is never lowered.
        if (PlayerPrefs.GetInt("STAGE", 2) <= 2)
        {
            PlayerPrefs.SetInt("STAGE", 2);
        }
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack = PlayerPrefs.GetFloat("TIME", 0f);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 02 </b> TIME: " + attack.ToString("F2") + "</color>";
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            attack += Time.deltaTime;
            header.GetComponent<Text>().text = "<color=white><b>PAGE 02 </b> TIME: " + attack.ToString("F2") + "</color>";
            // Saved every frame so the next page's Start can resume from it.
            PlayerPrefs.SetFloat("TIME", attack);
        }
        
        if (progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            SceneManager.LoadScene("Stage3Scene");
        }
    }
}
