/*
 * Bounces its object vertically: it moves 15 units down each frame until it is at or below
 * UnderAnchor, then up until it is at or above OverAnchor, and repeats.
 */
using UnityEngine;

public class Stage4AdsController : MonoBehaviour
{
    GameObject underAnchor;
    GameObject overAnchor;

    bool down = true;
    // Start is called before the first frame update
    void Start()
    {
        underAnchor = GameObject.Find("UnderAnchor");
        overAnchor = GameObject.Find("OverAnchor");
    }

    // Update is called once per frame
    void Update()
    {
        if (down)
        {
            // The step is per frame, not scaled by Time.deltaTime, so the speed follows the frame
            // rate.
            transform.Translate(0, -15, 0);
        } else
        {
            transform.Translate(0, 15, 0);
        }
        if (transform.position.y <= underAnchor.transform.position.y)
        {
            down = false;
        } else if(transform.position.y >= overAnchor.transform.position.y)
        {
            down = true;
        }
    }
}
