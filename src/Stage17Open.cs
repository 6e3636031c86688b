/*
 * Click handler that opens the ad panel. It creates the second ad in place of the first one,
 * creates an enter button at EnterAnchor and a close button where the open button is, then
 * destroys the first ad and moves the open button to OutAnchor. Stage17Close.Clicked reverses this
 * and finds these new objects by the names given here.
 */
using UnityEngine;
using UnityEngine.UI;


public class Stage17Open : MonoBehaviour
{
    private GameObject ads1;
    private GameObject open;
    private GameObject enterAnchor;
    private GameObject outAnchor;

    public GameObject ads1Prefab;
    public GameObject ads2Prefab;
    public GameObject openButtonPrefab;
    public GameObject closeButtonPrefab;
    public GameObject enterButtonPrefab;

    public void Clicked()
    {
        // The first ad must already exist under this name. After a close, it is the instance that
        // Stage17Close created and named.
        ads1 = GameObject.Find("Stage17Ads1Prefab");
        
        open = GameObject.Find("OpenButtonPrefab");

        enterAnchor = GameObject.Find("EnterAnchor");
        outAnchor = GameObject.Find("OutAnchor");

        GameObject ads2 = Instantiate(ads2Prefab);
        ads2.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        ads2.name = "Ads2Prefab";
        // The new ad is placed exactly where the old one is, so the switch looks like an in-place
        // change.
        ads2.transform.position = ads1.transform.position;

        GameObject enterButton = Instantiate(enterButtonPrefab);
        enterButton.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        enterButton.name = "EnterButtonPrefab";
        enterButton.transform.SetAsLastSibling();
        enterButton.transform.position = enterAnchor.transform.position;

        GameObject closeButton = Instantiate(closeButtonPrefab);
        closeButton.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        closeButton.name = "CloseButtonPrefab";
        closeButton.transform.SetAsLastSibling();
        // The close button takes the open button's spot before the open button moves away.
        closeButton.transform.position = open.transform.position;

        Destroy(ads1);
        // The open button is moved instead of destroyed, so Stage17Close can find it by name and
        // move it back.
        open.transform.position = outAnchor.transform.position;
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
