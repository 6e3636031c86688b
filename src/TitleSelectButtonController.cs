/*
 * Clicked fills the progress bar found in Start in three steps totalling 1.0 over about 1.1 s,
 * then loads SelectScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleSelectButtonController : MonoBehaviour
{
    GameObject progressbar;

    public void Clicked(){
        // The coroutine is started by its name as a string, so it must match the method name
        // Increment exactly.
        this.StartCoroutine ("Increment");
    }

    private System.Collections.IEnumerator Increment()
    {
        progressbar.GetComponent<Image>().fillAmount += 0.2f;
        yield return new WaitForSeconds(0.4f);
        progressbar.GetComponent<Image>().fillAmount += 0.3f;
        yield return new WaitForSeconds(0.7f);
        progressbar.GetComponent<Image>().fillAmount += 0.5f;
        SceneManager.LoadScene("SelectScene");
    }

    private void Start()
    {
        progressbar = GameObject.Find ("ProgressBarPrefab");

    }

    private void Update()
    {
    
    }
}
