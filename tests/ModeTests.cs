/*
 * Checks the time-attack and hard modes. It covers how starting each mode writes MODE and related
 * PlayerPrefs keys and opens its first page, and how the header text reports the page number with
 * the elapsed TIME or the hard level. It also checks how a finished time picks a rank sprite for
 * each language, and how the retry object and header sprite follow the mode. Host.SceneLoaded
 * rebuilds the page objects inside each newly loaded scene.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ModeTests : Play
{
    [Fact]
    public void TimeAttackStartsOnPageOneAndTimesIt()
    {
        Bar();
        StartTime start = Add<StartTime>("TimeButton");
        Host.SceneLoaded = scene =>
        {
            Page(1);
            Add<Stage1Timer>("Timer");
        };
        Host.Frame();
        // TimeStart sets MODE to TIME and opens page 1. The timer then keeps TIME updated, so 2 s
        // later it reads between 2 and 2.2, and the header shows it to two places.
        start.TimeStart();
        Host.Run(1.2f);
        Assert.Equal("Stage1Scene", Scene);
        Assert.Equal("TIME", PlayerPrefs.GetString("MODE"));

        Host.Run(2f);
        float time = PlayerPrefs.GetFloat("TIME");
        Assert.InRange(time, 2f, 2.2f);
        Assert.Equal("<color=white><b>PAGE 01 </b> TIME: " + time.ToString("F2") + "</color>", GameObject.Find("HeaderStageName").GetComponent<Text>().text);
    }

    // Each page goes on from the TIME the page before it left.
    [Fact]
    public void TimeCarriesFromPageToPage()
    {
        // Pages 2 to 22 each start from a saved 10 s, so half a second later TIME is 10.5. The
        // header shows the page as two digits, such as PAGE 07.
        for (int page = 2; page <= 22; page++)
        {
            Host.Reset("Page");
            PlayerPrefs.SetString("MODE", "TIME");
            PlayerPrefs.SetFloat("TIME", 10f);
            Page(page);
            Host.Run(0.5f);
            float time = PlayerPrefs.GetFloat("TIME");
            Assert.Equal(10.5f, time, 2);
            Assert.Equal("<color=white><b>PAGE " + page.ToString("00") + " </b> TIME: " + time.ToString("F2") + "</color>", GameObject.Find("HeaderStageName").GetComponent<Text>().text);
        }
    }

    /// <summary>
    /// Each limit belongs to the better rank: 100 is God but 100.5 is Genius, 160 is Genius but
    /// 160.5 is Human, 300 is Human but 300.5 is Stupid. en-US picks the sprites whose names start
    /// with en.
    /// </summary>
    [Theory]
    [InlineData(100f, "God", "ja-JP")]
    [InlineData(100.5f, "Genius", "ja-JP")]
    [InlineData(160f, "Genius", "en-US")]
    [InlineData(160.5f, "Human", "ja-JP")]
    [InlineData(300f, "Human", "en-US")]
    [InlineData(300.5f, "Stupid", "ja-JP")]
    [InlineData(999f, "Stupid", "en-US")]
    public void RecordTakesItsRank(float time, string rank, string culture)
    {
        Language(culture);
        PlayerPrefs.SetFloat("TIME", time);
        Text record = Label("Record");
        Image main = Add<Image>("Rank");
        AttackClearDirector director = Add<AttackClearDirector>("Director");
        director.Ja = main.gameObject;
        foreach (string name in new[] { "God", "Genius", "Human", "Stupid" })
        {
            // Each sprite is named after the director field it fills, so the sprite on the Rank
            // image shows which field was chosen.
            SetField(director, name, new Sprite { name = name });
            SetField(director, "en" + name, new Sprite { name = "en" + name });
        }
        Host.Frame();

        Assert.Equal(time.ToString("F2"), record.text);
        Assert.Equal(culture == "ja-JP" ? rank : "en" + rank, main.sprite.name);
    }

    [Fact]
    public void HardModeStartsOnPageFourAndShowsRetry()
    {
        PlayerPrefs.SetInt("EASTER", 1);
        Bar();
        StartHard start = Add<StartHard>("HardButton");
        Host.SceneLoaded = scene =>
        {
            Page(4);
            Add<RetryClickedController>("Retry");
        };
        Host.Frame();
        // HardStart clears EASTER, sets HARDSTAGE to 1 and opens page 4. One more frame runs after
        // the load before the header is read.
        start.HardStart();
        Host.Run(1.2f);
        Host.Frame();

        Assert.Equal("Stage4Scene", Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("EASTER"));
        Assert.Equal(1, PlayerPrefs.GetInt("HARDSTAGE"));
        Assert.Equal("<color=white><b>HARD 01 </b> TAP ENTER</color>", GameObject.Find("HeaderStageName").GetComponent<Text>().text);
        GameObject retry = GameObject.Find("Retry");
        // Clicking Retry reloads the same page. The old Retry object is destroyed, and the
        // scene-loaded hook creates a new one.
        retry.GetComponent<RetryClickedController>().Clicked();
        Host.Frame();
        Assert.Equal("Stage4Scene", Scene);
        Assert.True(retry == null);
        Assert.NotNull(GameObject.Find("Retry"));
    }

    [Fact]
    public void HardPagesRaiseHardStageOnlyInHard()
    {
        // Hard level n is on page pages[n-1], and in HARD each page raises HARDSTAGE from 0 to its
        // level. For example, page 13 gives 8 and a header of HARD 08.
        int[] pages = { 4, 6, 7, 8, 9, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 22 };
        for (int hard = 1; hard <= 16; hard++)
        {
            Host.Reset("Page");
            PlayerPrefs.SetString("MODE", "HARD");
            Page(pages[hard - 1]);
            Host.Frame();
            Assert.Equal(hard, PlayerPrefs.GetInt("HARDSTAGE"));
            Assert.Equal("<color=white><b>HARD " + hard.ToString("00") + " </b> TAP ENTER</color>", GameObject.Find("HeaderStageName").GetComponent<Text>().text);
        }

        Host.Reset("Page");
        PlayerPrefs.SetString("MODE", "HARD");
        // A saved HARDSTAGE of 9 stays 9 on page 6, which is level 2. With MODE unset, HARDSTAGE
        // stays at 0.
        PlayerPrefs.SetInt("HARDSTAGE", 9);
        Page(6);
        Host.Frame();
        Assert.Equal(9, PlayerPrefs.GetInt("HARDSTAGE"));

        Host.Reset("Page");
        Page(6);
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("HARDSTAGE"));
    }

    [Theory]
    [InlineData("NORMAL", false, "Normal")]
    [InlineData("HARD", true, "Hard")]
    [InlineData("TIME", false, "Timer")]
    public void RetryAndHeaderFollowTheMode(string mode, bool retry, string header)
    {
        PlayerPrefs.SetString("MODE", mode);
        // Only HARD keeps the Retry object. The header image keeps its Normal sprite in NORMAL and
        // takes the Hard or Timer sprite in the other modes.
        Add<RetryClickedController>("Retry");
        Image main = Add<Image>("Header");
        main.sprite = new Sprite { name = "Normal" };
        HeaderChanger changer = Add<HeaderChanger>("Changer");
        changer.Normal = main.gameObject;
        changer.Hard = new Sprite { name = "Hard" };
        changer.Timer = new Sprite { name = "Timer" };
        Host.Frame();

        Assert.Equal(retry, GameObject.Find("Retry") != null);
        Assert.Equal(header, main.sprite.name);
    }
}
