/*
 * Tests the store's coin packs, the ad remover and the exit ad. Each test seeds PlayerPrefs and
 * loads a scene, which resets Billing.paid to false. It sets Billing.paid to true when the next
 * purchase should succeed, then taps and checks stored values, label text and Engine.log.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests
{
    [Fact]
    public void UnpaidCoinPackChangesNothing()
    {
        PlayerPrefs.SetInt("goldCoins", 7);
        Play.Load("ralvibex_StoreScene");
        Play.Tap("500Coins");
        // Billing.paid is still false from Play.Load, so the purchase is logged as unpaid and the
        // coins stay at 7.
        Assert.Equal(new[] { "sound touch", "purchase 500coinsjumpybitconsumable: unpaid" }, Engine.log);
        Assert.Equal(7, PlayerPrefs.GetInt("goldCoins"));
    }

    [Fact]
    public void PaidCoinPackAddsItsCoins()
    {
        PlayerPrefs.SetInt("goldCoins", 7);
        Play.Load("ralvibex_StoreScene");
        Billing.paid = true;
        Play.Tap("1500Coins");
        // The seeded 7 plus the pack's 1500 gives 1507, stored as soon as the tap is handled.
        Assert.Equal(1507, PlayerPrefs.GetInt("goldCoins"));
        // The label is read only after a one second wait, so the test does not assume it changes
        // on the tap itself.
        Engine.Wait(1);
        Assert.Equal("Coins\n1507", Play.Text("CoinsText"));
    }

    [Fact]
    public void PaidAdRemoverHidesTheButtonRestoresAndStopsTheExitAd()
    {
        PlayerPrefs.SetInt("playerMadeAPurchase", 0);
        Play.Load("ralvibex_mainMenuScene");
        Billing.paid = true;
        Play.Tap("RemoveAdsButton");
        Assert.Equal(1, PlayerPrefs.GetInt("playerMadeAPurchase"));

        // The flag is cleared by hand so the restore broadcast can be seen setting it back to 1.
        PlayerPrefs.SetInt("playerMadeAPurchase", 0);
        GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToRestorePurchases");
        Assert.Equal(1, PlayerPrefs.GetInt("playerMadeAPurchase"));

        Play.Load("ralvibex_mainMenuScene");
        Assert.Null(GameObject.Find("RemoveAdsButton"));
        // With a purchase recorded, exiting logs the tap but no "ad shown" entry.
        Play.Tap("ExitGameButton");
        Assert.Equal(new[] { "sound touch", "exit game tapped" }, Engine.log);
    }

    [Fact]
    public void ExitShowsAnAdAndQuitsTwoSecondsLater()
    {
        PlayerPrefs.SetInt("playerMadeAPurchase", 0);
        Play.Load("ralvibex_mainMenuScene");
        Play.Tap("ExitGameButton");
        // At 1.9 seconds the ad is shown but there is no quit yet. Another 0.1 reaches two
        // seconds, when "quit" is the last entry.
        Engine.Wait(1.9f);
        Assert.Equal(new[] { "sound touch", "exit game tapped", "ad shown" }, Engine.log);
        Engine.Wait(0.1f);
        Assert.Equal("quit", Engine.log[^1]);
        Assert.True(Engine.quit);
    }
}
