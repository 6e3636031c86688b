using UnityEngine;
using UnityEngine.SceneManagement;

public class MyUrlReceiver : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	/// <summary>
	/// Reloads whichever scene is active when a URL-open message arrives.
	/// </summary>
	void OnOpenUrl(string url){
	
		string scene = SceneManager.GetActiveScene ().name;

		//Loading the Scene
		SceneManager.LoadScene(scene);

	}
}
