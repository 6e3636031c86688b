using UnityEngine;

/// <summary>
/// Keeps respawning an ad and close button in the centre whenever the previous ad is gone, unless
/// the EASTER flag is set.
/// </summary>
public class Stage18AdsGenerator : MonoBehaviour
{
    private GameObject closeAnchor;
    private GameObject centerAnchor;

    public GameObject ads;
    public GameObject closeButton;


    float delta;
    float span = 0.6f;
    bool checker;

    GameObject ad;
    GameObject close;

    // Use this for initialization
    void Start()
    {
        closeAnchor = GameObject.Find("CloseAnchor");
        centerAnchor = GameObject.Find("CenterAnchor");
    }
	
	// Update is called once per frame
	void Update ()
    {
        delta += Time.deltaTime;

        // While an ad exists the timer stays at zero, so the next ad appears only span seconds
        // after the last one is removed.
        if (GameObject.Find("BeafAdsButtonPrefab"))
        {
            delta = 0;
        }

        if (delta > span && !checker && PlayerPrefs.GetInt("EASTER", 0) == 0)
        {
            if (!GameObject.Find("BeafAdsButtonPrefab")) // Eğer reklam prefabı yoksa
            {
                delta = 0;
                // checker blocks further spawns; outside HARD mode it is never cleared, so only
                // one ad appears.
                checker = true;
                ad = Instantiate(ads);
                close = Instantiate(closeButton);
                ad.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                close.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                // This name is what the existence checks search for; the close button is left
                // unnamed.
                ad.name = "BeafAdsButtonPrefab";
                ad.transform.position = centerAnchor.transform.position;
                close.transform.position = closeAnchor.transform.position;
            }
            else // Eğer reklam prefabı varsa, o reklam prefabının yok olmasını bekler. Var iken de delta sürekli sıfırlanıyordu zaten. Yok olduğu saniye sayacı 0 dan saydırıp tekrar reklam basacak.
            {
                delta = 0;
            }
        }
        // In HARD mode the flag is cleared at once and the delay halved to 0.3 s, so ads keep
        // reappearing.
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD" && checker)
        {
            checker = false;
            span = 0.3f;
        }
    }
}
