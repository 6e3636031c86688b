using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ExplosionController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Increment());
    }

    /// <summary>
    /// Waits 2 s, then reloads the current scene. The reload is applied at the end of the frame, so
    /// the following call still runs.
    /// </summary>
    IEnumerator Increment()
    {
        yield return new WaitForSeconds(2f);

        string scene = SceneManager.GetActiveScene().name;
        SceneManager.LoadScene(scene);

        Application.OpenURL("https://game-site.example/web/over/");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
