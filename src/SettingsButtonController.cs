/*
 * Opens the settings panel when no object named SettingsPrefab exists. It first destroys any open
 * HowtoPrefab, then creates the popup and its four buttons under the first Canvas found. Each copy
 * gets a fixed name, so the single-open check and SettingsCloseController can find it later.
 */
using UnityEngine;

public class SettingsButtonController : MonoBehaviour {


    public GameObject settingsPop;
    public GameObject settingsClose;
	public GameObject infoButton;
	public GameObject howtoButton;
	public GameObject reviewButton;

    // Use this for initialization
    void Start () {
		
	}

    public void Clicked()
    {
		
		GameObject settingsPopObj = GameObject.Find("SettingsPrefab");

		//if settings are not open yet
		if (settingsPopObj == null)
        {

			GameObject howtoObj = GameObject.Find("HowtoPrefab");

			if (howtoObj != null)
			{
				Destroy(howtoObj);
			}

			GameObject pop = Instantiate(settingsPop);
			// Passing false keeps the prefab's local layout, so each piece is placed relative to
			// the Canvas rather than by world position.
			pop.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

			GameObject back = Instantiate(settingsClose);
			back.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

			GameObject info = Instantiate(infoButton);
			info.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

			GameObject howto = Instantiate(howtoButton);
			howto.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

			GameObject review = Instantiate(reviewButton);
			review.transform.SetParent(FindObjectOfType<Canvas>().transform, false); 

			pop.name = "SettingsPrefab";
			back.name = "SettingsClosePrefab";
			info.name = "SettingsInfoButtonPrefab";
			howto.name = "SettingsHowtoButtonPrefab";
			review.name = "SettingsReviewButtonPrefab";

		}

	}

    // Update is called once per frame
    void Update () {
		
	}
}
