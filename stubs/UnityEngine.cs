// Stands in for Unity's engine: only the members that src/ calls.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
namespace UnityEngine;

/// <summary>
/// Minimal Unity engine types over System.Numerics, with input read from a key list set each frame.
/// </summary>
public static class Vector3Extensions
{
    extension(Vector3 v)
    {
        public float magnitude => v.Length();
        public static Vector3 zero => Vector3.Zero;
    }
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public Vector3 forward => TransformDirection(Vector3.UnitZ);
    public Vector3 up => TransformDirection(Vector3.UnitY);
    public Vector3 TransformDirection(Vector3 direction) => Vector3.Transform(direction, rotation);

    public void Rotate(Vector3 degrees)
    {
        var d = degrees * MathF.PI / 180;
        rotation *= Quaternion.CreateFromYawPitchRoll(d.Y, d.X, d.Z);
    }
}

public class GameObject
{
    public Transform transform = new();
    public Component[] components;

    public GameObject(params Component[] components) => Array.ForEach(this.components = components, c => c.gameObject = this);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour { }
public class Camera : Behaviour { }
public class Collision { }
public class Time { public const float deltaTime = 1 / 60f; }

public class Rigidbody : Component
{
    public Vector3 velocity, angularVelocity;
}

public enum KeyCode { W, S, R, Space }

// Keys are pressed and let go within a frame.
public static class Input
{
    public static string[] keys = [];
    public static bool GetKey(KeyCode key) => keys.Contains(key.ToString());
    /// <summary>
    /// Unlike Unity, where GetKeyUp is true only on the release frame, this stub is true while the
    /// key is listed.
    /// </summary>
    public static bool GetKeyUp(KeyCode key) => GetKey(key);
    /// <summary>
    /// The axis name is ignored here, unlike Unity; only D and A are read.
    /// </summary>
    public static float GetAxis(string axis) => (keys.Contains("D") ? 1 : 0) - (keys.Contains("A") ? 1 : 0);
    public static bool GetButtonDown(string button) => keys.Contains("C");
}
