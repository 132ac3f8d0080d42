// A plain stand-in for Unity, not the engine: only what src/ and the host (example/) call; values stay as set.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Removes the component at once, whereas Unity destroys it at the end of the frame; given a
    /// GameObject, this does nothing, whereas Unity destroys the object.
    /// </summary>
    public static void Destroy(Object obj) { if (obj is Component c) c.gameObject.components.Remove(c); }
}

public class GameObject : Object
{
    static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();
    public string tag;
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; } = new Transform();

    public GameObject() { all.Add(this); }

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) { activeSelf = value; }
    public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.activeSelf && g.tag == tag).ToArray();

    // Calls that method, private ones too, on each component that has it, as Unity sends its messages.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component c in components.ToArray())
        {
            MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A message that no component receives is silently dropped, whereas Unity's
            // SendMessage by default logs an error.
            m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Transform { public Transform parent; }

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    readonly List<IEnumerator> routines = new();

    public static void print(object message) => Debug.Log(message);

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) routines.Add(routine);
    }

    // Lets seconds pass: each coroutine whose WaitForSeconds has ended goes on.
    public void PassTime(float seconds)
    {
        foreach (IEnumerator r in routines.ToArray())
        {
            if (r.Current is WaitForSeconds w && (w.seconds -= seconds) > 0) continue;
            if (!r.MoveNext()) routines.Remove(r);
        }
    }
}

public class WaitForSeconds
{
    internal float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
}

public static class Physics { public static Vector3 gravity = new Vector3(0, -9.81f, 0); }

[System.Flags]
public enum RigidbodyConstraints
{
    None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezePositionZ = 4,
    FreezeRotationX = 8, FreezeRotationZ = 32, FreezeRotation = FreezeRotationX | 16 | FreezeRotationZ
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public RigidbodyConstraints constraints;
}

public class Collider : Component { }
public class BoxCollider : Collider { }
public class MeshCollider : Collider { }
public class Collision { public Vector3 relativeVelocity; }
public class ControllerColliderHit { }
public class MeshRenderer : Component { public bool enabled = true; }
public class Light : Component { public float intensity; }
public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip clip;
    public float volume = 1;
    public bool isPlaying { get; private set; }
    public void Play() { isPlaying = true; }
}

public class Animator : Component
{
    public string state { get; private set; }
    public void Play(string stateName) { state = stateName; }
}
