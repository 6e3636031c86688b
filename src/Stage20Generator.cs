/*
 * Fills the canvas with ads, one every second, alternating small and large. Each ad and its close
 * button get a numbered name. The close button's click listener calls Closing with those names,
 * which finds both objects by name and destroys them. All spawns share the centre anchor. Close
 * buttons go to the small or large close anchor.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Stage20Generator : MonoBehaviour
{

    float delta;

    GameObject largeAds;
    GameObject smallAds;

    GameObject largeClose;
    GameObject smallClose;

    public GameObject largeAdsPrefab;
    public GameObject smallAdsPrefab;

    public GameObject largeClosePrefab;
    public GameObject smallClosePrefab;

    bool largeSize;

    GameObject centerAnchor;

    /// <summary>
    /// Seconds between spawns; delta must exceed it before an ad appears.
    /// </summary>
    float span = 1;

    /// <summary>
    /// Increases once per spawn, whatever the size, so names never repeat. The first three are
    /// "SmallAds1", "LargeAds2" and "SmallAds3".
    /// </summary>
    float counter = 0;

    GameObject smallCloseAnchor;
    GameObject largeCloseAnchor;

    GameObject finalads;

    // Start is called before the first frame update
    void Start()
    {
        centerAnchor = GameObject.Find("CenterAnchor");

        smallCloseAnchor = GameObject.Find("SmallCloseAnchor");

        largeCloseAnchor = GameObject.Find("LargeCloseAnchor");

        finalads = GameObject.Find("Stage20SmallAdsPrefab");
    }

    /// <summary>
    /// The lookup happens at click time, by name. It is not tied to the fields, which later spawns
    /// overwrite.
    /// </summary>
    void Closing(string adsName, string closeName)
    {
        GameObject findads = GameObject.Find(adsName);
        GameObject findclose = GameObject.Find(closeName);

        Destroy(findads);
        Destroy(findclose);
    }

    
    // Update is called once per frame
    void Update()
    {
        delta += Time.deltaTime;

        // delta is set back to 0, not reduced by span, so any overshoot is dropped. A 1.02 s wait
        // starts the next wait from zero.
        if (delta > span)
        {
            delta = 0;


            // largeSize starts false, so the first ad is small. The flag then flips on every
            // spawn.
            if (largeSize == false)
            {
                counter++;

                largeSize = true;

                //ads生成
                smallAds = Instantiate(smallAdsPrefab);
                smallClose = Instantiate(smallClosePrefab);

                // Passing false keeps the prefab's local layout under the canvas; the anchor
                // position set below then places it.
                smallAds.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                smallClose.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

                smallAds.name = "SmallAds" + counter;
                smallClose.name = "SmallClose" + counter;

                //listenerにclose追加
                string smallAdsName = smallAds.name;
                // Copying the names into locals lets the lambda keep this spawn's names. Reading
                // smallAds later would give whatever spawned last.
                string smallCloseName = smallClose.name;
                UnityAction action =
                () =>
                {
                    Closing(smallAdsName, smallCloseName);
                };

                smallClose.GetComponent<Button>().onClick.AddListener(action);

                //anker配置
                smallAds.transform.position = centerAnchor.transform.position;
                // The close button sits at its own anchor, while the ad stays at the centre.
                smallClose.transform.position = smallCloseAnchor.transform.position;

            }
            else
            {

                counter++;

                largeSize = false;

                //ads生成
                largeAds = Instantiate(largeAdsPrefab);
                largeClose = Instantiate(largeClosePrefab);

                largeAds.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                largeClose.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

                // Uses the same counter as the small branch, so large names take every second
                // number.
                largeAds.name = "LargeAds" + counter;
                largeClose.name = "LargeClose" + counter;

                //listenerにclose追加
                string largeAdsName = largeAds.name;
                string largeCloseName = largeClose.name;
                UnityAction action =
                () =>
                {
                    Closing(largeAdsName, largeCloseName);
                };

                // Clicking closes only this pair; other ads stay open.
                largeClose.GetComponent<Button>().onClick.AddListener(action);

                //anker配置
                largeAds.transform.position = centerAnchor.transform.position;
                largeClose.transform.position = largeCloseAnchor.transform.position;

            }

        }

    }
}
