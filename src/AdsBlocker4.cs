/*
 * At start, looks up AdsTemp through AdsTemp4 and hides all four when the saved EASTER flag is 1.
 */
using UnityEngine;

public class AdsBlocker4 : MonoBehaviour
{
    GameObject ads;
    GameObject ads2;
    GameObject ads3;
    GameObject ads4;
    void Start()
    {
        ads = GameObject.Find("AdsTemp");
        ads2 = GameObject.Find("AdsTemp2");
        ads3 = GameObject.Find("AdsTemp3");
        ads4 = GameObject.Find("AdsTemp4");

        // A missing EASTER key reads as 0, so the objects stay visible until the flag has been
        // saved as 1.
        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            ads.SetActive(false);
            ads2.SetActive(false);
            ads3.SetActive(false);
            ads4.SetActive(false);
        }
    }

    void Update()
    {

    }
}
