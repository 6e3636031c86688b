/*
 * Keeps this object shown only when the saved EASTER flag is 1. Otherwise it deactivates itself at
 * start.
 */
using UnityEngine;

public class BlockMark : MonoBehaviour
{
    void Start()
    {
        gameObject.SetActive(false);
        if (PlayerPrefs.GetInt("EASTER", 0) == 1)
        {
            gameObject.SetActive(true);
        }
    }

    void Update()
    {

    }
}
