/*
 * Drives the title and select pages by clicking buttons, letting a progress bar fill over time,
 * and reading the scene name it ends on. Unlock state lives in the STAGE, HARDSTAGE and NOVEL
 * PlayerPrefs keys. The select page's LoadN methods are reached by reflection so each entry can be
 * tried in a loop.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void NewGameFillsTheBarThenLoadsPageOne()
    {
        Image bar = Bar();
        TitleNewGame newGame = Add<TitleNewGame>("NewGame");
        Host.Frame();

        // A click sets the bar to 0.2 at once and 0.5 after 0.45 s. The scene changes only after
        // the bar reaches 1, within about 1.2 s in all.
        newGame.Clicked();
        Assert.Equal(0.2f, bar.fillAmount, 3);
        Host.Run(0.45f);
        Assert.Equal(0.5f, bar.fillAmount, 3);
        Assert.Equal("TestScene", Scene);
        Host.Run(0.7f);

        Assert.Equal(1f, bar.fillAmount, 3);
        Assert.Equal("Stage1Scene", Scene);
    }

    [Theory]
    [InlineData(0, "Stage1Scene")]
    [InlineData(7, "Stage7Scene")]
    public void ContinueOpensTheSavedPage(int stage, string scene)
    {
        // When no STAGE key is saved, Continue falls back to page 1.
        if (stage > 0)
        {
            PlayerPrefs.SetInt("STAGE", stage);
        }
        Bar();
        TitleNewButtonController continuing = Add<TitleNewButtonController>("Continue");
        Host.Frame();
        continuing.Clicked();
        Host.Run(1.2f);
        Assert.Equal(scene, Scene);
    }

    static LoadStages Select()
    {
        Bar();
        LoadStages stages = Add<LoadStages>("Stages");
        Host.Frame();
        return stages;
    }

    static void Load(LoadStages stages, int entry)
    {
        // Entries are parameterless methods named Load plus the entry number. 1.2 s leaves time
        // for the bar to fill and the scene to load.
        typeof(LoadStages).GetMethod("Load" + entry).Invoke(stages, null);
        Host.Run(1.2f);
    }

    [Fact]
    public void TitleOpensTheSelectPageWhereUnlockedPagesLoad()
    {
        Bar();
        TitleSelectButtonController select = Add<TitleSelectButtonController>("Select");
        Host.Frame();
        select.Clicked();
        Host.Run(1.2f);
        Assert.Equal("SelectScene", Scene);

        PlayerPrefs.SetInt("STAGE", 9);
        Load(Select(), 9);
        Assert.Equal("Stage9Scene", Scene);
    }

    [Fact]
    public void LockedEntriesLoadNothing()
    {
        // With STAGE 8 and HARDSTAGE 2, these entries stay locked: entry 9 and entry 22, entry 25
        // (hard level 3), entry 38, and entry 39 (the story, with NOVEL unset). The unchanged
        // scene, the empty bar and the unset MODE show that nothing started.
        foreach (int entry in new[] { 9, 22, 25, 38, 39 })
        {
            Host.Reset("TestScene");
            PlayerPrefs.SetInt("STAGE", 8);
            PlayerPrefs.SetInt("HARDSTAGE", 2);
            Load(Select(), entry);
            Assert.Equal("TestScene", Scene);
            Assert.Equal(0f, GameObject.Find("ProgressBarPrefab").GetComponent<Image>().fillAmount);
            Assert.Null(PlayerPrefs.GetString("MODE", null));
        }
    }

    [Fact]
    public void HardEntriesSetHardAndOpenTheirPage()
    {
        // Entries 23 to 38 are hard levels 1 to 16 and open the pages listed here in order. For
        // example, entry 30 is level 8 and opens Stage13Scene. Setting HARDSTAGE to the level
        // unlocks each entry, and each one sets MODE to HARD and clears EASTER.
        int[] pages = { 4, 6, 7, 8, 9, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 22 };
        for (int entry = 23; entry <= 38; entry++)
        {
            Host.Reset("SelectScene");
            PlayerPrefs.SetInt("HARDSTAGE", entry - 22);
            PlayerPrefs.SetInt("EASTER", 1);
            Load(Select(), entry);
            Assert.Equal("Stage" + pages[entry - 23] + "Scene", Scene);
            Assert.Equal("HARD", PlayerPrefs.GetString("MODE"));
            Assert.Equal(0, PlayerPrefs.GetInt("EASTER"));
        }

        Host.Reset("SelectScene");
        PlayerPrefs.SetInt("NOVEL", 1);
        PlayerPrefs.SetInt("EASTER", 1);
        // Entry 39 opens the story once NOVEL is 1, and it also clears EASTER.
        Load(Select(), 39);
        Assert.Equal("NovelScene", Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("EASTER"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void SelectGreysOnlyLockedEntries(int novel)
    {
        PlayerPrefs.SetInt("STAGE", 5);
        PlayerPrefs.SetInt("HARDSTAGE", 3);
        PlayerPrefs.SetInt("NOVEL", novel);
        for (int i = 1; i <= 22; i++)
        {
            Selectable("SelectButton" + i);
        }
        for (int i = 1; i <= 16; i++)
        {
            Selectable("Hard" + i);
        }
        Selectable("NovelSelect");
        Add<SelectDirector>("Director");
        Host.Frame();

        // Locked buttons get a colour and unlocked ones keep the all-zero default. Locked normal
        // buttons get gray as their normal colour. Locked hard buttons get dark gray (60,60,60) as
        // their pressed colour, and a locked story button gets it as its disabled colour.
        Color dark = new Color32(60, 60, 60, 255);
        for (int i = 1; i <= 22; i++)
        {
            Assert.Equal(i > 5 ? Color.gray : new Color(), GameObject.Find("SelectButton" + i).GetComponent<Button>().colors.normalColor);
        }
        for (int i = 1; i <= 16; i++)
        {
            Assert.Equal(i > 3 ? dark : new Color(), GameObject.Find("Hard" + i).GetComponent<Button>().colors.pressedColor);
        }
        Assert.Equal(novel == 0 ? dark : new Color(), GameObject.Find("NovelSelect").GetComponent<Button>().colors.disabledColor);
    }
}
