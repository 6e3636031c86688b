/*
 * While EASTER is unset, spawns an ad at LeftAnchor on the first Canvas found, once right away in
 * Start and then about every second from Update. Each ad is set to sibling index 8 among the
 * canvas children, which fixes where it falls in the drawing order.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class Stage15Generator : MonoBehaviour
{
	public GameObject adsPrefab;
	private GameObject leftAnchor;

	private float delta = 0;
	private float span = 1;

	// Use this for initialization
	void Start()
	{
		leftAnchor = GameObject.Find("LeftAnchor");
		if (PlayerPrefs.GetInt("EASTER", 0) == 0)
		{
			var ads = Instantiate(adsPrefab);
			ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
			var newPos = leftAnchor.transform.position;
			ads.transform.SetSiblingIndex(8);
			ads.transform.position = newPos;
		}
		delta = 0;
	}

	// Update is called once per frame
	void Update()
	{
		delta += Time.deltaTime;
		// The strict > places the next ad on the first frame after a full second has passed, so
		// the gaps run slightly longer than one second.
		if (delta > span && PlayerPrefs.GetInt("EASTER", 0) == 0)
		{
			delta = 0;
			var ads = Instantiate(adsPrefab);
			ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
			var newPos = leftAnchor.transform.position;
			ads.transform.SetSiblingIndex(8);
			ads.transform.position = newPos;
		}
	}
}
