/*
 * Moves an ad down 10 units every frame, so its speed follows the frame rate. The first time it
 * reaches or passes NextAnchor it asks the Stage14AdsGenerator object to spawn the next ad, and it
 * destroys itself at or below UnderAnchor. The flag lets each ad start exactly one successor, so
 * the ads form a single chain.
 */
using UnityEngine;

public class Stage14AdsController : MonoBehaviour
{
	GameObject underAnchor;
	GameObject nextAnchor;
	GameObject stage14AdsGenerator;
	bool flag = false;

	// Use this for initialization
	void Start()
	{
		underAnchor = GameObject.Find("UnderAnchor");
		nextAnchor = GameObject.Find("NextAnchor");
		stage14AdsGenerator = GameObject.Find("Stage14AdsGenerator");
	}

	// Update is called once per frame
	void Update()
	{
		transform.Translate(0, -10f, 0);

		if (nextAnchor.transform.position.y >= gameObject.transform.position.y && flag == false)
		{
			flag = true;
			stage14AdsGenerator.GetComponent<Stage14AdsGenerator>().GenerateNextOne();
		}

		var underPlace = underAnchor.transform.position;
		if (transform.position.y <= underPlace.y)
		{
			GameObject.Destroy(gameObject);
		}
	}
}
