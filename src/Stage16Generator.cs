/*
 * After 0.1 seconds, creates a gray overlay, a close button and two other images under the Canvas,
 * one time only. It then moves the overlay to a fixed position in the Canvas child list and names
 * each object, so other code can look them up by name.
 */
using UnityEngine;

public class Stage16Generator : MonoBehaviour
{
    public GameObject grayPrefab;
    public GameObject emon1Prefab;
    public GameObject emon2Prefab;
    public GameObject closePrefab;

    float delta;
    float span = 0.1f;
    /// <summary>
    /// Once this is set, the spawn block never runs again, even though delta keeps growing.
    /// </summary>
    bool doOnce;

    // Use this for initialization
    void Start()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
        delta += Time.deltaTime;
        if (delta >= span && !doOnce)
        {
            doOnce = true;
            delta = 0;
            GameObject gray = Instantiate(grayPrefab);
            // Passing false keeps the prefab's local layout relative to the Canvas, instead of
            // keeping its world position.
            gray.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
            
            GameObject close = Instantiate(closePrefab);
            close.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            GameObject emon2 = Instantiate(emon2Prefab);
            emon2.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            GameObject emon1 = Instantiate(emon1Prefab);
            emon1.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            // This puts the overlay at child index 5. It draws above the Canvas's first five
            // children and below everything after it, including the close button and images
            // created just after it.
            gray.transform.SetSiblingIndex(5);
            
            gray.name = "GrayTopPrefab";
            close.name = "EmonClosePrefab";
            emon1.name = "Emon1Prefab";
            emon2.name = "Emon2Prefab";
        }
	}
}
