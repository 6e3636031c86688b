using UnityEngine;

/// <summary>
/// Closes the two-ad pop-up together with its shared gray overlay and then this close button.
/// </summary>
public class EmonCloseController : MonoBehaviour
{
    private GameObject emon1;
    private GameObject emon2;
    private GameObject gray;

    public void Closing()
    {
        emon1 = GameObject.Find("Emon1Prefab");
        emon2 = GameObject.Find("Emon2Prefab");
        gray = GameObject.Find("GrayTopPrefab");

        // Destroy accepts a null from a failed Find, so an ad that is already gone does not stop
        // the rest.
        Destroy(emon1);
        Destroy(emon2);
        Destroy(gray);

        Destroy(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
