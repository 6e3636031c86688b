/*
 * Hides the object named Concierge at start when the saved EASTER flag equals 1.
 */
using UnityEngine;

public class ConBlocker : MonoBehaviour
{
    GameObject ads;
    void Start()
    {
        ads = GameObject.Find("Concierge");

        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            ads.SetActive(false);
        }
    }

    void Update()
    {

    }
}
