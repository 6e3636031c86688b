/*
 * Hides the scene object named AdsTemp at start when the saved EASTER flag equals 1.
 */
using UnityEngine;

public class AdsBlocker1 : MonoBehaviour
{
    GameObject ads;
    void Start()
    {
        ads = GameObject.Find("AdsTemp");

        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            ads.SetActive(false);
        }
    }

    void Update()
    {

    }
}
