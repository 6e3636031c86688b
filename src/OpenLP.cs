using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class OpenLP : MonoBehaviour {

    


    // Use this for initialization
	void Start () {
		
	}


    /// <summary>
    /// Button hook that opens the game's website in the system browser.
    /// </summary>
    public void OpenUrl()
    {


        Application.OpenURL("https://adsconquest.example/web/");

    }


	// Update is called once per frame
	void Update () {
		
	}
}
