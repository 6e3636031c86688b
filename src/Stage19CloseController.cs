using UnityEngine;

/// <summary>
/// Removes the ad found by name together with this close button.
/// </summary>
public class Stage19CloseController : MonoBehaviour
{
    private GameObject ads;

    public void Clicked()
    {
        // If no object has that name, only the button itself is destroyed.
        ads = GameObject.Find("Stage19AdsPrefab");
        Destroy(ads);
        Destroy(gameObject);
    }
    // Use this for initialization
    void Start()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
