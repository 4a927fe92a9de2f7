/*
 * Checks that the two-player scene shows each player's prompt, and that tapping the ready popup
 * starts the game's timer and removes the popup from Engine.objects.
 */
using UnityEngine;
using Xunit;

public class TwoPlayersTests
{
    [Fact]
    public void PromptsShowAndATapStartsTheTimer()
    {
        Play.Load("ralvibex_mainGame_2Players");
        Assert.Equal("Player 1 \n Tap Here", Play.Text("Player1Text"));
        Assert.Equal("Player 2 \n Tap here ", Play.Text("Player2Text"));
        MainGame_2Players game = Play.Get<MainGame_2Players>("MainGame_2Players");
        Play.Tap("ReadyPopup");
        Assert.True(game.timerStarted);
        Assert.DoesNotContain(Engine.objects, o => o.name == "ReadyPopup");
    }
}
