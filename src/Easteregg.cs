/*
 * Every tenth call to Clicked flips the saved EASTER preference, adds the matching on or off
 * prefab under the first Canvas found, and shows or hides BlockPrefab to match. Start hides that
 * object when the flag is off. FadeinController and HairBlocker read the same flag.
 */
using UnityEngine;

public class Easteregg : MonoBehaviour
{
    public GameObject onPrefab;
    public GameObject offPrefab;
    private int counter;

    private GameObject ads;
    private GameObject block;

    public void Clicked()
    {
        counter++;

        if (counter == 10)
        {
            // Resetting here means calls 10, 20, 30 and so on each flip the flag.
            counter = 0;

            if (PlayerPrefs.GetInt("EASTER", 0) == 0)
            {
                ads = Instantiate(onPrefab);
                PlayerPrefs.SetInt("EASTER", 1);

                block.SetActive(true);
            }
            else
            {
                ads = Instantiate(offPrefab);
                PlayerPrefs.SetInt("EASTER", 0);

                block.SetActive(false);
            }

            ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        }

        
    }

    // Start is called before the first frame update
    void Start()
    {
        block = GameObject.Find("BlockPrefab");

        if (PlayerPrefs.GetInt("EASTER", 0) == 0)
        {
            block.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
