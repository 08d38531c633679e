// A stand-in for the Unity engine: what the game's scripts and its start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
}

public class Object
{
    /// <summary>
    /// Unlike Unity, the copy here always starts active and gets no child objects; Unity keeps the
    /// original's active state and copies its children.
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
        GameObject copy = new GameObject(original.name) { tag = original.tag };
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform = copy.GetComponent<Transform>();
        return copy;
    }

    /// <summary>
    /// Removes the object at once, while Unity destroys it after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject o) => Engine.objects.Remove(o);

    // As in Unity, only a root object is kept.
    public static void DontDestroyOnLoad(Component c) => c.gameObject.kept |= c.transform.parent == null;
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));
}

public class GameObject : Object
{
    public string name, tag;
    public Transform transform;
    internal List<Component> components = new();
    internal bool active = true, kept;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    internal bool InPlay => active && Engine.objects.Contains(this);
    string Path => transform.parent == null ? name : transform.parent.gameObject.Path + "/" + name;

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => active = value;
    public static GameObject Find(string path) => Engine.InPlay.FirstOrDefault(o => o.Path == path);
}

public class Transform : Component
{
    /// <summary>
    /// A plain field, so moving a parent does not move its children here, unlike Unity.
    /// </summary>
    public Vector3 position;
    public Transform parent;
    double turn;

    public Vector3 forward => new Vector3((float)Math.Sin(turn), 0, (float)Math.Cos(turn));
    public void Rotate(Vector3 eulers) => turn += eulers.y * Math.PI / 180;
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    // Unity's default mode: one 0.02 s step, for a mass of 1.
    public void AddForce(Vector3 force) => velocity += force * 0.02f;
}

public class Collision
{
    public GameObject gameObject;
}

public static class Time
{
    public static float deltaTime;
}

public static class Physics
{
    /// <summary>
    /// Starts at zero here; Unity's default is (0, -9.81, 0).
    /// </summary>
    public static Vector3 gravity;
}

public static class Input
{
    internal static string key;
    public static bool GetKeyDown(string name) => name == key;
}

public static class Engine
{
    public static Dictionary<string, Action> scenes = new();
    public static string scene;
    internal static string next;
    internal static double time;
    internal static List<GameObject> objects = new();
    internal static List<(MonoBehaviour target, string method, double at)> invokes = new();
    static HashSet<object> started = new(), contacts = new();

    public static List<GameObject> InPlay => objects.Where(o => o.active).ToList();

    public static void Load(string name)
    {
        objects.RemoveAll(o => !o.kept);
        next = null;
        scene = name;
        scenes[name]();
    }

    public static void Frame(float deltaTime, string key)
    {
        Time.deltaTime = deltaTime;
        Input.key = key;
        time += deltaTime;
        List<MonoBehaviour> scripts = InPlay.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        scripts.Where(started.Add).ToList().ForEach(s => Call(s, "Start"));
        scripts.ForEach(s => Call(s, "Update"));
        foreach (var i in invokes.Where(i => i.at <= time).ToList())
        {
            invokes.Remove(i);
            if (i.target.gameObject.InPlay)
            {
                Call(i.target, i.method);
            }
        }
        List<GameObject> all = InPlay;
        foreach (Rigidbody body in all.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
        {
            body.velocity += Physics.gravity * deltaTime;
            body.transform.position += body.velocity * deltaTime;
        }
        HashSet<object> touching = new();
        foreach (GameObject a in all)
        {
            foreach (GameObject b in all.Skip(all.IndexOf(a) + 1).Where(b => Touch(a, b) && touching.Add((a, b)) && !contacts.Contains((a, b))))
            {
                foreach (var (o, other) in new[] { (a, b), (b, a) })
                {
                    o.components.OfType<MonoBehaviour>().ToList().ForEach(s => Call(s, "OnCollisionEnter", new Collision { gameObject = other }));
                }
            }
        }
        contacts = touching;
        if (next != null)
        {
            Load(next);
        }
    }

    // A body touches an object within one unit on each axis.
    static bool Touch(GameObject a, GameObject b)
    {
        Vector3 d = a.transform.position - b.transform.position;
        return a.InPlay && b.InPlay && (a.GetComponent<Rigidbody>() ?? b.GetComponent<Rigidbody>()) != null
            && new[] { d.x, d.y, d.z }.All(v => Math.Abs(v) <= 1);
    }

    // Unity calls the scripts' private methods by name.
    static void Call(object target, string method, params object[] args)
    {
        // Only non-public methods are found, so a public Start or Update is never called here,
        // unlike Unity.
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(target, args);
    }
}
