using UnityEngine;

/// <summary>
/// Closes the three-ad pop-up (Emon6 to Emon8) along with the gray overlay, then removes this
/// button.
/// </summary>
public class EmonCloseVController : MonoBehaviour
{
    private GameObject emon6;
    private GameObject emon7;
    private GameObject emon8;
    private GameObject gray;

    public void Closing()
    {
        emon6 = GameObject.Find("Emon6Prefab");
        emon7 = GameObject.Find("Emon7Prefab");
        emon8 = GameObject.Find("Emon8Prefab");
        gray = GameObject.Find("GrayTopPrefab");

        // Destruction is deferred to the end of the frame, so the order of these calls does not
        // matter.
        Destroy(emon6);
        Destroy(emon7);
        Destroy(emon8);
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
