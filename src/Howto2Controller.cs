/*
 * On click, adds the howto and enter prefabs under the first Canvas found, names them HowtoPrefab3
 * and enterPrefab, and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Howto2Controller : MonoBehaviour
{
    public GameObject howtoPrefab;
    public GameObject enterPrefab;

    public void Clicked()
    {
        var howtoGameObject = Instantiate(howtoPrefab);
        howtoGameObject.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        howtoGameObject.name = "HowtoPrefab3";

        var enterGameObject = Instantiate(enterPrefab);
        enterGameObject.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
        enterGameObject.name = "enterPrefab";

        // Both objects are already parented, so this puts the enter object in front of the howto
        // panel.
        enterGameObject.transform.SetAsLastSibling();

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
