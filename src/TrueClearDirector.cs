/*
 * Checks the progress bar every frame and loads NovelScene once its fill reaches 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TrueClearDirector : MonoBehaviour
{
    private GameObject progressbar;

    private void Start()
    {
        progressbar = GameObject.Find ("ProgressBarPrefab");
    }

    private void Update()
    {
        // Unity clamps Image.fillAmount to the range 0 to 1, so this is true only when the bar is
        // completely full.
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            SceneManager.LoadScene("NovelScene");
        }    
    }
}
