/*
 * Holds five audio sources and gives each its own play method, so other scripts can start any game
 * sound through one shared component.
 */
using UnityEngine;
[System.Serializable]
public class Sounds : MonoBehaviour
{
    #region variables to be used
    /// <summary>
    /// Each source must be assigned outside this code, or its play method throws.
    /// </summary>
    public AudioSource touch;
    public AudioSource jump;
    public AudioSource dead;
    public AudioSource coinpickup;
    public AudioSource score;
    #endregion 

    #region Sounds PUT HERE
    public virtual void PlayTouchSound()
    {
        touch.Play();
    }

    public virtual void PlayJumpSound()
    {
        jump.Play();
    }

    public virtual void PlayDeadSound()
    {
        dead.Play();
    }

    public virtual void PlayCoinSound()
    {
        coinpickup.Play();
    }

    public virtual void PlayScoreSound()
    {
        score.Play();
    }
    #endregion
    public virtual void Main()
    {
    }
}
