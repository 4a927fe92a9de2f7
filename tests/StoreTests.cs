/*
 * Tests the score multiplier upgrade dialog in the store. Upgrade seeds a grade and a coin count,
 * loads the store and waits briefly. It checks that neither popup is open, then taps the upgrade
 * button, so each test starts with the confirmation dialog showing "yes". The tests then choose
 * yes or no and check the stored grade, coins and labels.
 */
using UnityEngine;
using Xunit;

public class StoreTests
{
    static void Upgrade(int grade, int coins)
    {
        PlayerPrefs.SetInt("scoreMultiplierGrade", grade);
        PlayerPrefs.SetInt("goldCoins", coins);
        Play.Load("ralvibex_StoreScene");
        // Waiting a tenth of a second before the null checks confirms that neither popup appears
        // on its own shortly after load.
        Engine.Wait(0.1f);
        Assert.Null(GameObject.Find("UpgradeConfirmation"));
        Assert.Null(GameObject.Find("NotEnoughCoins"));
        Play.Tap("UpgradeScoreMultiplierButton");
        Assert.NotNull(GameObject.Find("yes"));
    }

    [Fact]
    public void UpgradeWithEnoughCoinsRaisesTheGradeAndCharges()
    {
        Upgrade(2, 200);
        Assert.Equal("Coins\n200", Play.Text("CoinsText"));
        // At grade 2 the next upgrade is priced at 150. After moving to grade 3 the text names
        // 175, so the price rises with the grade.
        Assert.Equal("Next Upgrade For\n150 Coins", Play.Text("UpgradeCostText"));
        Play.Tap("yes");
        Assert.Null(GameObject.Find("UpgradeConfirmation"));
        Assert.Equal(3, PlayerPrefs.GetInt("scoreMultiplierGrade"));
        // The 200 coins less the 150 price leaves 50.
        Assert.Equal(50, PlayerPrefs.GetInt("goldCoins"));
        Assert.Equal("Your\nScore Multiplier\n3", Play.Text("MultiplierText"));
        Assert.Contains("175 Coins", Play.Text("UpgradeCostText"));
        Engine.Wait(1);
        Assert.Equal("Coins\n50", Play.Text("CoinsText"));
    }

    [Fact]
    public void UpgradeWithTooFewCoinsShowsNotEnoughCoinsForAWhile()
    {
        // 99 coins is too few at grade 0, so "yes" closes the dialog and leaves both the coins and
        // the grade unchanged.
        Upgrade(0, 99);
        Play.Tap("yes");
        Assert.Null(GameObject.Find("UpgradeConfirmation"));
        Assert.Equal(99, PlayerPrefs.GetInt("goldCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("scoreMultiplierGrade"));
        // The warning is still shown at 1.48 seconds and gone by 1.5 seconds.
        Engine.Wait(1.48f);
        Assert.NotNull(GameObject.Find("NotEnoughCoins"));
        Engine.Wait(0.02f);
        Assert.Null(GameObject.Find("NotEnoughCoins"));
    }

    [Fact]
    public void NoClosesTheDialogWithoutCharging()
    {
        Upgrade(0, 500);
        Play.Tap("no");
        Assert.Null(GameObject.Find("UpgradeConfirmation"));
        Assert.Equal(500, PlayerPrefs.GetInt("goldCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("scoreMultiplierGrade"));
    }
}
