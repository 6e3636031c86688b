/*
 * Marks the novel as unlocked and hides the video object. Once the shared progress bar is full, it
 * replaces the story text, shows the video and loads EndingScene five seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NovelDirector : MonoBehaviour {
    
    private GameObject progressbar;
	private GameObject story;
    private GameObject cherry;
	private GameObject video1;

	// Use this for initialization
	void Start()
    {
		// Written on entry, so just reaching this scene enables Load39.
		PlayerPrefs.SetInt ("NOVEL",1);
		progressbar = GameObject.Find("ProgressBarPrefab");
		story = GameObject.Find ("Story");
		video1 = GameObject.Find ("Video1");
		video1.SetActive (false);

    }

	// Update is called once per frame
	void Update()
    {
		if (progressbar.GetComponent<Image> ().fillAmount >= 1) {
			story.GetComponent<Text> ().text = "………………………………………………………………";
			video1.SetActive (true);
			StartCoroutine("Move");
		}

    }


	IEnumerator Move()
	{
		yield return new WaitForSeconds (5.0f);

		SceneManager.LoadScene("EndingScene");

	}


}
