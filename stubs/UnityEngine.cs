// Stands in for Unity, which does not run here: only the members the scripts call.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
global using Mathf = System.MathF;
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Only null is false here. In Unity, a destroyed object is false too.
    /// </summary>
    public static implicit operator bool(Object obj) => obj != null;

    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        // Unity copies component fields and names the clone with (Clone). This stub builds fresh
        // components with default fields under the same name and ignores rotation.
        GameObject copy = new GameObject(original.name, ((GameObject)original).components.Select(c => c.GetType()).ToArray());
        copy.transform.position = position;
        return copy;
    }

    /// <summary>
    /// Unity defers destruction to the end of the frame and accepts any Object. This stub removes a
    /// GameObject from the scene at once.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.scene.Remove((GameObject)obj);
}

public class GameObject : Object
{
    public static List<GameObject> scene = new List<GameObject>();
    public List<Component> components = new List<Component>();
    public Transform transform = new Transform();

    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        scene.Add(this);
        foreach (Type type in components)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            this.components.Add(component);
        }
    }

    public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

    public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

    public static GameObject Find(string name) => scene.FirstOrDefault(o => o.name == name);
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class ParticleSystem : Component
{
}

public class Transform
{
    public Vector3 position;
    public Vector3 localScale = Vector3.One;
}

public class Renderer : Component
{
    private Material _material;

    public Material material { get => _material; set => _material = new Material { color = value.color }; }
}

public class Material : Object
{
    public Color color;
}

public struct Color
{
    public float r, g, b;

    public static Color HSVToRGB(float H, float S, float V) =>
        new Color { r = Channel(5, H, S, V), g = Channel(3, H, S, V), b = Channel(1, H, S, V) };

    private static float Channel(float n, float H, float S, float V)
    {
        float k = (n + H * 6) % 6;
        return V - V * S * Math.Clamp(Math.Min(k, 4 - k), 0, 1);
    }
}

public class Camera : Component
{
    public static Camera main;
    public float fieldOfView = 60;

    public Camera() => main = this;
}

public static class Resources
{
    public static Dictionary<string, Object> assets = new Dictionary<string, Object>();

    public static Object Load(string path) => assets.GetValueOrDefault(path);
}

public static class Random
{
    private static System.Random _random = new System.Random();

    public static int Range(int min, int max) => _random.Next(min, max);
}

public static class Input
{
    public static Touch[] touches = { };

    public static int touchCount => touches.Length;

    public static Touch GetTouch(int index) => touches[index];
}

public struct Touch
{
    public TouchPhase phase;
    public Vector2 position;
}

public enum TouchPhase
{
    Began,
    Moved
}

public struct Quaternion
{
    public static Quaternion identity;
}
