/*
 * Builds a mug, a player, a record, a light switch, a splat body and a room as GameObjects
 * carrying the components and field values the behaviours read, then drives them as the engine
 * would. Send broadcasts one message to all six objects, and Hit fakes an impact by setting a
 * speed before sending the impact message. Main sends Start before Update, then logs what each
 * behaviour did.
 */
using UnityEngine;

// Plays Unity's part: builds the room in code, sets public fields as the inspector would, sends Unity's messages.
public class Program
{
    public readonly GameObject mug = new GameObject(), player = new GameObject(), room = new GameObject();
    public readonly Collider record = new GameObject().AddComponent<BoxCollider>();
    public readonly BoxCollider box;
    public readonly shatter shatter;
    public readonly lightswitch lightswitch;
    public readonly splat splat;

    public Program()
    {
        mug.AddComponent<Rigidbody>();
        mug.AddComponent<AudioSource>();
        // The test hits at speeds 2 and 20 fall on either side of the threshold of 5 set here and
        // for shatter and splat.
        mug.AddComponent<NOISE>().hiSpeed = 5;
        shatter = mug.AddComponent<shatter>();
        shatter.hiSpeed = 5;
        shatter.mugMesh = mug.AddComponent<MeshCollider>();
        (shatter.mugObject = new GameObject()).AddComponent<MeshRenderer>();
        (shatter.mughandle = new GameObject()).AddComponent<MeshRenderer>();
        // The mug gets this tagged child before Start is sent, and JobTests expects to find it
        // among shatter.shards by its parent.
        new GameObject { tag = "mug shard" }.transform.parent = mug.transform;
        player.AddComponent<AudioSource>();
        player.AddComponent<musicplater>();
        record.gameObject.AddComponent<VinylRecordHolder>().clip = new AudioClip();
        GameObject sw = new GameObject();
        sw.AddComponent<AudioSource>();
        sw.AddComponent<Animator>();
        (lightswitch = sw.AddComponent<lightswitch>()).light1 = sw.AddComponent<Light>();
        splat = new GameObject().AddComponent<splat>();
        splat.mugBody = splat.gameObject.AddComponent<Rigidbody>();
        splat.box = splat.gameObject.AddComponent<BoxCollider>();
        splat.hiSpeed = 5;
        room.AddComponent<ExampleClass>();
        // The chained assignment gives cracker and Program the same BoxCollider, and Main and the
        // tests pass that collider as the other side of trigger hits.
        room.AddComponent<cracker>().box = box = room.AddComponent<BoxCollider>();
    }

    public void Send(string message)
    {
        // An object with no component that has a method of this name ignores the message.
        foreach (GameObject g in new[] { mug, player, record.gameObject, lightswitch.gameObject, splat.gameObject, room }) g.SendMessage(message);
    }

    // Physics' part: a trigger sees the body's speed; a collision, the speed it hit at.
    public static void Hit(GameObject body, float speed, string message, object other)
    {
        (other is Collision c ? ref c.relativeVelocity : ref body.GetComponent<Rigidbody>().velocity) = new Vector3(0, -speed, 0);
        // The message goes out only after the speed is set, so the handler sees it: Hit(mug, 20,
        // …) with a Collision sets relativeVelocity to (0, -20, 0), magnitude 20, while any other
        // argument sets the Rigidbody's velocity instead, so the body needs a Rigidbody.
        body.SendMessage(message, other);
    }

    public static void Main()
    {
        Program p = new Program();
        p.Send("Start");
        p.Send("Update");
        // Gravity is read after Start, so the log shows the value ExampleClass set.
        Debug.Log($"ExampleClass: gravity {Physics.gravity.x}, {Physics.gravity.y}, {Physics.gravity.z}");
        Hit(p.mug, 20, "OnCollisionEnter", new Collision());
        Hit(p.mug, 20, "OnTriggerEnter", p.box);
        Debug.Log("NOISE: clink at volume " + p.mug.GetComponent<AudioSource>().volume);
        Debug.Log($"shatter: shard shown {p.shatter.shards[0].activeSelf}, mug shown {p.shatter.mugObject.GetComponent<MeshRenderer>().enabled}");
        p.player.SendMessage("OnTriggerEnter", p.record);
        Debug.Log("musicplater: plays the record's clip " + p.player.GetComponent<AudioSource>().isPlaying);
        lightswitch s = p.lightswitch;
        s.turnOn = true;
        p.Send("Update");
        // The on-state is captured here because the next Update, with off set, overwrites
        // intensity and state.
        string on = $"intensity {s.light1.intensity}, state {s.GetComponent<Animator>().state}";
        s.off = true;
        p.Send("Update");
        Debug.Log($"lightswitch: on, {on}; off, intensity {s.light1.intensity}, state {s.GetComponent<Animator>().state}");
        Hit(p.splat.gameObject, 30, "OnTriggerEnter", p.box);
        p.Send("Update");
        Debug.Log("splat: stuck, " + p.splat.mugBody.constraints);
        // Only coroutines started on splat resume, and only those whose WaitForSeconds has run out
        // after 25 seconds.
        p.splat.PassTime(25);
        Debug.Log("splat: 25 s later, " + p.splat.mugBody.constraints);
    }
}
