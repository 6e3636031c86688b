using UnityEngine;

/// <summary>
/// Same as the V variant but for Emon3 to Emon5; the names must match the spawned objects.
/// </summary>
public class EmonCloseWController : MonoBehaviour
{
    private GameObject emon3;
    private GameObject emon4;
    private GameObject emon5;
    private GameObject gray;

    public void Closing()
    {
        emon3 = GameObject.Find("Emon3Prefab");
        emon4 = GameObject.Find("Emon4Prefab");
        emon5 = GameObject.Find("Emon5Prefab");
        gray = GameObject.Find("GrayTopPrefab");

        // A missing object makes Find return null, which Destroy ignores.
        Destroy(emon3);
        Destroy(emon4);
        Destroy(emon5);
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
