/*
 * Reports page 1 to analytics and records it as the stored STAGE. Each frame it moves on to
 * Stage2Scene once the progress bar image is full.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class Stage1Director : MonoBehaviour
{
    private GameObject progressbar;

    // Start is called before the first frame update
    void Start()
    {
        Analytics.CustomEvent("Pages", new Dictionary<string, object>
            {
                {"Page1", true},
            });

        progressbar = GameObject.Find("ProgressBarPrefab");

        // A stored STAGE of 0 or 1, or none at all, becomes 1; a higher value is kept, so progress
        // never goes down.
        if (PlayerPrefs.GetInt("STAGE", 1) <= 1)
        {
            PlayerPrefs.SetInt("STAGE", 1);
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            SceneManager.LoadScene("Stage2Scene");
        }
    }
}
