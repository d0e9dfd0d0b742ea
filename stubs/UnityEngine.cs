// UnityEngine: a plain stand-in for Unity's engine, so that the scripts in src/ build and run with
// no Unity here. It holds only the members that the scripts call, and what the host's part needs to
// create objects and press keys. It renders nothing.
namespace UnityEngine {

    public class Object {

        public string name { get; set; }

        // Copies a component's object to the position, with its own renderer and the same material
        // when the original has one, and returns the copy's transform.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Component source = (Component)original;
            GameObject copy = new GameObject(source.gameObject.name + "(Clone)");
            copy.transform.position = position;
            if (source.renderer != null)
                copy.AddComponent<Renderer>().material = source.renderer.material;
            return copy.transform;
        }
    }

    public class GameObject : Object {

        readonly System.Collections.Generic.List<Component> components = new System.Collections.Generic.List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform { get { return GetComponent<Transform>(); } }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }
    }

    public class Component : Object {

        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
    }

    public class MonoBehaviour : Component {
    }

    public class Transform : Component {

        public Vector3 position { get; set; }
    }

    public class Renderer : Component {

        public Material material { get; set; }
    }

    public class Material : Object {
    }

    public struct Vector3 {

        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float this[int index]
        {
            get { return index switch { 0 => x, 1 => y, 2 => z, _ => throw new System.IndexOutOfRangeException() }; }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion {

        public static readonly Quaternion identity = new Quaternion();
    }

    public static class Random {

        // The upper bound is excluded.
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public static class Input {

        // The keys that are down in the current frame; the host sets it before each Update.
        public static string[] keysDown = new string[0];

        public static bool GetKeyDown(string name)
        {
            return System.Array.IndexOf(keysDown, name) >= 0;
        }
    }

    public static class Debug {

        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Mathf {

        public static float Min(float a, float b)
        {
            return System.MathF.Min(a, b);
        }
    }
}
