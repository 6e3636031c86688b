/*
 * Moves its object up and down between UnderAnchor and OverAnchor by 15 units per frame, but only
 * in HARD mode; in other modes it stays where the scene placed it.
 */
using UnityEngine;

public class Stage4HardController : MonoBehaviour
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
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            if (down)
            {
                transform.Translate(0, -15, 0);
            }
            else
            {
                transform.Translate(0, 15, 0);
            }
            // Direction flips only once the object is past an anchor, so it can overshoot by up to
            // one step.
            if (transform.position.y <= underAnchor.transform.position.y)
            {
                down = false;
            }
            else if (transform.position.y >= overAnchor.transform.position.y)
            {
                down = true;
            }
        }
        
    }
}
