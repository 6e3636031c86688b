using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Replaces itself with the next how-to page.
/// </summary>
public class Howto1Controller : MonoBehaviour
{
    public GameObject howtoPrefab;

    public void Clicked()
    {
        var howtoGameObject = Instantiate(howtoPrefab);
        howtoGameObject.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        // Renamed so GameObject.Find can locate it without the "(Clone)" suffix.
        howtoGameObject.name = "HowtoPrefab";

        Destroy(gameObject);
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
