/*
 * Clicked destroys the object that was found at start as BeafAdsButtonPrefab, and then destroys
 * this button's own object.
 */
using UnityEngine;

public class BeafCloseButtonController : MonoBehaviour
{
    GameObject ads;
    public void Clicked()
    {
        Destroy(ads);
        Destroy(gameObject);
    }

    void Start()
    {
        ads = GameObject.Find("BeafAdsButtonPrefab");
    }

    void Update()
    {

    }
}
