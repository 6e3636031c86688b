/*
 * Each frame, moves this object up 10 units while it sits below the object named EnterButton, so
 * it rises until it is level with or just past it.
 */
using UnityEngine;

public class AdsNovFirst : MonoBehaviour
{
    GameObject enter;
    void Start()
    {
        enter = GameObject.Find("EnterButton");
    }

    void Update()
    {
        if (gameObject.transform.position.y < enter.transform.position.y)
        {
            gameObject.transform.Translate(0f, 10f, 0f);
        }
    }
}
