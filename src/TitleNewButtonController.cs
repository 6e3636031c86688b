/*
 * Clicked reads the saved stage number, fills the progress bar in three steps over about 1.1 s and
 * loads that stage's scene. Start must have found the bar before the click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleNewButtonController : MonoBehaviour
{
    GameObject progressbar;

    public void Clicked(){
        // If no STAGE value has been saved, the default is stage 1.
        int num = PlayerPrefs.GetInt ("STAGE", 1);
        this.StartCoroutine (Increment(num));
    }

    private System.Collections.IEnumerator Increment(int num)
    {
        progressbar.GetComponent<Image>().fillAmount += 0.2f;
        yield return new WaitForSeconds(0.4f);
        progressbar.GetComponent<Image>().fillAmount += 0.3f;
        yield return new WaitForSeconds(0.7f);
        progressbar.GetComponent<Image>().fillAmount += 0.5f;
        // The scene name is built as Stage + number + Scene. A stored 3 loads Stage3Scene, so a
        // scene with that exact name must exist in the build.
        string scene = "Stage"+ num.ToString();
        scene = scene + "Scene";
        SceneManager.LoadScene(scene);
    }

    private void Start()
    {
        progressbar = GameObject.Find ("ProgressBarPrefab");
    }

    private void Update()
    {
    }
}
