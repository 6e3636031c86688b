using UnityEngine;

/// <summary>
/// Moves an ad right 33 units per frame and destroys it at RightAnchor.
/// </summary>
public class Stage15AdsController : MonoBehaviour
{

	GameObject rightAnchor;

	// Use this for initialization
	void Start()
	{

		rightAnchor = GameObject.Find("RightAnchor");
	}

	// Update is called once per frame
	void Update()
	{
		// Per-frame step, so speed scales with frame rate.
		transform.Translate(33, 0, 0);

		var rightPlace = rightAnchor.transform.position;
		if (transform.position.x >= rightPlace.x)
		{
			GameObject.Destroy(gameObject);
		}
	}
}
