using UnityEngine;

/// <summary>
/// Spawns the grey cover, close button and two emon items once, about 0.1 s after the scene starts.
/// </summary>
public class Stage16Generator : MonoBehaviour
{
    public GameObject grayPrefab;
    public GameObject emon1Prefab;
    public GameObject emon2Prefab;
    public GameObject closePrefab;

    float delta;
    float span = 0.1f;
    bool doOnce;

    // Use this for initialization
    void Start()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
        delta += Time.deltaTime;
        // doOnce keeps this to a single spawn for the life of the component.
        if (delta >= span && !doOnce)
        {
            doOnce = true;
            delta = 0;
            GameObject gray = Instantiate(grayPrefab);
            gray.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
            
            GameObject closePrefabe1 = Instantiate(closePrefab);
            closePrefabe1.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            GameObject emon22 = Instantiate(emon2Prefab);
            emon22.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            // Each instance is appended as last sibling, so creation order sets draw order: emon1
            // ends on top.
            GameObject emon11 = Instantiate(emon1Prefab);
            emon11.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            // Moves the grey cover to index 5, placing it among existing scene children rather
            // than over the new items.
            gray.transform.SetSiblingIndex(5);
            
            gray.name = "GrayTopPrefab";
            closePrefabe1.name = "EmonClosePrefab";
            emon11.name = "Emon1Prefab";
            emon22.name = "Emon2Prefab";
        }
	}
}
