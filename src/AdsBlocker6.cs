/*
 * At start, looks up the six objects AdsTemp through AdsTemp6 and hides every one of them when the
 * saved EASTER flag is 1.
 */
using UnityEngine;

public class AdsBlocker6 : MonoBehaviour
{
    GameObject ads;
    GameObject ads2;
    GameObject ads3;
    GameObject ads4;
    GameObject ads5;
    GameObject ads6;
    void Start()
    {
        ads = GameObject.Find("AdsTemp");
        ads2 = GameObject.Find("AdsTemp2");
        ads3 = GameObject.Find("AdsTemp3");
        ads4 = GameObject.Find("AdsTemp4");
        ads5 = GameObject.Find("AdsTemp5");
        ads6 = GameObject.Find("AdsTemp6");

        // A failed lookup leaves its field null, and the SetActive call on it throws, so none of
        // the later objects get hidden.
        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            ads.SetActive(false);
            ads2.SetActive(false);
            ads3.SetActive(false);
            ads4.SetActive(false);
            ads5.SetActive(false);
            ads6.SetActive(false);
        }
    }

    void Update()
    {

    }
}
