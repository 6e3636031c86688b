/*
 * Starts HARD mode: HardStart sets MODE to HARD, clears EASTER so the ad generators run, and fills
 * the progress bar in three steps before loading Stage4Scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartHard : MonoBehaviour
{
    GameObject progressbar;
    public void HardStart()
    {
        PlayerPrefs.SetString("MODE", "HARD");
        PlayerPrefs.SetInt("EASTER", 0);
        StartCoroutine("Increment"); 
    }

    IEnumerator Increment()
    {
        // Fill goes to 0.2, then 0.5 after 0.4 s, then 1.0 after another 0.7 s, assuming the bar
        // starts empty.
        progressbar.GetComponent<Image>().fillAmount += 0.2f;
        yield return new WaitForSeconds(0.4f);
        progressbar.GetComponent<Image>().fillAmount += 0.3f;
        yield return new WaitForSeconds(0.7f);
        progressbar.GetComponent<Image>().fillAmount += 0.5f;
        SceneManager.LoadScene("Stage4Scene");
    }

    // Start is called before the first frame update
    void Start()
    {
        progressbar = GameObject.Find("ProgressBarPrefab"); 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
