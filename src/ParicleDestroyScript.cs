/*
 * Removes its own game object a set number of seconds after it starts.
 */
using UnityEngine;

[System.Serializable]
public class ParicleDestroyScript : MonoBehaviour
{
    public float destroyTime;
   public ParicleDestroyScript()
    {
        destroyTime = 1;
    }

    // Use for preparation of communication after initializations
    public virtual void Start()
    {
        // Destroy only schedules the removal, so the object stays for destroyTime seconds, one by
        // default.
        Destroy(gameObject, destroyTime);
    }

    public virtual void Main()
    {
    }
}
