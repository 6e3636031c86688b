/*
 * Every 1.5 seconds moves one pair of the up and down Piki objects to the end of their parents'
 * child lists, drawing them over their siblings, and counter cycles the pairs 1, 2, 0. The enter
 * button goes to the end together with pair 2 and back to the start with pair 0.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class Stage11ItemController : MonoBehaviour
{

	float delta = 0;
	float span = 1.5f;
	float counter = 0;
	GameObject pikiUp0;
	GameObject pikiUp1;
	GameObject pikiUp2;
	GameObject pikiDown0;
	GameObject pikiDown1;
	GameObject pikiDown2;
	GameObject enterButton;

	void Start()
	{
		pikiUp0 = GameObject.Find("PikiUp0");
		pikiUp1 = GameObject.Find("PikiUp1");
		pikiUp2 = GameObject.Find("PikiUp2");
		pikiDown0 = GameObject.Find("PikiDown0");
		pikiDown1 = GameObject.Find("PikiDown1");
		pikiDown2 = GameObject.Find("PikiDown2");
		enterButton = GameObject.Find("EnterStaticButton");
	}

	// Update is called once per frame
	void Update()
	{
		delta += Time.deltaTime;
		if (delta >= span)
		{
			delta = 0;
			if (counter == 0)
			{
				pikiUp1.transform.SetAsLastSibling();
				pikiDown1.transform.SetAsLastSibling();
				counter = 1;
			}
			else if (counter == 1)
			{
				pikiUp2.transform.SetAsLastSibling();
				pikiDown2.transform.SetAsLastSibling();
				enterButton.transform.SetAsLastSibling();
				counter = 2;
			}
			else if (counter == 2)
			{
				pikiUp0.transform.SetAsLastSibling();
				pikiDown0.transform.SetAsLastSibling();
				// Putting the button first puts it under all its siblings again, and it stays
				// there while pair 1 rises, until pair 2 rises on the next step.
				enterButton.transform.SetAsFirstSibling();
				counter = 0;
			}
		}
	}
}
