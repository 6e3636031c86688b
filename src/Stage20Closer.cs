using UnityEngine;

/// <summary>
/// Close button for the final ad: removes itself and the ad named Stage20SmallAdsPrefab.
/// </summary>
public class Stage20Closer : MonoBehaviour
{



    GameObject finalads;


    // Start is called before the first frame update
    void Start()
    {
        finalads = GameObject.Find("Stage20SmallAdsPrefab");
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ClosingFinal()
    {
        Debug.Log("a");
        Destroy(gameObject);
        Destroy(finalads);
    }
}
