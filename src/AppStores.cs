/*
 * Names app stores as a serializable enum with fixed integer values 0 to 6.
 */
using UnityEngine;

[System.Serializable]
public enum AppStores
{
    google = 0,
    amazon = 1,
    ios = 2,
    slideme = 3,
    opera = 4,
    samsung = 5,
    mobango = 6,
}
