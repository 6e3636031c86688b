using UnityEngine;
using UnityEngine.UI;

public class FakeGrayOut : MonoBehaviour
{
    private Image main;

    public Sprite Gray;

    /// <summary>
    /// Swaps in the gray sprite when called. The Image is fetched on each call.
    /// </summary>
    public void Grayout()
    {
        main = gameObject.GetComponent<Image>();
        main.sprite = Gray;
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
