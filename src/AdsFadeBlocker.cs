/*
 * Hides the object named AdsFade at start when the saved EASTER flag equals 1, and leaves it alone
 * otherwise.
 */
using UnityEngine;

public class AdsFadeBlocker : MonoBehaviour
{
    GameObject fade;
    void Start()
    {
        fade = GameObject.Find("AdsFade");

        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            fade.SetActive(false);
        }
    }

    void Update()
    {

    }
}
