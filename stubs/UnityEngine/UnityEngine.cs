// A plain stand-in for the Unity engine, which can't run here: only what src/Assets and
// example/Piano.cs use.
using System.Collections;
using System.Drawing;
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public class Object { public string name; public override string ToString() => name; }

public class Sprite : Object { }
public class AudioClip : Object { }
public struct Color { }

public class GameObject : Object
{
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        Component.scene.Add(component);
        return component;
    }
}

public class Component : Object
{
    public static List<Component> scene = new();
    public GameObject gameObject;
    public T GetComponent<T>() where T : Component => scene.OfType<T>().FirstOrDefault(c => c.gameObject == gameObject);
}

public class SpriteRenderer : Component { public Sprite sprite; public Color color; }
public class BoxCollider2D : Component { public RectangleF rect; }
/// <summary>
/// Only logs the clip name and ignores the delay, where Unity plays the clip.
/// </summary>
public class AudioSource : Component { public AudioClip clip; public void Play(ulong delay) => Debug.Log($"playing {clip}"); }

public record struct Ray(Vector3 origin, Vector3 direction);
public record struct RaycastHit2D(BoxCollider2D collider) { public static implicit operator bool(RaycastHit2D hit) => hit.collider != null; }

public static class Physics2D
{
    /// <summary>
    /// Ignores the direction and takes the first collider containing the origin point, where Unity
    /// casts along the direction.
    /// </summary>
    public static RaycastHit2D Raycast(Vector3 origin, Vector3 direction) =>
        new(Component.scene.OfType<BoxCollider2D>().FirstOrDefault(c => c.rect.Contains(origin.X, origin.Y)));
}

public class Camera { public static Camera main = new(); public Ray ScreenPointToRay(Vector3 point) => new(point, Vector3.UnitZ); }

public static class Input
{
    public static Vector3 mousePosition;
    public static string buttonDown, buttonUp;
    public static bool GetButtonDown(string buttonName) => buttonName == buttonDown;
    public static bool GetButtonUp(string buttonName) => buttonName == buttonUp;
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class WWW
{
    static HttpClient client = new();
    public string text, error;
    public WWW(string url)
    {
        try { text = client.GetStringAsync(url).Result; }
        catch (AggregateException e) { error = e.InnerException.Message; }
    }
}

public class MonoBehaviour : Component
{
    static List<IEnumerator> routines = new();
    static HashSet<MonoBehaviour> started = new();

    public static void print(object message) => Debug.Log(message);
    /// <summary>
    /// Runs the routine to completion at frame end and ignores yielded values, where Unity resumes
    /// it across frames.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) => routines.Add(routine);

    // The player loop: one frame.
    public static void RunFrame()
    {
        var behaviours = scene.OfType<MonoBehaviour>().ToList();
        foreach (var behaviour in behaviours) if (started.Add(behaviour)) behaviour.Call("Start");
        behaviours.ForEach(behaviour => behaviour.Call("Update"));
        routines.ForEach(routine => { while (routine.MoveNext()) { } });
        routines.Clear();
        Input.buttonDown = Input.buttonUp = null;
    }

    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}
