/*
 * When IncreaseProgress is called, fills the ProgressBarPrefab image by adding 0.2, then 0.3 after
 * 0.4 seconds, then 0.5 after a further 0.7 seconds, 1.0 in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Enter1Controller : MonoBehaviour
{
    GameObject progressbar;
    // Start is called before the first frame update
    void Start()
    {
        progressbar = GameObject.Find("ProgressBarPrefab");
    }

    public void IncreaseProgress()
    {
        // Each call starts a new run, and runs do not stop one another.
        StartCoroutine("Increment");
    }

    IEnumerator Increment()
    {
        progressbar.GetComponent<Image>().fillAmount += 0.2f;
        yield return new WaitForSeconds(0.4f);

        progressbar.GetComponent<Image>().fillAmount += 0.3f;
        yield return new WaitForSeconds(0.7f);

        progressbar.GetComponent<Image>().fillAmount += 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
