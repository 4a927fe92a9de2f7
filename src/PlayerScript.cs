using UnityEngine;

[System.Serializable]
public class PlayerScript : MonoBehaviour
{

    #region variables to be used
    // player's horizontal speed = to be multiplied when dir is changed
    public float moveSpeed;
    // player's vertical speed = to be added when spacebar or touch is pressed
    public float jumpForce;
    // Spannner Left Script to get the score integer
    public LeftSpannerScript leftSpannerScript;
    // Spannner Right Script to get the score integer
    public RightSpannerScript rightSpannerScript;
    // The MainGame Script so that we can call the UpdateScore function the MainGame
    public MainGame mainGameScript;
    // the Player's Death particles
    public GameObject deadParticles;
    // the Score increase particles
    public GameObject multipliedScoreParticles;
    // the coin pickup particles
    public GameObject coinPickupParticles;
    // the box where tapping will give jump to the player;
    public GameObject tapDetectionBox;
    // a player's score variable
    public int score;
    //sounds
    public Sounds sounds;
    #endregion

    // Use for preparation of communication after initializations
    public virtual void Start()
    {

        //we will look into Left and Right spanner Scripts, so that we can call the score integer from them
        //For that we are finding the GameObject they are attached to
        leftSpannerScript = (LeftSpannerScript)GameObject.Find("SpannerLeft").GetComponent(typeof(LeftSpannerScript));
        // Each lookup depends on a scene object with exactly this name; a missing one leaves the
        // field null and the later calls throw.
        rightSpannerScript = (RightSpannerScript)GameObject.Find("SpannerRight").GetComponent(typeof(RightSpannerScript));
        mainGameScript = (MainGame)GameObject.Find("MainGame").GetComponent(typeof(MainGame));

        //sounds
        sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));




        // we find the tapHere box so that it can dissaper when player dies
        tapDetectionBox = GameObject.Find("TapDetectionBox");


        // the score increase particles
        multipliedScoreParticles = (GameObject)Resources.Load("MultipliedScore_TextMesh");
        // Both prefabs must sit in a Resources folder under these exact names, or Instantiate
        // receives null.
        coinPickupParticles = (GameObject)Resources.Load("Particles_CoinPickup");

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

            // only if we touched the TapDetectionBox our character will jump;
            if (vHit_2DPoint.collider != null && vHit_2DPoint.collider.transform.name == "TapDetectionBox")
            {
                sounds.PlayJumpSound();
                AddForce();
            }



        }

    }

    // pushes the character to where it is heading correspondingly
    public virtual void FixedUpdate()
    {
        //lets move the position of character to left or right
        Vector3 position = transform.position;
        // Movement is applied straight to the transform once per physics step, so speed is in
        // units per fixed step; the sign of moveSpeed gives the direction.
        position.x += moveSpeed;
        transform.position = position;
    }

    //when the player hits a wall, we will add or subtract point
    public virtual void OnCollisionEnter2D(Collision2D coll)
    {

        //if player reaches to left wall
        if (coll.gameObject.tag == "LeftWall")
        {
            // flips the character in x axis by multiplying scale by -1
            flip();
            //we add score and update the texts
            score++;
            // Score is raised before this side's spanner copies it; the opposite spanner spawns
            // blades for the score it already holds.
            Instantiate(multipliedScoreParticles, transform.position, Quaternion.identity);
            sounds.PlayScoreSound();
            mainGameScript.UpdateScoreInGame();

            // changes the direction to right
            moveSpeed *= -1;
            // update the score of the left spanner
            leftSpannerScript.UpdateScore();
            // spawn blades on right
            rightSpannerScript.HitWall();
        }

        //if player reaches right wall
        if (coll.gameObject.tag == "RightWall")
        {
            // flips the character in x axis by multiplying scale by -1
            flip();

            // change scores
            score++;
            Instantiate(multipliedScoreParticles, transform.position, Quaternion.identity);
            sounds.PlayScoreSound();
            mainGameScript.UpdateScoreInGame();


            // changes the direction
            moveSpeed *= -1;

            // update the score of the right spanner
            rightSpannerScript.UpdateScore();
            //Spawn new blades on left spanner
            leftSpannerScript.HitWall();
        }

        //if player hits the blade, the game is over
        if (coll.gameObject.tag == "Blade")
        {
            // Collider and renderer are switched off after the game over starts, so the player
            // cannot collide again while the coroutine runs.
            StartCoroutine(mainGameScript.GameOver());
            Instantiate(deadParticles, transform.position, Quaternion.identity);
            sounds.PlayDeadSound();
            tapDetectionBox.SetActive(false);
            GetComponent<Collider2D>().enabled = false;
            GetComponent<Renderer>().enabled = false;
        }


    }
    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        //if the player stands and collects the gold coin
        if (other.gameObject.tag == "ScorePickup")
        {

            // instantite the particle effect and update texts
            Instantiate(multipliedScoreParticles, transform.position, Quaternion.identity);
            // A score pickup updates the on-screen score but does not change the score field, so
            // blade counts ignore these pickups.
            mainGameScript.UpdateScoreInGame();

            // play sounds
            sounds.PlayScoreSound();

        }
        //if the player touches the coin collider to collect it
        if (other.gameObject.tag == "CoinPickup")
        {
            //instantiate the particle, update the coin text in the game and play the coi nsound
            Instantiate(coinPickupParticles, transform.position, Quaternion.identity);
            mainGameScript.UpdateCoinsInGame();

            sounds.PlayCoinSound();
        }
    }
    // adds the force when player touches the screen;
    public virtual void AddForce()
    {
        // Vertical velocity is cleared first so every tap gives the same jump height, whether the
        // player is rising or falling.
        Rigidbody2D body = GetComponent<Rigidbody2D>();
        Vector2 velocity = body.velocity;
        velocity.y = 0;
        body.velocity = velocity;
        body.AddForce(new Vector2(0.0f, jumpForce));
    }

    // inverts the players local scale in the x axis
    public virtual void flip()
    {
        Vector3 scale = transform.localScale;
        // Mirroring localScale turns the sprite and its child objects to face the new direction.
        scale.x = transform.localScale.x * -1;
        transform.localScale = scale;
    }
    public virtual void Main()
    {
    }
}
