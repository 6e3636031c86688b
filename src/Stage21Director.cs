/*
 * Handles page 21. It raises STAGE to at least 21 and, in TIME mode, continues the saved clock in
 * the header. Each frame it loads Stage22Scene once the progress bar is full.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage21Director : MonoBehaviour
{

	GameObject header;

	float attack;

	GameObject progressbar;

	// Start is called before the first frame update
	void Start()
    {

		header = GameObject.Find("HeaderStageName");

		progressbar = GameObject.Find("ProgressBarPrefab");

		// Never lowers STAGE, so a stored 22 stays 22.
		if (PlayerPrefs.GetInt("STAGE", 21) <= 21)
		{
			PlayerPrefs.SetInt("STAGE", 21);
		}

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			// Takes the total saved by page 20, or 0 if nothing is stored, so the time keeps
			// accumulating across scenes.
			attack = PlayerPrefs.GetFloat("TIME", 0);
			header.GetComponent<Text>().text = "<color=white><b>PAGE 21 </b> TIME: " + attack.ToString("F2") + "</color>";

		}
	}

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            SceneManager.LoadScene("Stage22Scene");
        }

		// Still ticking and saving on the frame the scene change is requested, so the stored time
		// includes that frame.
		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack += Time.deltaTime;
			header.GetComponent<Text>().text = "<color=white><b>PAGE 21 </b> TIME: " + attack.ToString("F2") + "</color>";
			PlayerPrefs.SetFloat("TIME", attack);

		}
	}
	
}
