/*
 * Tests pages where new ads push the existing items down. Named anchor objects mark where the
 * enter button, loading image, article or hair should move, and the generators are given their ad
 * prefabs. After timed waits the test reads positions, sibling indexes and alpha. HARD shortens
 * the waits and, on several pages, sends items back to their starting anchors and removes the ads
 * so the sequence can loop.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class MovingTests : Play
{
    [Theory]
    [InlineData("NORMAL", 1.5f)]
    [InlineData("HARD", 0.6f)]
    public void PageSixMovesEnterUnderNewAdsAndHardLoops(string mode, float span)
    {
        PlayerPrefs.SetString("MODE", mode);
        Canvas();
        At("EnterStaticButton", 0, 0);
        At("InitEnterAnchor", 0, 0);
        At("EnterAnchor", 0, -200);
        At("EnterAnchor2", 0, -400);
        At("LoadingImage", 0, 50);
        At("InitLoadingAnchor", 0, 50);
        At("LoadingAnchor", 0, -150);
        At("Article", 0, 100);
        At("ArticleAnchor", 0, -100);
        At("InitArticleAnchor", 0, 100);
        Stage6AdsGenerator generator = Add<Stage6AdsGenerator>("Generator");
        generator.stage6Ads1Prefab = Host.Prefab("Ads1");
        generator.stage6Ads2Prefab = Host.Prefab("Ads2");

        // At one and a half spans, the object named stage6Ads1Prefab is at y 0, and enter, loading
        // and article have moved to their first anchors. After another span the second ad is at
        // -200, enter at -400, and the article is gone.
        Host.Run(span * 1.5f);
        Assert.Equal(0f, Y("stage6Ads1Prefab"));
        Assert.Equal(-200f, Y("EnterStaticButton"));
        Assert.Equal(-150f, Y("LoadingImage"));
        Assert.Equal(-100f, Y("Article"));
        Host.Run(span);
        Assert.Equal(-200f, Y("stage6Ads2Prefab"));
        Assert.Equal(-400f, Y("EnterStaticButton"));
        Assert.Null(GameObject.Find("Article"));
        // After a third span, HARD has put enter back at its initial anchor, restored the article
        // and removed the first ad. NORMAL leaves enter at -400.
        Host.Run(span);

        bool hard = mode == "HARD";
        Assert.Equal(hard ? 0f : -400f, Y("EnterStaticButton"));
        Assert.Equal(hard, GameObject.Find("Article") != null);
        Assert.Equal(hard, GameObject.Find("stage6Ads1Prefab") == null);
    }

    [Theory]
    [InlineData("NORMAL", 1f)]
    [InlineData("HARD", 3f)]
    public void PageTenMovesEnterHairAndLoadingInThreeSteps(string mode, float speed)
    {
        PlayerPrefs.SetString("MODE", mode);
        // The step-n anchors sit at -100n, -110n and -120n, and the first loading anchor has no
        // number. The ads are expected at Content's y of 500.
        At("Content", 500, 500);
        for (int step = 1; step <= 3; step++)
        {
            At("AdsNew" + (step + 1) + "Anchor", 0, -100 * step);
            At(step == 1 ? "LoadingAnchor" : "LoadingAnchor" + step, 0, -110 * step);
            At("AdsAnchor" + step, 0, -120 * step);
        }
        At("EnterStaticButton", 0, 0);
        At("LoadingImage", 0, 0);
        At("Hair", 0, 0);
        At("InitEnterAnchor", 0, 1);
        At("InitLoadingAnchor", 0, 2);
        At("InitArticleAnchor", 0, 3);
        Stage10Generator generator = Add<Stage10Generator>("Generator");
        generator.ads1Prefab = Host.Prefab("Ads1");
        generator.ads2Prefab = Host.Prefab("Ads2");
        generator.ads3Prefab = Host.Prefab("Ads3");

        float[] waits = { 0.9f, 1.5f, 3f };
        for (int step = 1; step <= 3; step++)
        {
            // The waits of 0.9, 1.5 and 3 s are divided by the speed, which is 3 in HARD, plus 0.1
            // s to spare. In HARD the second check comes (1.5 + 0.1)/3, about 0.53 s, after the
            // first.
            Host.Run((waits[step - 1] + 0.1f) / speed);
            Assert.Equal(-100f * step, Y("EnterStaticButton"));
            Assert.Equal(-110f * step, Y("LoadingImage"));
            Assert.Equal(-120f * step, Y("Hair"));
            Assert.Equal(500f, Y("ads" + step + "Prefab"));
        }
        // A further 0.9 s divided by the speed lets HARD return enter and hair to y 1 and y 3, the
        // InitEnterAnchor and InitArticleAnchor heights, and remove the third ad. NORMAL leaves
        // them at step three.
        Host.Run(0.9f / speed);

        bool hard = mode == "HARD";
        Assert.Equal(hard ? 1f : -300f, Y("EnterStaticButton"));
        Assert.Equal(hard ? 3f : -360f, Y("Hair"));
        Assert.Equal(hard, GameObject.Find("ads3Prefab") == null);
    }

    [Fact]
    public void PageTwentyThreeAddsFiveAdsAndMovesEnterDown()
    {
        At("Content", 0, 0);
        Stage23Generator1 generator = Add<Stage23Generator1>("Generator");
        for (int step = 1; step <= 5; step++)
        {
            At("AdsNew" + (step + 1) + "Anchor", 0, -100 * step);
            At(step == 1 ? "LoadingAnchor" : "LoadingAnchor" + step, 0, -110 * step);
            SetField(generator, "ads" + step + "Prefab", Host.Prefab("Ads" + step));
        }
        At("EnterStaticButton", 0, 0);
        At("LoadingImage", 0, 0);

        // Five ads arrive after 1.2, 2.5, 1.2, 1.2 and 2.5 s, and each moves enter and loading one
        // anchor lower. Enter then stays at the fifth anchor, -500.
        float[] waits = { 1.2f, 2.5f, 1.2f, 1.2f, 2.5f };
        for (int step = 1; step <= 5; step++)
        {
            Host.Run(waits[step - 1] + 0.05f);
            Assert.Equal(-100f * step, Y("EnterStaticButton"));
            Assert.Equal(-110f * step, Y("LoadingImage"));
            Assert.NotNull(GameObject.Find("Ads" + step + "(Clone)"));
        }
        Host.Run(5f);
        Assert.Equal(-500f, Y("EnterStaticButton"));
    }

    [Fact]
    public void BannersPushEnterDownTwentyTimes()
    {
        At("Content", 0, 0);
        At("LoadingAnchor", 0, 100);
        At("AdsNew1Anchor", 0, 300);
        At("EnterAnchor", 0, -100);
        At("UnderAnchor", 0, -300);
        Make("EnterStaticButton");
        Make("LoadingImage");
        Make("UnderImage");
        Add<BannerGenerator>("Generator").banners = Host.Prefab("Banner");
        // Sixty seconds gives twenty banners. The items tagged 20 sit 4000 below their anchors,
        // 200 for each of the twenty, and no twenty-first banner exists.
        Host.Run(60f);

        Assert.Equal(300f - 4000f, Y("banner20"));
        Assert.Equal(-100f - 4000f, Y("enter20"));
        Assert.Equal(100f - 4000f, Y("loading20"));
        Assert.Equal(-300f - 4000f, Y("under20"));
        Assert.NotNull(GameObject.Find("banner1"));
        Assert.Null(GameObject.Find("banner21"));
    }

    [Fact]
    public void ItemsRestackOnTheirTimers()
    {
        GameObject page = Make("Page");
        foreach (string name in new[] { "EnterStaticButton", "Piki1", "Piki2", "PikiUp0", "PikiUp1", "PikiUp2", "PikiDown0", "PikiDown1", "PikiDown2" })
        {
            Make(name, page);
        }
        Add<Stage10ItemController>("Stage10");
        Add<Stage11ItemController>("Stage11");

        // The Stage10 and Stage11 controllers reorder the page's nine children on their own
        // timers. Index 8 is the last child and index 0 the first.
        Host.Run(1.6f);
        Assert.Equal(8, Index("PikiDown1"));
        Host.Run(0.5f);
        Assert.Equal(0, Index("Piki1"));
        Host.Run(1f);
        Assert.Equal(8, Index("EnterStaticButton"));
        Host.Run(1.5f);
        Assert.Equal(0, Index("EnterStaticButton"));
        Assert.Equal(8, Index("PikiDown0"));
        Assert.Equal(6, Index("Piki1"));

        // Page fifteen has six children, so index 5 is last. Enter moves to the end and then back
        // to the front.
        Host.Reset("Stage15Scene");
        page = Make("Page");
        foreach (string name in new[] { "EnterStaticButton", "PikiCenter1", "PikiUpLeft1", "PikiDownLeft1", "PikiUpRight1", "PikiDownRight1" })
        {
            Make(name, page);
        }
        Add<Stage15ItemController>("Stage15");
        Host.Run(1.6f);
        Assert.Equal(5, Index("PikiUpLeft1"));
        Host.Run(1.5f);
        Assert.Equal(5, Index("EnterStaticButton"));
        Host.Run(1.5f);
        Assert.Equal(0, Index("EnterStaticButton"));
    }

    [Fact]
    public void PageSixteenEnterRotatesThroughTheAds()
    {
        Canvas();
        At("EnterStaticButton", 0, 0);
        At("AdsTsuraiPrefab", 0, 100);
        At("AdsPigPrefab", 0, 200);
        At("AdsCherryPrefab", 0, 300);
        Stage16ItemController items = Add<Stage16ItemController>("Items");
        items.adsTsuraiPrefab = Host.Prefab("Tsurai");
        items.adsPigPrefab = Host.Prefab("Pig");
        items.adsCherryPrefab = Host.Prefab("Cherry");

        // By 0.8 s the cherry ad object is gone. By 2.2 s enter has taken the tsurai ad's place at
        // 100 and that ad is gone. By 3.6 s the ads are back in a rotated order, with enter at 0.
        Host.Run(0.8f);
        Assert.Null(GameObject.Find("AdsCherryPrefab"));
        Host.Run(1.4f);
        Assert.Equal(100f, Y("EnterStaticButton"));
        Assert.Null(GameObject.Find("AdsTsuraiPrefab"));
        Host.Run(1.4f);

        Assert.Equal(0f, Y("EnterStaticButton"));
        Assert.Equal(0f, Y("AdsCherryPrefab"));
        Assert.Equal(100f, Y("AdsTsuraiPrefab"));
        Assert.Equal(200f, Y("AdsPigPrefab"));
    }

    [Theory]
    [InlineData("NORMAL", 0, 0f, 1f)]
    [InlineData("NORMAL", 1, 300f, 0f)]
    [InlineData("HARD", 0, 1190f, 1f)]
    public void FadingBannerSlidesToItsStopAndFadesIn(string mode, int easter, float y, float alpha)
    {
        PlayerPrefs.SetString("MODE", mode);
        PlayerPrefs.SetInt("EASTER", easter);
        CanvasRenderer fade = At("AdsFade", 0, 500).AddComponent<CanvasRenderer>();
        At("StartAnchor", 0, 300);
        At("StopAnchor", 0, 0);
        At("HardAnchor", 0, 2000);
        FadeinController banner = Add<FadeinController>("Banner");
        Host.Frame();

        // StartScroll followed by Scrolled starts the slide. With EASTER 0 the alpha is 0.1 at
        // once; with EASTER 1 it stays 0. After 70 frames the banner is at the stop anchor's 0 in
        // NORMAL, at the start anchor's 300 when blocked, and at 1190 in HARD, short of the hard
        // anchor at 2000.
        banner.StartScroll();
        banner.Scrolled();
        Assert.Equal(easter == 0 ? 0.1f : 0f, fade.GetAlpha());
        Host.Frame();
        Host.Run(69 / 60f);

        Assert.Equal(y, Y("AdsFade"), 3);
        Assert.Equal(alpha, fade.GetAlpha());
    }

    [Fact]
    public void ScrollHandleShowsThenFades()
    {
        CanvasRenderer handle = Add<CanvasRenderer>("Handle");
        CanvasRenderer track = Add<CanvasRenderer>("Scrollbar Vertical");
        Scroll scroll = Add<Scroll>("Scroll");
        Host.Frame();
        // The handle and track start invisible. One Scrolled call without StartScroll shows the
        // handle at 0.5 alpha 2.45 s later and hides it again a second after that. Calling
        // StartScroll before Scrolled leaves both hidden.
        Assert.Equal(0f, handle.GetAlpha());
        Assert.Equal(0f, track.GetAlpha());

        scroll.Scrolled();
        Host.Run(2.45f);
        Assert.Equal(0.5f, handle.GetAlpha());
        Host.Run(1f);
        Assert.Equal(0f, handle.GetAlpha());

        scroll.StartScroll();
        scroll.Scrolled();
        Host.Run(4f);
        Assert.Equal(0f, handle.GetAlpha());
        Assert.Equal(0f, track.GetAlpha());
    }
}
