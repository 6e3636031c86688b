/*
 * At start, hides the Concierge object and its Talk bubble when the saved EASTER flag is 1.
 */
using UnityEngine;

public class ConciergeBlocker : MonoBehaviour
{
    GameObject ads;
    GameObject ads2;
    void Start()
    {
        ads = GameObject.Find("Concierge");
        ads2 = GameObject.Find("Talk");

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
