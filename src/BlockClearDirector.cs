/*
 * Every frame, checks the fill amount of the Image on ProgressBarPrefab and loads NovelScene once
 * it reaches 1 or more.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BlockClearDirector : MonoBehaviour
{
    GameObject progressbar;
    void Start()
    {
        progressbar = GameObject.Find("ProgressBarPrefab");
    }

    void Update()
    {
        if(progressbar.GetComponent<Image>().fillAmount >= 1f)
        {
            SceneManager.LoadScene("NovelScene");
        }
    }
}
