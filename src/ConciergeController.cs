/*
 * A draggable figure. Dragged moves it to the pointer, destroys the Talk bubble and sets check, so
 * the Clicked after a drag only clears check. A plain click reloads the active scene and opens an
 * external page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ConciergeController : MonoBehaviour
{
    bool check;
    GameObject talk;
    public void Clicked()
    {
        if (!check)
        {
            string scene = SceneManager.GetActiveScene().name;
            // The reload takes effect on the next frame, so the URL below still opens.
            SceneManager.LoadScene(scene);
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
    }

    void Update()
    {
        
    }
}
