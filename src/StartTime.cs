/*
 * Stores the play mode in PlayerPrefs, then fills the scene's progress bar in three steps and
 * loads the first stage. TimeStart starts the work, and Start must already have found the bar by
 * then.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartTime : MonoBehaviour
{
    private GameObject progressbar;
    public void TimeStart()
    {
        // The mode is stored under the key MODE. UltramanController reads the same key but only
        // checks whether it equals HARD.
        PlayerPrefs.SetString ("MODE", "TIME");
        this.StartCoroutine ("Increment");
    }

    private System.Collections.IEnumerator Increment()
    {
        // The three steps add 0.2, 0.3 and 0.5, which fills the bar to 1.0 about 1.1 seconds after
        // the click.
        progressbar.GetComponent<Image>().fillAmount += 0.2f;
        yield return new WaitForSeconds(0.4f);
        progressbar.GetComponent<Image>().fillAmount += 0.3f;
        yield return new WaitForSeconds(0.7f);
        progressbar.GetComponent<Image>().fillAmount += 0.5f;
        SceneManager.LoadScene("Stage1Scene");
    }

    private void Start()
    {
        progressbar = GameObject.Find ("ProgressBarPrefab");

    }

    private void Update()
    {
    
    }
}
