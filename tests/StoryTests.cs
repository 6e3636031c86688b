/*
 * Checks the story scenes: the final enter button, the novel shown line by line, the ending
 * frames, and the buttons and URL handler that load scenes. Novel builds the objects the novel
 * scene holds plus 56 numbered lines per language, so line.text shows which line is current;
 * Advance presses once and waits 0.3 seconds per line. Tests step time with Host.Run and then
 * check texts, sprites, alpha and the active scene.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoryTests : Play
{
    [Fact]
    public void FinalEnterTellsTheEndAndTheVideoLeadsToTheEnding()
    {
        Image bar = Bar();
        Text story = Label("Story");
        Image cherry = Add<Image>("Cherry");
        Make("LoadingImage");
        Make("Video1");
        Add<NovelDirector>("Director");
        FinalEnter enter = Add<FinalEnter>("EnterButton");
        enter.gameObject.AddComponent<Button>();
        enter.cry = new Sprite();
        enter.scenarios2nd = new[] { "ja 0", "ja 1", "ja 2" };
        enter.enScenarios2nd = new[] { "en 0", "en 1", "en 2" };
        // The language is set after the objects are made but before the first frame, and the
        // English lines are the ones expected.
        Language("en-US");
        Host.Frame();
        // The first frame sets NOVEL to 1 and removes Video1, which returns once the bar is full.
        Assert.Equal(1, PlayerPrefs.GetInt("NOVEL"));
        Assert.Null(GameObject.Find("Video1"));

        enter.IncreaseProgress();
        // The second press must not restart anything: the timings below still count from the
        // first.
        enter.IncreaseProgress();
        Assert.Same(enter.cry, cherry.sprite);
        Assert.Equal(Color.gray, enter.GetComponent<Button>().colors.normalColor);
        Assert.True(Index("LoadingImage") > enter.transform.GetSiblingIndex());
        Assert.Equal("en 0", story.text);
        // Over cumulative times of 2.05, 4.05 and 7.55 seconds: en 1 at 0.2, en 2 at 0.5, then a
        // full bar. The scene is still TestScene at 12.45 and is EndingScene by 12.65.
        Host.Run(2.05f);
        Assert.Equal(("en 1", 0.2f), (story.text, bar.fillAmount));
        Host.Run(2f);
        Assert.Equal(("en 2", 0.5f), (story.text, bar.fillAmount));
        Host.Run(3.5f);

        Assert.Equal(1f, bar.fillAmount);
        Assert.NotNull(GameObject.Find("Video1"));
        Assert.StartsWith("……", story.text);
        Host.Run(4.9f);
        Assert.Equal("TestScene", Scene);
        Host.Run(0.2f);
        Assert.Equal("EndingScene", Scene);
    }

    static TextController Novel(out Image cherry, out Text speaker, out Text line)
    {
        Canvas();
        Bar();
        foreach (string name in new[] { "LoadingImage", "EnterButton", "Pig", "StopRightAnchor", "StopLeftAnchor", "AdsStopLeft", "AdsStopRight", "Next" })
        {
            Make(name);
        }
        Add<CanvasRenderer>("AdsTemp");
        Add<CanvasRenderer>("AdsCherry");
        At("LeftAnchor", -300, 0);
        At("RightAnchor", 300, 0);
        cherry = Add<Image>("Cherry");
        speaker = Label("Speaker");
        line = Label("Line");
        TextController novel = Add<TextController>("Novel");
        SetField(novel, "uiText", line);
        // Lines are numbered 0 to 55, so after n single-line advances line.text reads "ja n".
        novel.scenarios = Enumerable.Range(0, 56).Select(i => "ja " + i).ToArray();
        novel.enScenarios = Enumerable.Range(0, 56).Select(i => "en " + i).ToArray();
        novel.leftPrefab = Host.Prefab("Left");
        novel.rightPrefab = Host.Prefab("Right");
        novel.smile = new Sprite { name = "smile" };
        novel.angry = new Sprite { name = "angry" };
        novel.lost = new Sprite { name = "lost" };
        return novel;
    }

    static void Advance(int lines)
    {
        for (int i = 0; i < lines; i++)
        {
            // 0.3 seconds is more than the 0.25 after which the next test sees a whole short line
            // shown.
            Host.Press();
            Host.Run(0.3f);
        }
    }

    [Fact]
    public void LinesAppearLetterByLetterAndAClickCompletesOrAdvances()
    {
        Language("en-US");
        Novel(out _, out Text speaker, out Text line);
        Host.Frame();
        Assert.Equal("Cherry Boy", speaker.text);
        // The first frame sets the speaker but no letters yet; by 0.1 seconds two letters show,
        // and a press completes the line.
        Assert.Equal("", line.text);
        Assert.Null(GameObject.Find("Next"));

        Host.Run(0.1f);
        Assert.Equal("en", line.text);
        Host.Press();
        Assert.Equal("en 0", line.text);
        Host.Frame();
        Assert.NotNull(GameObject.Find("Next"));

        // Once a line is complete, a press clears it and starts the next one; a later frame
        // without a press leaves the text unchanged.
        Host.Press();
        Assert.Equal("", line.text);
        Host.Run(0.25f);
        Assert.Equal("en 1", line.text);
        Host.Frame();
        Assert.Equal("en 1", line.text);
    }

    [Fact]
    public void StagingLinesChangeTheSceneAndTheAdsCome()
    {
        Language("ja-JP");
        Novel(out Image cherry, out Text speaker, out Text line);
        Host.Run(0.2f);
        // The advances add up to 3, 4, 9, 25, 29, 43, 55 and 58 presses. At 43 the text is "ja
        // 43", so each press moves exactly one line, and after 55 further presses stay on the last
        // line.
        Advance(3);
        Assert.Equal("smile", cherry.sprite.name);
        Advance(1);
        Assert.Equal("丹波", speaker.text);
        Advance(5);
        Assert.NotNull(GameObject.Find("EnterButton"));
        Assert.NotNull(GameObject.Find("AdsTemp"));
        Advance(16);
        Assert.Equal("豚", speaker.text);
        Assert.Null(GameObject.Find("Cherry"));
        Assert.NotNull(GameObject.Find("Pig"));
        Advance(4);
        Assert.Equal("lost", cherry.sprite.name);

        Advance(14);
        Assert.Equal("ja 43", line.text);
        Assert.NotNull(GameObject.Find("Left(Clone)"));
        // The right-hand clone is expected at RightAnchor (300, 0).
        Assert.Equal(new Vector3(300, 0, 0), GameObject.Find("Right(Clone)").transform.position);
        Assert.Null(GameObject.Find("AdsTemp"));

        Advance(12);
        Assert.Equal("ja 55", line.text);
        Advance(3);
        Assert.Equal("ja 55", line.text);
        Assert.Null(GameObject.Find("Next"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void EndingFramesRunAndEndShows()
    {
        Image stone = Add<Image>("Stone");
        stone.gameObject.AddComponent<CanvasRenderer>();
        StoneCherry ending = stone.gameObject.AddComponent<StoneCherry>();
        Sprite last = ending.finish8 = new Sprite();
        Make("End");
        // End is hidden on the first frame. At 3.4 seconds the stone shows finish8, and by 4.6
        // seconds its alpha is 0 and End is back.
        Host.Frame();
        Assert.Null(GameObject.Find("End"));
        Host.Run(3.4f);
        Assert.Same(last, stone.sprite);
        Host.Run(1.2f);
        Assert.Equal(0f, stone.GetComponent<CanvasRenderer>().GetAlpha());
        Assert.NotNull(GameObject.Find("End"));
    }

    [Fact]
    public void StoryButtonsLoadTheirScenes()
    {
        Add<CherryStory>("Cherry").Clicked();
        Host.Frame();
        Assert.Equal("NovelScene", Scene);
        Add<QuitPrologueController>("Quit").Clicked();
        Host.Frame();
        Assert.Equal("Stage1Scene", Scene);
        // With a full bar, TrueClearDirector is expected to load NovelScene on its first frame.
        Bar().fillAmount = 1;
        Add<TrueClearDirector>("TrueClear");
        Host.Frame();
        Assert.Equal("NovelScene", Scene);
    }

    [Fact]
    public void ComingBackFromAUrlReloadsThePage()
    {
        Host.Reset("Stage9Scene");
        MyUrlReceiver receiver = Add<MyUrlReceiver>("UrlReceiver");
        Host.Frame();
        // After the URL message and a frame, Stage9Scene is active again, and the receiver made in
        // this test is gone.
        Host.SendMessage(receiver.gameObject, "OnOpenUrl", "app://back");
        Host.Frame();
        Assert.Equal("Stage9Scene", Scene);
        Assert.Null(GameObject.Find("UrlReceiver"));
    }

    [Fact]
    public void InvisibleHitAreaBuildsNoVertices()
    {
        // A plain Image builds one quad, 4 vertices; GraphicCast is expected to build none.
        Assert.Equal(4, Host.Mesh(Add<Image>("Plain")).currentVertCount);
        Assert.Equal(0, Host.Mesh(Add<GraphicCast>("HitArea")).currentVertCount);
    }
}
