using UnityEngine;

[System.Serializable]
public class MainGame_2Players : MonoBehaviour
{
    #region variables to be used
    // set when the ready popup is tapped
    public bool timerStarted;
    #endregion

    public virtual void Main()
    {
    }
}
