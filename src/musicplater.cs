using UnityEngine;

public class musicplater : MonoBehaviour
{
    AudioSource audio1;
    // Start is called before the first frame update
    void Start()
    {
        audio1 = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only objects carrying a VinylRecordHolder are handled. Their clip replaces the current one
    /// and Play restarts it from the start.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        VinylRecordHolder record = other.GetComponent<VinylRecordHolder>();
        if (record != null)
        {
            audio1.clip = record.clip;
            audio1.Play();
        }
    }
}
