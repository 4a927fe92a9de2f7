using UnityEngine;

[System.Serializable]
public class multipliedScore_TextMeshScript : MonoBehaviour
{
    public TextMesh textMesh;

    /// <summary>
    /// Text is set in Awake so it is already right on the frame the popup appears; grade 0 shows
    /// +1.
    /// </summary>
    public virtual void Awake()
    {
        //set the text mesh
        textMesh = (TextMesh)GetComponent(typeof(TextMesh));
        //+1 for each level upgrade
        textMesh.text = "+" + (PlayerPrefs.GetInt("scoreMultiplierGrade") + 1);
    }
    
    /// <summary>
    /// The popup lasts 0.6 seconds.
    /// </summary>
    public virtual void Start()
    {
        //destroys the gameobject after given seconds
        Destroy(gameObject, 0.6f);
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
