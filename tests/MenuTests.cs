/*
 * Checks the MainMenu and music across scenes: which of the audio sources A, B and C plays in
 * MainMenu, Level_1 and Level_3, the AudioManager's buttons and toggle, panel and button wiring,
 * the Fenster fade and the Coal counter.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
    static bool Playing(string name) => Get<AudioSource>(name).isPlaying;

    [Fact]
    public void MusicFollowsTheSceneAndOnePlayerIsKept()
    {
        Do("wait");
        Assert.True(Playing("A"));
        Do("click Play", "wait");
        Assert.True(Playing("B"));
        Assert.False(Playing("A") || Playing("C"));
        Do("key Escape", "click MainMenuButton", "wait");
        Assert.Equal("MainMenu", Scene);
        Assert.True(Playing("A"));
        Assert.False(Playing("B"));
        // Only one AudioManager is expected in the look listing after returning to MainMenu.
        Assert.Single(Do("look").Split('\n'), line => line.StartsWith("AudioManager"));
        Do("click Level3", "wait 0.2");
        Assert.True(Playing("C"));
        Assert.False(Playing("A") || Playing("B"));
    }

    [Fact]
    public void MusicButtonsPlayAndStopTheAudioManagersSource()
    {
        Do("click MusicOn");
        Assert.True(Playing("AudioManager"));
        Do("click MusicOff");
        Assert.False(Playing("AudioManager"));
        Do("click PopButton");
        Assert.True(Shown("Pop"));
        Assert.False(Shown("Metal"));
    }

    [Fact]
    public void MusicToggleHidesAndShowsTheAudioManager()
    {
        // The leading wait lets A start, so the toggle is seen to stop it and the second click to
        // resume it.
        Do("wait", "click MusicToggle");
        Assert.False(Shown("AudioManager"));
        Assert.False(Playing("A"));
        Do("click MusicToggle");
        Assert.True(Shown("AudioManager"));
        Assert.True(Playing("A"));
    }

    [Fact]
    public void PanelButtonsSwapPanels()
    {
        Do("click Nathan_Drake");
        Assert.True(Shown("Sam"));
        Assert.False(Shown("Adventure"));
        Do("click Lara_Croft");
        Assert.True(Shown("SelfDoubt") && Shown("Torch"));
        Assert.False(Shown("Idiot"));
        Do("click Edward_Kennway");
        Assert.True(Shown("Treassure"));
        Do("click Vaas_Montenegro");
        Assert.False(Shown("Insanity"));
    }

    [Fact]
    public void BeGoneShowsAmericanaAndHidesEurope()
    {
        Do("click BeGone");
        Assert.True(Shown("Americana"));
        Assert.False(Shown("Europe"));
    }

    [Fact]
    public void UnwiredButtonsDoNothing()
    {
        // The wait settles the scene first, so the two look listings differ only if a button
        // changed something.
        Do("wait");
        var before = Do("look");
        Do("click Indiana_Jones", "click Briish", "click Barbar", "click Inquisitor", "click Rousseau");
        Assert.Equal(before, Do("look"));
    }

    [Fact]
    public void CloseFadesFensterOutInAboutASecond()
    {
        Do("click Close", "wait 0.5");
        Assert.InRange(Get<CanvasGroup>("Fenster").alpha, 0.4f, 0.6f);
        Assert.True(Shown("Fenster"));
        // 0.5 + 0.6 = 1.1 seconds exceed the fade, which must end at alpha 0 with the object
        // hidden.
        Do("wait 0.6");
        Assert.Equal(0, Get<CanvasGroup>("Fenster").alpha);
        Assert.False(Shown("Fenster"));
    }

    [Fact]
    public void PaintGivesPictureOpaqueColour()
    {
        Do("click Paint");
        Assert.Equal(new Color(0, 0.5f, 1, 1), Get<Image>("Picture").color);
    }

    [Fact]
    public void ClicksOnCoalAreLoggedAndCounted()
    {
        Assert.Equal("Moin Nr. 0!\nTschö 0!\nSERVUS!\n", Do("click Coal"));
        // The first click logs count 0, so the counter rises after its message.
        Assert.StartsWith("Moin Nr. 1!", Do("click Coal"));
    }
}
