/*
 * Grows this object's RectTransform every frame, by 10 in HARD mode and by 5 otherwise, keeping
 * height at 1.57 times width. When the width passes 880 it resets to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class UltramanController : MonoBehaviour
{

    float delta;

    float height;

    float span = 0.00001f;


    float width = 1.0f;


    void Start()
    {
        
    }

    void Update()
    {
        if (PlayerPrefs.GetString ("MODE", "NORMAL") == "HARD") {
            // The growth is per frame, not scaled by deltaTime, so the speed depends on the frame
            // rate.
            width += 10.0f;
        } else {
            width += 5.0f;
        }
        // At 5 per frame, the width goes from 1 to 881 in 176 frames and then wraps back to 1.
        if (width > 880.0f) {
            width = 1.0f;
        }
        height = width * 1.57f;
        this.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
    }
}
