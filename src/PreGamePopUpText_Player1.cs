/*
 * Writes the first player's tap prompt into this object's TextMesh at start.
 */
using UnityEngine;

[System.Serializable]
public class PreGamePopUpText_Player1 : MonoBehaviour
{
    /// <summary>
    /// The \n splits the label over two lines.
    /// </summary>
    public virtual void Start()
    {
        ((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "Player 1 \n Tap Here";
    }
   
    public virtual void Main()
    {
    }
}
