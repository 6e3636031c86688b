using UnityEngine;

/// <summary>
/// Moves an ad down each frame and destroys it once it reaches UnderAnchor.
/// </summary>
public class Stage12AdsController : MonoBehaviour
{
	GameObject underAnchor;

	// Use this for initialization
	void Start()
	{
		underAnchor = GameObject.Find("UnderAnchor");
	}

	// Update is called once per frame
	void Update()
	{
		if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			// Step is per frame, not per second, so fall speed depends on frame rate; HARD falls
			// slower at 12 units.
			transform.Translate(0, -12f, 0);
		}
		else
		{
			transform.Translate(0, -23f, 0);
		}

		var underPlace = underAnchor.transform.position;
		if (transform.position.y <= underPlace.y)
		{
			GameObject.Destroy(gameObject);
		}
	}
}
