using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic; // Dictionary<string, object> を使う場合に必要
using UnityEngine.Analytics; // UnityAnalyticsライブラリを使う場合に必要

public class repro : MonoBehaviour {
	GameObject timeButton;
	GameObject hardButton;
	/// <summary>
	/// Image on Normal whose sprite is swapped to Hard or Timer according to the stored MODE.
	/// </summary>
	Image main;
	public Sprite Timer;
	public Sprite Hard;
	public GameObject Normal;
	
	// Use this for initialization
	void Start () {

		PlayerPrefs.SetString ("MODE", "NORMAL");
        PlayerPrefs.SetFloat ("TIME", 0);

		//画面の初期にそれぞれのモードを用意する
        main = Normal.GetComponent<Image>();
		if (PlayerPrefs.GetString ("MODE", "NORMAL") == "HARD") {
			main.sprite = Hard;
		} else if (PlayerPrefs.GetString ("MODE", "NORMAL") == "TIME") {
			main.sprite = Timer;
		}

		//ボタンを一度見えないようにする
        timeButton = GameObject.Find("TitleTimeButton");
        // GameObject.Find only returns active objects, so both buttons must be active in the scene
        // when Start runs.
        hardButton = GameObject.Find("TitleHardButton");
      	
      	//クリアしないとタイムアタックとハードが見えないようにする
      	if (PlayerPrefs.GetInt("CLEAR", 0) == 0)
      	{
      		// Both buttons stay hidden while CLEAR is missing or zero; any nonzero value leaves
      		// them shown.
      		timeButton.SetActive(false);
      		hardButton.SetActive(false);
      	}



        Repro.Setup("YOUR_REPRO_SDK_TOKEN");

      	// Recording starts only after Setup has registered the token.
      	Repro.StartRecording();
		Dictionary<string, object> e = new Dictionary<string, object>();
        e.Add("PageTitle", true);
        // Sends a "Pages" custom event whose only parameter is PageTitle = true.
        Analytics.CustomEvent("Pages", e);

        Application.targetFrameRate = 60; // 60FPSに設定
	}
	// Update is called once per frame
	void Update () {

	}
}
