/*
 * Waits for the first click or tap, then removes itself and sets the timer flag on the two-player
 * game script.
 */
using UnityEngine;

[System.Serializable]
public class ReadyPopupScript_2Player : MonoBehaviour
{
    public MainGame_2Players mainGame_2player;

    public virtual void Awake()
    {
        // If no object has this exact name, Find returns null and this line throws.
        mainGame_2player = (MainGame_2Players)GameObject.Find("MainGame_2Players").GetComponent(typeof(MainGame_2Players));
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // The object goes at frame end, so the next line still runs.
            Destroy(gameObject);
            mainGame_2player.timerStarted = true;
        }
    }
    public virtual void Main()
    {
    }
}
