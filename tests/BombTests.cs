/*
 * Checks the page bomb countdowns, the ad block that stops them, and the static ad that reloads
 * the page. Each scene object is built by hand, frames are driven forward, and the test reads back
 * the label text, the objects it can find, the opened addresses and the scene name.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BombTests : Play
{
    [Theory]
    [InlineData("Stage19Timer", "NORMAL", 10f)]
    [InlineData("Stage19Timer", "HARD", 6f)]
    [InlineData("Stage20Timer", "NORMAL", 15f)]
    [InlineData("Stage20Timer", "HARD", 9f)]
    public void BombExplodesAndThePageStartsOver(string timer, string mode, float seconds)
    {
        Host.Reset("Stage19Scene");
        PlayerPrefs.SetString("MODE", mode);
        Canvas();
        Make("Bomb");
        Text time = Label("Timer");
        Component script = Attach(Make("Director"), timer);
        GameObject explosion = Host.Prefab("Explosion");
        explosion.AddComponent<ExplosionController>();
        SetField(script, "explosionPrefab", explosion);

        Host.Frame();
        // After one frame the label shows the limit less one 1/60 s frame, to two places. For HARD
        // on Stage19Timer that is 6 - 0.0167, shown as "5.98".
        Assert.Equal((seconds - 1f / 60f).ToString("F2"), time.text);
        // The bomb must still exist 0.1 s before the limit and be gone, along with the timer
        // label, right after it, when the explosion copy appears.
        Host.Run(seconds - 0.1f);
        Assert.NotNull(GameObject.Find("Bomb"));
        Host.Run(0.1f);
        Assert.Null(GameObject.Find("Bomb"));
        Assert.Null(GameObject.Find("Timer"));
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));

        // The address opens about two seconds after the blast: nothing at 1.9 s and exactly one
        // address by 2.1 s. The scene name is still the starting one, while the canvas is gone.
        Host.Run(1.9f);
        Assert.Empty(Host.Urls);
        Host.Run(0.2f);
        Assert.Equal(new[] { "https://game-site.example/web/over/" }, Host.Urls);
        Assert.Equal("Stage19Scene", Scene);
        Assert.Null(GameObject.Find("Canvas"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void NoExplosionWithTheAdBlock()
    {
        PlayerPrefs.SetInt("EASTER", 1);
        Canvas();
        Make("Bomb");
        Text time = Label("Timer");
        // With EASTER at 1 the countdown still runs down to 0.00, but the bomb stays and no
        // explosion copy is made.
        time.gameObject.AddComponent<Stage19Timer>().explosionPrefab = Host.Prefab("Explosion");
        Host.Run(11f);
        Assert.Equal("0.00", time.text);
        Assert.NotNull(GameObject.Find("Bomb"));
        Assert.Null(GameObject.Find("Explosion(Clone)"));
    }

    [Fact]
    public void StaticAdReloadsAndOpensAtOnce()
    {
        Host.Reset("Stage21Scene");
        // OpenAds opens the address within the call itself, before any frame runs. The ad object
        // is gone after the next frame.
        Add<AdsStaticController>("Ad").OpenAds();
        Assert.Equal(new[] { "https://site.example/web/over/" }, Host.Urls);
        Host.Frame();
        Assert.Null(GameObject.Find("Ad"));
        Assert.Equal("Stage21Scene", Scene);
    }
}
