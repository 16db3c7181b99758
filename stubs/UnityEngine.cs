// Stands in for the Unity engine: only the members that src/ and example/ call.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// This stub copies only the name with "(Clone)" added and the position, and ignores rotation.
    /// Unity's Instantiate also copies the original's components and children.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new(original.name + "(Clone)") { transform = { position = position } };
}

public class GameObject : Object
{
    private static readonly List<GameObject> all = new();
    private readonly List<Component> components = new();
    public bool activeSelf = true;
    public Transform transform = new();

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
    }

    public static GameObject Find(string name) => all.LastOrDefault(o => o.activeSelf && o.name == name);

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// A component without the named method is skipped silently here. Unity by default logs an
    /// error when no receiver is found.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : [value]);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position;
    public Vector3 eulerAngles;
}

public struct Vector3(float x, float y, float z = 0)
{
    public float x = x, y = y, z = z;

    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
}

public struct Quaternion
{
    public static readonly Quaternion identity;
}

public class AudioClip : Object
{
    public AudioClip(string name) => this.name = name;
}

public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying;

    public void Play() => isPlaying = true;

    public void Stop() => isPlaying = false;
}

public class Collider2D : Component
{
}

public static class Resources
{
    public static T Load<T>(string path) where T : Object
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
        string name = Path.GetFileName(path);
        return Directory.Exists(folder) && Directory.GetFiles(folder, name + ".*").Length > 0 ? (T)Activator.CreateInstance(typeof(T), name) : null;
    }
}
