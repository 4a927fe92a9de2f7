using UnityEngine;

[System.Serializable]
public class IAPScript : MonoBehaviour
{
    // product 0 removes the ads
    public virtual void TryToPurchaseProduct(int product)
    {
        if (product == 0 && Billing.Purchase("removeads"))
            PlayerPrefs.SetInt("playerMadeAPurchase", 1);
    }

    // the coins pack gives the number its id starts with, 500 for "500coins..."
    public virtual void TryToConsumeProduct(string productId)
    {
        if (Billing.Purchase(productId))
            PlayerPrefs.SetInt("goldCoins", PlayerPrefs.GetInt("goldCoins") + int.Parse(productId.Substring(0, productId.IndexOf("coins"))));
    }

    // gives the ad remover back when the store holds it as bought
    public virtual void TryToRestorePurchases()
    {
        if (Billing.Owns("removeads"))
            PlayerPrefs.SetInt("playerMadeAPurchase", 1);
    }
    public virtual void Main()
    {
    }
}
