/*
 * Checks the settings popup and the links and share sheets it leads to. Settings builds the button
 * with its five prefabs and a HowtoPrefab, runs one frame, and returns the button; Names lists the
 * names under which the five spawned parts are found. Link and share scripts are checked through
 * what they leave in Host.Urls and Host.Shares, read back as lists and tuples.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class SettingsTests : Play
{
    static readonly string[] Names = { "SettingsPrefab", "SettingsClosePrefab", "SettingsInfoButtonPrefab", "SettingsHowtoButtonPrefab", "SettingsReviewButtonPrefab" };

    static SettingsButtonController Settings()
    {
        Canvas();
        SettingsButtonController settings = Add<SettingsButtonController>("SettingsButton");
        settings.settingsPop = Host.Prefab("Pop");
        settings.settingsClose = Host.Prefab("Close");
        settings.infoButton = Host.Prefab("Info");
        settings.howtoButton = Host.Prefab("Howto");
        settings.reviewButton = Host.Prefab("Review");
        // HowtoPrefab is there so the test can see that opening settings removes it.
        Make("HowtoPrefab");
        Host.Frame();
        return settings;
    }

    [Fact]
    public void PopupOpensOnceAndCloses()
    {
        SettingsButtonController settings = Settings();
        settings.Clicked();
        // The second click must not open a second popup; the close further down checks this.
        settings.Clicked();
        Host.Frame();

        Assert.Null(GameObject.Find("HowtoPrefab"));
        Assert.All(Names, n => Assert.NotNull(GameObject.Find(n)));

        // The close removes one object of each name: none is left when the popup opened once.
        Add<SettingsCloseController>("Closer").OpenHowto();
        Host.Frame();
        Assert.All(Names, n => Assert.Null(GameObject.Find(n)));
    }

    [Fact]
    public void HowtoReplacesThePopupAndTheLinksOpen()
    {
        Settings().Clicked();
        HowtoButtonController howto = Add<HowtoButtonController>("HowtoButton");
        howto.howtoPrefab = Host.Prefab("Howto");
        howto.grayPrefab = Host.Prefab("Gray");
        // OpenHowto must remove all five settings parts and put the howto above a gray cover.
        howto.OpenHowto();
        Host.Frame();

        Assert.All(Names, n => Assert.Null(GameObject.Find(n)));
        Assert.True(Index("HowtoPrefab") > Index("GrayTopPrefab"));

        Add<ReviewClicked>("Review").Clicked();
        Add<OpenLP>("Site").OpenUrl();
        // Off the phones, the review opens the site too.
        Assert.Equal(2, Host.Urls.Count);
        Assert.Equal(Host.Urls[0], Host.Urls[1]);
        // Only the scheme is fixed, so the check holds for any https site.
        Assert.StartsWith("https://", Host.Urls[0]);
        // GoToHome needs a frame before TitleScene is active.
        Add<HomeClickedController>("Home").GoToHome();
        Host.Frame();
        Assert.Equal("TitleScene", Scene);
    }

    [Theory]
    [InlineData("ja-JP", "全世界待望の広告避けゲー")]
    [InlineData("en-US", "The battle against ads has begun.")]
    public void ShareSheetGetsTheMessage(string culture, string message)
    {
        // Only the culture differs between rows, and it selects the Japanese or the English
        // message.
        Language(culture);
        // 123.4 is expected to show as 123.40, two decimal places.
        PlayerPrefs.SetFloat("TIME", 123.4f);
        Add<ShareClickedController>("Share").OpenShares();
        Add<AttackShare>("AttackShare").OpenShares();
        Add<TimeAttackShare>("TimeShare").OpenShares();
        Add<OpenLP>("Site").OpenUrl();

        // The first share is expected to carry the same URL that OpenLP opens, and null in its
        // third slot.
        Assert.Equal((message, Host.Urls[0], (string)null), Host.Shares[0]);
        Assert.StartsWith("CLEAR TIME: 123.40 by ", Host.Shares[1].text);
        Assert.Equal("https://site.example/web/", Host.Shares[1].url);
        Assert.Equal(("広告避けゲーム", "https://sharegame.example/web/", (string)null), Host.Shares[2]);
    }
}
