/*
 * Runs a countdown of ad overlays. From one second on, it destroys TubeAds, TubeAds4, TubeAds3 and
 * TubeAds2, one per second. Past five seconds, it spawns the replacement prefab at TubeAds1's
 * position and destroys TubeAds1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage8ItemController : MonoBehaviour
{
    GameObject tubeAds5sec;
    GameObject underAds;
    GameObject tubeAds4sec;
    GameObject tubeAds3sec;
    GameObject tubeAds2sec;
    GameObject tubeAds1sec;
    public GameObject tubeAds2Prefab;

    float delta;
    /// <summary>
    /// director is only the first threshold. After that, counter serves as both the step number and
    /// the seconds to wait; for example, counter 3 fires once delta passes 3.
    /// </summary>
    float director = 1f;
    float counter = 1f;
    float span = 5f;
    bool onetime;
    // Start is called before the first frame update
    void Start()
    {
        tubeAds5sec = GameObject.Find("TubeAds");
        underAds = GameObject.Find("UnderAds");
        tubeAds4sec = GameObject.Find("TubeAds4");
        tubeAds3sec = GameObject.Find("TubeAds3");
        tubeAds2sec = GameObject.Find("TubeAds2");
        tubeAds1sec = GameObject.Find("TubeAds1");
    }

    // Update is called once per frame
    void Update()
    {
        delta += Time.deltaTime;

        // The else-if chain removes at most one object per frame, and once counter is 5 no branch
        // matches again.
        if (delta > director && counter == 1f)
        {
            //TUBEAD_5
            Destroy(tubeAds5sec);

            counter = 2f;
        } else if (delta > counter && counter == 2f)
        {
            //TUBEAD_4
            Destroy(tubeAds4sec);
            counter = 3f;
        } else if (delta > counter && counter == 3f)
        {
            //TUBEAD_3
            Destroy(tubeAds3sec);
            counter = 4f;
        } else if (delta > counter && counter == 4f)
        {
            //TUBEAD_2
            Destroy(tubeAds2sec);
            counter = 5f;
        }

        if (delta > span && onetime == false)
        {
            // Resetting delta here does not restart the countdown, since counter stays 5 and
            // onetime blocks another spawn.
            delta = 0f;
            onetime = true;
            GameObject tubeAds2 = Instantiate(tubeAds2Prefab);
            tubeAds2.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            tubeAds2.transform.SetAsFirstSibling();
            tubeAds2.transform.position = tubeAds1sec.transform.position;

            Destroy(tubeAds1sec);
        }
    }
}
