/*
 * Checks the ad popups that pages put up: when the generators spawn them, where they sit, which
 * one draws on top, and what each close button removes. Each test builds the named anchors and
 * prefabs a scene would hold, gives the generator its prefabs through fields, then steps time with
 * Host.Run or Host.Frame and looks objects up by name. In several tests the MODE preference splits
 * the cases: with HARD a closed ad is expected to come back, and with NORMAL it stays gone.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PopupTests : Play
{
    [Theory]
    [InlineData("NORMAL", false)]
    [InlineData("HARD", true)]
    public void PageFourAdAppearsClosesAndComesBackInHard(string mode, bool back)
    {
        // MODE is written before the generator exists, so anything the generator reads on its
        // first frame already sees it.
        PlayerPrefs.SetString("MODE", mode);
        Canvas();
        // The anchors are matched by name: the ad is expected at CenterAnchor (0, 100) and the
        // close button at CloseAnchor (200, 300).
        At("CenterAnchor", 0, 100);
        At("CloseAnchor", 200, 300);
        Stage4Generator generator = Add<Stage4Generator>("Generator");
        generator.grayPrefab = Host.Prefab("Gray");
        generator.adsPrefab = Host.Prefab("Ads");
        generator.closePrefab = Host.Prefab("Close");
        generator.closePrefab.AddComponent<Stage4CloseController>();
        // Together with the next run, this brackets the spawn: nothing is there after 0.45
        // seconds, and everything is there after 0.55.
        Host.Run(0.45f);
        Assert.Null(GameObject.Find("GrayTopPrefab"));
        Host.Run(0.1f);

        Assert.Equal(new Vector3(0, 100, 0), GameObject.Find("Stage4AdsPrefab").transform.position);
        Assert.Equal(new Vector3(200, 300, 0), GameObject.Find("Stage4ClosePrefab").transform.position);
        // The close button must follow the ad among its siblings, so it draws over the ad and can
        // be clicked.
        Assert.True(Index("Stage4ClosePrefab") > Index("Stage4AdsPrefab"));
        // The extra frame lets the newly spawned close script finish whatever it does on its first
        // frame before the click.
        Host.Frame();
        GameObject.Find("Stage4ClosePrefab").GetComponent<Stage4CloseController>().Clicked();
        // Unity destroys objects at the end of a frame, so Find only stops seeing them after this
        // frame.
        Host.Frame();
        Assert.Null(GameObject.Find("GrayTopPrefab"));
        Assert.Null(GameObject.Find("Stage4AdsPrefab"));
        Assert.Null(GameObject.Find("Stage4ClosePrefab"));

        // After another 1.6 seconds, the ad is back only in the HARD row.
        Host.Run(1.6f);
        Assert.Equal(back, GameObject.Find("Stage4AdsPrefab") != null);
    }

    [Fact]
    public void OnlyTheRightCloseButtonRemovesTheCover()
    {
        // The fake close is expected to remove Stage2Ads and itself but leave GrayTop; only
        // CloseRight removes the cover, the right-hand ad and itself.
        Make("Stage2Ads");
        CloseButtonController fake = Add<CloseButtonController>("CloseButton");
        Make("Stage2AdsRight");
        Make("GrayTop");
        CloseRightController right = Add<CloseRightController>("CloseRight");
        // One frame first, so each script has run its first frame before it is clicked.
        Host.Frame();

        fake.Clicked();
        Host.Frame();
        Assert.Null(GameObject.Find("Stage2Ads"));
        Assert.Null(GameObject.Find("CloseButton"));
        Assert.NotNull(GameObject.Find("GrayTop"));

        right.Clicked();
        Host.Frame();
        Assert.Null(GameObject.Find("GrayTop"));
        Assert.Null(GameObject.Find("Stage2AdsRight"));
        Assert.Null(GameObject.Find("CloseRight"));
    }

    /// <summary>
    /// Wires Stage12Generator with its three prefabs. The close prefab carries CloseBuController,
    /// so every spawned close button can be reached through GetComponent.
    /// </summary>
    static Stage12Generator Popups()
    {
        Canvas();
        Stage12Generator generator = Add<Stage12Generator>("Generator");
        generator.grayPrefab = Host.Prefab("Gray");
        generator.popupPrefab = Host.Prefab("Popup");
        generator.closePrefab = Host.Prefab("Close");
        generator.closePrefab.AddComponent<CloseBuController>();
        return generator;
    }

    [Fact]
    public void ScrollOpensOnePopupThatItsButtonCloses()
    {
        Stage12Generator generator = Popups();
        Host.Frame();
        // It scrolls twice, yet one Closing later leaves no PopupBuPrefab, so a scroll while a
        // popup is already open must not add a second one.
        generator.scrolled();
        generator.scrolled();
        Host.Run(2f);

        GameObject.Find("CloseBuPrefab").GetComponent<CloseBuController>().Closing();
        Host.Frame();
        Assert.Null(GameObject.Find("PopupBuPrefab"));
        Assert.Null(GameObject.Find("GrayTopPrefab"));
        Assert.Null(GameObject.Find("CloseBuPrefab"));
        // MODE is not set in this test, and two more seconds bring nothing back.
        Host.Run(2f);
        Assert.Null(GameObject.Find("PopupBuPrefab"));

        // With EASTER set to 1, a scroll is expected to open nothing.
        PlayerPrefs.SetInt("EASTER", 1);
        generator.scrolled();
        Assert.Null(GameObject.Find("PopupBuPrefab"));
    }

    [Theory]
    [InlineData("Stage12Scene", true)]
    [InlineData("Stage20Scene", false)]
    public void HardReopensThePopupEverySecond(string scene, bool reopens)
    {
        // The same generator and HARD mode are used in both rows, and only the scene name differs:
        // the popup returns between 0.9 and 1.1 seconds on Stage12Scene but not on Stage20Scene.
        Host.Reset(scene);
        PlayerPrefs.SetString("MODE", "HARD");
        Popups();
        Host.Run(0.9f);
        Assert.Null(GameObject.Find("PopupBuPrefab"));
        Host.Run(0.2f);
        Assert.Equal(reopens, GameObject.Find("PopupBuPrefab") != null);
    }

    // Each page's stack: the generator, the script that swaps the tops, the close button's script,
    // and what comes on top each second ("A+B": B on top, A under it).
    [Theory]
    [InlineData("Stage16Generator", "EmonsController", "EmonCloseController", "Emon2Prefab+EmonClosePrefab Emon1Prefab")]
    [InlineData("Stage17Generator", "EmonsWController", "EmonCloseWController", "Emon4Prefab Emon5Prefab+EmonCloseWPrefab Emon3Prefab")]
    [InlineData("Stage18Generator", "EmonsVController", "EmonCloseVController", "Emon7Prefab Emon8Prefab+EmonCloseVPrefab Emon6Prefab")]
    public void StackedAdsSwapTopsEachSecondAndCloseTogether(string generator, string swapper, string closer, string tops)
    {
        Canvas();
        Component spawner = Attach(Make("Generator"), generator);
        // GetField with no flags sees only public fields, so each generator receives just the
        // prefabs it declares, each a prefab named after its field.
        foreach (string field in new[] { "grayPrefab", "emon1Prefab", "emon2Prefab", "emon3Prefab", "closePrefab" })
        {
            if (spawner.GetType().GetField(field) != null)
            {
                SetField(spawner, field, Host.Prefab(field));
            }
        }
        // The rows rely on every generator having closePrefab; otherwise Field throws. The closer
        // script goes on the prefab, so each spawned close button carries it.
        Attach(Field<GameObject>(spawner, "closePrefab"), closer);
        Host.Run(0.2f);
        // The swapper starts after the generator has had 0.2 seconds, and 0.5 more seconds pass
        // before the first whole-second check.
        Attach(Make("Swapper"), swapper);
        Host.Run(0.5f);

        // For the second row, stack holds Emon4Prefab, Emon5Prefab, EmonCloseWPrefab and
        // Emon3Prefab, and the steps are Emon4Prefab, then Emon5Prefab+EmonCloseWPrefab, then
        // Emon3Prefab.
        string[] stack = tops.Replace('+', ' ').Split(' ');
        foreach (string step in tops.Split(' '))
        {
            Host.Run(1f);
            string[] top = step.Split('+');
            // In step Emon5Prefab+EmonCloseWPrefab, Emon4Prefab and Emon3Prefab must sit below
            // Emon5Prefab, and the next line requires EmonCloseWPrefab at or above it.
            Assert.All(stack, name => Assert.True(top.Contains(name) || Index(name) < Index(top[0])));
            Assert.True(Index(top[top.Length - 1]) >= Index(top[0]));
        }

        // The only name containing Close is the button. Its Closing must clear the gray cover and
        // the whole stack without adding to Host.Errors.
        string close = stack.First(name => name.Contains("Close"));
        Call(GameObject.Find(close), closer, "Closing");
        Host.Frame();
        Assert.Null(GameObject.Find("GrayTopPrefab"));
        Assert.All(stack, name => Assert.Null(GameObject.Find(name)));
        Assert.Empty(Host.Errors);
    }

    [Theory]
    [InlineData("NORMAL", false)]
    [InlineData("HARD", true)]
    public void BeefAdClosesAndComesBackInHard(string mode, bool back)
    {
        PlayerPrefs.SetString("MODE", mode);
        Canvas();
        At("CenterAnchor", 0, 100);
        At("CloseAnchor", 200, 300);
        Stage18AdsGenerator generator = Add<Stage18AdsGenerator>("Generator");
        generator.ads = Host.Prefab("Beef");
        generator.closeButton = Host.Prefab("BeefClose");
        generator.closeButton.AddComponent<BeafCloseButtonController>();
        // Brackets the spawn between 0.55 and 0.65 seconds. The ad is found under a new name,
        // while the close keeps Unity's default "(Clone)" name.
        Host.Run(0.55f);
        Assert.Null(GameObject.Find("BeafAdsButtonPrefab"));
        Host.Run(0.1f);
        Assert.Equal(new Vector3(0, 100, 0), GameObject.Find("BeafAdsButtonPrefab").transform.position);
        Assert.Equal(new Vector3(200, 300, 0), GameObject.Find("BeefClose(Clone)").transform.position);

        Host.Frame();
        GameObject.Find("BeefClose(Clone)").GetComponent<BeafCloseButtonController>().Clicked();
        Host.Frame();
        Assert.Null(GameObject.Find("BeafAdsButtonPrefab"));
        Assert.Null(GameObject.Find("BeefClose(Clone)"));
        // 0.4 seconds after the close, the ad is back only in the HARD row.
        Host.Run(0.4f);
        Assert.Equal(back, GameObject.Find("BeafAdsButtonPrefab") != null);
    }

    [Fact]
    public void PageNineteenAdComesAfterASecondAndCloses()
    {
        Canvas();
        At("AdsAnchor", 0, 100);
        At("CloseAnchor", 200, 300);
        Stage19Generator generator = Add<Stage19Generator>("Generator");
        generator.ads = Host.Prefab("Ads");
        generator.closeButton = Host.Prefab("Close");
        generator.closeButton.AddComponent<Stage19CloseController>();
        // The ad is expected between 0.9 and 1.1 seconds, placed at AdsAnchor.
        Host.Run(0.9f);
        Assert.Null(GameObject.Find("Stage19AdsPrefab"));
        Host.Run(0.2f);
        Assert.Equal(new Vector3(0, 100, 0), GameObject.Find("Stage19AdsPrefab").transform.position);

        GameObject.Find("Close(Clone)").GetComponent<Stage19CloseController>().Clicked();
        // Two full seconds after the click, neither object has returned.
        Host.Run(2f);
        Assert.Null(GameObject.Find("Stage19AdsPrefab"));
        Assert.Null(GameObject.Find("Close(Clone)"));
    }

    [Fact]
    public void PageTwentyAdsAlternateAndEachCloseRemovesItsPair()
    {
        Canvas();
        At("CenterAnchor", 0, 100);
        At("SmallCloseAnchor", 50, 150);
        At("LargeCloseAnchor", 250, 350);
        Stage20Generator generator = Add<Stage20Generator>("Generator");
        generator.smallAdsPrefab = Host.Prefab("Small");
        generator.largeAdsPrefab = Host.Prefab("Large");
        generator.smallClosePrefab = Host.Prefab("SmallClose");
        // The test clicks through onClick.Invoke, so the generator is expected to hook a listener
        // on each spawned clone.
        generator.smallClosePrefab.AddComponent<Button>();
        generator.largeClosePrefab = Host.Prefab("LargeClose");
        generator.largeClosePrefab.AddComponent<Button>();
        // After 3.5 seconds, names carry a shared count: SmallClose1, LargeClose2, SmallAds3. So
        // small and large alternate, and each ad shares its number with its close button.
        Host.Run(3.5f);

        Assert.Equal(new Vector3(50, 150, 0), GameObject.Find("SmallClose1").transform.position);
        Assert.Equal(new Vector3(250, 350, 0), GameObject.Find("LargeClose2").transform.position);
        Assert.Equal(new Vector3(0, 100, 0), GameObject.Find("SmallAds3").transform.position);
        // Clicking LargeClose2 removes only pair 2; SmallAds1 and SmallClose3 survive it.
        GameObject.Find("LargeClose2").GetComponent<Button>().onClick.Invoke();
        Host.Frame();
        Assert.Null(GameObject.Find("LargeAds2"));
        Assert.Null(GameObject.Find("LargeClose2"));
        Assert.NotNull(GameObject.Find("SmallAds1"));
        Assert.NotNull(GameObject.Find("SmallClose3"));

        // Stage20Closer works apart from the generator: ClosingFinal removes Stage20SmallAdsPrefab
        // and its own object.
        Make("Stage20SmallAdsPrefab");
        Stage20Closer closer = Add<Stage20Closer>("FinalClose");
        Host.Frame();
        closer.ClosingFinal();
        Host.Frame();
        Assert.Null(GameObject.Find("Stage20SmallAdsPrefab"));
        Assert.Null(GameObject.Find("FinalClose"));
    }

    [Fact]
    public void PageSeventeenAdOpensAndClosesAgain()
    {
        Canvas();
        At("EnterAnchor", 0, -300);
        At("OutAnchor", 999, 999);
        At("Stage17Ads1Prefab", 10, 20);
        Stage17Open open = At("OpenButtonPrefab", 30, 40).AddComponent<Stage17Open>();
        open.ads2Prefab = Host.Prefab("Ads2");
        open.enterButtonPrefab = Host.Prefab("Enter");
        open.closeButtonPrefab = Host.Prefab("Close");
        Stage17Close close = open.closeButtonPrefab.AddComponent<Stage17Close>();
        // The close button holds its own Ads1 prefab, which it uses to bring Stage17Ads1Prefab
        // back.
        close.ads1Prefab = Host.Prefab("Ads1");
        Host.Frame();

        // Opening swaps Ads1 for Ads2 at (10, 20), puts Enter at EnterAnchor and the close button
        // where the open button was (30, 40), and moves the open button to OutAnchor.
        open.Clicked();
        Host.Frame();
        Assert.Null(GameObject.Find("Stage17Ads1Prefab"));
        Assert.Equal(new Vector3(10, 20, 0), GameObject.Find("Ads2Prefab").transform.position);
        Assert.Equal(new Vector3(0, -300, 0), GameObject.Find("EnterButtonPrefab").transform.position);
        Assert.Equal(new Vector3(30, 40, 0), GameObject.Find("CloseButtonPrefab").transform.position);
        Assert.Equal(new Vector3(999, 999, 0), open.transform.position);

        // Closing undoes the open: a new Stage17Ads1Prefab at (10, 20), the open button back at
        // (30, 40), and the other three removed.
        GameObject.Find("CloseButtonPrefab").GetComponent<Stage17Close>().Clicked();
        Host.Frame();
        Assert.Equal(new Vector3(10, 20, 0), GameObject.Find("Stage17Ads1Prefab").transform.position);
        Assert.Equal(new Vector3(30, 40, 0), open.transform.position);
        Assert.Null(GameObject.Find("Ads2Prefab"));
        Assert.Null(GameObject.Find("CloseButtonPrefab"));
        Assert.Null(GameObject.Find("EnterButtonPrefab"));
    }

    [Fact]
    public void ButtonsThatRemoveThemselvesOrGreyOut()
    {
        Cleaner cleaner = Add<Cleaner>("Cleaner");
        PrologueClicked prologue = Add<PrologueClicked>("Prologue");
        FakeGrayOut fake = Add<FakeGrayOut>("Fake");
        // Grayout sets the sprite of this Image, so the Image has to be on the object first.
        fake.gameObject.AddComponent<Image>();
        fake.Gray = new Sprite();
        cleaner.Clicked();
        prologue.Clicked();
        fake.Grayout();
        Host.Frame();

        Assert.Null(GameObject.Find("Cleaner"));
        Assert.Null(GameObject.Find("Prologue"));
        Assert.Same(fake.Gray, fake.GetComponent<Image>().sprite);
    }

    [Theory]
    [InlineData("NORMAL", 0f)]
    [InlineData("HARD", 30f)]
    public void PageFourAdsBounceBetweenTheAnchors(string mode, float hardTravel)
    {
        // In both modes the ad is at y -30 after two frames, while the Hard object moves only in
        // HARD (0 in NORMAL, -30 in HARD).
        PlayerPrefs.SetString("MODE", mode);
        At("UnderAnchor", 0, -100);
        At("OverAnchor", 0, 100);
        Stage4AdsController ads = At("Ads", 0, 0).AddComponent<Stage4AdsController>();
        Stage4HardController hard = At("Hard", 0, 0).AddComponent<Stage4HardController>();
        Host.Frame();
        Host.Frame();
        Assert.Equal(-30f, ads.transform.position.y);
        Assert.Equal(-hardTravel, hard.transform.position.y);

        float lowest = 0;
        for (int frame = 0; frame < 40; frame++)
        {
            Host.Frame();
            lowest = System.Math.Min(lowest, ads.transform.position.y);
        }
        // The lowest point reached is -105, five below UnderAnchor at -100, and by the last frame
        // the ad is above -100 again, so it passes the anchor and turns back upward.
        Assert.Equal(-105f, lowest);
        Assert.True(ads.transform.position.y > -100f);
    }
}
