/*
 * Brings three images to the front one second apart. counter steps 0, 1, 2 and back to 0, raising
 * Emon7Prefab, then Emon8Prefab with EmonCloseVPrefab over it, then Emon6Prefab. Each object is
 * looked up by name at the moment it is raised.
 */
using UnityEngine;

public class EmonsVController : MonoBehaviour
{
    private GameObject emon6;
    private GameObject emon7;
    private GameObject emon8;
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
        if (delta >= span && counter == 0)
        {
            emon7 = GameObject.Find("Emon7Prefab");

            delta = 0;
            counter = 1;
            emon7.transform.SetAsLastSibling();
        }
        else if (delta >= span && counter == 1)
        {
            delta = 0;
            counter = 2;

            emon8 = GameObject.Find("Emon8Prefab");
            close = GameObject.Find("EmonCloseVPrefab");

            emon8.transform.SetAsLastSibling();
            // The close object is raised after Emon8, so it is in front only during this step; the
            // next step raises Emon6 above it.
            close.transform.SetAsLastSibling();
        }
        else if (delta >= span && counter == 2)
        {
            delta = 0;
            counter = 0;

            emon6 = GameObject.Find("Emon6Prefab");
            emon6.transform.SetAsLastSibling();
        }
    }
}
