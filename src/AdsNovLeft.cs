/*
 * Slides this object right by 30 units every frame and destroys it once its x position passes that
 * of the object named RightAnchor.
 */
using UnityEngine;

public class AdsNovLeft : MonoBehaviour
{
    GameObject enter;
    GameObject anchor;
    GameObject leftStopAnchor;
    void Start()
    {
        enter = GameObject.Find("EnterButton");
        anchor = GameObject.Find("RightAnchor");
        leftStopAnchor = GameObject.Find("StopLeftAnchor");
    }

    void Update()
    {
        // Translate works in local space by default, so the move follows this object's own
        // rotation and is tied to frames, not to seconds.
        gameObject.transform.Translate(30f, 0f, 0f);

        if (gameObject.transform.position.x > anchor.transform.position.x)
        {
            Destroy(gameObject);
        }
    }
}
