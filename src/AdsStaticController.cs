/*
 * OpenAds reloads the active scene by name and then opens an external web page in the browser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdsStaticController : MonoBehaviour
{
    public void OpenAds()
    {
        string scene = SceneManager.GetActiveScene().name;
        // LoadScene takes effect on the next frame, so the OpenURL call below still runs.
        SceneManager.LoadScene(scene);
        Application.OpenURL("https://site.example/web/over/");
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
