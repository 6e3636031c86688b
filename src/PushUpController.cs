/*
 * Moves this object up each frame, 100 units in hard mode and 40 otherwise. It destroys the object
 * once its y position reaches the y position of OverAnchor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class PushUpController : MonoBehaviour
{

    private GameObject overAnchor;

	// Use this for initialization
	void Start () {
        overAnchor = GameObject.Find("OverAnchor");

    }
	
	// Update is called once per frame
	void Update () {
		
        if(PlayerPrefs.GetString("MODE","NORMAL") == "HARD"){

			gameObject.transform.Translate(0f, 100f, 0f);

		}else{

			gameObject.transform.Translate(0f, 40f, 0f);
		}


		if(gameObject.transform.position.y >= overAnchor.transform.position.y){
            
			
			Destroy(gameObject);
        }


	}
}
