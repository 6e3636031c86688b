/*
 * Clicked removes the gray overlay, the third how-to panel and this button's own object. Start
 * finds the overlay and the panel while they are still active.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialEnterController : MonoBehaviour
{
    GameObject gray;
    GameObject progressbar;
    GameObject howto;

    void Start()
    {
        gray = GameObject.Find ("GrayTopPrefab");
        howto = GameObject.Find ("HowtoPrefab3");
    }

    public void Clicked(){
        Destroy (gray);
        Destroy (howto);
        Destroy (gameObject);
    }

    void Update()
    {

    }
}
