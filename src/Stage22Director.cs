/*
 * The last page. On entry it logs analytics, raises STAGE to 22 and, in HARD mode, raises
 * HARDSTAGE to 16 and labels the header. When the progress bar fills, it marks the game cleared,
 * unlocks at least hard stage 1 and picks an ending scene by mode. In TIME mode the clock carries
 * on from the earlier pages' saved total.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class Stage22Director : MonoBehaviour
{

	GameObject header;

	float attack;

	GameObject progressbar;

	// Start is called before the first frame update
	void Start()
    {
		header = GameObject.Find("HeaderStageName");

		Analytics.CustomEvent("Pages", new Dictionary<string, object>
			{
				{"Page22", true},
			});

		progressbar = GameObject.Find("ProgressBarPrefab");

		if (PlayerPrefs.GetInt("STAGE", 22) <= 22)
		{
			PlayerPrefs.SetInt("STAGE", 22);
		}

		// Only HARD runs raise HARDSTAGE here. A stored value above 16 is left alone.
		if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 16 && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			PlayerPrefs.SetInt("HARDSTAGE", 16);
		}

		//時間計測追加
		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack = PlayerPrefs.GetFloat("TIME", 0);
			header.GetComponent<Text>().text = "<color=white><b>PAGE 22 </b> TIME: " + attack.ToString("F2") + "</color>";

		}
		else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
		{
			header.GetComponent<Text>().text = "<color=white><b>HARD 16 </b> TAP ENTER</color>";
		}
		
	}

    // Update is called once per frame
    void Update()
    {
        if (progressbar.GetComponent<Image>().fillAmount >= 1)
        {
			// CLEAR is set on every completion, whatever the mode.
			PlayerPrefs.SetInt("CLEAR", 1);

			// Completing in any mode makes HARDSTAGE at least 1, so hard mode has a starting page.
			if (PlayerPrefs.GetInt("HARDSTAGE", 0) <= 1)
			{
				PlayerPrefs.SetInt("HARDSTAGE", 1);
			}

			//clear時、ハードモードならnormalにしてノベルシーンに飛ばす
			if (PlayerPrefs.GetString("MODE", "NORMAL") == "NORMAL")
            {
				// NORMAL with EASTER set to 1 goes to BlockClearScene. Any other EASTER value goes
				// to Clear1Scene.
				if (PlayerPrefs.GetInt("EASTER", 0) == 1)
				{
					SceneManager.LoadScene("BlockClearScene");
				}
				else
				{
					SceneManager.LoadScene("Clear1Scene");
				}
			}
            else if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
            {
                // Mode is set back to NORMAL before the novel scene loads, so the next run starts
                // in normal mode.
                PlayerPrefs.SetString("MODE", "NORMAL");
                SceneManager.LoadScene("NovelScene");
            }
            else
            {
                // Reached by TIME or any mode string other than NORMAL and HARD.
                SceneManager.LoadScene("AttackClearScene");
            }
            
			// Still runs after LoadScene, because Unity switches scenes after the current frame
			// rather than on the call itself.
			Analytics.CustomEvent("Pages", new Dictionary<string, object>
			{
				{"AppClear", true},
			});

			// Emptying the bar stops this branch from running again on a later frame before the
			// scene has switched.
			progressbar.GetComponent<Image>().fillAmount = 0;
        }

		if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
		{
			attack += Time.deltaTime;
			header.GetComponent<Text>().text = "<color=white><b>PAGE 22 </b> TIME: " + attack.ToString("F2") + "</color>";
			PlayerPrefs.SetFloat("TIME", attack);

		}
	}

}
