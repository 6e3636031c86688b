using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Records stage 23 progress and moves to Stage24Scene when the bar fills.
/// </summary>
public class Stage23Director : MonoBehaviour
{

	GameObject progressbar;

	// Start is called before the first frame update
	void Start()
    {
		progressbar = GameObject.Find("ProgressBarPrefab");

		if (PlayerPrefs.GetInt("STAGE", 23) <= 23)
		{
			PlayerPrefs.SetInt("STAGE", 23);
		}
	}

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            SceneManager.LoadScene("Stage24Scene");
        }
    }
	
}
