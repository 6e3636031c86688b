/*
 * Every 0.7 seconds, steps through a five-step loop in which the enter button trades places with
 * three ad images in turn. Each step either destroys an ad, or recreates that ad from its prefab
 * at the button's current spot and moves the button to where the next ad is. Ads are looked up by
 * name again before they are reused, because each one is replaced by a new instance with the same
 * name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage16ItemController : MonoBehaviour
{
    private float delta;
    /// <summary>
    /// Holds the step number, 0 to 4. It is compared with ==, which works because only whole
    /// numbers are ever stored.
    /// </summary>
    private float counter;
    private GameObject adsTsurai;
    private GameObject adsPig;
    private GameObject adsCherry;

    private GameObject enterButton;

    public GameObject adsTsuraiPrefab;
    public GameObject adsPigPrefab;
    public GameObject adsCherryPrefab;

    GameObject prefab;

    private float span = 0.7f;

    // Use this for initialization
    void Start()
    {
        adsTsurai = GameObject.Find("AdsTsuraiPrefab");
        adsPig = GameObject.Find("AdsPigPrefab");
        adsCherry = GameObject.Find("AdsCherryPrefab");

        enterButton = GameObject.Find("EnterStaticButton");
    }

    // Update is called once per frame
    void Update()
    {
        delta += Time.deltaTime;
        if (delta > span)
        {
            delta = 0;
            if (counter == 0)
            {
                // On the first pass this destroys the cherry ad found in Start. On later passes it
                // destroys the copy found again in step 4.
                Destroy(adsCherry);
                counter = 1;
            }
            else if (counter == 1)
            {
                prefab = Instantiate(adsCherryPrefab);
                prefab.name = "AdsCherryPrefab";
                prefab.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                prefab.transform.SetAsLastSibling();
                // The new cherry is drawn on top at the button's position, so it covers the
                // button.
                prefab.transform.position = enterButton.transform.position;

                counter = 2;
            }
            else if (counter == 2)
            {
                // The tsurai reference is looked up again because, after the first loop, step 3
                // has replaced the original with a new instance of the same name.
                adsTsurai = GameObject.Find("AdsTsuraiPrefab");
                // The button takes tsurai's spot before that ad is removed.
                enterButton.transform.position = adsTsurai.transform.position;
                Destroy(adsTsurai);
                counter = 3;
            }
            else if (counter == 3)
            {
                prefab = Instantiate(adsTsuraiPrefab);
                prefab.name = "AdsTsuraiPrefab";
                prefab.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                prefab.transform.SetAsLastSibling();
                // In the same step, tsurai is recreated at the button's position and then the
                // button jumps to the pig ad. Across steps 2 to 4 the button visits tsurai, then
                // pig, then cherry.
                prefab.transform.position = enterButton.transform.position;


                adsPig = GameObject.Find("AdsPigPrefab");
                enterButton.transform.position = adsPig.transform.position;
                Destroy(adsPig);

                counter = 4;
            }
            else if (counter == 4)
            {
                prefab = Instantiate(adsPigPrefab);
                prefab.name = "AdsPigPrefab";
                prefab.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                prefab.transform.SetAsLastSibling();
                prefab.transform.position = enterButton.transform.position;

                adsCherry = GameObject.Find("AdsCherryPrefab");
                // The button is moved onto the newest cherry. The next step 0 destroys that
                // cherry, which uncovers the button. A full loop takes about 3.5 seconds.
                enterButton.transform.position = adsCherry.transform.position;

                counter = 0;
            }
        }
    }
}
