/*
 * Spawns items at the left edge: an ad every second and an enter item every five seconds. Each is
 * placed under the Canvas at LeftAnchor's x and at a random height between BottomAnchor and
 * TopAnchor.
 */
using UnityEngine;

public class Stage7ItemGenerator : MonoBehaviour
{
    public GameObject enterPrefab;
    public GameObject adsPrefab;

    /// <summary>
    /// The two timers are independent; after 5 s there have been 5 ads and 1 enter item.
    /// </summary>
    float spanEnter = 5f;
    float spanAds = 1f;

    float deltaEnter;
    float deltaAds;

    GameObject LeftAnchor;
    GameObject TopAnchor;
    GameObject BottomAnchor;

    // Start is called before the first frame update
    void Start()
    {
        LeftAnchor = GameObject.Find("LeftAnchor");
        TopAnchor = GameObject.Find("TopAnchor");
        BottomAnchor = GameObject.Find("BottomAnchor");
    }

    // Update is called once per frame
    void Update()
    {
        deltaEnter += Time.deltaTime;
        deltaAds += Time.deltaTime;

        if (deltaAds >= spanAds)
        {
            // Reset to 0 rather than reduced by span, so any time past the threshold is dropped.
            deltaAds = 0f;
            GameObject ads = Instantiate(adsPrefab);
            ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            Vector3 newPos = LeftAnchor.transform.position;
            float random = Random.Range(BottomAnchor.transform.position.y, TopAnchor.transform.position.y);
            newPos.y = random;
            newPos.x = LeftAnchor.transform.position.x;

            // Index 1 puts ads just above the first child; the enter item is placed first, beneath
            // them.
            ads.transform.SetSiblingIndex(1);
            ads.transform.position = newPos;
        }

        if (deltaEnter >= spanEnter)
        {
            deltaEnter = 0f;
            GameObject enter = Instantiate(enterPrefab);
            enter.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            Vector3 newPos = LeftAnchor.transform.position;
            float random = Random.Range(BottomAnchor.transform.position.y, TopAnchor.transform.position.y);
            newPos.y = random;
            newPos.x = LeftAnchor.transform.position.x;

            enter.transform.SetAsFirstSibling();
            enter.transform.position = newPos;
        }
    }
}
