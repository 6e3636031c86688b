/*
 * Clicked removes the ad, its close button and the gray overlay, which Start looks up by the names
 * Stage4Generator assigns; once GrayTopPrefab is gone, that generator's existence check passes
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage4CloseController : MonoBehaviour
{
    GameObject ads;
    GameObject close;
    GameObject gray;
    public void Clicked()
    {
        Destroy(ads);
        Destroy(close);
        Destroy(gray);
    }
    void Start()
    {
        ads = GameObject.Find("Stage4AdsPrefab");
        close = GameObject.Find("Stage4ClosePrefab");
        gray = GameObject.Find("GrayTopPrefab");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
