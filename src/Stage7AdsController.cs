using UnityEngine;

/// <summary>
/// Advert that slides right until it passes RightAnchor and then removes itself.
/// </summary>
public class Stage7AdsController : MonoBehaviour
{
    GameObject rightAnchor;

    // Start is called before the first frame update
    void Start()
    {
        rightAnchor = GameObject.Find("RightAnchor");
    }


    // Update is called once per frame
    void Update()
    {
        // 10 units per frame, not scaled by deltaTime.
        transform.Translate(10, 0, 0);
        if (transform.position.x > rightAnchor.transform.position.x)
        {
            Destroy(gameObject);
        }
    }
}
