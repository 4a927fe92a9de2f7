// The host's part, as Unity loads it from the scene files: each scene's objects, with the names,
// tags and fields the scripts look up or bind.
using UnityEngine;

/// <summary>
/// Every object made here goes through new GameObject, which adds it to Engine.objects, so it is
/// live in the scene unless Engine.Prefab takes it out.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // The keys are the names that Engine.Load and Application.LoadLevel receive, as
        // "ralvibex_StoreScene" in MainGame.GameOver; a name missing here throws
        // KeyNotFoundException on load.
        Engine.scenes["ralvibex_mainMenuScene"] = MainMenuScene;
        Engine.scenes["ralvibex_mainGameScene"] = MainGameScene;
        Engine.scenes["ralvibex_mainGame_2Players"] = TwoPlayersScene;
        Engine.scenes["ralvibex_StoreScene"] = StoreScene;
    }

    /// <summary>
    /// The position stays where it is set, because parenting only stores the parent's transform and
    /// does not move the child.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y);
        if (parent != null) o.transform.parent = parent.transform;
        return o;
    }

    // an object with a box collider, such as a button
    static GameObject Box(string name, float x, float y, float width = 1, float height = 1, GameObject parent = null, string tag = "Untagged", bool trigger = false)
    {
        // The box spans width by height around the position, scaled by |localScale|: a 1 by 1 box
        // at (0, 5) covers x -0.5 to 0.5 and y 4.5 to 5.5.
        GameObject o = Make(name, x, y, parent, tag);
        Collider2D box = o.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        // On contact a trigger gets OnTriggerEnter2D instead of OnCollisionEnter2D, and a pair is
        // checked only when at least one side has a Rigidbody2D.
        box.isTrigger = trigger;
        return o;
    }

    static TextMesh Text(string name, float x, float y, GameObject parent = null)
    {
        return Make(name, x, y, parent).AddComponent<TextMesh>();
    }

    static void AddSounds()
    {
        // Each AudioSource sits on a child named for its field, so playing one logs a line such as
        // "sound jump", which the tests compare with.
        GameObject o = Make("Sounds");
        Sounds sounds = o.AddComponent<Sounds>();
        sounds.touch = Make("touch", 0, 0, o).AddComponent<AudioSource>();
        sounds.jump = Make("jump", 0, 0, o).AddComponent<AudioSource>();
        sounds.dead = Make("dead", 0, 0, o).AddComponent<AudioSource>();
        sounds.coinpickup = Make("coinpickup", 0, 0, o).AddComponent<AudioSource>();
        sounds.score = Make("score", 0, 0, o).AddComponent<AudioSource>();
    }

    // the purchases and ads objects of the menu and store scenes
    static void AddStoreServices()
    {
        Make("IAPPersistentObject").AddComponent<IAPScript>();
        Make("ChartboostPersistentObject").AddComponent<ChartboostScript>();
    }

    static void MainMenuScene()
    {
        AddSounds();
        AddStoreServices();
        MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
        // The buttons are two units apart on x 0, so a tap at one button's centre meets only that
        // 1 by 1 box: from y 5 to y 3 is 2, more than the 0.5 half height.
        Box("PlayGameButton", 0, 5);
        Box("2PlayGameButton", 0, 3);
        Box("StoreButton", 0, 1);
        menu.removeAdsButton = Box("RemoveAdsButton", 0, -1);
        menu.restorePurchasesButton = Box("RestorePurchasesButton", 0, -3);
        menu.exitGameButton = Box("ExitGameButton", 0, -5);
    }

    // the play area lies between the walls at x -5 and 5, above the water at y -6
    static void MainGameScene()
    {
        AddSounds();
        MainGame game = Make("MainGame").AddComponent<MainGame>();
        game.scoreText = Text("ScoreText", -3, 7);
        game.coinsText = Text("CoinsText", 3, 7);

        GameObject player = Box("Player", 0, 0, tag: "Player");
        PlayerScript playerScript = player.AddComponent<PlayerScript>();
        playerScript.moveSpeed = 0.1f;
        // AddForce multiplies by the 0.02 s step, so a force of 400 gives an upward speed of 8.
        playerScript.jumpForce = 400;
        playerScript.deadParticles = Particles("DeadParticles");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Renderer>();
        // Prefab takes the player out of the scene and keeps it for Resources.Load under "Player";
        // the copy the tests drive is named Player(Clone).
        Engine.Prefab(player);
        GameObject blade = Engine.Prefab(Box("Blade", 0, 0, tag: "Blade"));
        // Prefab returns the same object, so the component added after it still ends up on the
        // prefab.
        Engine.Prefab(Text("MultipliedScore_TextMesh", 0, 0).gameObject).AddComponent<multipliedScore_TextMeshScript>();
        Particles("Particles_CoinPickup");

        // The box covers the 9 by 12 view, and z -1 puts it before any z 0 collider it covers,
        // since the raycast picks the lowest z.
        GameObject tapDetectionBox = Box("TapDetectionBox", 0, 0, 9, 12);
        tapDetectionBox.transform.position.z = -1;
        GameObject spanners = Make("Spanners");
        // Both spanners share the one blade prefab; the tests find new blades at the spanners' x,
        // -4 and 4.
        Make("SpannerLeft", -4, 0, spanners).AddComponent<LeftSpannerScript>().blade = blade;
        Make("SpannerRight", 4, 0, spanners).AddComponent<RightSpannerScript>().blade = blade;
        // The walls are 100 tall, so the player meets them at any height in the play area.
        Box("LeftWall", -5, 0, 1, 100, tag: "LeftWall");
        Box("RightWall", 5, 0, 1, 100, tag: "RightWall");

        GameObject tapNow = Make("TapNow", 0, 2);
        tapNow.AddComponent<TapNowScript>();
        GameObject popup = Box("ReadyPopup", 0, 0, 9, 12);
        popup.AddComponent<Renderer>();
        ReadyPopupScript ready = popup.AddComponent<ReadyPopupScript>();
        ready.tapDetectionBox = tapDetectionBox;
        ready.player = player;
        ready.playerPos = new Vector3(0, 0);
        ready.Spanners = spanners;
        ready.tapNow = tapNow;
        Text("PreGamePopUpText", 0, 1, popup).gameObject.AddComponent<PreGamePopUpText>();

        // The water box covers y -7 to -6, so a 1 by 1 body touches it once its centre is at -5.5
        // or lower: |-6.5 - (-5.5)| is 1, the sum of both half heights.
        WaterScript waterScript = Box("Water", 0, -6.5f, 10, 1, trigger: true).AddComponent<WaterScript>();
        waterScript.bubbles = Particles("Bubbles");
        waterScript.bubblesPosition = new Vector3(0, -6);
        Box("Rock", 0, 60, tag: "Rock").AddComponent<Rigidbody2D>();
        Pickup("ScorePickup");
        Pickup("CoinPickup");
    }

    // a particle prefab that removes itself
    static GameObject Particles(string name)
    {
        GameObject o = Make(name);
        o.AddComponent<ParicleDestroyScript>();
        return Engine.Prefab(o);
    }

    static void Pickup(string name)
    {
        // The tag is the pickup's own name, and as a trigger it sends OnTriggerEnter2D rather than
        // a collision.
        ScorePickUpScript pickup = Box(name, 0, 0, tag: name, trigger: true).AddComponent<ScorePickUpScript>();
        // The chained assignments set both minimums to -3 and both maximums to 3; the tests expect
        // a collected pickup to land inside that square.
        pickup.minX = pickup.minY = -3;
        pickup.maxX = pickup.maxY = 3;
    }

    static void TwoPlayersScene()
    {
        // This scene builds no sounds and no purchase or ad objects, unlike the menu and store
        // scenes.
        Make("MainGame_2Players").AddComponent<MainGame_2Players>();
        Box("ReadyPopup", 0, 0, 9, 12).AddComponent<ReadyPopupScript_2Player>();
        Text("Player1Text", 0, 3).gameObject.AddComponent<PreGamePopUpText_Player1>();
        Text("Player2Text", 0, -3).gameObject.AddComponent<PreGamePopUpText_Player2>();
    }

    static void StoreScene()
    {
        AddSounds();
        AddStoreServices();
        ScoreSceneScript score = Make("ScoreScene").AddComponent<ScoreSceneScript>();
        score.coinsInGame3DText = Text("CoinsText", -3, 7);
        score.yourMultiplier3DText = Text("MultiplierText", 0, 7);
        score.coinsRequiredForNextUpgrade = Text("UpgradeCostText", 3, 7);
        score.notEnoughCoins = Make("NotEnoughCoins", 0, -5);
        score.upgradeConfirmation = Make("UpgradeConfirmation", 0, -3);
        // Yes and no are children of upgradeConfirmation, so deactivating it also hides them from
        // Find and from the raycast, which both check activeInHierarchy.
        Box("yes", -1, -3, parent: score.upgradeConfirmation);
        Box("no", 1, -3, parent: score.upgradeConfirmation);
        Box("PlayAgainButton", -2, 5);
        Box("MainMenuButton", 2, 5);
        Box("500Coins", -4, 3);
        Box("1500Coins", -2, 3);
        Box("3000Coins", 0, 3);
        Box("5000Coins", 2, 3);
        Box("10000Coins", 4, 3);
        Box("UpgradeScoreMultiplierButton", 0, 1);
    }
}
