/*
 * Opens a store page chosen by runtime platform: the iOS store on iPhone, Google Play on Android,
 * and the web page on every other platform, including the editor.
 */
using UnityEngine;

public class ReviewClicked : MonoBehaviour {

    // Use this for initialization
	void Start () {
		
	}


    public void Clicked()
    {
		
		if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			Application.OpenURL("https://itunes.apple.com/us/app/adsconquest/idYOUR_APP_STORE_ID?ls=1&mt=8");
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PLAY_STORE_PACKAGE_ID");
		}else{
			Application.OpenURL("https://adsconquest.example/web/");
		}

    }


	// Update is called once per frame
	void Update () {
		
	}
}
