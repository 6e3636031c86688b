/*
 * Drives the stage-select buttons. Each public LoadN method checks a saved PlayerPrefs progress
 * value and may write mode flags. It then starts a coroutine that fills a UI progress bar in three
 * timed steps and loads the target scene. Normal stages are gated by STAGE, hard stages by
 * HARDSTAGE and the novel entry by NOVEL. The bar is looked up in Start, so the loaders depend on
 * Start having run, and a loader that fails its check returns without any feedback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadStages : MonoBehaviour {

    /// <summary>
    /// Found by name in Start. It is null if no object named ProgressBarPrefab exists, and the
    /// coroutines then throw on their first access.
    /// </summary>
    private GameObject progressbar; 

	// Use this for initialization
	void Start () {
        progressbar = GameObject.Find("ProgressBarPrefab");
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Adds 0.2, then 0.3, then 0.5 to the bar's fill, with pauses of 0.4 s and 0.7 s between them.
    /// A bar that starts empty reads 1.0 about 1.1 s after the call, and the scene loads right
    /// away. Unity clamps fillAmount to 0..1, so a bar that already has some fill simply stops at
    /// full.
    /// </summary>
    IEnumerator Increment(int num)
    {
		progressbar.GetComponent<Image> ().fillAmount += 0.2f;
        yield return new WaitForSeconds (0.4f);
		progressbar.GetComponent<Image> ().fillAmount += 0.3f;
        yield return new WaitForSeconds (0.7f);
		progressbar.GetComponent<Image> ().fillAmount += 0.5f;
    

        //Loading the Scene
        string scene = "Stage"+num.ToString();
        // The name is built from num, so 12 gives Stage12Scene, and that scene must be in the
        // build settings.
        scene += "Scene";
        // Loading in single mode replaces the current scene, which destroys this component and
        // ends the coroutine.
        SceneManager.LoadScene(scene);


    }

    /// <summary>
    /// Uses the same three-step fill and timing as Increment, but always ends in NovelScene.
    /// </summary>
    IEnumerator Novel()
    {
		progressbar.GetComponent<Image> ().fillAmount += 0.2f;
        yield return new WaitForSeconds (0.4f);
		progressbar.GetComponent<Image> ().fillAmount += 0.3f;
        yield return new WaitForSeconds (0.7f);
		progressbar.GetComponent<Image> ().fillAmount += 0.5f;
    

        //Loading the Scene
        SceneManager.LoadScene("NovelScene");


    }


    /// <summary>
    /// The first stage has no progress check, so it can always be started.
    /// </summary>
    public void Load1()
    {
        
        StartCoroutine(Increment(1));
    }

    public void Load2()
    {
        // GetInt with no default returns 0 for a missing key, so on a fresh save every normal
        // loader from Load2 up returns here. Stage N opens once STAGE is at least N; for example,
        // STAGE 5 allows Load2 to Load5.
        if (PlayerPrefs.GetInt("STAGE") < 2) return;
        StartCoroutine(Increment(2));
    }

    public void Load3()
    {
        if (PlayerPrefs.GetInt("STAGE") < 3) return;
        StartCoroutine(Increment(3));
    }

    public void Load4()
    {
        if (PlayerPrefs.GetInt("STAGE") < 4) return;
        StartCoroutine(Increment(4));
    }

    public void Load5()
    {
        if (PlayerPrefs.GetInt("STAGE") < 5) return;
        StartCoroutine(Increment(5));
    }

    public void Load6()
    {
        if (PlayerPrefs.GetInt("STAGE") < 6) return;
        StartCoroutine(Increment(6));
    }

    public void Load7()
    {
        if (PlayerPrefs.GetInt("STAGE") < 7) return;
        StartCoroutine(Increment(7));
    }

    public void Load8()
    {
        if (PlayerPrefs.GetInt("STAGE") < 8) return;
        StartCoroutine(Increment(8));
    }

    public void Load9()
    {
        if (PlayerPrefs.GetInt("STAGE") < 9) return;
        StartCoroutine(Increment(9));
    }

    public void Load10()
    {
        if (PlayerPrefs.GetInt("STAGE") < 10) return;
        StartCoroutine(Increment(10));
    }

    public void Load11()
    {
        if (PlayerPrefs.GetInt("STAGE") < 11) return;
        StartCoroutine(Increment(11));
    }

    public void Load12()
    {
        if (PlayerPrefs.GetInt("STAGE") < 12) return;
        StartCoroutine(Increment(12));
    }

    public void Load13()
    {
        if (PlayerPrefs.GetInt("STAGE") < 13) return;
        StartCoroutine(Increment(13));
    }

    public void Load14()
    {
        if (PlayerPrefs.GetInt("STAGE") < 14) return;
        StartCoroutine(Increment(14));
    }

    public void Load15()
    {
        if (PlayerPrefs.GetInt("STAGE") < 15) return;
        StartCoroutine(Increment(15));
    }

    public void Load16()
    {
        if (PlayerPrefs.GetInt("STAGE") < 16) return;
        StartCoroutine(Increment(16));
    }

    public void Load17()
    {
        if (PlayerPrefs.GetInt("STAGE") < 17) return;
        StartCoroutine(Increment(17));
    }

    public void Load18()
    {
        if (PlayerPrefs.GetInt("STAGE") < 18) return;
        StartCoroutine(Increment(18));
    }

    public void Load19()
    {
        if (PlayerPrefs.GetInt("STAGE") < 19) return;
        StartCoroutine(Increment(19));
    }

    public void Load20()
    {
        if (PlayerPrefs.GetInt("STAGE") < 20) return;
        StartCoroutine(Increment(20));
    }

    public void Load21()
    {
        if (PlayerPrefs.GetInt("STAGE") < 21) return;
        StartCoroutine(Increment(21));
    }

    public void Load22()
    {
        if (PlayerPrefs.GetInt("STAGE") < 22) return;
        StartCoroutine(Increment(22));
    }

    public void Load23()
    {
        // Hard loaders compare HARDSTAGE (default 0) with their own hard index, from 1 for Load23
        // up to 16 for Load38. They write EASTER as 0 and MODE as HARD, and then load a normal
        // stage scene.
        if (PlayerPrefs.GetInt("HARDSTAGE",0) < 1) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        // Hard index 1 reuses Stage4Scene.
        StartCoroutine(Increment(4));
    }

    public void Load24()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 2) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(6));
    }

    public void Load25()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 3) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(7));
    }


    public void Load26()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 4) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(8));
    }

    public void Load27()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 5) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(9));
    }
    public void Load28()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 6) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        // The hard sequence skips stage 10: index 5 loads stage 9, and index 6 loads stage 11.
        StartCoroutine(Increment(11));
    }

    public void Load29()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 7) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(12));
    }

    public void Load30()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 8) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(13));
    }

    public void Load31()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 9) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(14));
    }

    public void Load32()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 10) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(15));
    }

    public void Load33()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 11) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(16));
    }


    public void Load34()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 12) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(17));
    }


    public void Load35()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 13) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(18));
    }

    public void Load36()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 14) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(19));
    }

    public void Load37()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 15) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        StartCoroutine(Increment(20));
    }

    public void Load38()
    {
        if (PlayerPrefs.GetInt("HARDSTAGE", 0) < 16) return;
        PlayerPrefs.SetInt("EASTER", 0);
        PlayerPrefs.SetString("MODE", "HARD");
        // Hard index 16 jumps to stage 22, passing over stage 21.
        StartCoroutine(Increment(22));
    }

    public void Load39()
    {
        // NovelDirector writes NOVEL as 1 when the novel scene starts. Until then this loader does
        // nothing, and unlike the hard loaders it leaves MODE unchanged.
        if (PlayerPrefs.GetInt("NOVEL", 0) == 0) return;
        PlayerPrefs.SetInt("EASTER", 0);
        // Started by string name, so renaming Novel breaks this call only at run time.
        StartCoroutine("Novel");
    }







}
