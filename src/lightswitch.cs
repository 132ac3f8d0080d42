/*
 * Drives a light from public flags polled each frame: setting turnOn or off sets light1's
 * intensity to 1 or 0, plays the matching Animator state and the attached AudioSource once, then
 * clears that flag.
 */
using UnityEngine;

public class lightswitch : MonoBehaviour
{
    Animator anim;
    public Light light1;
    public Light light2;
    AudioSource asource;
    public bool turnOn = false;
    public bool off = false;
    public bool switch1 = false;

    void Start()
    {
        asource = gameObject.GetComponent<AudioSource>();
        anim = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        // While switch1 is set, On1 runs before the turnOn block, so a pending turnOn plays the on
        // state and sound twice in that frame.
        if(switch1)
        {
            On1();
        }

        if (turnOn)
        {
            light1.intensity = 1;
            anim.Play("on"); 
            asource.Play();
            turnOn = false;
        }
        if (off)
        {
            light1.intensity = 0f;
            anim.Play("off");
            off = false;
            asource.Play();
        }
    }

    void On1()
    {
        if(turnOn)
        {
            light1.intensity = 1f;
            anim.Play("on");
            asource.Play();
        }
    }

    void Off1()
    {
        if (!turnOn)
        {
            light1.intensity = 0f;
            anim.Play("off");
            asource.Play();
        }
    }
}
