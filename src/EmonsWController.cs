/*
 * Brings Emon4Prefab, then Emon5Prefab topped by EmonCloseWPrefab, then Emon3Prefab to the front
 * in turn. It takes one step per second of accumulated frame time, with counter moving 0 to 1 to 2
 * and wrapping to 0.
 */
using UnityEngine;

public class EmonsWController : MonoBehaviour
{
    private GameObject emon3;
    private GameObject emon4;
    private GameObject emon5;
    private GameObject close;
    private float delta;
    private float counter;

    private float span = 1f;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        delta += Time.deltaTime;
        // Only one branch can fire per frame, so even a long frame advances just one step.
        if (delta >= span && counter == 0)
        {
            emon4 = GameObject.Find("Emon4Prefab");

            delta = 0;
            counter = 1;
            emon4.transform.SetAsLastSibling();
        }
        else if (delta >= span && counter == 1)
        {
            delta = 0;
            counter = 2;

            emon5 = GameObject.Find("Emon5Prefab");
            close = GameObject.Find("EmonCloseWPrefab");

            emon5.transform.SetAsLastSibling();
            close.transform.SetAsLastSibling();
        }
        else if (delta >= span && counter == 2)
        {
            delta = 0;
            counter = 0;

            emon3 = GameObject.Find("Emon3Prefab");
            emon3.transform.SetAsLastSibling();
        }
    }
}
