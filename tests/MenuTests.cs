/*
 * Calls the menu's button handlers directly in the MENU scene. QuitGame runs first, yet the scene
 * still changes, so quitting is checked through Application.quitRequested while Play loads
 * SampleScene at build index 5. Two components on the Menu object swap the canvases.
 * BackToMainMenu reloads build index 0, which opens with the main canvas showing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    [Fact]
    public void PlayLoadsTheMainSceneAndQuitAsksToQuit()
    {
        Game.Load("MENU");
        MENU menu = Play.Find<MENU>("Menu");

        menu.QuitGame();
        menu.PlayGame();
        Engine.Frame();

        Assert.True(Application.quitRequested);
        Assert.Equal("SampleScene", SceneManager.GetActiveScene().name);
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void InstructionsSwapTheCanvasesAndBackReloadsTheMenu()
    {
        Game.Load("MENU");
        MENU menu = Play.Find<MENU>("Menu");
        InstructionsMenu instructions = Play.Find<InstructionsMenu>("Menu");

        menu.ShowInstructions();
        Assert.False(menu.mainMenuCanvas.activeSelf);
        Assert.True(menu.instructionsCanvas.activeSelf);
        menu.HideInstructions();
        Assert.True(menu.mainMenuCanvas.activeSelf);
        Assert.False(menu.instructionsCanvas.activeSelf);

        instructions.ShowInstructions();
        Assert.False(menu.mainMenuCanvas.activeSelf);
        instructions.BackToMainMenu();
        Engine.Frame();
        // Play.Find is called again because the reload replaces the old menu objects.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.True(Play.Find<MENU>("Menu").mainMenuCanvas.activeSelf);
        Assert.False(Play.Find<MENU>("Menu").instructionsCanvas.activeSelf);
    }
}
