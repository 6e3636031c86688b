/*
 * Tests the scripts that spawn ads and move them across a page. Anchors are placed at known
 * coordinates, prefabs are handed to the generators, and frames run until copies appear. Spawn
 * times, start positions, per-frame steps, sibling order and removal can then be compared with
 * exact numbers. HARD is set through PlayerPrefs wherever it changes the speed or spacing, and the
 * step checks assume frames of 1/60 s.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlyingTests : Play
{
    // Runs frames until the object appears; gives the time that took.
    static float Until(string name)
    {
        float start = Time.time;
        // The 20 s cap makes a spawn that never happens fail its assertion rather than loop
        // forever. The elapsed value is measured with Time.time, so it is a whole number of
        // frames.
        while (GameObject.Find(name) == null && Time.time - start < 20f)
        {
            Host.Frame();
        }
        return Time.time - start;
    }

    [Fact]
    public void PageSevenSpawnsAdsAndEnterThatCrossAndLeave()
    {
        Make("Background", Canvas());
        At("LeftAnchor", -500, 0);
        At("RightAnchor", 500, 0);
        At("TopAnchor", 0, 300);
        At("BottomAnchor", 0, -300);
        Bar();
        Stage7ItemGenerator generator = Add<Stage7ItemGenerator>("Generator");
        generator.adsPrefab = Host.Prefab("Ads");
        generator.adsPrefab.AddComponent<Stage7AdsController>();
        generator.enterPrefab = Host.Prefab("Enter");
        generator.enterPrefab.AddComponent<Stage7EnterController>();

        // Each time is checked to one decimal place. The first ad comes about 1 s in, at the left
        // anchor, inside the top-bottom band, as sibling 1 just after Background. About 4 s in, an
        // Enter copy appears at the left edge as sibling 0, and by then the first ad has been
        // destroyed.
        Assert.Equal(1f, Until("Ads(Clone)"), 1);
        GameObject ad = GameObject.Find("Ads(Clone)");
        Assert.Equal(-500f, ad.transform.position.x);
        Assert.InRange(ad.transform.position.y, -300f, 300f);
        Assert.Equal(1, ad.transform.GetSiblingIndex());
        Assert.Equal(4f, Until("Enter(Clone)"), 1);
        Transform enter = GameObject.Find("Enter(Clone)").transform;
        Assert.Equal(-500f, enter.position.x);
        Assert.Equal(0, enter.GetSiblingIndex());
        Assert.True(ad == null);

        // With the progress bar at 0.2, Enter is expected to be past the right anchor at 500
        // within 1.5 s.
        GameObject.Find("ProgressBarPrefab").GetComponent<Image>().fillAmount = 0.2f;
        Host.Run(1.5f);
        Assert.True(enter.position.x > 500f);
    }

    [Fact]
    public void PageEightCountsTheTubeAdDown()
    {
        Canvas();
        foreach (string name in new[] { "TubeAds", "TubeAds4", "TubeAds3", "TubeAds2" })
        {
            Make(name);
        }
        At("TubeAds1", 70, 80);
        Add<Stage8ItemController>("Items").tubeAds2Prefab = Host.Prefab("Tube2");

        string[] gone = { "TubeAds", "TubeAds4", "TubeAds3", "TubeAds2" };
        // The first wait is 1.05 s and the others 1 s, so each check lands just after a one-second
        // tick. One of TubeAds, TubeAds4, TubeAds3 and TubeAds2 goes per tick while TubeAds1
        // stays. On the fifth tick TubeAds1 is replaced by a Tube2 copy at its position (70,80).
        for (int second = 1; second <= 4; second++)
        {
            Host.Run(second == 1 ? 1.05f : 1f);
            Assert.Null(GameObject.Find(gone[second - 1]));
            Assert.NotNull(GameObject.Find("TubeAds1"));
        }
        Host.Run(1f);
        Assert.Null(GameObject.Find("TubeAds1"));
        Assert.Equal(new Vector3(70, 80, 0), GameObject.Find("Tube2(Clone)").transform.position);
    }

    [Theory]
    [InlineData("NORMAL", 0.4f, -23f)]
    [InlineData("HARD", 0.2f, -12f)]
    public void PageTwelveAdsFallFromOverAnchor(string mode, float span, float step)
    {
        PlayerPrefs.SetString("MODE", mode);
        Canvas();
        At("RightAnchor", 300, 0);
        At("LeftAnchor", -300, 0);
        At("OverAnchor", 0, 500);
        At("UnderAnchor", 0, -500);
        Stage12AdsGenerator generator = Add<Stage12AdsGenerator>("Generator");
        generator.stage12AdsPrefab = Host.Prefab("Ads");
        generator.stage12AdsPrefab.AddComponent<Stage12AdsController>();

        // An ad appears after 0.4 s in NORMAL or 0.2 s in HARD, at the over anchor's y of 500 and
        // between the side anchors. It then falls 23 or 12 units a frame.
        Assert.Equal(span, Until("Ads(Clone)"), 1);
        Transform ad = GameObject.Find("Ads(Clone)").transform;
        Assert.Equal(500f, ad.position.y);
        Assert.InRange(ad.position.x, -300f, 300f);
        Host.Frame();
        Assert.Equal(500f + step, ad.position.y);
        // The wait is the number of frames for a 1000-unit fall at that step, turned into seconds.
        // In HARD that is 1000/12/60, about 1.39 s, which brings the ad down to the under anchor
        // at -500, where it must be destroyed.
        Host.Run(-1000f / step / 60f);
        Assert.True(ad == null);
    }

    [Fact]
    public void PageFourteenAdsFallInAChain()
    {
        Canvas();
        At("OverAnchor", 0, 500);
        At("NextAnchor", 0, 300);
        At("UnderAnchor", 0, -500);
        Stage14AdsGenerator generator = Add<Stage14AdsGenerator>("Stage14AdsGenerator");
        generator.stage14AdsPrefab = Host.Prefab("Ads");
        generator.stage14AdsPrefab.AddComponent<Stage14AdsController>();
        generator.enterButton = Host.Prefab("Enter");
        generator.enterButton.AddComponent<Stage14AdsController>();
        Host.Frame();
        Transform first = GameObject.Find("Ads(Clone)").transform;
        Assert.Equal(500f, first.position.y);

        // After 21 more frames the first ad has dropped 210 units, 10 a frame, to 290, which is
        // below the next anchor at 300. The lookup then finds a newer copy at 490, one step
        // already taken, placed first among its siblings.
        Host.Run(21 / 60f);
        Assert.Equal(290f, first.position.y);
        Transform next = GameObject.Find("Ads(Clone)").transform;
        Assert.Equal(490f, next.position.y);
        Assert.Equal(0, next.GetSiblingIndex());
        Host.Run(10f);
        Assert.True(first == null);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PageFifteenAdsCrossToTheRight()
    {
        Canvas();
        At("LeftAnchor", -330, 0);
        At("RightAnchor", 330, 0);
        Stage15Generator generator = Add<Stage15Generator>("Generator");
        generator.adsPrefab = Host.Prefab("Ads");
        generator.adsPrefab.AddComponent<Stage15AdsController>();
        Host.Frame();
        // The first frame spawns the ad at the left anchor, x -330, and the next frame moves it 33
        // to -297. Nineteen more frames make twenty steps, reaching 330 at the right anchor, where
        // it is gone. A new copy then appears within 0.7 s.
        Assert.Equal(-330f, X("Ads(Clone)"));
        Host.Frame();
        Assert.Equal(-297f, X("Ads(Clone)"));
        Host.Run(19 / 60f);
        Assert.Null(GameObject.Find("Ads(Clone)"));
        Host.Run(0.7f);
        Assert.NotNull(GameObject.Find("Ads(Clone)"));
    }

    [Fact]
    public void PigsAndAdsAppearAtTheirAnchors()
    {
        Canvas();
        At("RightAnchor", 100, 0);
        At("LeftAnchor", -100, 0);
        At("TopAnchor", 0, 100);
        At("BottomAnchor", 0, -100);
        At("UnderAnchor", 0, -400);
        GameObject content = At("Content", 0, 50);
        At("LeftleftAnchor", -600, 0);
        At("RightrightAnchor", 600, 0);
        Add<Stage22Generator>("Pigs").pigPrefab = Host.Prefab("Pig");
        Add<Stage23Generator>("Ads").adsPrefab = Host.Prefab("Ad23");
        Stage27Generator generator = Add<Stage27Generator>("Ads27");
        generator.adsPrefab = Host.Prefab("Ad27");
        generator.adsPrefab.AddComponent<Stage27AdsController>();
        // Ad27 copies start about 1 s in at the far-left anchor (-600,0) and are gone 41 frames
        // later. The pig sits on one of the four anchors 100 from the centre, so |x| + |y| is 100.
        // Ad23 copies appear at the under anchor's y of -400.
        Assert.Equal(1f, Until("Ad27(Clone)"), 1);
        Transform ad = GameObject.Find("Ad27(Clone)").transform;
        Assert.Equal(new Vector3(-600, 0, 0), ad.position);
        Host.Run(41 / 60f);
        Assert.True(ad == null);
        Vector3 pig = GameObject.Find("Pig(Clone)").transform.position;
        Assert.Equal(100f, System.Math.Abs(pig.x) + System.Math.Abs(pig.y));
        Until("Ad23(Clone)");
        Assert.Equal(-400f, Y("Ad23(Clone)"));
    }

    [Theory]
    [InlineData("HVerticalController", "NORMAL", -30f)]
    [InlineData("HVerticalController", "HARD", -16f)]
    [InlineData("HRVerticalController", "NORMAL", -30f)]
    [InlineData("PushUpController", "NORMAL", 40f)]
    [InlineData("PushUpController", "HARD", 100f)]
    [InlineData("AdsNovLeft", "NORMAL", 30f)]
    [InlineData("AdsNovRight", "NORMAL", -30f)]
    public void MovingAdsGoUntilTheirAnchor(string script, string mode, float step)
    {
        PlayerPrefs.SetString("MODE", mode);
        At("UnderAnchor", 0, -200);
        At("OverAnchor", 0, 200);
        At("RightAnchor", 200, 0);
        At("LeftAnchor", -200, 0);
        // The step is the move expected on the first frame: along y for the vertical and push-up
        // scripts, along x for the AdsNov ones. The object must be gone within 15 s.
        Transform ad = Attach(Make("Ad"), script).transform;
        Host.Frame();

        // A falling ad that starts a dodge on this frame does not move.
        Vector3 expected = script.StartsWith("AdsNov") ? new Vector3(step, 0, 0) : new Vector3(0, step, 0);
        Assert.True(ad.position.Equals(expected) || script.Contains("Vertical") && ad.position.Equals(new Vector3()));
        Host.Run(15f);
        Assert.Null(GameObject.Find("Ad"));
    }

    [Theory]
    [InlineData("NORMAL", 5f)]
    [InlineData("HARD", 10f)]
    public void GrowingAdRestartsPastItsLimit(string mode, float step)
    {
        PlayerPrefs.SetString("MODE", mode);
        // Each frame adds step to the width, which starts from 1, and keeps the height at 1.57
        // times the width. After one frame in HARD the size is 11 by 17.27.
        RectTransform ad = (RectTransform)Add<UltramanController>("Ultraman").transform;
        Host.Frame();
        Assert.Equal(1f + step, ad.sizeDelta.x);
        Assert.Equal((1f + step) * 1.57f, ad.sizeDelta.y, 3);
        // 880/step frames add 880 to the width. By then the width has passed its limit and started
        // over, so it is less than two steps.
        Host.Run(880f / step / 60f);
        Assert.True(ad.sizeDelta.x < 2 * step);
    }

    [Fact]
    public void BlockMarkFadesInAndOutThenGoes()
    {
        CanvasRenderer mark = Make("BlockFade").AddComponent<CanvasRenderer>();
        mark.gameObject.AddComponent<BlockFadeController>();
        Host.Frame();
        // Alpha reads 0.1 after the first frame and reaches 1 by 1.5 s, and the object is
        // destroyed 1.5 s after that.
        Assert.Equal(0.1f, mark.GetAlpha());
        Host.Run(1.5f);
        Assert.Equal(1f, mark.GetAlpha());
        Host.Run(1.5f);
        Assert.Null(GameObject.Find("BlockFade"));
    }

    [Fact]
    public void StoryAdRisesToEnter()
    {
        At("EnterButton", 0, 95);
        Transform ad = Add<AdsNovFirst>("Ad").transform;
        // With the EnterButton at y 95, the ad ends its rise at 100 after one second.
        Host.Run(1f);
        Assert.Equal(100f, ad.position.y);
    }
}
