// A plain stand-in for the Unity engine, which does not run here: only what the scripts call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public static Vector2 zero => new Vector2();

    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

    public override string ToString() => $"({x}, {y})";
}

public struct Quaternion
{
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        var copies = new Dictionary<GameObject, GameObject>();
        GameObject Copy(GameObject original)
        {
            var copy = copies[original] = new GameObject();
            copy.children.AddRange(original.children.Select(Copy));
            copy.components.AddRange(original.components.Select(component => (Component)component.MemberwiseClone()));
            return copy;
        }
        var copy = Copy(original);
        copy.transform.position = position;
        foreach (var component in copies.Values.SelectMany(o => o.components))
        {
            // As in Unity, fields naming a copied object, gameObject too, name its copy.
            foreach (var field in component.GetType().GetFields())
            {
                if (field.GetValue(component) is GameObject named && copies.ContainsKey(named))
                {
                    field.SetValue(component, copies[named]);
                }
            }
            component.Call("Awake");
            component.Call("OnEnable");
        }
        return copy;
    }

    /// <summary>
    /// Removes the object and its children from live at once, whereas Unity destroys them only
    /// after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj)
    {
        GameObject.live.Remove(obj);
        obj.children.ForEach(Destroy);
    }
}

public class GameObject : Object
{
    public static List<GameObject> live = new();

    public List<GameObject> children = new();
    public List<Component> components = new();
    public Transform transform = new();
    public string tag;

    public GameObject()
    {
        live.Add(this);
    }

    public bool CompareTag(string tag) => this.tag == tag;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        component.Call("Awake");
        component.Call("OnEnable");
        return component;
    }

    public void SendMessage(string methodName, object value = null) => components.ForEach(component => component.Call(methodName, value));
}

public class Component : Object
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string methodName, object value = null)
    {
        var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector2 position;
    public Quaternion rotation;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Collider2D : Component
{
}

public static class Time
{
    public static float deltaTime;
}

public static class Random
{
    /// <summary>
    /// The maximum is never returned here, since NextSingle stays below one, while Unity's float
    /// Range includes it.
    /// </summary>
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Application
{
    public static bool quitRequested;

    /// <summary>
    /// Only sets a flag, whereas Unity closes the running player.
    /// </summary>
    public static void Quit() => quitRequested = true;
}
