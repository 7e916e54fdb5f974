// A plain stand-in for the Unity engine.
global using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public static class Vector3Extensions
{
    extension(Vector3 v)
    {
        public float y => v.Y;
        public Vector3 normalized => Vector3.Normalize(v);

        public static Vector3 Slerp(Vector3 a, Vector3 b, float t) => float.Lerp(a.Length(), b.Length(), t) * Vector3.Transform(a.normalized,
            Quaternion.Slerp(Quaternion.Identity, Quaternion.Normalize(new(Vector3.Cross(a, b), a.Length() * b.Length() + Vector3.Dot(a, b))), t));
    }
}

public class GameObject : List<Component>
{
    public static List<GameObject> all = [];
    public string name, tag;
    public bool kept;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        Add(component);
        return component;
    }

    public T GetComponent<T>() => this.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public string name { get => gameObject.name; set => gameObject.name = value; }
    public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);

    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        var turn = Quaternion.CreateFromAxisAngle(axis.normalized, angle * MathF.PI / 180);
        position = point + Vector3.Transform(position - point, turn);
        rotation = turn * rotation;
    }
}

public class MonoBehaviour : Component
{
}

public class SpriteRenderer : Component
{
    public Color color;
}

public class Collider : Component
{
    public float radius = 0.5f;
}

public class Camera : Component
{
    public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
}

public struct RaycastHit
{
    public Collider collider;
}

public static class Physics
{
    // The nearest collider ahead whose sphere the ray passes through.
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
    {
        // Every collider counts as a sphere of its radius around its position, unlike Unity, which
        // tests the collider's real shape.
        float Along(Collider c) => Vector3.Dot(c.transform.position - origin, direction.normalized);
        hit = new() { collider = GameObject.all.SelectMany(g => g).OfType<Collider>()
            .Where(c => Along(c) > 0 && Vector3.Cross(c.transform.position - origin, direction.normalized).Length() <= c.radius).MinBy(Along) };
        return hit.collider != null;
    }
}

public enum Color { white, red, green }
public enum KeyCode { Escape, F }
public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static CursorLockMode lockState;
    public static bool visible;
}

public static class Screen
{
    public static bool fullScreen;
}

public static class Time
{
    /// <summary>
    /// deltaTime is a fixed 0.1 second per frame here, unlike Unity, which measures the real time
    /// of each frame.
    /// </summary>
    public static float deltaTime = 0.1f, timeSinceLevelLoad;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Input
{
    public static string[] keys;
    public static bool GetKeyDown(KeyCode key) => keys.Contains($"{key}");
    public static bool GetMouseButtonDown(int button) => keys.Contains("Mouse" + button);
}

public static class Application
{
    public static int loadedLevel;
    public static Action<int> build;

    public static void Quit() => Environment.Exit(0);

    public static void LoadLevel(int level)
    {
        GameObject.all.RemoveAll(g => !g.kept);
        Time.timeSinceLevelLoad = 0;
        build(loadedLevel = level);
        Run("Start", g => !g.kept);
    }

    public static void Frame()
    {
        Time.timeSinceLevelLoad += Time.deltaTime;
        Run("Update", g => true);
    }

    static void Run(string method, Predicate<GameObject> which)
    {
        foreach (var b in GameObject.all.FindAll(which).SelectMany(g => g).OfType<MonoBehaviour>().Where(b => GameObject.all.Contains(b.gameObject)))
        {
            // Only non-public instance methods are found, and a behaviour without the method
            // throws here, unlike Unity, which also calls public ones and skips a missing message.
            b.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, null);
        }
    }
}
