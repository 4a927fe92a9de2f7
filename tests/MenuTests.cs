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
        Play.Load("ralvibex_mainMenuScene");
        Assert.Equal(0, PlayerPrefs.GetInt("Player1Wins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Player2Wins"));
        Assert.Null(GameObject.Find("RestorePurchasesButton"));
        Assert.NotNull(GameObject.Find("RemoveAdsButton"));

        PlayerPrefs.SetInt("playerMadeAPurchase", 1);
        Play.Load("ralvibex_mainMenuScene");
        Assert.Null(GameObject.Find("RemoveAdsButton"));
    }

    [Theory]
    [InlineData("PlayGameButton", "ralvibex_mainGameScene")]
    [InlineData("2PlayGameButton", "ralvibex_mainGame_2Players")]
    [InlineData("StoreButton", "ralvibex_StoreScene")]
    public void SceneButtonsLoadTheirScenes(string button, string scene)
    {
        Play.Load("ralvibex_mainMenuScene");
        Play.Tap(button);
        Assert.Equal(new[] { "sound touch", "scene " + scene }, Engine.log);
    }
}
