using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Records stage 26 progress and moves to Stage27Scene when the bar fills.
/// </summary>
public class Stage26Director : MonoBehaviour
{

	GameObject progressbar;

	// Start is called before the first frame update
	void Start()
    {
		progressbar = GameObject.Find("ProgressBarPrefab");

		if (PlayerPrefs.GetInt("STAGE", 26) <= 26)
		{
			PlayerPrefs.SetInt("STAGE", 26);
		}
	}

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
            SceneManager.LoadScene("Stage27Scene");
        }
    }
	
}
