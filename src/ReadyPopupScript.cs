using UnityEngine;
using System.Collections;

[System.Serializable]
public class ReadyPopupScript : MonoBehaviour
{

    #region variables to be used
    public GameObject tapDetectionBox;
    public GameObject player;
    public Vector3 playerPos;
    public GameObject Spanners;
    public MainGame mainGameScript;
    public GameObject tapNow;
    #endregion 

    /// <summary>
    /// Gravity is a global physics setting, so zeroing it here affects every body in the scene
    /// until Touched restores it.
    /// </summary>
    public virtual void Awake()
    {
        // initially player kind of floats up,thats why we change the gravity temporarily
        Physics2D.gravity = new Vector2(Physics2D.gravity.x, 0);


        // Turn the objects off so that they wont play untill the player starts to play.
        tapDetectionBox.SetActive(false);
        Spanners.SetActive(false);
        tapNow.SetActive(false);




        mainGameScript = (MainGame)GameObject.Find("MainGame").GetComponent(typeof(MainGame));

    }

    public virtual void Update()
    {

        // if mouse is being pressed, we want to destroy this object and instantiate the player;
        if (Input.GetMouseButtonDown(0))
            StartCoroutine(Touched());

    }

    /// <summary>
    /// Any tap runs this, and another tap within the 0.3 second wait starts a second run that
    /// spawns a further player.
    /// </summary>
    public virtual IEnumerator Touched()
    {

        //then we disable the render of the ready panel, by doing so we will make the touch work (Because of the colliders attached)
        GetComponent<Renderer>().enabled = false;

        // The flag is set before the wait so the game counts as started as soon as the tap lands.
        mainGameScript.gameStarted = true;

        //wait a bit before everything starts
        yield return new WaitForSeconds(.3f);

        // now we will get back to gravity parameters that player collider has.
        Physics2D.gravity = new Vector2(Physics2D.gravity.x, -15);

        // instantiate player
        Instantiate(player, playerPos, Quaternion.identity);
        tapNow.SetActive(true);
        tapDetectionBox.SetActive(true);

        //finally we will turn off the popup readyscript gameobject and turn on the spanners after the player has been instantiated.
        gameObject.SetActive(false);
        // Spanners are switched on only after the player exists, since their Start looks up the
        // object tagged Player.
        Spanners.SetActive(true);

    }
    public virtual void Main()
    {
    }
}
