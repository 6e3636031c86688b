using UnityEngine;
using UnityEngine.SceneManagement;

public class RetryClickedController : MonoBehaviour {

    // Use this for initialization
	void Start () {
        // Hidden by default and shown only in HARD mode, so retry is offered only there.
        gameObject.SetActive(false);
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD"){
            gameObject.SetActive(true);
        }
	}


    /// <summary>
    /// Reloads the active scene, restarting the current stage from the beginning.
    /// </summary>
    public void Clicked()
    {

		string scene = SceneManager.GetActiveScene().name;

        //Loading the Scene
		SceneManager.LoadScene(scene);

    }


    // Update is called once per frame
    void Update () {
		
	}
}
