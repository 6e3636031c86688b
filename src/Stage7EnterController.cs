using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moving Enter button that slides right at 15 units per frame.
/// </summary>
public class Stage7EnterController : MonoBehaviour
{
    GameObject rightAnchor;
    GameObject progressbar;
    // Start is called before the first frame update
    void Start()
    {
        rightAnchor = GameObject.Find("RightAnchor");
        progressbar = GameObject.Find("ProgressBarPrefab");
    }


    // Update is called once per frame
    void Update()
    {
        transform.Translate(15, 0, 0);

        // Once loading reaches 10 percent, the button is never destroyed at the edge and keeps
        // moving off-screen.
        if (progressbar.GetComponent<Image>().fillAmount >= 0.1f)
        {
            return;
        }

        if (transform.position.x > rightAnchor.transform.position.x)
        {
            Destroy(gameObject);
        }
    }
}
