/*
 * Replaces the settings popup with a howto screen. OpenHowto adds a gray backdrop and the howto
 * panel under the first Canvas found. It then destroys the settings panel, its close control and
 * three buttons, each found by name at call time.
 */
using UnityEngine;

public class HowtoButtonController : MonoBehaviour
{
    public GameObject howtoPrefab;
    public GameObject grayPrefab;
    private GameObject settingsPop;
    private GameObject settingsClose;
    private GameObject infoButton;
    private GameObject howtoButton;
    private GameObject reviewButton;

    public void OpenHowto()
    {
        settingsPop = GameObject.Find("SettingsPrefab");
        settingsClose = GameObject.Find("SettingsClosePrefab");
        infoButton = GameObject.Find("SettingsInfoButtonPrefab");
        howtoButton = GameObject.Find("SettingsHowtoButtonPrefab");
        reviewButton = GameObject.Find("SettingsReviewButtonPrefab");

        var graytopGameObject = Instantiate(grayPrefab);
        graytopGameObject.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        // The Emon close controllers look up and destroy an object by this name.
        graytopGameObject.name = "GrayTopPrefab";

        // This panel is parented after the backdrop, so it draws on top of it.
        var settingsGameObject = Instantiate(howtoPrefab);
        settingsGameObject.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        settingsGameObject.name = "HowtoPrefab";

        Destroy(settingsPop);
        Destroy(settingsClose);
        Destroy(infoButton);
        Destroy(howtoButton);
        Destroy(reviewButton);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
