// Stand-in for the Unity engine (UnityEngine): the calls the game's scripts make, with no physics and no rendering.
// Engine.cs plays the frames; positions and rotations are plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // an Object is false when it is null or destroyed
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        public static Object FindObjectOfType(Type type)
        {
            // Any component of the loaded scene counts, even one on an inactive object, unlike
            // Unity, which skips inactive objects.
            return Engine.objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
        }

        // copies the object with its children and its components' field values, as name(Clone)
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, and a component throws InvalidCastException,
            // while Unity copies the component's whole object.
            GameObject copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // This takes effect at once and leaves a destroyed component in its object's list,
            // unlike Unity, which destroys after the current update loop and removes the
            // component.
            obj.destroyed = true;
            GameObject gameObject = obj as GameObject;
            if (gameObject == null)
                return;
            Engine.objects.Remove(gameObject);
            foreach (Transform child in gameObject.transform.children.ToArray())
                Destroy(child.gameObject);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal List<Component> components = new List<Component>();

        // a new object joins the loaded scene
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        internal bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // This only sets the flag, so no OnEnable or OnDisable is sent, unlike Unity.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable runs on the new component, unlike Unity.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        // calls the method, public or not, on each component that has it (what the physics sends)
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    Engine.Call(method, component, value);
            }
        }

        public static GameObject Find(string name)
        {
            // This matches the whole name only, unlike Unity, which also takes a path such as
            // parent/child.
            return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            copy.transform.parent = parent;
            foreach (Component component in components)
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in transform.children)
                child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            // In this shallow copy, fields that refer to objects in the original's hierarchy still
            // point there, unlike Unity, which redirects them into the clone.
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// This is a plain value, so a child does not move with its parent, unlike Unity's world
        /// position.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;
        internal List<Transform> children = new List<Transform>();
        private Transform m_Parent;

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation.eulerAngles = value; }
        }

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                m_Parent?.children.Remove(this);
                m_Parent = value;
                m_Parent?.children.Add(this);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // turns to face the target, about the vertical axis
        public void LookAt(Transform target)
        {
            // This turns about the vertical axis only, unlike Unity, which also tilts toward the
            // target.
            double angle = Math.Atan2(target.position.x - position.x, target.position.z - position.z);
            eulerAngles = new Vector3(0, (float)(angle * 180 / Math.PI), 0);
        }
    }

    public class Sprite : Object
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Animator : Behaviour
    {
    }

    public class Renderer : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public float drag;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Vector3 relativeVelocity;
        public GameObject gameObject;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }
    }

    public struct Vector2
    {
    }

    // holds the Euler angles only
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public struct Color
    {
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public static Color red
        {
            get { return new Color(1, 0, 0); }
        }

        public static Color yellow
        {
            get { return new Color(1, 0.92f, 0.016f); }
        }

        public static Color blue
        {
            get { return new Color(0, 0, 1); }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public enum HorizontalWrapMode
    {
        Overflow
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Mathf
    {
        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.key == key;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Console.WriteLine("Vibrate");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // asked during a frame, the scene changes at its end
        public static void LoadLevel(string name)
        {
            if (Engine.inFrame)
                Engine.loading = name;
            else
                Engine.Load(name);
        }

        public static void Quit()
        {
            Engine.Ended = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    // keeps its keys in PlayerPrefs.txt in the working folder, one "key<tab>value" a line
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, string> keys;

        private static Dictionary<string, string> Keys
        {
            get
            {
                if (keys == null)
                {
                    keys = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                        foreach (string line in File.ReadAllLines(FileName))
                            keys[line.Split('\t')[0]] = line.Split('\t')[1];
                }
                return keys;
            }
        }

        public static string GetString(string key)
        {
            string value;
            return Keys.TryGetValue(key, out value) ? value : string.Empty;
        }

        public static int GetInt(string key)
        {
            int value;
            // A key stored by SetString parses here too, unlike Unity, which gives the default for
            // a key stored as another type.
            return int.TryParse(GetString(key), out value) ? value : 0;
        }

        public static float GetFloat(string key)
        {
            float value;
            return float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static void SetString(string key, string value)
        {
            Keys[key] = value;
            // Each set rewrites the whole file at once, where Unity writes on Save or on quit.
            File.WriteAllLines(FileName, Keys.Select(k => k.Key + "\t" + k.Value));
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void SetFloat(string key, float value)
        {
            SetString(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void DeleteAll()
        {
            Keys.Clear();
            File.WriteAllLines(FileName, new string[0]);
        }
    }
}
