// Stand-in for the Unity engine (UnityEngine): only what the scripts and the example call. New objects start inactive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class AudioClip { }
public class MaterialPropertyBlock { }
public class Material { public Color color; }
public class WaitForSeconds { internal float seconds; public WaitForSeconds(float _seconds) => seconds = _seconds; }
public struct Quaternion { public static Quaternion identity => default; }
public struct Vector3 { public float x, y, z; public Vector3(float _x, float _y, float _z) { x = _x; y = _y; z = _z; } }
public struct Color { public float r, g, b, a; public Color(float _r, float _g, float _b, float _a) { r = _r; g = _g; b = _b; a = _a; } }
public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f); }
/// <summary>
/// Excludes max, as NextDouble is below 1; Unity's float Range can also return max.
/// </summary>
public static class Random { public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min); }
/// <summary>
/// Fixed at 1/60 s whatever the real frame time, unlike Unity, where deltaTime measures the last
/// frame.
/// </summary>
public static class Time { public static float deltaTime => 1f / 60f; }

public class Object
{
    public string name { get; set; }

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)");
        copy.components.Clear();
        foreach (var c in original.components) { var k = (Component)c.MemberwiseClone(); k.gameObject = copy; copy.components.Add(k); }
        // References to the original's own components go to the copy's; each copy gets its own material.
        foreach (var k in copy.components)
            foreach (var f in k.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object v = f.GetValue(k);
                if (v is Component o && o.gameObject == original) f.SetValue(k, copy.components[original.components.IndexOf(o)]);
                else if (v is Material m) f.SetValue(k, new Material { color = m.color });
            }
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        // Always activates the clone, unlike Unity, where cloning an inactive original gives an
        // inactive copy; its Awake and OnEnable therefore run here at once.
        copy.SetActive(true);
        return copy;
    }
}

public class ScriptableObject : Object { public static T CreateInstance<T>() where T : ScriptableObject, new() => new T(); }

public class GameObject : Object
{
    internal readonly List<Component> components = new();
    public bool activeSelf { get; private set; }
    public Transform transform => (Transform)components[0];

    public GameObject(string _name) { name = _name; AddComponent<Transform>(); Engine.objects.Add(this); }
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool _value)
    {
        if (activeSelf == _value) return;
        activeSelf = _value;
        foreach (var b in components.OfType<MonoBehaviour>().ToList())
            if (_value)
            {
                if (Engine.awoken.Add(b)) Engine.Call(b, "Awake");
                Engine.Call(b, "OnEnable");
            }
            else
            {
                Engine.Call(b, "OnDisable");
                b.StopAllCoroutines();
            }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component { public Vector3 position, localScale = new Vector3(1f, 1f, 1f); public Quaternion rotation; }
public class Collider : Component { public bool enabled = true; }
public class Renderer : Component { public Material material = new Material(); }

public class Coroutine
{
    internal MonoBehaviour owner; internal IEnumerator body; internal Coroutine child; internal float resumeAt;

    internal void Step()
    {
        if (!body.MoveNext()) { Engine.routines.Remove(this); return; }
        resumeAt = Engine.now + (body.Current is WaitForSeconds w ? w.seconds : 0f);
        child = body.Current as Coroutine;
    }
}

public class MonoBehaviour : Component
{
    public Coroutine StartCoroutine(IEnumerator _routine)
    {
        var c = new Coroutine { owner = this, body = _routine };
        Engine.routines.Add(c);
        c.Step();
        return c;
    }

    public void StopAllCoroutines() => Engine.routines.RemoveAll(c => c.owner == this);

    public void InvokeRepeating(string _method, float _time, float _repeatRate) => Engine.invokes.Add((this, _method, _repeatRate, new[] { Engine.now + _time }));
    public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.owner == this);
}

public static class Engine
{
    internal static float now;
    internal static readonly List<GameObject> objects = new();
    internal static readonly HashSet<MonoBehaviour> awoken = new(), started = new();
    internal static readonly List<Coroutine> routines = new();
    internal static readonly List<(MonoBehaviour owner, string method, float rate, float[] next)> invokes = new();
    static HashSet<(Collider, Collider)> touching = new();

    public static void Reset()
    {
        now = 0f;
        objects.Clear(); awoken.Clear(); started.Clear(); routines.Clear(); invokes.Clear(); touching.Clear();
    }

    // One frame of 1/60 s: pending Starts, due invokes, coroutines, then contacts that begin.
    public static void Step()
    {
        // No Update or FixedUpdate is ever called, and trigger contacts run after coroutines,
        // whereas Unity handles physics and triggers before Update.
        const float early = 1e-4f;
        now += Time.deltaTime;
        foreach (var b in Active<MonoBehaviour>())
            if (started.Add(b)) Call(b, "Start");
        foreach (var i in invokes.ToList())
            if (invokes.Contains(i) && now >= i.next[0] - early) { i.next[0] += i.rate; Call(i.owner, i.method); }
        foreach (var c in routines.ToList())
            if (routines.Contains(c) && !routines.Contains(c.child) && now >= c.resumeAt - early) c.Step();
        var colliders = Active<Collider>();
        var contacts = new HashSet<(Collider, Collider)>();
        for (int i = 0; i < colliders.Count; i++)
            for (int j = i + 1; j < colliders.Count; j++)
            {
                Collider a = colliders[i], b = colliders[j];
                // Any two enabled colliders on active objects whose boxes overlap count as a
                // contact, unlike Unity, which also needs a trigger flag and a Rigidbody;
                // OnTriggerEnter goes once per new contact, to both objects.
                if (!Touch(a, b) || !contacts.Add((a, b)) || touching.Contains((a, b))) continue;
                foreach (var (c, other) in new[] { (a, b), (b, a) })
                    foreach (var m in c.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, "OnTriggerEnter", other);
            }
        touching = contacts;
    }

    static List<T> Active<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();

    // Boxes: centred on the position, sized by localScale.
    static bool Touch(Collider a, Collider b) => a.enabled && b.enabled && a.gameObject.activeSelf && b.gameObject.activeSelf
        && Near(a, b, v => v.x) && Near(a, b, v => v.y) && Near(a, b, v => v.z);

    static bool Near(Collider a, Collider b, Func<Vector3, float> axis) =>
        Math.Abs(axis(a.transform.position) - axis(b.transform.position)) * 2 <= axis(a.transform.localScale) + axis(b.transform.localScale);

    internal static void Call(object _target, string _method, params object[] _args) =>
        _target.GetType().GetMethod(_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(_target, _args);
}
