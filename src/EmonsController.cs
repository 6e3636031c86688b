/*
 * Every second, raises UI objects to the top of their parent's draw order. It alternates between
 * Emon2Prefab with EmonClosePrefab above it and Emon1Prefab alone, so the two images take turns in
 * front.
 */
using UnityEngine;

public class EmonsController : MonoBehaviour
{
    private GameObject emon1;
    private GameObject emon2;
    private GameObject close;
    float delta;
    private bool checker;

    private float span = 1f;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        

        delta += Time.deltaTime;
        if (delta >= span && checker == false)
        {
            emon2 = GameObject.Find("Emon2Prefab");
            close = GameObject.Find("EmonClosePrefab");

            // Resetting to zero instead of subtracting span drops any overshoot past one second.
            delta = 0;
            checker = true;
            emon2.transform.SetAsLastSibling();
            close.transform.SetAsLastSibling();
        }
        else if (delta >= span && checker == true)
        {
            delta = 0;
            checker = false;

            emon1 = GameObject.Find("Emon1Prefab");
            emon1.transform.SetAsLastSibling();
        }
    }
}
