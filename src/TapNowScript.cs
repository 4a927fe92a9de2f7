/*
 * Removes its own game object two seconds after it starts.
 */
using UnityEngine;

[System.Serializable]
public class TapNowScript : MonoBehaviour
{
    public virtual void Start()
    {
        Destroy(gameObject, 2);
    }
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
