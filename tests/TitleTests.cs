/*
 * Tests for the title screen and the logo localizer: each test seeds PlayerPrefs or the culture,
 * builds scene objects with Make and Add, runs one Host.Frame, then checks prefs, scene lookups
 * and host state.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests : Play
{
    /// <summary>
    /// Creates both mode buttons and links the header image to the title's Normal field.
    /// </summary>
    static repro Title(out Image header)
    {
        Make("TitleTimeButton");
        Make("TitleHardButton");
        header = Add<Image>("Header");
        repro title = Add<repro>("Title");
        title.Normal = header.gameObject;
        return title;
    }

    [Fact]
    public void FreshSaveHidesTheModesAndStartsTheServices()
    {
        // Non-default values, so the asserts show the title resets them.
        PlayerPrefs.SetString("MODE", "HARD");
        PlayerPrefs.SetFloat("TIME", 42f);
        Title(out _);

        Host.Frame();

        Assert.Equal("NORMAL", PlayerPrefs.GetString("MODE"));
        // The -1 default tells a stored zero apart from a missing key.
        Assert.Equal(0f, PlayerPrefs.GetFloat("TIME", -1f));
        Assert.Null(GameObject.Find("TitleTimeButton"));
        Assert.Null(GameObject.Find("TitleHardButton"));
        Assert.Equal("YOUR_REPRO_SDK_TOKEN", Host.ReproToken);
        Assert.True(Host.Recording);
        Assert.True(Sent("PageTitle"));
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ClearedGameKeepsTheModesShown()
    {
        PlayerPrefs.SetInt("CLEAR", 1);
        Title(out _);

        Host.Frame();

        Assert.NotNull(GameObject.Find("TitleTimeButton"));
        Assert.NotNull(GameObject.Find("TitleHardButton"));
    }

    [Theory]
    [InlineData("ja-JP", false)]
    [InlineData("en-US", true)]
    [InlineData("fr-FR", true)]
    public void LogoTakesTheEnglishSpriteOutsideJapanese(string culture, bool english)
    {
        // ja-JP keeps the original sprite, while both en-US and fr-FR expect En.
        Language(culture);
        Image logo = Add<Image>("Logo");
        Sprite ja = logo.sprite = new Sprite();
        Localizer localizer = Add<Localizer>("Localizer");
        localizer.Ja = logo.gameObject;
        localizer.En = new Sprite();
        Host.Frame();
        // Same checks that it is the same sprite object, not just an equal one.
        Assert.Same(english ? localizer.En : ja, logo.sprite);
    }
}
