/*
 * Checks each behaviour against the Program scene. xUnit builds a new JobTests, and so a new
 * Program with Start already sent, for every test. Each test drives it with Hit, SendMessage or
 * Update and asserts the results, a slow hit at speed 2 before a fast one at 20 to show the
 * threshold of 5.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    readonly Program p = new Program();

    public JobTests() { p.Send("Start"); }

    [Fact]
    public void NoiseClinksAtVolumeSpeedOverAHundredOnAFastHitOnly()
    {
        AudioSource audio = p.mug.GetComponent<AudioSource>();
        // Speed 2 is under the threshold of 5, so nothing may play.
        Program.Hit(p.mug, 2, "OnCollisionEnter", new Collision());
        Assert.False(audio.isPlaying);
        Program.Hit(p.mug, 20, "OnCollisionEnter", new Collision());
        // The volume is the speed over a hundred: a hit at 20 gives 20 / 100 = 0.2.
        Assert.Equal((true, 0.2f), (audio.isPlaying, audio.volume));
    }

    [Fact]
    public void MusicplaterPlaysOnlyARecordsClip()
    {
        AudioSource audio = p.player.GetComponent<AudioSource>();
        // The BoxCollider carries no VinylRecordHolder, so neither a clip nor playback may follow.
        p.player.SendMessage("OnTriggerEnter", p.box);
        Assert.False(audio.isPlaying);
        Assert.Null(audio.clip);
        p.player.SendMessage("OnTriggerEnter", p.record);
        Assert.True(audio.isPlaying);
        Assert.Same(p.record.GetComponent<VinylRecordHolder>().clip, audio.clip);
    }

    [Fact]
    public void LightswitchTurnsOnThenOff()
    {
        lightswitch s = p.lightswitch;
        s.turnOn = true;
        p.Send("Update");
        // Besides lighting up and playing the switch sound, Update must clear turnOn, or the
        // switch would turn on again on every frame.
        Assert.Equal((1f, "on", true, false), (s.light1.intensity, s.GetComponent<Animator>().state, s.GetComponent<AudioSource>().isPlaying, s.turnOn));
        s.off = true;
        p.Send("Update");
        Assert.Equal((0f, "off"), (s.light1.intensity, s.GetComponent<Animator>().state));
    }

    [Fact]
    public void ShatterShowsShardsAndHidesTheMugOnAHardHitOnly()
    {
        // The shard is picked by its parent, the mug, which Program set before Start.
        GameObject shard = System.Array.Find(p.shatter.shards, g => g.transform.parent == p.mug.transform);
        MeshRenderer mug = p.shatter.mugObject.GetComponent<MeshRenderer>(), handle = p.shatter.mughandle.GetComponent<MeshRenderer>();
        Program.Hit(p.mug, 2, "OnTriggerEnter", p.box);
        Assert.Equal((false, true, true, true), (shard.activeSelf, mug.enabled, handle.enabled, p.mug.GetComponent<MeshCollider>() != null));
        Program.Hit(p.mug, 20, "OnTriggerEnter", p.box);
        Assert.Equal((true, false, false, false), (shard.activeSelf, mug.enabled, handle.enabled, p.mug.GetComponent<MeshCollider>() != null));
    }

    [Fact]
    public void ExampleClassSetsTheGravityOnStart()
    {
        // Vector3 is a struct, so Equal compares x, y and z by value.
        Assert.Equal(new Vector3(9, 9, 9), Physics.gravity);
    }

    [Fact]
    public void SplatSticksOnAHardHitAndComesUnstuck25SecondsLater()
    {
        splat s = p.splat;
        Program.Hit(s.gameObject, 2, "OnTriggerEnter", p.box);
        Assert.False(s.splatted);
        Program.Hit(s.gameObject, 20, "OnTriggerEnter", p.box);
        p.Send("Update");
        Assert.Equal(RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ, s.mugBody.constraints);
        // PassTime lets the 25 seconds of the splat's wait run out, and the test expects the
        // constraints to be cleared.
        s.PassTime(25);
        Assert.Equal((false, RigidbodyConstraints.None), (s.splatted, s.mugBody.constraints));
    }
}
