/*
 * Slides this object left by 30 units every frame and destroys it once its x position drops below
 * that of the object named LeftAnchor.
 */
using UnityEngine;

public class AdsNovRight : MonoBehaviour
{
    GameObject enter;
    GameObject anchor;
    GameObject rightStopAnchor;
    void Start()
    {
        enter = GameObject.Find("EnterButton");
        anchor = GameObject.Find("LeftAnchor");
        rightStopAnchor = GameObject.Find("StopRightAnchor");
    }

    void Update()
    {
        // Translate works in local space by default, so the move follows this object's rotation
        // and is tied to frames, not to seconds.
        gameObject.transform.Translate(-30f, 0f, 0f);

        if (gameObject.transform.position.x < anchor.transform.position.x)
        {
            Destroy(gameObject);
        }
    }
}
