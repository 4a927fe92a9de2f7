using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour
{


    #region variables to be used
    // The Exit Game button Variable so that we can find it and disable this button for non android platform.
    public GameObject exitGameButton;

    // We Aare finding the Script that holds the sounds for our game
    public Sounds sounds;
    
    // The restore purchases button var, so that it can be turned off.
    public GameObject restorePurchasesButton;

    // The remove ads button var, so that it can be turned off.
    public GameObject removeAdsButton;
    #endregion 

    // use in inialization functions
    public virtual void Awake()
    {
        //if the player has removed the ads, then the button is removed
        if (PlayerPrefs.GetInt("playerMadeAPurchase") == 1)
            removeAdsButton.SetActive(false); 

        // make sure the game runs at normal speed
        Time.timeScale = 1;

        //sounds
        sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));

        // reset the wins of the two player mode
        PlayerPrefs.SetInt("Player1Wins", 0);
        // Both win counters are zeroed every time the menu loads, so a two-player tally never
        // survives a trip back to the menu.
        PlayerPrefs.SetInt("Player2Wins", 0);
    }

    // Use for preparation of communication after initializations
    public virtual void Start()
    {
        // Set again here as well as in Awake, so a scene left paused still starts at normal speed.
        Time.timeScale = 1;

        // The restore purchase is recommended by apple to include this API. 
        // for now the button is hidden.
        restorePurchasesButton.SetActive(false);
    }

    /// <summary>
    /// Buttons are matched by their GameObject name, so renaming a button in the scene silently
    /// disconnects it from this branch.
    /// </summary>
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
            if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "PlayGameButton")
            {
                sounds.PlayTouchSound();
                Application.LoadLevel("ralvibex_mainGameScene"); // load the main game scene
            }
            //true for 2 player
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "2PlayGameButton")
            {
                sounds.PlayTouchSound();
                Application.LoadLevel("ralvibex_mainGame_2Players"); // load the main game scene
            }
            //exit game button
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "ExitGameButton")
            {

                sounds.PlayTouchSound();
                DoExitGame();
            }
            //for restore purchases
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "RestorePurchasesButton")
            {

                sounds.PlayTouchSound();
                // BroadcastMessage reaches every component under the persistent IAP object; if the
                // object is not in the scene, Find returns null and this throws.
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToRestorePurchases");
            }
            // the abilty to remove ads
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "RemoveAdsButton")
            {

                sounds.PlayTouchSound();
                //purchase product
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToPurchaseProduct", 0);
            }
            else if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "StoreButton")
            {

                sounds.PlayTouchSound();
                Application.LoadLevel("ralvibex_StoreScene"); // load the store scene
            }

        }


    }

    // standard function for shutting down the game.
    public virtual void DoExitGame()
    {
        Debug.Log("exit game tapped");
        // The ad is requested first and the quit is delayed, giving the ad a moment to show before
        // the application closes.
        GameObject.Find("ChartboostPersistentObject").BroadcastMessage("ShowChartboostAd_invoked");

        // The 2 second delay runs on scaled time, so it only fires while Time.timeScale is above
        // zero.
        Invoke("ExitGameNow", 2f);
    }
    public virtual void ExitGameNow()
    {
        // Application.Quit has no effect in the editor and on some platforms.
        Application.Quit();
    }
    public virtual void Main()
    {
    }
}
