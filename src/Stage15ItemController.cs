/*
 * Cycles the draw order of a group of UI images on a fixed timer, so some of them appear to flash
 * in front of and behind the rest. Start looks each object up by name once. Update adds up frame
 * time and, each time more than span seconds have passed, advances a three-step counter. Step 0
 * brings one image to the front. Step 1 brings four more images and the enter button to the front.
 * Step 2 sends all six to the back, and the loop starts over.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage15ItemController : MonoBehaviour
{
    private float delta;
    private float counter;
    private GameObject pikiCenter1;
    private GameObject pikiCenter0;

    private GameObject pikiUpLeft1;
    private GameObject pikiUpLeft0;

    private GameObject pikiDownLeft1;
    private GameObject pikiDownLeft0;

    private GameObject pikiUpRight1;
    private GameObject pikiUpRight0;

    private GameObject pikiDownRight1;
    private GameObject pikiDownRight0;

    private GameObject enterButton;

    /// <summary>
    /// Seconds between steps. At 1.5 the full three-step cycle takes about 4.5 seconds.
    /// </summary>
    private float span = 1.5f;

    // Use this for initialization
    void Start()
    {
        // GameObject.Find only returns active objects, so every name here must match an active
        // object when Start runs. Update uses these references without checking them.
        pikiCenter1 = GameObject.Find("PikiCenter1");
        pikiCenter0 = GameObject.Find("PikiCenter0");

        pikiUpLeft1 = GameObject.Find("PikiUpLeft1");
        pikiUpLeft0 = GameObject.Find("PikiUpLeft0");

        pikiDownLeft1 = GameObject.Find("PikiDownLeft1");
        pikiDownLeft0 = GameObject.Find("PikiDownLeft0");

        pikiUpRight1 = GameObject.Find("PikiUpRight1");
        pikiUpRight0 = GameObject.Find("PikiUpRight0");

        pikiDownRight1 = GameObject.Find("PikiDownRight1");
        pikiDownRight0 = GameObject.Find("PikiDownRight0");

        enterButton = GameObject.Find("EnterStaticButton");
    }
	
	// Update is called once per frame
	void Update ()
    {
        delta += Time.deltaTime;
        if (delta > span)
        {
            // Resetting to 0 instead of subtracting span drops the overshoot. If a frame ends at
            // 1.52 s, the extra 0.02 s is lost and the next interval counts from zero.
            delta = 0;
            if (counter == 0)
            {
                pikiUpLeft1.transform.SetAsLastSibling();
                counter = 1; 
            }
            else if (counter == 1)
            {
                pikiCenter1.transform.SetAsLastSibling();
                pikiDownLeft1.transform.SetAsLastSibling();
                pikiDownRight1.transform.SetAsLastSibling();
                pikiUpRight1.transform.SetAsLastSibling();
                // Each SetAsLastSibling moves its object to the end of the child list, so the last
                // call wins and the enter button ends up drawn above the four images.
                enterButton.transform.SetAsLastSibling();
                counter = 2;              
            }
            else if (counter == 2)
            {
                // SetAsFirstSibling puts each object at index 0 in turn, so the order is reversed.
                // The enter button ends up drawn first, behind everything, and pikiUpLeft1 ends up
                // sixth among these six.
                pikiUpLeft1.transform.SetAsFirstSibling();
                pikiCenter1.transform.SetAsFirstSibling();
                pikiDownLeft1.transform.SetAsFirstSibling();
                pikiDownRight1.transform.SetAsFirstSibling();
                pikiUpRight1.transform.SetAsFirstSibling();
                enterButton.transform.SetAsFirstSibling();
                counter = 0;
            }
        }
	}
}
