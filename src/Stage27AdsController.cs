using UnityEngine;

/// <summary>
/// Moves the ad 30 units right every frame, so its speed depends on frame rate, and destroys it
/// past the right anchor.
/// </summary>
public class Stage27AdsController : MonoBehaviour
{

    GameObject rightAnchor;

    // Start is called before the first frame update
    void Start()
    {
        rightAnchor = GameObject.Find("RightrightAnchor");
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(30, 0, 0);

        Debug.Log(transform.position);

        //消す用
        Vector3 rightVec = rightAnchor.transform.position;

        if (transform.position.x >= rightVec.x)
        {
            Destroy(gameObject);
        }
    }
}
