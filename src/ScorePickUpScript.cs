using UnityEngine;

/// <summary>
/// Coordinates are chosen uniformly between the inspector bounds; when min equals max the pickup
/// stays on that line.
/// </summary>
[System.Serializable]
public class ScorePickUpScript : MonoBehaviour
{
    #region declared variables
    public float minX;
    public float maxX;
    public float minY;
    public float maxY;
    #endregion

    public virtual void Awake()
    {
        //when we enable it, it must be randomly placed into the scene; for that we will use the variables we have till now
        transform.position = new Vector3(UnityEngine.Random.Range(minX, maxX), UnityEngine.Random.Range(minY, maxY), transform.position.z);
    }

    public virtual void Update()
    {
    }
    
    // when a pickup gets the player, we want it to be replaced and again to be laying down on the ground to say you can pick me
    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        //when the character collides, we must replace the gameobject
        if (other.gameObject.tag == "Player")
        {
            //randomly displacing the gameobject
            transform.position = new Vector3(UnityEngine.Random.Range(minX, maxX), UnityEngine.Random.Range(minY, maxY), transform.position.z);
        }
    }
    public virtual void Main()
    {
    }
}
