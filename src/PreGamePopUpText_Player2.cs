/*
 * Writes the second player's two-line tap prompt into this object's TextMesh when it starts.
 */
using UnityEngine;

[System.Serializable]
public class PreGamePopUpText_Player2 : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {
        ((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "Player 2 \n Tap here ";
    }

    public virtual void Main()
    {
    }
}
