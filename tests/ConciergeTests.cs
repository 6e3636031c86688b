/*
 * Exercises the concierge scripts. Each one is put on an object with an Animator and an
 * AudioSource, then driven by frames, mouse moves and direct calls to Dragged, EndDragged and
 * Clicked. The tests then check where it ends up, whether its voice plays and which address opens.
 * The MODE string in PlayerPrefs picks the shorter HARD timings or the HARD-only slide back.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class ConciergeTests : Play
{
    /// <summary>
    /// Builds the concierge at (0,0) with the Animator and AudioSource that the tests later
    /// inspect, and adds the script under test last so both components already exist.
    /// </summary>
    static T Concierge<T>() where T : Component
    {
        GameObject concierge = At("Concierge", 0, 0);
        concierge.AddComponent<Animator>();
        concierge.AddComponent<AudioSource>();
        return concierge.AddComponent<T>();
    }

    [Theory]
    [InlineData("NORMAL", 1f)]
    [InlineData("HARD", 0.5f)]
    public void FakeConciergeSlidesOverFaker(string mode, float duration)
    {
        PlayerPrefs.SetString("MODE", mode);
        At("Faker", 100, 200);
        FakeConciergeMovingController fake = Concierge<FakeConciergeMovingController>();

        // Just before the duration ends, y is still short of Faker's 200. Then 0.2 s later it must
        // sit exactly on Faker, with its animation frozen at speed 0 and its audio silent. For
        // HARD that means checks at 0.4 s and 0.6 s.
        Host.Run(duration - 0.1f);
        Assert.NotEqual(200f, fake.transform.localPosition.y);
        Host.Run(0.2f);

        Assert.Equal(new Vector3(100, 200, 0), fake.transform.localPosition);
        Assert.Equal(0f, fake.GetComponent<Animator>().speed);
        Assert.False(fake.GetComponent<AudioSource>().isPlaying);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ConciergeFollowsTheDragAndSlidesBackWithItsVoice()
    {
        At("EnterStaticButton", 50, -300);
        ConciergeMovingContrtoller concierge = Concierge<ConciergeMovingContrtoller>();
        Host.Run(1.1f);
        Assert.Equal(new Vector3(50, -300, 0), concierge.transform.localPosition);
        Assert.False(concierge.GetComponent<AudioSource>().isPlaying);

        // Dragged puts the concierge on the mouse in world space, with the animation at normal
        // speed. After EndDragged it slides back to the button's local position (50,-300), and
        // only this return starts the voice; the first slide-in stays silent.
        Host.MoveMouse(new Vector3(400, 400, 0));
        concierge.Dragged();
        Assert.Equal(new Vector3(400, 400, 0), concierge.transform.position);
        Assert.Equal(1f, concierge.GetComponent<Animator>().speed);
        concierge.EndDragged();
        Host.Run(1.1f);

        Assert.Equal(new Vector3(50, -300, 0), concierge.transform.localPosition);
        Assert.True(concierge.GetComponent<AudioSource>().isPlaying);
        Assert.Empty(Host.Errors);
    }

    [Theory]
    [InlineData("NORMAL", 400f)]
    [InlineData("HARD", -300f)]
    public void LotsOfConciergesSlideBackOnlyInHard(string mode, float y)
    {
        PlayerPrefs.SetString("MODE", mode);
        At("EnterStaticButton", 0, -300);
        ConciergeLotsController concierge = Concierge<ConciergeLotsController>();
        Host.Frame();

        Host.MoveMouse(new Vector3(0, 400, 0));
        concierge.Dragged();
        concierge.EndDragged();
        Host.Run(1.1f);

        // In NORMAL the dragged concierge stays at the mouse y of 400. In HARD it returns to the
        // button at -300 and plays its voice.
        Assert.Equal(y, concierge.transform.localPosition.y);
        Assert.Equal(mode == "HARD", concierge.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void TalkingConciergeSpeaksAndLosesItsBubbleOnDrag()
    {
        Language("en-US");
        At("EnterStaticButton", 0, -300);
        Make("Talk");
        ConciergeTalkMoving concierge = Concierge<ConciergeTalkMoving>();
        // With the language set to en-US, the English clip assigned here is the one playing after
        // the first frame.
        AudioClip english = concierge.enAudio = new AudioClip();
        Host.Frame();
        Assert.True(concierge.GetComponent<AudioSource>().isPlaying);
        Assert.Same(english, concierge.GetComponent<AudioSource>().clip);

        concierge.Dragged();
        concierge.EndDragged();
        Host.Run(1.1f);

        // After a drag and release, the Talk bubble object is destroyed and the concierge is back
        // at the button's y of 0.
        Assert.Null(GameObject.Find("Talk"));
        Assert.Equal(0f, concierge.transform.localPosition.y);
    }

    [Fact]
    public void TapOpensTheAdButADragDoesNot()
    {
        Host.Reset("Stage13Scene");
        Make("Talk");
        ConciergeController concierge = Add<ConciergeController>("Concierge");
        Host.Frame();

        // A click straight after Dragged counts as the end of the drag and opens nothing. The next
        // click opens one address, keeps the scene name and removes the concierge after a frame.
        concierge.Dragged();
        concierge.Clicked();
        Host.Frame();
        Assert.Empty(Host.Urls);
        Assert.NotNull(GameObject.Find("Concierge"));

        concierge.Clicked();
        Host.Frame();
        Assert.Equal(new[] { "https://site.example/web/over/" }, Host.Urls);
        Assert.Equal("Stage13Scene", Scene);
        Assert.Null(GameObject.Find("Concierge"));
    }

    [Fact]
    public void BigConciergeShowsItsBubbleAgainAndOpensOnATap()
    {
        Make("Talk");
        ConciergeBigController concierge = Add<ConciergeBigController>("Concierge");
        Host.Frame();
        // The bubble is hidden on the first frame and shown again 0.9 s later. After the click
        // taken by the drag, one click opens a single address, and a second later the bubble is
        // gone again.
        Assert.Null(GameObject.Find("Talk"));
        Host.Run(0.9f);
        Assert.NotNull(GameObject.Find("Talk"));

        concierge.Dragged();
        concierge.Clicked();
        Assert.Empty(Host.Urls);
        concierge.Clicked();
        Assert.Single(Host.Urls);
        Host.Run(1f);
        Assert.Null(GameObject.Find("Talk"));
        Assert.Empty(Host.Errors);
    }
}
