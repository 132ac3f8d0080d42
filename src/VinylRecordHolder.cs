using UnityEngine;

public class VinylRecordHolder : MonoBehaviour
{
	/// <summary>
	/// Clip that a musicplater plays when this object enters its trigger.
	/// </summary>
	public AudioClip clip;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
