/*
 * Every two seconds moves the object found as Piki1 between first and last place among its
 * parent's children, which puts it behind or in front of its UI siblings; indexChecker records
 * which place it took last.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class Stage10ItemController : MonoBehaviour
{

	float delta = 0;
	float span = 2f;
	bool indexChecker = false;
	GameObject piki1;
	GameObject piki2;
	GameObject enterButton;

	void Start()
	{
		piki1 = GameObject.Find("Piki1");
		piki2 = GameObject.Find("Piki2");
		enterButton = GameObject.Find("EnterStaticButton");
	}

	// Update is called once per frame
	void Update()
	{
		delta += Time.deltaTime;
		if (delta > span)
		{
			delta = 0;
			if (indexChecker == false)
			{
				piki1.transform.SetAsFirstSibling();
				indexChecker = true;
			}
			else
			{
				indexChecker = false;
				piki1.transform.SetAsLastSibling();
			}
		}
	}
}
