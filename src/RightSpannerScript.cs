using UnityEngine;

[System.Serializable]
public class RightSpannerScript : MonoBehaviour
{

    #region variables to be used

    // blades
    public GameObject blade;

    // array to hold bladepositions
    public UnityScript.Lang.Array bladePositions;

    // the number of blades to be spawned
    public int bladesToBeSpanned;

    //score variable
    public int score;

    // player script which holds the score integer (of blades to be spanned);
    public PlayerScript playerScript;
    #endregion

    /// <summary>
    /// The constructor gives an empty array; SpawnBlades replaces it with the full set of positions
    /// before any use.
    /// </summary>
    public RightSpannerScript()
    {
        bladePositions = new UnityScript.Lang.Array();
    }

    // Use for preparation of communication after initializations
    public virtual void Start()
    {
        playerScript = (PlayerScript)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerScript));
        SpawnBlades();
    }

    public virtual void Update()
    {
    }

    // spawns blades according to the player's score
    public virtual void SpawnBlades()
    {
        // Positions are rebuilt on every spawn, so blades taken earlier are available again in the
        // next wave.
        bladePositions = new float[] { 0.0f, 0.8f, 1.6f, 2.4f, 3.2f, 4.0f, -0.8f, -1.6f, -2.4f, -3.2f, -4.0f };

        //if score is low
        if (score < 1)
            bladesToBeSpanned = UnityEngine.Random.Range(0, 1);
        else
            //if score is higher
            if (score >= 1 && score < 2)
        {
            // The upper bound of the integer Random.Range is exclusive, so these give exactly 0, 1
            // and 2; the loop below then spawns one more blade than the count.
            bladesToBeSpanned = UnityEngine.Random.Range(1, 2);
        }
        else
                //if score is higher
                if (score >= 2 && score < 4)
        {
            bladesToBeSpanned = UnityEngine.Random.Range(2, 3);
        }
        else
                    //if score is higher
                    if (score >= 4 && score < 6)
        {
            bladesToBeSpanned = UnityEngine.Random.Range(3, 5);
        }
        else
            //if score is higher than 6
            if (score >= 6)
        {
            // Gives 1 to 7, that is 2 to 8 blades, which never exceeds the 11 positions available.
            bladesToBeSpanned = UnityEngine.Random.Range(1, 8);
        }


        //get random numbers that will be passed to instantiate them correctly
        for (int i = 0; i <= bladesToBeSpanned; i++)
        {
            SelectNumbers();
        }
    }


    // select random number to instantiate blades random by passing them and remove the passed array value.
    public virtual void SelectNumbers()
    {
        //pick a random number from the bladepositions
        int _rnd;
        // The length shrinks after each removal, so no position is used twice within a wave.
        _rnd = UnityEngine.Random.Range(0, bladePositions.length);
        // instantiate it with the correct position
        Instantiate(blade, new Vector3(transform.position.x, bladePositions[_rnd] as float? ?? default(float), transform.position.z), Quaternion.identity);
        // remove it from the array as we cant use it again.
        bladePositions.RemoveAt(_rnd);
    }

    // spawns new blades after the player hits a wall.
    public virtual void HitWall()
    {
        // spawns random placed blades
        SpawnBlades();

    }

    //when we change the direction we want to take over the player's score
    public virtual void UpdateScore()
    {
        // we want to find the score integer
        score = playerScript.score;

    }
    public virtual void Main()
    {
    }
}
