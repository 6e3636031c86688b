using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Picks the header sprite from the persisted "MODE". Any other value keeps the current sprite.
/// </summary>
public class HeaderChanger : MonoBehaviour
{
    private Image main;

    public Sprite Timer;
    public Sprite Hard;

    public GameObject Normal;

    // Start is called before the first frame update
    void Start()
    {
        main = Normal.GetComponent<Image>();

        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            main.sprite = Hard;
        }
        else if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            main.sprite = Timer;
        }
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
