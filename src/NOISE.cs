using UnityEngine;

public class NOISE : MonoBehaviour
{
    AudioSource audio1;
    public float hiSpeed;
    public Collider collide;

    // Start is called before the first frame update
    void Start()
    {
        
        audio1 = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision collision)
    {
        print("ball");
        float spd = collision.relativeVelocity.magnitude;
        // Impacts at or below hiSpeed stay silent.
        if (spd > hiSpeed)
        {
            // An impact speed of 50 gives volume 0.5. AudioSource clamps anything above 1.
            audio1.volume = spd/100;
            audio1.Play();
        }
    }
}
