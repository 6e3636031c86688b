/*
 * After 0.1 seconds, creates one time only a gray overlay, a close button and three images under
 * the Canvas. It then places the overlay at a fixed child index and renames every object. counter
 * works as a one-shot flag: it goes from 0 to 1 and never resets. Objects created later are drawn
 * later, so emon1 ends up on top of emon2, emon3 and the close button.
 */
using UnityEngine;

public class Stage17Generator : MonoBehaviour
{
    public GameObject grayPrefab;
    public GameObject emon1Prefab;
    public GameObject emon2Prefab;
    public GameObject emon3Prefab;
    public GameObject closePrefab;

    float delta;
    float counter;
    float span = 0.1f;

    // Use this for initialization
    void Start()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
        delta += Time.deltaTime;
        // Only the first frame after 0.1 seconds with counter at 0 passes this check. Later frames
        // skip it.
        if (delta >= span && counter == 0)
        {
            counter = 1;
            delta = 0;
            GameObject gray = Instantiate(grayPrefab);
            gray.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
            
            GameObject close = Instantiate(closePrefab);
            close.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            GameObject emon3 = Instantiate(emon3Prefab);
            emon3.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            GameObject emon2 = Instantiate(emon2Prefab);
            emon2.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            GameObject emon1 = Instantiate(emon1Prefab);
            emon1.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            // Index 6 draws the overlay above the Canvas's first six children and below the
            // objects that follow.
            gray.transform.SetSiblingIndex(6);
            
            gray.name = "GrayTopPrefab";
            close.name = "EmonCloseWPrefab";
            // The names given here do not match the variable numbers: emon1 becomes Emon3Prefab
            // and emon3 becomes Emon5Prefab.
            emon1.name = "Emon3Prefab";
            emon2.name = "Emon4Prefab";
            emon3.name = "Emon5Prefab";
        }
    }
}
