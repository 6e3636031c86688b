/*
 * Shows a popup built from three prefabs, a gray layer, the popup and a close control, on the
 * first Canvas found, each given a fixed name so it can be found later. The public scrolled method
 * shows it when no PopupBuPrefab exists and EASTER is unset, and resets the timer. In HARD mode
 * Update also shows it on its own once no popup exists and a second has passed since the last one,
 * except in Stage20Scene.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Stage12Generator : MonoBehaviour
{
	public GameObject popupPrefab;
	public GameObject closePrefab;
	public GameObject grayPrefab;
	private float time;
	private float span = 1f;

	public void scrolled()
	{
		GameObject popup = GameObject.Find("PopupBuPrefab");
		if (popup == null && PlayerPrefs.GetInt("EASTER", 0) == 0)
		{
			time = 0;

			// SetParent adds each object as the canvas's last child, so the gray layer lies under
			// the popup and the close control lies over both.
			var gray = Instantiate(grayPrefab);
			gray.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
			gray.name = "GrayTopPrefab";

			var popup2 = Instantiate(popupPrefab);
			popup2.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
			popup2.name = "PopupBuPrefab";

			var close = Instantiate(closePrefab);
			close.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
			close.name = "CloseBuPrefab";
		}
	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		time += Time.deltaTime;

		// The timer keeps running while a popup is open, so after it closes a new one can appear
		// on the very next frame if a second has already passed.
		if (!GameObject.Find("PopupBuPrefab") && time >= span && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			if (SceneManager.GetActiveScene().name != "Stage20Scene")
			{
				time = 0;

				var gray = Instantiate(grayPrefab);
				gray.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
				gray.name = "GrayTopPrefab";

				var popup2 = Instantiate(popupPrefab);
				popup2.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
				popup2.name = "PopupBuPrefab";

				var close = Instantiate(closePrefab);
				close.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
				close.name = "CloseBuPrefab";
			}
		}
	}
}
