// Stand-in for the ad service: showing an ad prints a line.
using UnityEngine;

public static class Chartboost
{
    public static void ShowAd() { Debug.Log("ad shown"); }
}
