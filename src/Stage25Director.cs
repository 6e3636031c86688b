using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Records stage 25 progress and moves to Stage26Scene when the bar fills.
/// </summary>
public class Stage25Director : MonoBehaviour
{

	GameObject progressbar;

	// Start is called before the first frame update
	void Start()
    {
		progressbar = GameObject.Find("ProgressBarPrefab");

		if (PlayerPrefs.GetInt("STAGE", 25) <= 25)
		{
			PlayerPrefs.SetInt("STAGE", 25);
		}
	}

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            SceneManager.LoadScene("Stage26Scene");
        }
    }
	
}
