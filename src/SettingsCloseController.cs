/*
 * OpenHowto closes the settings panel. It looks up the five objects that SettingsButtonController
 * named and destroys each one; Unity removes them at the end of the frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingsCloseController : MonoBehaviour
{


    private GameObject settingsPop;
    private GameObject settingsClose;
	private GameObject infoButton;
	private GameObject howtoButton;
	private GameObject reviewButton;
	// Use this for initialization
	void Start()
    {

    }

	public void OpenHowto()
	{


		//indicate to destroy objects
		settingsPop = GameObject.Find("SettingsPrefab");
        settingsClose = GameObject.Find("SettingsClosePrefab");
		infoButton = GameObject.Find("SettingsInfoButtonPrefab");
		howtoButton = GameObject.Find("SettingsHowtoButtonPrefab");
		reviewButton = GameObject.Find("SettingsReviewButtonPrefab");

		Destroy(settingsPop);
		Destroy(settingsClose);
		Destroy(infoButton);
		Destroy(howtoButton);
		Destroy(reviewButton);


	}



    // Update is called once per frame
    void Update()
    {

    }
}
