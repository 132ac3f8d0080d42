/*
 * Sticks a mug in place after a fast trigger hit: OnTriggerEnter compares the Rigidbody's speed
 * with hiSpeed, sets splatted and starts Unstick; while splatted, Update reapplies a full freeze
 * of rotation and position each frame, and after 25 seconds Unstick clears the flag and releases
 * every constraint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class splat : MonoBehaviour
{
    public bool active = false;
    public BoxCollider box;
    public Rigidbody mugBody;
    public float hiSpeed;
    public bool splatted = false;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(splatted)
        {
            // The first assignment replaces any earlier constraints; the following lines OR in
            // each position axis, so all six axes end up frozen.
            mugBody.constraints = RigidbodyConstraints.FreezeRotation;
            mugBody.constraints |= RigidbodyConstraints.FreezePositionY;
            mugBody.constraints |= RigidbodyConstraints.FreezePositionX;
            mugBody.constraints |= RigidbodyConstraints.FreezePositionZ;
        }
    }

    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        print("splat");
        mugBody.constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
    }
    
    void OnTriggerEnter(Collider other)
    {
        float spd = mugBody.velocity.magnitude;
        Debug.Log("trigger velocity" + spd);
        if (spd > hiSpeed)
        {
            print("splat");
            splatted = true;
            // Each fast hit starts its own timer, so the first timer to finish unfreezes the mug
            // even if a later hit started another.
            StartCoroutine(Unstick());
        }
    }

    void OnCollision(Collider other)
    {
        print("splat");
        mugBody.constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
        mugBody.constraints = RigidbodyConstraints.FreezePositionY;
        mugBody.constraints = RigidbodyConstraints.FreezePositionX;
        mugBody.constraints = RigidbodyConstraints.FreezePositionZ;
    }

    public IEnumerator Unstick()
    {
        splatted = true;
        yield return new WaitForSeconds(25);
        splatted = false;
        mugBody.constraints = RigidbodyConstraints.None;
        yield return null;
    }
}
