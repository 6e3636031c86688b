/*
 * Runs page 20's bomb countdown from 15 seconds, or 9 in HARD mode, and writes the remainder to
 * the "Timer" label each frame. At zero, unless EASTER is set, it destroys the bomb and the label,
 * adds an explosion to the canvas and removes itself so that Update stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage20Timer : MonoBehaviour
{

    public GameObject explosionPrefab;
    GameObject timerText;
    GameObject bomb;

    float time = 15f;

    // Start is called before the first frame update
    void Start()
    {
        timerText = GameObject.Find("Timer");
        bomb = GameObject.Find("Bomb");
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            time = 9f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        time -= Time.deltaTime;

        // The time rarely hits zero exactly, so any value up to 0.0001, including negatives, ends
        // the countdown with the label pinned at "0.00".
        if (time <= 0.0001f)
        {
            timerText.GetComponent<Text>().text = "0.00";

            if (PlayerPrefs.GetInt("EASTER", 0) == 0)
            {
                Destroy(bomb);
                Destroy(timerText);

                GameObject explosion = Instantiate(explosionPrefab);
                explosion.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                // Index 5 makes the explosion the sixth canvas child, drawn above the five before
                // it.
                explosion.transform.SetSiblingIndex(5);
                // The countdown ends here, so the destroyed label is not read again.
                Destroy(this);
            }
        }
        else
        {
            // F2 rounds to two decimals; 8.4567 shows as "8.46".
            timerText.GetComponent<Text>().text = time.ToString("F2");

            if (time <= 0)
            {
                if (PlayerPrefs.GetInt("EASTER", 0) == 0)
                {

                    Destroy(bomb);
                    Destroy(timerText);

                    GameObject explosion = Instantiate(explosionPrefab);
                    explosion.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                    explosion.transform.SetSiblingIndex(5);
                }
            }
        }
   
    }
}
