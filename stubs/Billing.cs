// Stand-in for the app store's billing service: every purchase answers unpaid, unless a test's
// own call sets paid; then it remembers what was bought, for restore.
using System.Collections.Generic;
using UnityEngine;

public static class Billing
{
    public static bool paid;
    static readonly List<string> bought = new List<string>();

    public static bool Purchase(string product)
    {
        Debug.Log("purchase " + product + ": " + (paid ? "paid" : "unpaid"));
        if (paid) bought.Add(product);
        return paid;
    }

    public static bool Owns(string product) { return bought.Contains(product); }
}
