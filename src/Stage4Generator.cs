/*
 * Spawns a popup ad set after a short delay: a gray overlay, the ad and its close button, all
 * under the Canvas, centered on CenterAnchor with the button at CloseAnchor. Normal mode spawns
 * one set. HARD mode re-arms after each spawn with a longer span, so a new set follows each close.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage4Generator : MonoBehaviour
{
    public GameObject grayPrefab;
    public GameObject adsPrefab;
    public GameObject closePrefab;
    GameObject centerAnchor;
    GameObject closeAnchor;

    float span = 0.5f;
    float delta;
    bool doOnce;

    // Start is called before the first frame update
    void Start()
    {
        centerAnchor = GameObject.Find("CenterAnchor");
        closeAnchor = GameObject.Find("CloseAnchor");
    }

    // Update is called once per frame
    void Update()
    {
        delta += Time.deltaTime;

        if (delta > span && doOnce == false && PlayerPrefs.GetInt("EASTER", 0) == 0)
        {
            // While GrayTopPrefab still exists, delta is only reset, so after a close the next set
            // appears within span seconds (up to 1.5 in HARD mode).
            if (!GameObject.Find("GrayTopPrefab"))
            {
                delta = 0f;
                doOnce = true;

                GameObject gray = Instantiate(grayPrefab);
                gray.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

                GameObject close = Instantiate(closePrefab);
                close.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

                GameObject ads = Instantiate(adsPrefab);
                ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

                // These are the names that Stage4CloseController and the check above look up.
                gray.name = "GrayTopPrefab";
                close.name = "Stage4ClosePrefab";
                ads.name = "Stage4AdsPrefab";

                gray.transform.SetSiblingIndex(5);
                gray.transform.position = centerAnchor.transform.position;

                ads.transform.position = centerAnchor.transform.position;


                // The close button goes last among the Canvas children so it draws above the ad
                // created after it.
                close.transform.SetAsLastSibling();
                close.transform.position = closeAnchor.transform.position;
            } else
            {
                delta = 0f;
            }
            
            
            
            

        }

        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD" && doOnce == true)
        {
            doOnce = false;
            span = 1.5f;
        }
    }
}
