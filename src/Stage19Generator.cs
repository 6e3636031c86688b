/*
 * After one second, creates an ad and its close button under the Canvas, one time only, and places
 * them at the AdsAnchor and CloseAnchor objects. The ad is named Stage19AdsPrefab, which is the
 * name Stage19CloseController.Clicked looks for when it destroys the ad along with itself.
 */
using UnityEngine;

public class Stage19Generator : MonoBehaviour
{
    private GameObject enterButton;
    private GameObject closeAnchor;
    private GameObject adsAnchor;

    float delta;
    float span = 1f;
    bool checker;

    public GameObject ads;
    public GameObject closeButton;

    // Use this for initialization
    void Start()
    {
        enterButton = GameObject.Find("FakeButton");
        closeAnchor = GameObject.Find("CloseAnchor");
        adsAnchor = GameObject.Find("AdsAnchor");
    }
	
	// Update is called once per frame
	void Update ()
    {
        delta += Time.deltaTime;
        // checker is set once and never cleared, so this block runs only one time.
        if (delta > span && !checker)
        {
            checker = true;
            // The new instance replaces the prefab reference in the field. After this, ads and
            // closeButton point to the scene objects.
            ads = Instantiate(ads);
            closeButton = Instantiate(closeButton);
            ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
            closeButton.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
            ads.name = "Stage19AdsPrefab";
            ads.transform.position = adsAnchor.transform.position;
            closeButton.transform.position = closeAnchor.transform.position;
        }
	}
}
