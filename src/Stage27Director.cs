using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Records stage 27 progress and moves to Stage28Scene when the bar fills.
/// </summary>
public class Stage27Director : MonoBehaviour
{

	GameObject progressbar;

	// Start is called before the first frame update
	void Start()
    {
		progressbar = GameObject.Find("ProgressBarPrefab");

		if (PlayerPrefs.GetInt("STAGE", 27) <= 27)
		{
			PlayerPrefs.SetInt("STAGE", 27);
		}
	}

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            SceneManager.LoadScene("Stage28Scene");
        }
    }
	
}
