// Stands in for the Unity engine.

namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }
    /// <summary>
    /// The bool conversion only tests for null here; in Unity, a destroyed object also converts to
    /// false.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;
    public static T Instantiate<T>(T original, Transform parent = null) where T : Object
    {
        var source = original as GameObject ?? (original as Component).gameObject;
        var clone = (GameObject)source.MemberwiseClone();
        clone.name += "(Clone)";
        clone.components = source.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        clone.components.ForEach(c => c.gameObject = clone);
        clone.transform.parent = parent;
        GameObject.scene.Add(clone);
        return original is GameObject ? clone as T : clone.components[source.components.IndexOf(original as Component)] as T;
    }

    public static void Destroy(GameObject obj, float t) => obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
    public static void DestroyImmediate(GameObject obj) => GameObject.scene.Remove(obj);
}

public class GameObject : Object
{
    public static List<GameObject> scene = [];
    public List<Component> components;
    public float destroyAt = float.PositiveInfinity;
    public Transform transform => (Transform)components[0];

    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        scene.Add(this);
        components = types.Prepend(typeof(Transform)).Select(t => (Component)Activator.CreateInstance(t)).ToList();
        components.ForEach(c => c.gameObject = this);
    }

    public static GameObject Find(string name) => scene.Find(g => g.name == name);
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position, localPosition;
    public Transform parent;
    public Transform Find(string n) => GameObject.scene.Find(g => g.transform.parent == this && g.name == n)?.transform;
    public void SetParent(Transform p) => parent = p;
    /// <summary>
    /// The rotation is ignored here, unlike Unity, which sets both position and rotation.
    /// </summary>
    public void SetLocalPositionAndRotation(Vector3 p, Quaternion r) => localPosition = p;
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
        float k = maxDistanceDelta / MathF.Sqrt(dx * dx + dy * dy + dz * dz);
        return k >= 1 ? target : new Vector3(current.x + dx * k, current.y + dy * k, current.z + dz * k);
    }

    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

public struct Quaternion
{
    public static Quaternion identity;
}

public enum KeyCode
{
    Return
}

public static class Input
{
    public static KeyCode? keyDown;
    public static bool mouseDown;
    public static Vector3 mousePosition;
    public static bool GetKeyDown(KeyCode key) => key == keyDown;
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
}

public class Camera
{
    public static Camera main = new();
    /// <summary>
    /// ScreenToWorldPoint returns the screen point unchanged here, unlike Unity, which projects it
    /// through the camera.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 p) => p;
}

public static class Time
{
    public static float deltaTime = 0.02f, time;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Resources
{
    public static Dictionary<string, Object> assets = [];
    /// <summary>
    /// A missing path throws here, unlike Unity, where Resources.Load returns null.
    /// </summary>
    public static T Load<T>(string path) where T : Object => (T)assets[path];
}

public class SerializeField : Attribute
{
}
