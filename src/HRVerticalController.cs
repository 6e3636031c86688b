/*
 * Drops this object 30 units a frame and destroys it once its y is at or below UnderAnchor's.
 * Random hops right, left or up break the fall.
 */
using UnityEngine;

public class HRVerticalController : MonoBehaviour
{
    private GameObject underAnchor;

    private float counter;

    private float wcounter;

    private float tcounter;

    // Start is called before the first frame update
    void Start()
    {
        underAnchor = GameObject.Find("UnderAnchor");
    }

    // Update is called once per frame
    void Update()
    {
        // Random.Range with int bounds excludes the upper one, so this rolls 1 to 79 and each hop
        // direction starts on 1 roll in 79.
        int randomWay = Random.Range(1, 80);

        if (randomWay == 1 || counter != 0)
        {
            // A hop takes 15 frames. The first frame only moves the counter from 0 to 1, then 14
            // frames move 40 units each (560 in all) until the counter reaches 15 and resets.
            // Branch order keeps a running hop in control, so no other hop and no fall happen
            // meanwhile.
            if (counter >= 1 && counter <= 15)
            {
                counter++;
                transform.Translate(40f, 0f, 0f);

                if (counter == 15)
                {
                    counter = 0;
                }
            }
            else
            {
                counter++;
            }
        }
        else if (randomWay == 2 || wcounter != 0)
        {
            if (wcounter >= 1 && wcounter <= 15)
            {
                wcounter++;
                transform.Translate(-40f, 0f, 0f);

                if (wcounter == 15)
                {
                    wcounter = 0;
                }
            }
            else
            {
                wcounter++;
            }
        }
        else if (randomWay == 3 || tcounter != 0)
        {
            if (tcounter >= 1 && tcounter <= 15)
            {
                tcounter++;
                transform.Translate(0f, 40f, 0f);

                if (tcounter == 15)
                {
                    tcounter = 0;
                }
            }
            else
            {
                tcounter++;
            }
        }
        else
        {
            transform.Translate(0f, -30f, 0f);
        }

        Vector3 underP = underAnchor.transform.position;

        if (transform.position.y <= underP.y)
        {
            Destroy(gameObject);
        }
    }
}
