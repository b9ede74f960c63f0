// A plain stand-in for the Unity engine, which does not run here; Engine is the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public Vector2 normalized => x == 0 && y == 0 ? this : this * (1 / (float)Math.Sqrt(x * x + y * y));
    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion { public static Quaternion identity; }

public struct Color
{
    public float a;
    /// <summary>
    /// Only alpha is kept here, and r, g and b are dropped, while Unity's Color stores all four
    /// channels.
    /// </summary>
    public Color(float r, float g, float b, float a) => this.a = a;
}

public static class Mathf { public static float Abs(float f) => Math.Abs(f); }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application
{
    public static bool quit;
    public static void Quit() => quit = true;
}

/// <summary>
/// Fixed at 0.02 s for every frame, while Unity's Time.deltaTime is the measured length of each
/// frame.
/// </summary>
public static class Time { public const float deltaTime = 0.02f, fixedDeltaTime = 0.02f; }

public static class Random
{
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    /// <summary>
    /// An axis that was never set reads 0 in this stub, where Unity throws for an axis that is not
    /// set up.
    /// </summary>
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
}

public class WaitForSeconds
{
    public float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { tag = original.tag };
        copy.transform.position = position;
        foreach (var component in original.components)
        {
            var clone = (Component)component.MemberwiseClone();
            // As the engine does, what pointed at the prefab points at the copy.
            foreach (var field in clone.GetType().GetFields(Engine.Members).Where(f => f.GetValue(clone) == original))
                field.SetValue(clone, copy);
            copy.components.Add(clone);
        }
        Engine.objects.Add(copy);
        return copy;
    }

    public static void Destroy(GameObject obj) => obj.destroyed = true;
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    public List<Component> components = new();
    internal bool destroyed;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Transform
{
    public Vector3 position;
    public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
}

public class Component : Object
{
    public GameObject gameObject;
    internal bool started;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
}

public class Rigidbody2D : Component
{
    public float mass;
    public Vector2 position => transform.position;
    /// <summary>
    /// The move takes effect at once, where Unity applies MovePosition during the next physics
    /// step.
    /// </summary>
    public void MovePosition(Vector2 position) => transform.position = position;
}

public class Collider2D : Component
{
    public Vector2 size;
    public bool isTrigger;
}

public class Collision2D { }

public class Collision { public GameObject gameObject; }

public class SpriteRenderer : Component { public Color color = new Color(1, 1, 1, 1); }

public class Animator : Component
{
    public Dictionary<string, float> values = new();
    public void SetTrigger(string name) => values[name] = 1;
    public void SetFloat(string name, float value) => values[name] = value;
}

public static class Engine
{
    public const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    public static List<GameObject> objects = new();
    public static int frame;
    static List<(MonoBehaviour owner, IEnumerator routine, int due)> routines = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    public static void Clear()
    {
        objects.Clear();
        routines.Clear();
        frame = 0;
    }

    internal static void Run(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add((owner, routine, frame + (int)Math.Round(((WaitForSeconds)routine.Current).seconds / Time.deltaTime)));
    }

    // Start, FixedUpdate, contacts, Update, coroutines, then the destroyed leave.
    public static void Frame()
    {
        foreach (var component in Components().Where(c => !c.started))
        {
            component.started = true;
            Call(component, "Start");
        }
        Components().ForEach(c => Call(c, "FixedUpdate"));
        Contacts();
        Components().ForEach(c => Call(c, "Update"));
        frame++;
        foreach (var r in routines.Where(r => r.due <= frame).ToList())
        {
            routines.Remove(r);
            Run(r.owner, r.routine);
        }
        routines.RemoveAll(r => r.owner.gameObject.destroyed);
        objects.RemoveAll(o => o.destroyed);
    }

    static List<Component> Components() => objects.SelectMany(o => o.components).ToList();

    static void Call(Component component, string message, params object[] args) =>
        component.GetType().GetMethod(message, Members)?.Invoke(component, args);

    // Boxes that begin to overlap.
    static void Contacts()
    {
        var boxes = Components().OfType<Collider2D>().ToList();
        foreach (var (a, b) in boxes.SelectMany((a, i) => boxes.Skip(i + 1).Select(b => (a, b))))
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            if (Math.Abs(p.x - q.x) * 2 >= a.size.x + b.size.x || Math.Abs(p.y - q.y) * 2 >= a.size.y + b.size.y)
                touching.Remove((a, b));
            else if (touching.Add((a, b)))
            {
                var trigger = a.isTrigger || b.isTrigger;
                foreach (var (self, other) in new[] { (a, b), (b, a) })
                    self.gameObject.components.ForEach(c => Call(c, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? other : new Collision2D()));
            }
        }
    }
}
