/*
 * A draggable figure that opens an external web page when clicked, but not on the click that ends
 * a drag. Dragged follows the pointer, removes the Talk bubble and sets check, so the next Clicked
 * only clears check.
 */
using UnityEngine;

public class ConciergeBigController : MonoBehaviour
{
    bool check;
    GameObject talk;
    float delta;
    /// <summary>
    /// The number of seconds between attempts to show the bubble again.
    /// </summary>
    float span = 0.8f;
    public void Clicked()
    {
        if (!check)
        {
            Application.OpenURL("https://site.example/web/over/");
        }
        check = false;
    }

    public void Dragged()
    {
        transform.position = Input.mousePosition;
        Destroy(talk);
        check = true;
    }

    void Start()
    {
        talk = GameObject.Find("Talk");
        // The bubble starts hidden, and Update first shows it once more than 0.8 s has passed.
        talk.SetActive(false);
    }

    /// <summary>
    /// Shows the talk bubble again every 0.8 s, until Dragged destroys it.
    /// </summary>
    void Update()
    {
        delta += Time.deltaTime;
        if(delta > span)
        {
            delta = 0f;
            if (talk != null)
            {
                talk.SetActive(true);
            }
        }
    }
}
