using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Records stage 24 progress and moves to Stage25Scene when the bar fills.
/// </summary>
public class Stage24Director : MonoBehaviour
{

	GameObject progressbar;

	// Start is called before the first frame update
	void Start()
    {
		progressbar = GameObject.Find("ProgressBarPrefab");

		if (PlayerPrefs.GetInt("STAGE", 24) <= 24)
		{
			PlayerPrefs.SetInt("STAGE", 24);
		}
	}

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            SceneManager.LoadScene("Stage25Scene");
        }
    }
	
}
