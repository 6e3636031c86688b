// The start: plays the title screen and the first page on the engine stand-in, doing the host's part that
// the engine's scene files do (make the objects the scripts find and put the scripts on them), and no more.
using System;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Set by Loaded when the Stage1Scene objects are built, and cleared in Main right after the
    /// Enter button is pressed, so the press happens once per load.
    /// </summary>
    static Enter1Controller enter;

    static int Main()
    {
        // Reset comes first because it clears SceneLoaded; the other way round, the handler would
        // be lost.
        Host.Reset("TitleScene");
        Host.SceneLoaded = Loaded;
        Make("Canvas").AddComponent<Canvas>();
        Make("ProgressBarPrefab").AddComponent<Image>().fillAmount = 0;
        Make("TitleTimeButton");
        Make("TitleHardButton");
        repro title = Make("Title").AddComponent<repro>();
        title.Normal = Make("Header");
        title.Normal.AddComponent<Image>();
        TitleNewGame newGame = Make("NewGameButton").AddComponent<TitleNewGame>();

        // The first frame runs Start on the title scripts before the state is printed.
        Host.Frame();
        Report();
        Console.WriteLine("Press New Game");
        newGame.Clicked();
        // Stops as soon as Stage2Scene is active or after 600 frames, so a run that never gets
        // there still ends, and Main then returns 1.
        for (int frame = 0; frame < 600 && SceneManager.GetActiveScene().name != "Stage2Scene"; frame++)
        {
            // Read before the frame: a button made by a scene load at the end of one frame is
            // pressed only after the next frame has run its Start.
            bool started = enter != null;
            Host.Frame();
            if (started)
            {
                Console.WriteLine("Press Enter");
                enter.IncreaseProgress();
                enter = null;
            }
        }

        foreach (var e in Host.Events)
        {
            Console.WriteLine("event " + e.name + ": " + string.Join(", ", e.data.Keys));
        }
        Console.WriteLine("recording: " + Host.Recording);
        return SceneManager.GetActiveScene().name == "Stage2Scene" ? 0 : 1;
    }

    static GameObject Make(string name)
    {
        return new GameObject(name);
    }

    static void Loaded(string scene)
    {
        Report();
        if (scene == "Stage1Scene")
        {
            // A scene load removes every root object, so the progress bar made at the start is
            // gone and is made again here.
            Make("ProgressBarPrefab").AddComponent<Image>().fillAmount = 0;
            Make("Director").AddComponent<Stage1Director>();
            Make("Timer").AddComponent<Stage1Timer>();
            enter = Make("EnterButton").AddComponent<Enter1Controller>();
        }
    }

    static void Report()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", MODE " + PlayerPrefs.GetString("MODE", "NORMAL") + ", STAGE " + PlayerPrefs.GetInt("STAGE"));
    }
}
