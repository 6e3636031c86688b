using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hides the "Hair" ad when the persisted hide-ads flag is 1. It is checked only at Start.
/// </summary>
public class HairBlocker : MonoBehaviour
{

    private GameObject ads;

    // Start is called before the first frame update
    void Start()
    {
        ads = GameObject.Find("Hair");

        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            ads.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
