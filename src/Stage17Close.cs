/*
 * Click handler that returns the ad panel to its first state and undoes what Stage17Open.Clicked
 * set up. It creates the first ad where the second ad is, moves the open button to where the close
 * button is, then destroys the second ad, the close button and the enter button. It finds those
 * objects by the names Stage17Open gives them, so it only works after that handler has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage17Close : MonoBehaviour
{
    private GameObject ads1;
    private GameObject open;
    private GameObject enterAnchor;
    private GameObject openButton;

    public GameObject ads1Prefab;
    public GameObject ads2Prefab;
    public GameObject openButtonPrefab;
    public GameObject closeButtonPrefab;
    public GameObject enterButtonPrefab;

    bool counter;

    public void Clicked()
    {
        enterAnchor = GameObject.Find("EnterAnchor");

        openButton = GameObject.Find("OpenButtonPrefab");
        GameObject ads1 = Instantiate(ads1Prefab);
        ads1.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        // Stage17Open finds the ad by this exact name, so the two handlers can keep switching back
        // and forth.
        ads1.name = "Stage17Ads1Prefab";

        GameObject ads2 = GameObject.Find("Ads2Prefab");
        ads1.transform.position = ads2.transform.position;

        GameObject closeButton = GameObject.Find("CloseButtonPrefab");
        // Moving the open button to the end of the Canvas child list draws it above the newly
        // created ad.
        openButton.transform.SetAsLastSibling();
        openButton.transform.position = closeButton.transform.position;

        GameObject enterButton = GameObject.Find("EnterButtonPrefab");
        // These objects are destroyed only after their positions have been copied. Destroy takes
        // effect at the end of the frame.
        Destroy(ads2);
        Destroy(closeButton);
        Destroy(enterButton);
    }

    // Use this for initialization
    void Start()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {

    }
}
