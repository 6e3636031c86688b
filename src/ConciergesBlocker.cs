/*
 * At start, looks up Concierge and Concierge1 through Concierge9, ten objects in all, and hides
 * every one of them when the saved EASTER flag is 1.
 */
using UnityEngine;

public class ConciergesBlocker : MonoBehaviour
{
    GameObject ads;
    GameObject ads1;
    GameObject ads2;
    GameObject ads3;
    GameObject ads4;
    GameObject ads5;
    GameObject ads6;
    GameObject ads7;
    GameObject ads8;
    GameObject ads9;
    void Start()
    {
        // GameObject.Find matches active objects only, so each of the ten must exist and be active
        // when Start runs.
        ads = GameObject.Find("Concierge");
        ads1 = GameObject.Find("Concierge1");
        ads2 = GameObject.Find("Concierge2");
        ads3 = GameObject.Find("Concierge3");
        ads4 = GameObject.Find("Concierge4");
        ads5 = GameObject.Find("Concierge5");
        ads6 = GameObject.Find("Concierge6");
        ads7 = GameObject.Find("Concierge7");
        ads8 = GameObject.Find("Concierge8");
        ads9 = GameObject.Find("Concierge9");

        // Hiding runs in field order. A null field from a failed lookup throws and leaves the
        // objects after it visible.
        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            ads.SetActive(false);
            ads1.SetActive(false);
            ads2.SetActive(false);
            ads3.SetActive(false);
            ads4.SetActive(false);
            ads5.SetActive(false);
            ads6.SetActive(false);
            ads7.SetActive(false);
            ads8.SetActive(false);
            ads9.SetActive(false);
        }
    }

    void Update()
    {

    }
}
