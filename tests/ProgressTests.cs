/*
 * Checks how pages fill the loading bar and what a full bar leads to: which scene loads next,
 * which PlayerPrefs keys are written, and which Pages events are sent. Each test builds a page
 * with Page, which puts the page's numbered director beside the bar and header, then sets or
 * drives fillAmount and reads Scene, PlayerPrefs and Sent.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : Play
{
    [Fact]
    public void EnterFillsTheBarAndTheNextPageLoads()
    {
        Image bar = Page(1);
        Enter1Controller enter = Add<Enter1Controller>("EnterButton");
        Host.Frame();

        // One press puts the bar at 0.2 at once, and 0.5 seconds later it is at 0.5. By 1.2
        // seconds Stage2Scene has loaded and STAGE is 1.
        enter.IncreaseProgress();
        Assert.Equal(0.2f, bar.fillAmount, 3);
        Host.Run(0.5f);
        Assert.Equal(0.5f, bar.fillAmount, 3);
        Host.Run(0.7f);

        Assert.Equal("Stage2Scene", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("STAGE"));
        Assert.True(Sent("Page1"));
    }

    // The scene a full bar loads from each page, by MODE and EASTER.
    [Theory]
    [InlineData("NORMAL", 0, "2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21 22 Clear1 24 25 26 27 28")]
    [InlineData("TIME", 0, "2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21 22 AttackClear 24 25 26 27 28")]
    [InlineData("HARD", 0, "2 3 4 6 6 7 8 9 11 11 12 13 14 15 16 17 18 19 20 22 22 Novel 24 25 26 27 28")]
    [InlineData("NORMAL", 1, "2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21 22 BlockClear 24 25 26 27 28")]
    public void FullBarLoadsTheNextPage(string mode, int easter, string next)
    {
        // Digits become StageNScene and words become WordScene, and expected[page - 1] is where
        // that page leads. In the HARD row, pages 4, 9 and 20 jump two ahead, and page 22 goes to
        // NovelScene.
        string[] expected = next.Split(' ').Select(s => char.IsDigit(s[0]) ? "Stage" + s + "Scene" : s + "Scene").ToArray();
        for (int page = 1; page <= 27; page++)
        {
            // Each page resets into its own StageNScene, and MODE and EASTER are set after the
            // reset but before the page is built.
            Host.Reset("Stage" + page + "Scene");
            PlayerPrefs.SetString("MODE", mode);
            PlayerPrefs.SetInt("EASTER", easter);
            // The bar is already full before the director's first frame, so that one frame must
            // load the next scene.
            Page(page).fillAmount = 1;
            Host.Frame();
            Assert.Equal(expected[page - 1], Scene);
            Assert.Empty(Host.Errors);
        }
    }

    [Fact]
    public void PagesSendTheirEventsAndRecordTheFurthestPage()
    {
        // Only these pages send their Pages event. Every page raises STAGE to its own number, and
        // a lower page never lowers it: STAGE stays at 12 after page 3 runs below.
        int[] sending = { 1, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 22 };
        for (int page = 1; page <= 27; page++)
        {
            Host.Reset("Page");
            Page(page);
            Host.Frame();
            Assert.Equal(sending.Contains(page), Sent("Page" + page));
            Assert.Equal(page, PlayerPrefs.GetInt("STAGE"));
        }

        Host.Reset("Page");
        PlayerPrefs.SetInt("STAGE", 12);
        Page(3);
        Host.Frame();
        Assert.Equal(12, PlayerPrefs.GetInt("STAGE"));
    }

    [Fact]
    public void LastPageClearsTheGame()
    {
        // NORMAL run: page 22 sets CLEAR and HARDSTAGE to 1 and sends AppClear. The HARD run below
        // sets HARDSTAGE to 16 and switches MODE back to NORMAL.
        Page(22).fillAmount = 1;
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("CLEAR"));
        Assert.Equal(1, PlayerPrefs.GetInt("HARDSTAGE"));
        Assert.True(Sent("AppClear"));

        Host.Reset("Stage22Scene");
        PlayerPrefs.SetString("MODE", "HARD");
        Page(22).fillAmount = 1;
        Host.Frame();
        Assert.Equal(16, PlayerPrefs.GetInt("HARDSTAGE"));
        Assert.Equal("NORMAL", PlayerPrefs.GetString("MODE"));
    }

    [Fact]
    public void HowtoStepsOnAndEnterClosesIt()
    {
        GameObject canvas = Canvas();
        Make("GrayTopPrefab", canvas);
        GameObject last = Host.Prefab("Howto3");
        GameObject enter = Host.Prefab("Enter");
        enter.AddComponent<TutorialEnterController>();
        Howto2Controller second = Host.Prefab("Howto2").AddComponent<Howto2Controller>();
        second.howtoPrefab = last;
        second.enterPrefab = enter;
        // The chain: Howto1 spawns Howto2, which is found again as HowtoPrefab. Howto2 spawns
        // HowtoPrefab3 with enterPrefab above it, and the enter click then removes the cover, the
        // last howto and itself.
        Howto1Controller first = Make("HowtoPrefab", canvas).AddComponent<Howto1Controller>();
        first.howtoPrefab = second.gameObject;
        Add<Stage1Timer>("Timer");
        Host.Frame();

        first.Clicked();
        Host.Frame();
        GameObject.Find("HowtoPrefab").GetComponent<Howto2Controller>().Clicked();
        Host.Frame();
        Assert.NotNull(GameObject.Find("HowtoPrefab3"));
        GameObject tutorial = GameObject.Find("enterPrefab");
        Assert.True(tutorial.transform.GetSiblingIndex() > Index("HowtoPrefab3"));
        Host.Frame();

        tutorial.GetComponent<TutorialEnterController>().Clicked();
        Host.Frame();
        Assert.Null(GameObject.Find("GrayTopPrefab"));
        Assert.Null(GameObject.Find("HowtoPrefab3"));
        Assert.Null(GameObject.Find("enterPrefab"));
    }

    [Fact]
    public void HowtoGoesOutsideNormal()
    {
        // In HARD, the first frame with Stage1Timer removes both the howto and its gray cover.
        PlayerPrefs.SetString("MODE", "HARD");
        Make("HowtoPrefab");
        Make("GrayTopPrefab");
        Add<Stage1Timer>("Timer");
        Host.Frame();
        Assert.Null(GameObject.Find("HowtoPrefab"));
        Assert.Null(GameObject.Find("GrayTopPrefab"));
    }
}
