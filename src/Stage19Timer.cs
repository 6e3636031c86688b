/*
 * Counts a bomb fuse down on the "Timer" label, starting from 10 seconds, or 6 in HARD mode. When
 * it runs out and the EASTER preference is 0, the bomb and the label are removed and an explosion
 * is placed on the canvas. The component then removes itself; with EASTER set, the label just
 * holds at "0.00".
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage19Timer : MonoBehaviour
{

    public GameObject explosionPrefab;
    GameObject timerText;
    GameObject bomb;

    float time = 10f;

    // Start is called before the first frame update
    void Start()
    {
        timerText = GameObject.Find("Timer");
        bomb = GameObject.Find("Bomb");

        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            time = 6f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        time -= Time.deltaTime;

        // Any remainder at or below 0.0001, negatives included, ends the countdown, so the label
        // shows "0.00" instead of a value like -0.02.
        if (time <= 0.0001f)
        {
            timerText.GetComponent<Text>().text = "0.00";

            if (PlayerPrefs.GetInt("EASTER", 0) == 0)
            {
                Destroy(bomb);
                Destroy(timerText);

                GameObject explosion = Instantiate(explosionPrefab);
                explosion.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                // Index 3 makes the explosion the canvas's fourth child, so it draws over the
                // first three.
                explosion.transform.SetSiblingIndex(3);
                // The countdown ends here, so the destroyed label is not read again.
                Destroy(this);
            }
        }
        else
        {
            timerText.GetComponent<Text>().text = time.ToString("F2");

            if (time <= 0)
            {
                if (PlayerPrefs.GetInt("EASTER", 0) == 0)
                {
                    Destroy(bomb);
                    Destroy(timerText);

                    GameObject explosion = Instantiate(explosionPrefab);
                    explosion.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
                    explosion.transform.SetSiblingIndex(3);
                }
            }
        }
   
    }
}
