using UnityEngine;
using Xunit;

// The title, the menu, the way into a game and the way out.
public class FrontTests
{
    [Fact]
    public void TitleDrawsItsPictureAndAClickOpensTheMenu()
    {
        Steps.Start();
        Assert.Equal("title", Engine.loadedLevelName);
        Assert.True(Steps.Drew("texture title 0,0"));

        Steps.Do("click");
        Assert.Equal("menu", Engine.loadedLevelName);
    }

    [Fact]
    public void MenuClearsBanderaAndExitGameQuits()
    {
        Steps.Start();
        DontDestroyVehicle.bandera = 1;
        Steps.Do("click");
        Assert.Equal(0, DontDestroyVehicle.bandera);
        Assert.True(Steps.Drew("button \"START GAME\" 200,125"));
        Assert.True(Steps.Drew("button \"EXIT GAME\" 200,225"));

        Steps.Do("mouse 300 190", "click");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void StartGameGoesThroughTheAdSceneToTheGameOrTheTitle()
    {
        Steps.StartGame();
        Assert.Equal("game", Engine.loadedLevelName);
        Assert.True(Steps.Drew("label \"30/30\""));
        Assert.True(Steps.Drew("label \"100\""));
        Assert.True(Steps.Drew("button \"Exit\""));

        DontDestroyVehicle.bandera = 1;
        // With bandera set, the ad scene leads to the title rather than the game.
        Application.LoadLevel("admobscene");
        Engine.Frame();
        Assert.Equal("title", Engine.loadedLevelName);
    }

    [Fact]
    public void EscapeOrExitSetsBanderaAndLoadsTheMenu()
    {
        Steps.StartGame();
        Input.key = KeyCode.Escape;
        // Escape sets bandera in the frame that reads it; the menu loads only on the next frame.
        Engine.Frame();
        Assert.Equal(1, DontDestroyVehicle.bandera);
        Engine.Frame();
        Assert.Equal("menu", Engine.loadedLevelName);

        Steps.Do("mouse 300 290", "click", "mouse 540 330");
        Assert.Equal("game", Engine.loadedLevelName);
        // The menu cleared bandera, so the 1 here is set anew by the Exit press.
        Input.button = true;
        Engine.Frame();
        Assert.Equal(1, DontDestroyVehicle.bandera);
        Input.button = false;
        Engine.Frame();
        Assert.Equal("menu", Engine.loadedLevelName);
    }
}
