/*
 * Spawns ads at the bottom anchor at irregular intervals, unless EASTER is set. The wait is
 * re-rolled every frame, and HARD mode shortens it. Every 50th ad in HARD mode is followed by a
 * fixed pause. New ads go in as a fixed sibling on the canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Stage23Generator : MonoBehaviour
{

    public GameObject adsPrefab;

    float delta;

    float span = 1.3f;

    GameObject underAnchor;

    GameObject ads;

    int counter = 0;

    // Start is called before the first frame update
    void Start()
    {
        underAnchor = GameObject.Find("UnderAnchor");
    }

    // Update is called once per frame
    void Update()
    {
        
        delta += Time.deltaTime;

        // Re-rolled each frame, so an ad appears on the first frame whose roll falls below the
        // time already waited, not after one fixed draw.
        span = UnityEngine.Random.Range(0.1f, 5);
        //if hard
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            // A roll of 2.0 becomes 0.3 here, so HARD waits are 0.015 to 0.75 seconds.
            span =  span * 0.15f;


            // The count reaches 50 on the 50th spawn and holds there until the next one. Meanwhile
            // the wait is fixed: 0.4 s in Stage16Scene, 1.3 s elsewhere.
            if (counter == 50)
            {
                if (SceneManager.GetActiveScene().name == "Stage16Scene")
                {
                    span = 0.4f;
                }
                else
                {
                    span = 1.3f;
                }
            }
        }

        if (delta > span && PlayerPrefs.GetInt("EASTER", 0) == 0)
        {
            // The count runs 1 to 50 and wraps, because a 50 is reset to 0 just before the
            // increment.
            if (counter >= 50)
            {
                counter = 0;
            }
            counter++;

            delta = 0;
            ads = Instantiate(adsPrefab);
            ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            //6番目においてある背景の批評ボタンの上に配置しよう
            ads.transform.SetSiblingIndex(6);

            ads.transform.position = underAnchor.transform.position;
        }

    }
}
