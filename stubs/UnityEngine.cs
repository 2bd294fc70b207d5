// Stand-in for the Unity engine: what src/ and the host's part call, and a plain frame loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 right => new Vector3(1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

/// <summary>
/// Here identity is an empty default, not Unity's (0, 0, 0, 1) rotation.
/// </summary>
public struct Quaternion { public static Quaternion identity; }

public class Transform
{
    public Vector3 position;
    /// <summary>
    /// Unlike in Unity, a child does not move with its parent here, because position is a plain
    /// world value.
    /// </summary>
    public Transform parent;
    Vector3 forward = new Vector3(0, 0, 1);

    public int GetChildCount() => Engine.scene.Count(o => o.transform.parent == this);
    public void LookAt(Transform target) => LookAt(target.position);
    public void LookAt(Vector3 point) => forward = Normalize(point + position * -1);

    public void Translate(Vector3 v)
    {
        var right = Normalize(new Vector3(forward.z, 0, -forward.x));
        var up = new Vector3(forward.y * right.z, forward.z * right.x - forward.x * right.z, -forward.y * right.x);
        position = position + right * v.x + up * v.y + forward * v.z;
    }

    static Vector3 Normalize(Vector3 v) => v * (1 / System.MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z));
}

public class Object
{
    /// <summary>
    /// Unity's Instantiate clones the whole object with its components and rotation; this stub
    /// copies only the tag and position, into a new object with no components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new GameObject { tag = original.tag, transform = { position = position } };

    public static void Destroy(GameObject obj, float t) => obj.destroyAt = Time.time + t;
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    internal float destroyAt = float.MaxValue;
    public Transform transform = new Transform();
    List<MonoBehaviour> components = new();

    public GameObject() => Engine.scene.Add(this);
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    // Calls the named method, private or public, on each component.
    public void SendMessage(string methodName, params object[] value)
    {
        foreach (var c in components.ToList())
        {
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value);
        }
    }
}

public class Collision { public GameObject gameObject; public ContactPoint[] contacts; }
public struct ContactPoint { public Vector3 point; }
public class Collider { public GameObject gameObject; }
public static class Time { public static float deltaTime, time, timeScale = 1; }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

// The host's scene and frame loop: Start in an object's first active frame; a load empties the scene.
public static class Engine
{
    public static List<GameObject> scene = new();
    static HashSet<GameObject> started = new();
    public static void Load() => scene.Clear();

    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        foreach (var o in scene.Where(o => o.activeSelf).ToList())
        {
            if (started.Add(o))
            {
                o.SendMessage("Start");
            }
            o.SendMessage("Update");
        }
        scene.RemoveAll(o => o.destroyAt <= Time.time);
    }
}
