// Plain stand-in for the Unity engine, not rebuilt: what the scripts call and what playing its part takes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class SerializeField : Attribute { }

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
    public static void print(object message) => Console.WriteLine(message);
    /// <summary>
    /// Runs the coroutine to its end at once, sleeping the thread for each WaitForSeconds, unlike
    /// Unity, which spreads it over later frames.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
            if (routine.Current is WaitForSeconds w) System.Threading.Thread.Sleep((int)(w.seconds * 1000));
    }
}

public class GameObject
{
    public string tag = "Untagged";
    public Transform transform = new();
    public bool activeSelf { get; private set; } = true;
    readonly List<Component> components = new();
    public GameObject gameObject => this;
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// A message that no component takes is skipped silently here, unlike Unity, which by default
    /// logs an error.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value });
    }
}

public class Transform
{
    public Vector3 position, forward = Vector3.forward;
    public void LookAt(Vector3 worldPosition) => forward = (worldPosition - position).normalized;
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 forward => new(0, 0, 1);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => this * (1 / magnitude);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

public struct Quaternion
{
    N.Quaternion q;
    const float D = MathF.PI / 180;
    // Degrees, in Unity's order: z, x, then y.
    public static Quaternion Euler(float x, float y, float z) => new() { q = N.Quaternion.CreateFromYawPitchRoll(y * D, x * D, z * D) };
    public static Vector3 operator *(Quaternion r, Vector3 v) { var t = N.Vector3.Transform(new(v.x, v.y, v.z), r.q); return new(t.X, t.Y, t.Z); }
}

public static class Mathf
{
    public static int FloorToInt(float f) => (int)MathF.Floor(f);
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Time { public static float timeScale = 1, deltaTime; }
public static class AudioListener { public static float volume = 1; }

/// <summary>
/// An axis that is not set gives 0 here, unlike Unity, which throws for an axis that is not set up.
/// </summary>
public static class Input { public static readonly Dictionary<string, float> axes = new(); public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName); }

public class Camera : Component { public static Camera main; }
public class Collider : Component { }
public class Collision { public GameObject gameObject; }
public enum ForceMode { Impulse }

// Mass 1: an impulse adds to the velocity.
public class Rigidbody : Component { public Vector3 velocity; public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force; }

public class Animator : Component
{
    readonly Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }

public static class Application { public static int loadedLevel; public static void LoadLevel(int index) => loadedLevel = index; }
