/*
 * Spawns three ad prefabs one after another under the Content object on a timer, and at each spawn
 * moves the enter button, the loading image and the object found as Hair to a matching set of
 * anchors. Update steps a counter from 0 to 3, and each step waits its own span after the one
 * before it. The three spawn steps are skipped while the EASTER preference is nonzero. In HARD
 * mode Start divides the spans by three, and once counter is 3 a reset returns the three objects
 * to their Init anchors, destroys the spawned ads by name and starts the cycle again.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class Stage10Generator : MonoBehaviour
{
	public GameObject ads1Prefab;
	public GameObject ads2Prefab;
	public GameObject ads3Prefab;
	/// <summary>
	/// Seconds since the last step; set back to zero at every step, so each span is measured from
	/// the step before it.
	/// </summary>
	float delta = 0;
	/// <summary>
	/// Step of the cycle, 0 to 3; a float, but it is only ever set to and compared with whole
	/// numbers.
	/// </summary>
	float counter = 0;
	float span = 0.9f;
	float secondSpan = 1.5f;
	float thirdSpan = 3.0f;
	GameObject enterButton;
	GameObject loadingImage;
	GameObject loadingAnchor;
	GameObject loadingAnchor2;
	GameObject loadingAnchor3;
	GameObject adsNew2Anchor;
	GameObject adsNew3Anchor;
	GameObject adsNew4Anchor;
	GameObject hair;
	GameObject ads1Anchor;
	GameObject ads2Anchor;
	GameObject ads3Anchor;

	GameObject initEnterAnchor;
	GameObject initLoadingAnchor;
	GameObject initArticleAnchor;
	GameObject content;

	// Use this for initialization
	void Start()
	{
		adsNew2Anchor = GameObject.Find("AdsNew2Anchor");
		adsNew3Anchor = GameObject.Find("AdsNew3Anchor");
		adsNew4Anchor = GameObject.Find("AdsNew4Anchor");
		loadingAnchor = GameObject.Find("LoadingAnchor");
		loadingAnchor2 = GameObject.Find("LoadingAnchor2");
		loadingAnchor3 = GameObject.Find("LoadingAnchor3");
		enterButton = GameObject.Find("EnterStaticButton");
		loadingImage = GameObject.Find("LoadingImage");
		content = GameObject.Find("Content");
		ads1Anchor = GameObject.Find("AdsAnchor1");
		ads2Anchor = GameObject.Find("AdsAnchor2");
		ads3Anchor = GameObject.Find("AdsAnchor3");
		initEnterAnchor = GameObject.Find("InitEnterAnchor");
		initLoadingAnchor = GameObject.Find("InitLoadingAnchor");
		initArticleAnchor = GameObject.Find("InitArticleAnchor");
		hair = GameObject.Find("Hair");

		// In HARD mode 0.9, 1.5 and 3.0 seconds become 0.3, 0.5 and 1.0; span also times the reset
		// after the third ad.
		if(PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			span = span / 3;
			secondSpan = secondSpan / 3;
			thirdSpan = thirdSpan / 3;
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		delta += Time.deltaTime;
		// The branches form one else-if chain, so at most one step runs per frame; any time past
		// the span is dropped because delta is zeroed.
		if (delta >= span && counter == 0 && PlayerPrefs.GetInt("EASTER", 0) == 0)
		{
			counter = 1;
			delta = 0;
			var ads = Instantiate(ads1Prefab);
			ads.transform.SetParent(content.transform, false);
			// The fixed name lets the HARD reset find this instance again with GameObject.Find.
			ads.name = "ads1Prefab";
			enterButton.transform.position = adsNew2Anchor.transform.position;
			loadingImage.transform.position = loadingAnchor.transform.position;
			hair.transform.position = ads1Anchor.transform.position;
		}
		else
			if (delta >= secondSpan && counter == 1 && PlayerPrefs.GetInt("EASTER", 0) == 0)
		{
			counter = 2;
			delta = 0;
			var ads2 = Instantiate(ads2Prefab);
			ads2.transform.SetParent(content.transform, false);
			ads2.name = "ads2Prefab";
			enterButton.transform.position = adsNew3Anchor.transform.position;
			loadingImage.transform.position = loadingAnchor2.transform.position;
			hair.transform.position = ads2Anchor.transform.position;
		}
		else
			if (delta >= thirdSpan && counter == 2 && PlayerPrefs.GetInt("EASTER", 0) == 0)
		{
			counter = 3;
			delta = 0;
			var ads3 = Instantiate(ads3Prefab);
			ads3.transform.SetParent(content.transform, false);
			ads3.name = "ads3Prefab";
			enterButton.transform.position = adsNew4Anchor.transform.position;
			loadingImage.transform.position = loadingAnchor3.transform.position;
			hair.transform.position = ads3Anchor.transform.position;
		}
		else
			if (delta >= span && counter == 3 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			delta = 0;
			counter = 0;
			enterButton.transform.position = initEnterAnchor.transform.position;
			loadingImage.transform.position = initLoadingAnchor.transform.position;
			hair.transform.position = initArticleAnchor.transform.position;
			// GameObject.Find returns a single active object, so one instance of each named ad is
			// destroyed.
			Destroy(GameObject.Find("ads1Prefab"));
			Destroy(GameObject.Find("ads2Prefab"));
			Destroy(GameObject.Find("ads3Prefab"));
		}
	}
}
