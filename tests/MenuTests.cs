/*
 * Checks the main menu on load and the scene buttons on the menu and store. Each test seeds
 * PlayerPrefs, loads a scene through Play, taps by object name, and checks stored values, which
 * objects exist, and the Engine.log entries.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuOnLoadResetsWinsAndHidesItsButtons()
    {
        PlayerPrefs.SetInt("Player1Wins", 3);
        PlayerPrefs.SetInt("Player2Wins", 4);
        PlayerPrefs.SetInt("playerMadeAPurchase", 0);
        // Loading the menu is expected to zero both win counters. With no purchase recorded, it
        // shows the remove-ads button and not the restore button.
        Play.Load("ralvibex_mainMenuScene");
        Assert.Equal(0, PlayerPrefs.GetInt("Player1Wins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Player2Wins"));
        Assert.Null(GameObject.Find("RestorePurchasesButton"));
        Assert.NotNull(GameObject.Find("RemoveAdsButton"));

        // Setting the purchase flag before reloading shows that the remove-ads button depends on
        // the stored value at load time.
        PlayerPrefs.SetInt("playerMadeAPurchase", 1);
        Play.Load("ralvibex_mainMenuScene");
        Assert.Null(GameObject.Find("RemoveAdsButton"));
    }

    [Theory]
    [InlineData("ralvibex_mainMenuScene", "PlayGameButton", "ralvibex_mainGameScene")]
    [InlineData("ralvibex_mainMenuScene", "2PlayGameButton", "ralvibex_mainGame_2Players")]
    [InlineData("ralvibex_mainMenuScene", "StoreButton", "ralvibex_StoreScene")]
    [InlineData("ralvibex_StoreScene", "PlayAgainButton", "ralvibex_mainGameScene")]
    [InlineData("ralvibex_StoreScene", "MainMenuButton", "ralvibex_mainMenuScene")]
    public void SceneButtonsLoadTheirScenes(string from, string button, string scene)
    {
        Play.Load(from);
        Play.Tap(button);
        // Play.Load clears the log after loading, so only the tap's entries remain: the touch
        // sound, then the scene it requests.
        Assert.Equal(new[] { "sound touch", "scene " + scene }, Engine.log);
    }
}
