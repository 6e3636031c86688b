/*
 * Every 0.4 seconds, or 0.2 in HARD mode, and only while EASTER is unset, spawns an ad prefab on
 * the first Canvas found, at OverAnchor's height and a random x between the right and left
 * anchors.
 */
using UnityEngine;

public class Stage12AdsGenerator : MonoBehaviour
{

	GameObject overAnchor;
	public GameObject stage12AdsPrefab;
	GameObject rightAnchor;
	GameObject leftAnchor;
	float delta = 0f;
	float span = 0.4f;

	// Use this for initialization
	void Start()
	{
		rightAnchor = GameObject.Find("RightAnchor");
		leftAnchor = GameObject.Find("LeftAnchor");
		overAnchor = GameObject.Find("OverAnchor");
		if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			span = 0.2f;
		}
	}

	// Update is called once per frame
	void Update()
	{
		delta += Time.deltaTime;
		if (delta > span && PlayerPrefs.GetInt("EASTER", 0) == 0)
		{
			delta = 0;
			var ads = Instantiate(stage12AdsPrefab);
			ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

			// The float overload of Random.Range can return either end value, so an ad may start
			// exactly on an anchor.
			var x = Random.Range(rightAnchor.transform.position.x, leftAnchor.transform.position.x);
			var newPos = overAnchor.transform.position;
			newPos.x = x;
			// Index 2 makes the ad the third child of the canvas, so it draws over the first two
			// children and under the rest.
			ads.transform.SetSiblingIndex(2);
			ads.transform.position = newPos;
		}
	}
}
