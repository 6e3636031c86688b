using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitPrologueController : MonoBehaviour {

    // Use this for initialization
	void Start () {
		
	}


    /// <summary>
    /// Button hook that leaves the prologue and starts Stage1Scene.
    /// </summary>
    public void Clicked()
    {

        //Loading the Scene
        SceneManager.LoadScene("Stage1Scene");

    }

	// Update is called once per frame
	void Update () {
		
	}
}
