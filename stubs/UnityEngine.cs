// Stand-in for the Unity engine, with Engine as its frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    bool destroyed;

    /// <summary>
    /// Destroys the object and its children at once, whereas Unity defers destruction until after
    /// the current Update loop.
    /// </summary>
    public static void Destroy(Object obj)
    {
        obj.destroyed = true;
        foreach (var g in Engine.objects)
            if (g.transform.parent?.gameObject == obj)
                Destroy(g);
    }

    public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = new() { gameObject = this };
        Engine.objects.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        Engine.behaviours.Add(component);
        // Awake runs even on an inactive GameObject here, whereas Unity waits until the object is
        // activated.
        Engine.Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>() where T : MonoBehaviour => (T)Engine.behaviours.Find(b => b is T && b.gameObject == this);

    /// <summary>
    /// Inactive objects are found too, whereas Unity returns only active ones.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(g => g.tag == tag && g);
}

public class Transform
{
    public GameObject gameObject;
    public Transform parent;

    public Transform GetChild(int index) => Engine.objects.FindAll(g => g.transform.parent == this)[index].transform;
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public bool enabled = true;

    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
}

public class AudioSource : MonoBehaviour
{
    public void Play() => System.Console.WriteLine("Sound: " + gameObject.name);
}

public class WaitForSeconds
{
    public double at;

    public WaitForSeconds(float seconds) => at = Engine.time + seconds;
}

public static class Time
{
    public static float deltaTime;
}

public static class Mathf
{
    public static int CeilToInt(float f) => (int)System.Math.Ceiling(f);
}

public static class PlayerPrefs
{
    static Dictionary<string, int> values = new();

    public static void SetInt(string key, int value) => values[key] = value;

    public static int GetInt(string key) => values.GetValueOrDefault(key);
}

public static class Engine
{
    public static List<GameObject> objects = new();
    public static List<MonoBehaviour> behaviours = new();
    public static double time;
    static HashSet<MonoBehaviour> started = new();
    static List<IEnumerator> waits = new();

    public static void LoadScene()
    {
        objects.Clear();
        behaviours.Clear();
        waits.Clear();
    }

    public static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext())
            waits.Add(routine);
    }

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        time += deltaTime;
        foreach (var behaviour in behaviours.ToArray())
            if (behaviour.enabled)
            {
                if (started.Add(behaviour))
                    Call(behaviour, "Start");
                Call(behaviour, "Update");
            }
        foreach (var routine in waits.ToArray())
            if (time >= ((WaitForSeconds)routine.Current).at)
            {
                waits.Remove(routine);
                Resume(routine);
            }
    }

    public static void Call(MonoBehaviour behaviour, string method) =>
        behaviour.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(behaviour, null);
}
