/*
 * Writes a jump prompt into this object's TextMesh when it starts.
 */
using UnityEngine;

[System.Serializable]
public class PreGamePopUpText : MonoBehaviour
{
    /// <summary>
    /// With no TextMesh on this object, setting text throws.
    /// </summary>
    public virtual void Start()
    {
        ((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "tap on Screen to jump";
    }
      

    public virtual void Update()
    {
        
    }
    public virtual void Main()
    {
    }
}
