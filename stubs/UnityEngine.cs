// Stand-in for the Unity engine, with no physics or rendering.
global using Quaternion = System.Numerics.Quaternion;
using System.Reflection;
using N = System.Numerics.Vector3;

namespace UnityEngine;

public enum KeyCode { W, S, A, D, Space, R, C }

public static class Input
{
    static string[] now = [], last = [];
    public static void SetKeys(string[] held) => (last, now) = (now, held);
    public static bool GetKey(KeyCode key) => now.Contains(key.ToString());
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !last.Contains(key.ToString());
    public static bool GetKeyUp(KeyCode key) => last.Contains(key.ToString()) && !GetKey(key);
    /// <summary>
    /// Ignores axisName and gives 1, 0 or -1 from D and A only. Unity instead reads a named input
    /// axis with smoothing.
    /// </summary>
    public static float GetAxis(string axisName) => GetKey(KeyCode.D).CompareTo(GetKey(KeyCode.A));
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => float.Lerp(a, b, t);
}

public record struct Vector3(float x, float y, float z = 0)
{
    public static Vector3 zero => default;
    public float magnitude => ((N)this).Length();
    public static implicit operator N(Vector3 a) => new(a.x, a.y, a.z);
    public static implicit operator Vector3(N a) => new(a.X, a.Y, a.Z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => (N)a + (N)b;
    public static Vector3 operator -(Vector3 a) => -(N)a;
    public static Vector3 operator *(Vector3 a, float d) => (N)a * d;
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => N.Lerp(a, b, t);
    public override string ToString() => ((N)this).ToString("F2");
}

public class Transform
{
    public Vector3 position, localPosition;
    public Quaternion rotation = Quaternion.Identity;
    const float Deg = MathF.PI / 180;
    public Vector3 forward => N.Transform(N.UnitZ, rotation);
    public Vector3 up => N.Transform(N.UnitY, rotation);

    public void Rotate(Vector3 eulers) => rotation *= Quaternion.CreateFromYawPitchRoll(eulers.y * Deg, eulers.x * Deg, eulers.z * Deg);
}

public class Component
{
    /// <summary>
    /// Each component gets its own transform here, while in Unity the components on one GameObject
    /// share one transform.
    /// </summary>
    public Transform transform = new();
    public List<Component> components = [];
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, params object[] value) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, value);
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
}

public class Camera : MonoBehaviour { }
public class Collider : Component { }

public class Rigidbody : Component
{
    public Vector3 velocity, angularVelocity;
}
