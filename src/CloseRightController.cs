/*
 * Clicked clears the whole popup. It destroys Stage2AdsRight, the GrayTop layer, Stage2Ads, the
 * CloseButton object and this button itself, all looked up by name at start.
 */
using UnityEngine;

public class CloseRightController : MonoBehaviour
{
    GameObject ads, layer;
    GameObject adsFake;
    GameObject closeFake;
    public void Clicked()
    {
        Destroy(ads);
        Destroy(gameObject);
        Destroy(layer);
        Destroy(adsFake);
        Destroy(closeFake);
    }

    void Start()
    {
        layer = GameObject.Find("GrayTop");
        ads = GameObject.Find("Stage2AdsRight");
        adsFake = GameObject.Find("Stage2Ads");
        closeFake = GameObject.Find("CloseButton");
    }


    void Update()
    {

    }
}
