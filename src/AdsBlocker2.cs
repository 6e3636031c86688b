/*
 * At start, looks up AdsTemp and AdsTemp2 and hides both when the saved EASTER flag is 1;
 * otherwise both stay as placed.
 */
using UnityEngine;

public class AdsBlocker2 : MonoBehaviour
{
    GameObject ads;
    GameObject ads2;
    void Start()
    {
        ads = GameObject.Find("AdsTemp");
        ads2 = GameObject.Find("AdsTemp2");

        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            ads.SetActive(false);
            ads2.SetActive(false);
        }
    }

    void Update()
    {

    }
}
