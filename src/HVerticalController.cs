/*
 * Drops this object each frame and destroys it at UnderAnchor's height. Random 560-unit hops right
 * or left pause the fall. HARD mode falls 16 units a frame instead of 30 and hops less often.
 */
using UnityEngine;

public class HVerticalController : MonoBehaviour
{
    private GameObject underAnchor;

    private float counter;

    private float wcounter;

    // Start is called before the first frame update
    void Start()
    {
        underAnchor = GameObject.Find("UnderAnchor");
    }

    // Update is called once per frame
    void Update()
    {
        int randomWay = Random.Range(1, 80);

        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            // With the wider roll of 1 to 239, each hop direction starts on 1 roll in 239 instead
            // of 1 in 79.
            randomWay = Random.Range(1, 240);
        }


        // A running hop keeps this branch for its 15 frames: one to arm the counter and 14 moving
        // 40 units each. No new hop and no fall can start until the counter resets.
        if (randomWay == 1 || counter != 0)
        {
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
        else
        {
            if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
            {
                transform.Translate(0f, -16f, 0f);
            }
            else
            {
                transform.Translate(0f, -30f, 0f);
            }
        }

        Vector3 underP = underAnchor.transform.position;

        if (transform.position.y <= underP.y)
        {
            Destroy(gameObject);
        }
    }
}
