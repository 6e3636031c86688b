using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class Localizer : MonoBehaviour {

	private Image main;
	public Sprite En;
	public GameObject Ja;
	// Use this for initialization
	void Start () {
		// Any system language other than Japanese swaps the Ja object's image to the En sprite;
		// Japanese keeps the default.
		if (Application.systemLanguage != SystemLanguage.Japanese) {
			main = Ja.GetComponent<Image> ();
			main.sprite = En;
		}

	}

    // Update is called once per frame
    void Update () {
		

	}
}
