/*
 * Covers the hidden ad-block switch kept in the EASTER PlayerPrefs key. It checks how taps flip
 * the switch, how each blocker script removes its ads or shows a block mark, how the block-clear
 * page moves on to the story scene, and that ad generators make nothing while the switch is on.
 * Blockers and generators are attached by name, and their GameObject fields are filled by
 * reflection, so one loop covers many scripts.
 */
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EasterTests : Play
{
    [Fact]
    public void EveryTenthTapFlipsTheAdBlock()
    {
        // The canvas sits at (10,20) so the test can see that the On and Off copies are placed at
        // the canvas position.
        At("Canvas", 10, 20).AddComponent<Canvas>();
        Make("BlockPrefab");
        Easteregg egg = Add<Easteregg>("Egg");
        egg.onPrefab = Host.Prefab("On");
        egg.offPrefab = Host.Prefab("Off");
        Host.Frame();
        Assert.Null(GameObject.Find("BlockPrefab"));

        // Tap 10 turns EASTER on and tap 20 turns it off, so the expected value is 1 only for taps
        // 10 to 19. The BlockPrefab object removed on the first frame never comes back, not even
        // on a 21st tap.
        for (int tap = 1; tap <= 20; tap++)
        {
            egg.Clicked();
            Assert.Equal(tap >= 10 && tap < 20 ? 1 : 0, PlayerPrefs.GetInt("EASTER"));
        }

        Assert.Equal(new Vector3(10, 20, 0), GameObject.Find("On(Clone)").transform.position);
        Assert.Equal(new Vector3(10, 20, 0), GameObject.Find("Off(Clone)").transform.position);
        Assert.Null(GameObject.Find("BlockPrefab"));
        egg.Clicked();
        Assert.Null(GameObject.Find("BlockPrefab"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void BlockersHideTheirAds(int easter)
    {
        (string blocker, string ads)[] blockers =
        {
            ("AdsBlocker1", "AdsTemp"),
            ("AdsBlocker2", "AdsTemp AdsTemp2"),
            ("AdsBlocker3", "AdsTemp AdsTemp2 AdsTemp3"),
            ("AdsBlocker4", "AdsTemp AdsTemp2 AdsTemp3 AdsTemp4"),
            ("AdsBlocker6", "AdsTemp AdsTemp2 AdsTemp3 AdsTemp4 AdsTemp5 AdsTemp6"),
            ("AdsFadeBlocker", "AdsFade"),
            ("ConBlocker", "Concierge"),
            ("ConciergeBlocker", "Concierge Talk"),
            ("ConciergesBlocker", "Concierge Concierge1 Concierge2 Concierge3 Concierge4 Concierge5 Concierge6 Concierge7 Concierge8 Concierge9"),
            ("HairBlocker", "Hair"),
        };
        // Each pair names a blocker script and the space-separated objects it covers. The scene is
        // reset for each pair so objects from one check don't carry into the next.
        foreach ((string blocker, string ads) in blockers)
        {
            Host.Reset("Page");
            PlayerPrefs.SetInt("EASTER", easter);
            foreach (string ad in ads.Split(' '))
            {
                Make(ad);
            }
            Attach(Make("Blocker"), blocker);
            Attach(Make("BlockMark"), "BlockMark");
            Host.Frame();

            // With EASTER 0 every listed ad stays and the block mark is removed. With EASTER 1 the
            // ads are removed and the mark stays.
            Assert.All(ads.Split(' '), ad => Assert.Equal(easter == 0, GameObject.Find(ad) != null));
            Assert.Equal(easter == 1, GameObject.Find("BlockMark") != null);
            Assert.Empty(Host.Errors);
        }
    }

    [Fact]
    public void BlockClearGoesOnToTheStoryInEnglishOutsideJapanese()
    {
        Language("en-US");
        Image bar = Bar();
        Text time = Label("Time");
        Text message = Label("Message");
        message.gameObject.AddComponent<BlockClearLocalizer>();
        Add<BlockClearDirector>("Director");
        Host.Frame();
        // Outside Japanese the English texts are used. The scene does not change until the bar is
        // full, and a fillAmount of 1 loads NovelScene on the next frame.
        Assert.Equal("How was the world \nexcept Ads??", time.text);
        Assert.StartsWith("There's a tragedy", message.text);
        Assert.Equal("TestScene", Scene);

        bar.fillAmount = 1;
        Host.Frame();
        Assert.Equal("NovelScene", Scene);
    }

    [Fact]
    public void AdBlockStopsTheGenerators()
    {
        PlayerPrefs.SetInt("EASTER", 1);
        Canvas();
        Make("Content");
        string[] generators = { "BannerGenerator", "Stage4Generator", "Stage6AdsGenerator", "Stage10Generator", "Stage12AdsGenerator", "Stage12Generator", "Stage15Generator", "Stage18Generator", "Stage18AdsGenerator", "Stage23Generator", "Stage27Generator" };
        foreach (string name in generators)
        {
            Component generator = Attach(Make(name), name);
            // Each public GameObject field gets its own prefab named after the field, so every
            // generator has something it could copy.
            foreach (FieldInfo field in generator.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
            {
                // Every copy of a prefab carries a CanvasRenderer, which nothing else in the scene has.
                GameObject prefab = Host.Prefab(field.Name);
                prefab.AddComponent<CanvasRenderer>();
                field.SetValue(generator, prefab);
            }
        }
        // Ten seconds covers the generators' timers, and Stage12Generator's scrolled method is
        // called by hand to reach its scroll path. Finding no CanvasRenderer afterwards shows that
        // no prefab copy was made.
        Host.Run(10f);
        Object.FindObjectOfType<Stage12Generator>().scrolled();
        Host.Frame();

        Assert.Null(Object.FindObjectOfType<CanvasRenderer>());
        Assert.Empty(Host.Errors);
    }
}
