/*
 * At start, when the system language is not Japanese, replaces the Time text and this object's own
 * text with English lines. Otherwise the scene's text stays unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BlockClearLocalizer : MonoBehaviour
{
    GameObject msg;

    void Start()
    {
        msg = GameObject.Find("Time");
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            msg.GetComponent<Text>().text = "How was the world \nexcept Ads??";
            gameObject.GetComponent<Text>().text = "There's a tragedy, \nnever happened If ads don't exist.";
        }
    }

    void Update()
    {

    }
}
