using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PrologueClicked : MonoBehaviour {

    


    // Use this for initialization
	void Start () {
		
	}


    /// <summary>
    /// Destroys the object this script sits on when its button is clicked.
    /// </summary>
    public void Clicked()
    {

		Destroy(gameObject);

    }


	// Update is called once per frame
	void Update () {
		
	}
}
