using UnityEngine;
using System.Collections;

/// <summary>
/// The upgrade cost is 25 per owned grade plus 100, for example grade 2 costs 150 coins.
/// </summary>
[System.Serializable]
public class ScoreSceneScript : MonoBehaviour
{
    #region variables to be used
    // the number of coins I have
    public TextMesh coinsInGame3DText;

    // what is my current multiplier
    public TextMesh yourMultiplier3DText;

    // how much do i need to pay to update to my next multiplier
    public TextMesh coinsRequiredForNextUpgrade;

    // not enough coins ui window to pop up
    public GameObject notEnoughCoins;

    // upgrade confirmation dialog
    public GameObject upgradeConfirmation;

    // our original score multiplier #
    public int yourMultiplier;

    //sounds
    public Sounds sounds;

    // cost to buy the next grade;
    int costToBuyNextMultiplierGrade;
    #endregion 

    /// <summary>
    /// Polling once a second shows coins granted by a store purchase without a hook into the IAP
    /// code.
    /// </summary>
    public virtual void Awake()
    {
        //check how many coins we have at that very moment
        //This check will replace to every 1 seconds, because people have alot coins at store to consume the product and still not see the +coins text
        InvokeRepeating("CheckNumberOfCoins", 0, 1f);

        // initially we want to close the popups.
        notEnoughCoins.SetActive(false);
        // The dialog must start hidden, since the yes and no buttons are only hit while it is
        // active.
        upgradeConfirmation.SetActive(false);


        // update cost to buy the next grade
        costToBuyNextMultiplierGrade = ((PlayerPrefs.GetInt("scoreMultiplierGrade") * 25) + 100);

        //sounds
        sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
    }

    // Use for preparation of communication after initializations
    public virtual void Start()
    {
        //update the text in scoreMultiplier tab
        yourMultiplier3DText.text = "Your\nScore Multiplier\n" + PlayerPrefs.GetInt("scoreMultiplierGrade");



        //update the text in the Upgrade requirement text
        coinsRequiredForNextUpgrade.text = "Next Upgrade For\n" + costToBuyNextMultiplierGrade + " Coins";


    }

    // gets the number of coins from the phone memory and updates the text in the score scene
    public virtual void CheckNumberOfCoins()
    {
        // A missing key reads as 0.
        coinsInGame3DText.text = "Coins\n" + PlayerPrefs.GetInt("goldCoins");

    }

    public virtual void Update()
    {

        // if mouse is being pressed somewhere on screen
        if (Input.GetMouseButtonDown(0))
        {
            // make a ray starting at the camera position and towards the direction of where the mouse position was
            Ray vRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            // now lets see the hit point of the collider on the screen
            RaycastHit2D vHit_2DPoint = Physics2D.GetRayIntersection(vRay, float.PositiveInfinity);

            /* 
                Now we have find the object hit in the collider,
                We want to know what Buttons user has clicked on;
                We use the names of the BUTTONS in the checks below
            */

            //for play game
            if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "PlayAgainButton")
            {
                sounds.PlayTouchSound();
                // This name must match a scene in the build settings or LoadLevel fails.
                Application.LoadLevel("ralvibex_mainGameScene"); // load the main game scene
            }
            //for MainMenu button
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "MainMenuButton")
            {
                sounds.PlayTouchSound();
                Application.LoadLevel("ralvibex_mainMenuScene"); // load the main menu scene
            }


            // 500coins buy
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "500Coins")
            {
                sounds.PlayTouchSound();
                // The product id string is passed as the message argument and must match the
                // store's configured id.
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "500coinsjumpybitconsumable");
            }
            // 1500coins buy
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "1500Coins")
            {
                sounds.PlayTouchSound();
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "1500coinsjumpybitconsumable");
            }
            // 3000coins buy
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "3000Coins")
            {
                sounds.PlayTouchSound();
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "3000coinsjumpybitconsumable");
            }
            // 5000coins buy
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "5000Coins")
            {
                sounds.PlayTouchSound();
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "5000coinsjumpybitconsumable");
            }
            // 10000coins buy
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "10000Coins")
            {
                sounds.PlayTouchSound();
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "10000coinsjumpybitconsumable");

            }
            // Let the player update his score
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "UpgradeScoreMultiplierButton")
            {
                sounds.PlayTouchSound();
                // Opening the dialog spends nothing; the coin check happens only when yes is
                // chosen.
                upgradeConfirmation.SetActive(true);
            }
            //yes upgrade confirmation dialog
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "yes")
            {
                sounds.PlayTouchSound();
                // The dialog closes whether or not the upgrade succeeds.
                upgradeConfirmation.SetActive(false);
                // if I have enought coins for my next upgrade
                if (PlayerPrefs.GetInt("goldCoins") >= costToBuyNextMultiplierGrade)
                {
                    // I have enough coins for the update, so lets decrease it from goldcoins and increase my multiplier grade to another level;
                    PlayerPrefs.SetInt("scoreMultiplierGrade", (PlayerPrefs.GetInt("scoreMultiplierGrade") + 1));
                    // The deduction uses the cost computed before the grade was raised, for
                    // example 100 coins at grade 0.
                    PlayerPrefs.SetInt("goldCoins", (PlayerPrefs.GetInt("goldCoins") - costToBuyNextMultiplierGrade));

                    //update the cost of the next grade
                    costToBuyNextMultiplierGrade = ((PlayerPrefs.GetInt("scoreMultiplierGrade") * 25) + 100);


                    //update the text in the Upgrade requirement text
                    coinsRequiredForNextUpgrade.text = "Next Upgrade For \n" + costToBuyNextMultiplierGrade + " Coins";

                    //update the text in scoreMultiplier tab
                    yourMultiplier3DText.text = "Your\nScore Multiplier\n" + PlayerPrefs.GetInt("scoreMultiplierGrade");



                }
                else
                {
                    //Just pop a message that says Not Enough Coins
                    StartCoroutine(TurnOffNotEnoughCoins());
                }
            }
            // no upgrade confirmation dialog
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "no")
            {
                // Only the dialog is closed; nothing is charged.
                sounds.PlayTouchSound();
                upgradeConfirmation.SetActive(false);
            }

        }

    }

    // will turn off the popup after 1.5 sec
    public virtual IEnumerator TurnOffNotEnoughCoins()
    {
        // Several quick taps start overlapping coroutines, and the first to finish hides the
        // popup.
        notEnoughCoins.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        notEnoughCoins.SetActive(false);
    }
    public virtual void Main()
    {
    }
}
