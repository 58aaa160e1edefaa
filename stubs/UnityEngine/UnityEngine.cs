// Stands in for Unity's UnityEngine, which can't be had here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Vector = System.Numerics.Vector3;

namespace UnityEngine;

public struct Vector3
{
    Vector v;

    public Vector3(float x, float y, float z) => v = new Vector(x, y, z);
    Vector3(Vector v) => this.v = v;

    public static Vector3 zero => default;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.v + b.v);
    public static float Distance(Vector3 a, Vector3 b) => Vector.Distance(a.v, b.v);

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) => new Vector3(current.v + (target.v - current.v) * MathF.Min(1, maxDistanceDelta / Distance(current, target)));
}

public struct Quaternion
{
    public static Quaternion identity;
}

public static class Time
{
    public static float deltaTime;
}

public class WaitForSeconds
{
    public float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Application
{
    public static bool isPlaying = true;

    public static void Quit() => isPlaying = false;
}

public class Object
{
    internal bool destroyed;

    // A component is destroyed with its object.
    public static implicit operator bool(Object o) => o != null && !((o as Component)?.gameObject ?? o).destroyed;

    /// <summary>
    /// Unlike Unity, which clones the original, this stub builds a fresh object from its prefab
    /// function and ignores the rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = original.prefab();
        copy.transform.position = position;
        return copy;
    }

    /// <summary>
    /// Unity delays destruction until after the frame's updates and a destroyed object still tests
    /// true until then; here it tests false at once.
    /// </summary>
    public static void Destroy(GameObject obj) => obj.destroyed = true;
    public static T[] FindObjectsOfType<T>() => Engine.objects.Where(g => g).SelectMany(g => g.components).OfType<T>().ToArray();
}

public class GameObject : Object
{
    public Transform transform;
    public string tag;
    public Func<GameObject> prefab;
    internal List<Component> components;

    public GameObject(params Component[] components)
    {
        this.components = components.ToList();
        transform = GetComponent<Transform>();
        if (transform == null)
        {
            this.components.Add(transform = new Transform());
        }
        this.components.ForEach(c => c.gameObject = this);
        Engine.objects.Add(this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;

    /// <summary>
    /// A method that no behaviour has is skipped silently here, whereas Unity by default logs an
    /// error for a message with no receiver.
    /// </summary>
    public void SendMessage(string methodName, params object[] args) => components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Call(methodName, args));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
}

public class Transform : Component
{
    public Vector3 position;
    public Vector3 lookingAt;
    public Transform parent;

    public void LookAt(Vector3 worldPosition) => lookingAt = worldPosition;
    public void LookAt(Transform target) => lookingAt = target.position;
    public void SetParent(Transform parent) => this.parent = parent;
}

public class RectTransform : Transform
{
}

// A sphere round its object's position.
public class Collider : Component
{
    public float radius = 0.5f;
    internal HashSet<Collider> touching = new();
}

// Nothing is drawn: a screen point is the world point.
public class Camera : Component
{
    public static Camera main = new Camera();
    public Vector3 WorldToScreenPoint(Vector3 position) => position;
}

public class Coroutine
{
    internal string name;
    internal IEnumerator routine;
    internal float left;
}

public class MonoBehaviour : Component
{
    internal bool started;
    internal List<Coroutine> coroutines = new();

    internal void Call(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    public void InvokeRepeating(string methodName, float time, float repeatRate) => StartCoroutine(Repeat(methodName, time, repeatRate)).name = methodName;
    public void CancelInvoke(string methodName) => coroutines.RemoveAll(c => c.name == methodName);

    IEnumerator Repeat(string methodName, float time, float repeatRate)
    {
        yield return new WaitForSeconds(time);
        while (true)
        {
            Call(methodName);
            yield return new WaitForSeconds(repeatRate);
        }
    }

    public Coroutine StartCoroutine(IEnumerator routine) => Run(new Coroutine { routine = routine });

    // Runs to the next wait, which takes over what the frames overran, so that invokes keep their step.
    internal Coroutine Run(Coroutine c)
    {
        if (c.routine.MoveNext())
        {
            // Only WaitForSeconds can be yielded in this stub; yielding null, which Unity takes as
            // a one-frame wait, fails on this cast.
            c.left += ((WaitForSeconds)c.routine.Current).seconds;
            coroutines.Add(c);
        }
        return c;
    }
}

// Unity's own loop, one frame a call.
public static class Engine
{
    internal static List<GameObject> objects = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
        foreach (MonoBehaviour b in behaviours.Where(b => b))
        {
            if (!b.started)
            {
                b.started = true;
                b.Call("Start");
            }
            b.Call("Update");
        }
        foreach (MonoBehaviour b in behaviours)
        {
            foreach (Coroutine c in b.coroutines.ToArray())
            {
                if (b && (c.left -= deltaTime) <= 0)
                {
                    b.coroutines.Remove(c);
                    b.Run(c);
                }
            }
        }
        Collider[] colliders = Object.FindObjectsOfType<Collider>();
        foreach (Collider a in colliders)
        {
            foreach (Collider other in colliders)
            {
                bool near = a != other && Vector3.Distance(a.transform.position, other.transform.position) <= a.radius + other.radius;
                if (a && other && (near || a.touching.Remove(other)))
                {
                    a.gameObject.SendMessage(!near ? "OnTriggerExit" : a.touching.Add(other) ? "OnTriggerEnter" : "OnTriggerStay", other);
                }
            }
        }
        objects.RemoveAll(g => g.destroyed);
    }
}
