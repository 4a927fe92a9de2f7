/*
 * Drives the main game scene the way the host does: load it, tap objects by name, run frames, then
 * check objects, texts, prefs and the event log. Start gets a game past the ready tap with the
 * pickups moved aside, then clears the log so that each test sees only the events it causes. Each
 * frame is 0.02 s, so paired waits such as 0.28 then 0.02 pin an event to one frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainGameTests
{
    // the game after the ready tap, with the pickups out of the way
    static PlayerScript Start()
    {
        Play.Load("ralvibex_mainGameScene");
        Play.Tap("ReadyPopup");
        Engine.Wait(0.3f);
        // Moving the pickups to x 20 and -20, beyond the walls at 5 and -5, keeps the player from
        // touching them by chance.
        Put("ScorePickup", 20, 0);
        Put("CoinPickup", -20, 0);
        Engine.log.Clear();
        return Play.Get<PlayerScript>("Player(Clone)");
    }

    /// <summary>
    /// Find returns only active objects, so a hidden or missing name makes Put throw
    /// NullReferenceException.
    /// </summary>
    static void Put(string name, float x, float y) { GameObject.Find(name).transform.position = new Vector3(x, y); }

    /// <summary>
    /// This reads Engine.objects directly, so inactive objects count too.
    /// </summary>
    static GameObject[] All(string name) { return Engine.objects.Where(o => o.name == name).ToArray(); }

    [Fact]
    public void ReadyTapStartsTheGame()
    {
        Play.Load("ralvibex_mainGameScene");
        Assert.Equal("tap on Screen to jump", Play.Text("PreGamePopUpText"));
        Engine.Wait(1);
        Assert.Equal(60, GameObject.Find("Rock").transform.position.y);
        Assert.Null(GameObject.Find("TapDetectionBox"));
        Assert.Null(GameObject.Find("TapNow"));
        Assert.Null(GameObject.Find("SpannerLeft"));

        Play.Tap("ReadyPopup");
        Assert.True(Play.Get<MainGame>("MainGame").gameStarted);
        // 0.28 s is 14 frames; the player copy appears on the 15th frame, 0.3 s after the tap.
        Engine.Wait(0.28f);
        Assert.Null(GameObject.Find("Player(Clone)"));
        Engine.Wait(0.02f);
        Assert.Equal(-15, Physics2D.gravity.y);
        // Dropping the player to y -1000 keeps it away from blades, walls and water for the rest
        // of the test.
        Put("Player(Clone)", 0, -1000);
        Assert.NotNull(GameObject.Find("TapDetectionBox"));
        Assert.Null(GameObject.Find("ReadyPopup"));
        Assert.Equal(new float[] { -4, 4 }, All("Blade(Clone)").Select(b => b.transform.position.x).OrderBy(x => x));
        // Counted from the tap, TapNow is still shown at 2.28 s and gone at 2.30 s.
        Engine.Wait(1.98f);
        Assert.NotNull(GameObject.Find("TapNow"));
        Engine.Wait(0.02f);
        Assert.Null(GameObject.Find("TapNow"));
    }

    [Fact]
    public void TapJumpsWithAFreshUpwardSpeed()
    {
        Rigidbody2D body = Start().GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(0, -5);
        Play.Tap("TapDetectionBox");
        Assert.Equal(new[] { "sound jump" }, Engine.log);
        // Reaching 8 (400 × 0.02), to three decimals, shows that the -5 set before was not added
        // to.
        Assert.Equal(400 * 0.02f, body.velocity.y, 3);
    }

    [Fact]
    public void WallTurnsThePlayerScoresAndSpawnsBladesOpposite()
    {
        PlayerScript player = Start();
        PlayerPrefs.SetInt("scoreMultiplierGrade", 2);
        // At x 4.3 the player meets the right wall at 5: |5 - 4.3| is 0.7, within the half widths
        // 0.5 + 0.5.
        Put("Player(Clone)", 4.3f, 5.5f);
        Engine.Frame();
        Assert.Equal(new[] { "sound score" }, Engine.log);
        Assert.Equal(-1, player.transform.localScale.x);
        Assert.True(player.moveSpeed < 0);
        // Grade 2 adds 2 + 1 = 3 to the score.
        Assert.Equal("3", Play.Text("ScoreText"));
        Assert.Equal("+3", Play.Text("MultipliedScore_TextMesh(Clone)"));
        Assert.Equal(2, All("Blade(Clone)").Count(b => b.transform.position.x == -4));
        // The +3 text lasts 0.6 s: it is there after 0.58 s and gone after 0.6 s.
        Engine.Wait(0.58f);
        Assert.NotNull(GameObject.Find("MultipliedScore_TextMesh(Clone)"));
        Engine.Wait(0.02f);
        Assert.Null(GameObject.Find("MultipliedScore_TextMesh(Clone)"));
    }

    [Fact]
    public void BladeKillsThePlayerAndEndsTheGame()
    {
        PlayerScript player = Start();
        player.transform.position = All("Blade(Clone)").First(b => b.transform.position.x < 0).transform.position;
        Engine.Frame();
        Assert.Equal(new[] { "sound dead" }, Engine.log);
        Assert.NotNull(GameObject.Find("DeadParticles(Clone)"));
        Assert.Null(GameObject.Find("TapDetectionBox"));
        Assert.False(player.GetComponent<Collider2D>().enabled);
        Assert.False(player.GetComponent<Renderer>().enabled);
        // Assert.Single means nothing is logged between the death and the scene change 1 s later.
        Engine.Wait(0.98f);
        Assert.Single(Engine.log);
        Engine.Wait(0.02f);
        Assert.Equal("scene ralvibex_StoreScene", Engine.log[^1]);
    }

    [Fact]
    public void PickupsScoreAndGiveCoins()
    {
        PlayerScript player = Start();
        PlayerPrefs.SetInt("scoreMultiplierGrade", 0);
        PlayerPrefs.SetInt("goldCoins", 4);
        player.transform.position = new Vector3(0, 5.5f);
        Put("ScorePickup", 0, 5.5f);
        Engine.Frame();
        Assert.Equal(new[] { "sound score" }, Engine.log);
        Assert.Equal("1", Play.Text("ScoreText"));
        Assert.Equal("+1", Play.Text("MultipliedScore_TextMesh(Clone)"));
        Vector3 moved = GameObject.Find("ScorePickup").transform.position;
        Assert.InRange(moved.x, -3, 3);
        Assert.InRange(moved.y, -3, 3);

        // The coin is placed at the player's current x, because the player has moved along x
        // during the last frame.
        Put("CoinPickup", player.transform.position.x, 5.5f);
        Engine.Frame();
        Assert.Equal("sound coinpickup", Engine.log[^1]);
        // 4 set above plus the one coin.
        Assert.Equal(5, PlayerPrefs.GetInt("goldCoins"));
        Assert.Equal("Coins\n5", Play.Text("CoinsText"));
        Put("Player(Clone)", 0, -1000);
        Engine.Wait(0.98f);
        Assert.NotNull(GameObject.Find("Particles_CoinPickup(Clone)"));
        Engine.Wait(0.02f);
        Assert.Null(GameObject.Find("Particles_CoinPickup(Clone)"));
    }

    [Fact]
    public void RockInTheWaterEndsTheGame()
    {
        Start();
        Put("Player(Clone)", 0, -1000);
        // At y -5.6 the rock overlaps the water box, whose centre is -6.5: the gap 0.9 is within
        // 1, even after one frame of falling.
        Put("Rock", 0, -5.6f);
        Engine.Frame();
        Assert.Equal(new[] { "sound dead" }, Engine.log);
        Assert.Equal(-6, GameObject.Find("Bubbles(Clone)").transform.position.y);
        Engine.Wait(1.48f);
        Assert.Single(Engine.log);
        Engine.Wait(0.02f);
        Assert.Equal("scene ralvibex_StoreScene", Engine.log[^1]);
    }

    [Fact]
    public void BladeCountFollowsTheScore()
    {
        Start();
        RightSpannerScript spanner = Play.Get<RightSpannerScript>("SpannerRight");
        // Each tuple is (score, least, most) blades; the wave size is random, so each case runs 30
        // times.
        foreach ((int score, int least, int most) in new[] { (0, 1, 1), (1, 2, 2), (2, 3, 3), (3, 3, 3), (4, 4, 5), (5, 4, 5), (6, 2, 8), (30, 2, 8) })
            for (int i = 0; i < 30; i++)
            {
                int before = Engine.objects.Count;
                spanner.score = score;
                spanner.SpawnBlades();
                // New objects go to the end of Engine.objects, so skipping the earlier count
                // leaves only this wave.
                GameObject[] wave = Engine.objects.Skip(before).ToArray();
                Assert.InRange(wave.Length, least, most);
                Assert.All(wave, b => Assert.Equal(4, b.transform.position.x));
                // No two blades in a wave share a y.
                Assert.Equal(wave.Length, wave.Select(b => b.transform.position.y).Distinct().Count());
            }
    }
}
