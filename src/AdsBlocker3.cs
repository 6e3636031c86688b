/*
 * At start, looks up AdsTemp, AdsTemp2 and AdsTemp3 and hides all three when the saved EASTER flag
 * is 1.
 */
using UnityEngine;

public class AdsBlocker3 : MonoBehaviour
{
    GameObject ads;
    GameObject ads2;
    GameObject ads3;
    void Start()
    {
        ads = GameObject.Find("AdsTemp");
        ads2 = GameObject.Find("AdsTemp2");
        ads3 = GameObject.Find("AdsTemp3");

        // GameObject.Find only sees active objects, so all three must be active when Start runs.
        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            ads.SetActive(false);
            ads2.SetActive(false);
            ads3.SetActive(false);
        }
    }

    void Update()
    {

    }
}
