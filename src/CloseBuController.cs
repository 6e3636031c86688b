/*
 * Closing removes the PopupBuPrefab and GrayTopPrefab objects that were found at start, together
 * with this button's own object.
 */
using UnityEngine;

public class CloseBuController : MonoBehaviour
{
    GameObject ads;
    GameObject gray;
    public void Closing()
    {
        Destroy(ads);
        Destroy(gameObject);
        Destroy(gray);
    }

    void Start()
    {
        ads = GameObject.Find("PopupBuPrefab");
        gray = GameObject.Find("GrayTopPrefab");
    }

    void Update()
    {

    }
}
