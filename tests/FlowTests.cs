/*
 * Checks scene changes through the ScenesManager singleton and the menus: loading by enum and by
 * build order, the logged error past the last scene, the filling loading bar and the pause menu.
 * Each test starts afresh in MainMenu via the Game constructor, and a requested load is only
 * checked after a following wait command.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class FlowTests : Game
{
    static ScenesManager Manager => ScenesManager.Instance;

    [Fact]
    public void ScenesLoadByNameAndBuildOrder()
    {
        Do("click Play");
        Assert.Equal("Level_1", Scene);
        Manager.LoadScene(ScenesManager.Scene.Level_4);
        Do("wait");
        Assert.Equal("Level_4", Scene);
        Manager.LoadNextScene();
        Do("wait");
        Assert.Equal("Credits", Scene);
        Manager.LoadMainMenu();
        Do("wait");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void NextSceneAfterTheLastIsLoggedAndNothingLoads()
    {
        // The short wait lets the Level4 load finish; from Level_4 the first LoadNextScene reaches
        // Credits and the second asks for a scene past the last one, which must leave Credits
        // active.
        Do("click Level4", "wait 0.2");
        Manager.LoadNextScene();
        Do("wait");
        Manager.LoadNextScene();
        Assert.Contains("Error: scene 6", Do("wait"));
        Assert.Equal("Credits", Scene);
    }

    [Fact]
    public void LoadingBarFillsThenTheLevelOpens()
    {
        Do("click Level2");
        Assert.True(Shown("LoadingScreen"));
        var fills = new List<float>();
        // A fill is sampled before each wait, for at most ten waits, until the scene leaves
        // MainMenu; a level that opens on the fourth wait leaves four samples, which must rise
        // strictly.
        for (int i = 0; i < 10 && Scene == "MainMenu"; i++, Do("wait")) fills.Add(Get<Image>("LoadingBar").fillAmount);
        Assert.Equal("Level_2", Scene);
        Assert.True(fills.Count > 2);
        Assert.All(fills.Zip(fills.Skip(1)), pair => Assert.True(pair.First < pair.Second));
    }

    [Fact]
    public void ClearedLevelsLeadOnToCreditsWhereTheChainStops()
    {
        Do("click Play");
        ClearBars();
        Assert.Equal("Level_2", Scene);
        Do("key Escape", "click MainMenuButton", "click Level4", "wait 0.2");
        ClearBars();
        Assert.Equal("Credits", Scene);
        Assert.DoesNotContain("Error", Do("wait 1"));
        // Exactly one GameManager is expected in the look listing after all these loads.
        Assert.Single(Do("look").Split('\n'), line => line.StartsWith("GameManager"));
    }

    [Fact]
    public void EscapeShowsThePauseMenuOutsideMainMenu()
    {
        Do("key Escape");
        Assert.False(Shown("PauseMenu"));
        Do("click Play", "key Escape");
        Assert.True(Shown("PauseMenu"));
    }

    [Fact]
    public void PauseMenuButtons()
    {
        Do("click Play", "key Escape", "click OptionsButton");
        Assert.True(Shown("Options"));
        Do("click Resume");
        Assert.False(Shown("PauseMenu"));
        Do("key Escape", "click MainMenuButton");
        Assert.Equal("MainMenu", Scene);
    }
}
