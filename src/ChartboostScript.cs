using UnityEngine;

[System.Serializable]
public class ChartboostScript : MonoBehaviour
{
    // shows an ad, unless the player removed them
    public virtual void ShowChartboostAd_invoked()
    {
        if (PlayerPrefs.GetInt("playerMadeAPurchase") != 1)
            Chartboost.ShowAd();
    }
    public virtual void Main()
    {
    }
}
