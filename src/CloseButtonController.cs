/*
 * Clicked destroys the Stage2Ads object that was found at start, along with this button's own
 * object.
 */
using UnityEngine;

public class CloseButtonController : MonoBehaviour
{
    GameObject ads;
    public void Clicked()
    {
        Destroy(ads);
        Destroy(gameObject);
    }

    void Start()
    {
        ads = GameObject.Find("Stage2Ads");
    }

    void Update()
    {

    }
}
