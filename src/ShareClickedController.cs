/*
 * Opens the SocialConnector share sheet with the game's web link and no image. The message is
 * Japanese on Japanese systems and English on all others.
 */
using UnityEngine;
using SocialConnector;

public class ShareClickedController : MonoBehaviour {

    // Use this for initialization
	void Start () {
		
	}


    public void OpenShares()
    {

        if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            
            SocialConnector.SocialConnector.Share("全世界待望の広告避けゲー", "https://adsconquest.example/web/", null);
        }
        else
        {
            SocialConnector.SocialConnector.Share("The battle against ads has begun.", "https://adsconquest.example/web/", null);
        }



    }


	// Update is called once per frame
	void Update () {
		
	}
}
