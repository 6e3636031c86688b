using UnityEngine;
using UnityEngine.SceneManagement;

public class HomeClickedController : MonoBehaviour
{

    public void GoToHome()
    {
        // Scene loading by name requires "TitleScene" to be in the build settings.
        SceneManager.LoadScene("TitleScene");
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
