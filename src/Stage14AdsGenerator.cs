/*
 * Starts a chain of falling ads at OverAnchor in Start, and adds one more each time a falling ad
 * calls GenerateNextOne. Each new object is made the canvas's first child, so it draws behind the
 * other children.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class Stage14AdsGenerator : MonoBehaviour
{

	GameObject overAnchor;
	public GameObject stage14AdsPrefab;
	public GameObject enterButton;
	GameObject ads;

	// Use this for initialization
	void Start()
	{
		overAnchor = GameObject.Find("OverAnchor");
		var ads = Instantiate(stage14AdsPrefab);
		ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

		var newPos = overAnchor.transform.position;
		ads.transform.SetAsFirstSibling();
		ads.transform.position = newPos;
	}

	public void GenerateNextOne()
	{
		// The int overload returns 0 to 9, so the enter button takes the place of an ad with a
		// one-in-ten chance.
		float chance = Random.Range(0, 10);

		if (chance == 0)
		{
			ads = Instantiate(enterButton);
		}
		else
		{
			ads = Instantiate(stage14AdsPrefab);
		}
		ads.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

		var newPos = overAnchor.transform.position;
		ads.transform.SetAsFirstSibling();
		ads.transform.position = newPos;
	}

	// Update is called once per frame
	void Update()
	{
	}
}
