// A plain stand-in for the Unity engine: only what src/ and example/ call.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Vector3Extensions
{
    extension(Vector3)
    {
        public static Vector3 zero => Vector3.Zero;
    }
}

public class GameObject
{
    public static readonly List<GameObject> scene = new();
    readonly List<Component> components = new();
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public static GameObject Find(string name) => scene.Find(o => o.name == name);

    /// <summary>
    /// Unity runs Awake and OnEnable when a script is added to an active object; this stub only
    /// attaches the component.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>() =>
        components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();

    public void SetActive(bool value)
    {
        bool enabling = value && !activeSelf;
        activeSelf = value;
        if (enabling)
        {
            SendMessage("OnEnable");
        }
    }

    /// <summary>
    /// A method that no component has is skipped silently here, whereas Unity's default SendMessage
    /// logs an error.
    /// </summary>
    public void SendMessage(string method, object value = null)
    {
        foreach (var component in components.ToArray())
        {
            var found = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            found?.Invoke(component, value == null ? null : new[] { value });
        }
    }

    /// <summary>
    /// Update also reaches disabled scripts, which Unity skips, and coroutines step once per frame
    /// whatever they yield, so WaitForSeconds does not wait as it does in Unity.
    /// </summary>
    public static void Frame()
    {
        scene.FindAll(o => o.activeSelf).ForEach(o => o.SendMessage("Update"));
        foreach (var script in scene.FindAll(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray())
        {
            script.routines.RemoveAll(routine => !routine.MoveNext());
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();

    public static T FindObjectOfType<T>() where T : class =>
        GameObject.scene.FindAll(o => o.activeSelf).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal readonly List<IEnumerator> routines = new();
    public static void print(object message) => Console.WriteLine(message);
    public void StartCoroutine(IEnumerator routine) => routines.Add(routine);
    public void StopAllCoroutines() => routines.Clear();
}

public class WaitForSeconds
{
    public WaitForSeconds(float seconds) { }
}

public static class Time
{
    public static float deltaTime => 1f / 60;
}

public class Transform : Component
{
    public Transform parent;
    public readonly List<Transform> children = new();
    public Vector3 localPosition;
    public Quaternion localRotation = Quaternion.identity;
    public Vector3 forward;
    /// <summary>
    /// Parent rotation is ignored here, unlike Unity's world position.
    /// </summary>
    public Vector3 position => localPosition + (parent?.position ?? Vector3.Zero);
    public Transform GetChild(int index) => children[index];

    public void SetParent(Transform newParent)
    {
        parent?.children.Remove(this);
        parent = newParent;
        parent?.children.Add(this);
    }

    public void LookAt(Transform target) => forward = target.position - position;
}

public record struct Quaternion(float x, float y, float z, float w)
{
    public static Quaternion identity => new(0, 0, 0, 1);

    public static Quaternion Lerp(Quaternion a, Quaternion b, float t) =>
        new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);

    // Near is equal (== and != follow), as a lerp never quite arrives; hence the constant hash.
    public bool Equals(Quaternion other) => x * other.x + y * other.y + z * other.z + w * other.w > 0.999999f;
    public override int GetHashCode() => 0;
}

public record struct Color(float r, float g, float b)
{
    public static Color green => new(0, 1, 0);
    public static Color white => new(1, 1, 1);
}

public class Material
{
    public readonly Dictionary<string, Color> colors = new();
    public void SetColor(string name, Color value) => colors[name] = value;
}

public class MeshRenderer : Component
{
    public Material material = new();
}

public class Collider : Component;

public class Sprite;

public class AudioSource : Behaviour
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}
