/*
 * Once span has passed, creates a gray overlay, a close button and three images under the Canvas a
 * single time. It then sets the overlay's child index and renames the objects. Nothing is created
 * while the EASTER preference is nonzero. The check is repeated every frame, so if EASTER is set
 * back to 0 later in the scene, the objects are created then.
 */
using UnityEngine;

public class Stage18Generator : MonoBehaviour
{
    public GameObject grayPrefab;
    public GameObject emon1Prefab;
    public GameObject emon2Prefab;
    public GameObject emon3Prefab;
    public GameObject closePrefab;

    float delta;
    float counter;
    /// <summary>
    /// With 0.01 seconds, the spawn happens on the first frame whose accumulated time reaches 0.01
    /// seconds.
    /// </summary>
    float span = 0.01f;

    // Use this for initialization
    void Start()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        delta += Time.deltaTime;
        // Once counter is set to 1 it is never reset, which limits this block to a single run.
        if (delta >= span && counter == 0 && PlayerPrefs.GetInt("EASTER", 0) == 0)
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


            // Index 3 draws the overlay above the Canvas's first three children and below the
            // rest.
            gray.transform.SetSiblingIndex(3);
            
            gray.name = "GrayTopPrefab";
            // Other scripts look these objects up by name, so the names must stay as they are.
            close.name = "EmonCloseVPrefab";
            emon1.name = "Emon6Prefab";
            emon2.name = "Emon7Prefab";
            emon3.name = "Emon8Prefab";
        }
	}
}
