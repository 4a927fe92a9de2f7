using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainGame : MonoBehaviour
{

    #region variables to be used
    // set by the ready popup when the player taps
    public bool gameStarted;

    // the score of this game
    public int scoreInGame;

    // the score and coins texts
    public TextMesh scoreText;
    public TextMesh coinsText;
    #endregion

    // Use for preparation of communication after initializations
    public virtual void Start()
    {
        // show the score and the coins
        scoreText.text = "" + scoreInGame;
        coinsText.text = "Coins\n" + PlayerPrefs.GetInt("goldCoins");
    }

    // adds the multiplier (the number the +N popup shows) to the score
    public virtual void UpdateScoreInGame()
    {
        scoreInGame += PlayerPrefs.GetInt("scoreMultiplierGrade") + 1;
        scoreText.text = "" + scoreInGame;
    }

    // adds a coin to the phone memory and shows it
    public virtual void UpdateCoinsInGame()
    {
        PlayerPrefs.SetInt("goldCoins", PlayerPrefs.GetInt("goldCoins") + 1);
        coinsText.text = "Coins\n" + PlayerPrefs.GetInt("goldCoins");
    }

    // waits a bit so the death is seen, then loads the score scene
    public virtual IEnumerator GameOver()
    {
        yield return new WaitForSeconds(1);
        Application.LoadLevel("ralvibex_StoreScene");
    }
    public virtual void Main()
    {
    }
}
