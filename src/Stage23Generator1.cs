/*
 * Plays a fixed five-step build-up. At each step it adds the next ad prefab under Content, then
 * moves the enter button and the loading image to that step's anchors. counter records the step, 0
 * to 5, and delta measures the wait since the last step. Once counter is 5 no branch matches, and
 * nothing more happens.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage23Generator1 : MonoBehaviour
{
    public GameObject ads1Prefab;
    public GameObject ads2Prefab;
    public GameObject ads3Prefab;
    public GameObject ads4Prefab;
    public GameObject ads5Prefab;

    /// <summary>
    /// Seconds since the previous step; every step sets it back to 0.
    /// </summary>
    float delta;

    GameObject enterButton;
    GameObject loadingImage;

    /// <summary>
    /// LoadingAnchor to LoadingAnchor5 are the loading image's positions after steps one to five.
    /// </summary>
    GameObject loadingAnchor;
    GameObject loadingAnchor2;
    GameObject loadingAnchor3;
    GameObject loadingAnchor4;
    GameObject loadingAnchor5;

    /// <summary>
    /// AdsNew2Anchor to AdsNew6Anchor are the enter button's positions after steps one to five.
    /// </summary>
    GameObject adsNew2Anchor;
    GameObject adsNew3Anchor;
    GameObject adsNew4Anchor;
    GameObject adsNew5Anchor;
    GameObject adsNew6Anchor;

    /// <summary>
    /// Steps one, three and four wait span; steps two and five wait secondSpan.
    /// </summary>
    float span = 1.2f;
    float secondSpan = 2.5f;

    /// <summary>
    /// Compared only with whole numbers 0 to 5, so the float type has no effect on matching.
    /// </summary>
    float counter;

    GameObject content;

    // Start is called before the first frame update
    void Start()
    {
        adsNew2Anchor = GameObject.Find("AdsNew2Anchor");
        adsNew3Anchor = GameObject.Find("AdsNew3Anchor");
        adsNew4Anchor = GameObject.Find("AdsNew4Anchor");
        adsNew5Anchor = GameObject.Find("AdsNew5Anchor");
        adsNew6Anchor = GameObject.Find("AdsNew6Anchor");

        loadingAnchor = GameObject.Find("LoadingAnchor");
        loadingAnchor2 = GameObject.Find("LoadingAnchor2");
        loadingAnchor3 = GameObject.Find("LoadingAnchor3");
        loadingAnchor4 = GameObject.Find("LoadingAnchor4");
        loadingAnchor5 = GameObject.Find("LoadingAnchor5");

        enterButton = GameObject.Find("EnterStaticButton");
        loadingImage = GameObject.Find("LoadingImage");
        content = GameObject.Find("Content");
    }

    // Update is called once per frame
    void Update()
    {

        delta += Time.deltaTime;

        // The else-if chain allows at most one step per frame. Leaving out frame overshoot, the
        // steps come at about 1.2, 3.7, 4.9, 6.1 and 8.6 seconds.
        if (delta >= span &&  counter == 0)
        {
            counter = 1;

            delta = 0;
            GameObject ad1 = Instantiate(ads1Prefab);
            // Passing false keeps the prefab's own local layout inside Content.
            ad1.transform.SetParent(content.transform, false);
            // The button and the loading image move together, staying matched with the newest ad.
            enterButton.transform.position = adsNew2Anchor.transform.position;
            loadingImage.transform.position = loadingAnchor.transform.position;
        }
        else if (delta >= secondSpan && counter == 1)
        {
            counter = 2;

            delta = 0;
            GameObject ad2 = Instantiate(ads2Prefab);
            ad2.transform.SetParent(content.transform, false);
            enterButton.transform.position = adsNew3Anchor.transform.position;
            loadingImage.transform.position = loadingAnchor2.transform.position;
        }
        else if (delta >= span && counter == 2)
        {
            counter = 3;

            delta = 0;
            GameObject ad3 = Instantiate(ads3Prefab);
            ad3.transform.SetParent(content.transform, false);
            enterButton.transform.position = adsNew4Anchor.transform.position;
            loadingImage.transform.position = loadingAnchor3.transform.position;
        }
        else if (delta >= span && counter == 3)
        {
            counter = 4;

            delta = 0;
            GameObject ad4 = Instantiate(ads4Prefab);
            ad4.transform.SetParent(content.transform, false);
            enterButton.transform.position = adsNew5Anchor.transform.position;
            loadingImage.transform.position = loadingAnchor4.transform.position;
        }
        else if (delta >= secondSpan && counter == 4)
        {
            counter = 5;

            delta = 0;
            GameObject ad5 = Instantiate(ads5Prefab);
            ad5.transform.SetParent(content.transform, false);
            enterButton.transform.position = adsNew6Anchor.transform.position;
            loadingImage.transform.position = loadingAnchor5.transform.position;
        }
    }
}
