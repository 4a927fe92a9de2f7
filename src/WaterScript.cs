using UnityEngine;
using System.Collections;

[System.Serializable]
public class WaterScript : MonoBehaviour
{
    #region variables to use
    public MainGame mainGameScript;

    // sounds
    public Sounds sounds;

    // particles
    public GameObject bubbles;
    public Vector3 bubblesPosition;
    #endregion

    // Use for preparation of communication after initializations
    public virtual void Start()
    {
        // find the game over function in main game script
        mainGameScript = (MainGame)GameObject.Find("MainGame").GetComponent(typeof(MainGame));

        // sounds
        sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));


    }
    // Update is called once per frame
    public virtual void Update()
    {
    }
    /// <summary>
    /// Unity runs an IEnumerator trigger handler as a coroutine, which lets the wait below delay
    /// game over.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Rock")
        {
            // instantiate the particles
            Instantiate(bubbles, bubblesPosition, Quaternion.identity);
            // play sounds
            sounds.PlayDeadSound();

            // wait a bit
            yield return new WaitForSeconds(.5f);
            // game over ! 
            StartCoroutine(mainGameScript.GameOver());
        }
    }
    /// <summary>
    /// Game over comes 0.5 seconds after the bubbles and sound.
    /// </summary>
    public virtual void Main()
    {
    }
}
