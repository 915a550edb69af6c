// Stand-in for the Unity engine, which can't be had here and is not rebuilt: only the members that
// the game calls. Objects, their hierarchy and components, cloning and destroying, resources from
// the build output's Resources folder, and a frame loop (Engine) that the example and the tests
// drive in place of Unity's player. No rendering, physics or editor.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>
        /// Clones the whole hierarchy of a GameObject, or of a component's GameObject, with its
        /// components and their values; the clone is a root object. For a component, gives the
        /// clone's matching component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            // The clone keeps the original's name, unlike Unity, which appends "(Clone)" to the
            // name of a cloned root.
            GameObject copy = source.Clone();
            // Awake reaches every component, inactive objects included, unlike Unity, which delays
            // Awake on an inactive object until it is first activated.
            copy.SendAll("Awake");
            if (original is GameObject)
            {
                return copy as T;
            }
            return copy.components[source.components.IndexOf((Component)(Object)original)] as T;
        }

        public static void Destroy(Object obj)
        {
            // Only a GameObject is accepted: a component throws InvalidCastException here, unlike
            // Unity, which removes just that component.
            GameObject go = (GameObject)obj;
            if (go.destroyed)
            {
                return;
            }
            // OnDestroy and the destroyed mark come at once, unlike Unity, which destroys the
            // object at the end of the current frame.
            go.SendAll("OnDestroy");
            go.Kill();
            // Once destroyed, leaving its parent or the roots doesn't make it a root again.
            go.transform.parent = null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        // False for a loaded view: only an instantiated one is part of the scene.
        internal readonly bool inScene;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = (Transform)AddComponent(typeof(Transform));
            if (inScene)
            {
                Engine.roots.Add(this);
            }
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes, with no OnEnable, OnDisable or first Awake, unlike Unity.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (inScene)
            {
                // Sent even when the object is inactive, unlike Unity, which waits for the object
                // to become active.
                Engine.Send(c, "Awake");
            }
            return c;
        }

        /// <summary>
        /// The active object at a path whose first name is a root object's.
        /// </summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split(new[] { '/' }, 2);
            GameObject root = Engine.roots.Find(r => r.name == names[0] && r.activeSelf);
            Transform t = root == null ? null : names.Length == 1 ? root.transform : root.transform.Find(names[1]);
            return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
        }

        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name, true);
            copy.activeSelf = activeSelf;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components)
            {
                if (c is Transform)
                {
                    continue;
                }
                // A shallow copy of every field: references to objects inside the original
                // hierarchy still point at the original, unlike Unity, which copies serialized
                // fields only and points such references at the clone.
                Component cc = c.Copy();
                cc.gameObject = copy;
                copy.components.Add(cc);
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Clone().transform.parent = copy.transform;
            }
            return copy;
        }

        internal void SendAll(string message)
        {
            foreach (Component c in components.ToArray())
            {
                Engine.Send(c, message);
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.SendAll(message);
            }
        }

        internal void Kill()
        {
            destroyed = true;
            foreach (Component c in components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Kill();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null)
                {
                    _parent.children.Remove(this);
                }
                else
                {
                    Engine.roots.Remove(gameObject);
                }
                _parent = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                else if (gameObject.inScene && !gameObject.destroyed)
                {
                    Engine.roots.Add(gameObject);
                }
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

        /// <summary>
        /// The child at a path of names separated by '/', inactive ones included; null if none.
        /// </summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null)
                {
                    return null;
                }
            }
            return t;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Logs what it plays and stops; it makes no sound.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
            Debug.Log("sound: play " + clip.name);
        }

        public void Stop()
        {
            Debug.Log("sound: stop " + clip.name);
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public struct Vector2
    {
        public float x;
        public float y;
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("error: " + message);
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

    /// <summary>
    /// Game time: each frame is a fixed deltaTime long, so a run is repeatable.
    /// </summary>
    public static class Time
    {
        public static float deltaTime
        {
            // Fixed, unlike Unity, where deltaTime is the measured length of the last frame.
            get { return 0.02f; }
        }

        public static float time { get; internal set; }
    }

    public static class Application
    {
        /// <summary>
        /// The setting PERSISTENT_DATA_PATH, else the folder "save" beside the program.
        /// </summary>
        public static string persistentDataPath
        {
            get { return Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(AppContext.BaseDirectory, "save"); }
        }
    }

    /// <summary>
    /// Loads from the Resources folder of the build output: a view as a GameObject, a text file as
    /// a TextAsset, a sound file as an AudioClip. The path has no extension; null where no file is.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string name = Path.GetFileName(path);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*") : new string[0];
            if (files.Length == 0)
            {
                return null;
            }
            Object asset;
            if (typeof(T) == typeof(GameObject))
            {
                asset = LoadView(name, File.ReadAllLines(files[0]));
            }
            else if (typeof(T) == typeof(TextAsset))
            {
                asset = new TextAsset { text = File.ReadAllText(files[0]) };
            }
            else
            {
                // Any other type gets an AudioClip, so Load<Sprite> gives null here even where the
                // file exists, unlike Unity.
                asset = new AudioClip();
            }
            asset.name = name;
            return asset as T;
        }

        /// <summary>
        /// A view has one line a node: [-]PATH[: Component(field=value, ...) ...][ [SPRITE NAME]][ = TEXT].
        /// "-" marks a node that starts inactive, "= TEXT" gives it a UILabel, "[NAME]" a UISprite.
        /// </summary>
        private static GameObject LoadView(string name, string[] lines)
        {
            GameObject root = new GameObject(name, false);
            foreach (string line in lines)
            {
                string rest = line.Trim();
                if (rest.Length == 0)
                {
                    continue;
                }
                string text = null;
                string sprite = null;
                string components = "";
                int i = rest.IndexOf(" =");
                if (i >= 0)
                {
                    text = rest.Substring(i + 2).Trim();
                    rest = rest.Substring(0, i);
                }
                if (rest.EndsWith("]"))
                {
                    i = rest.LastIndexOf(" [");
                    sprite = rest.Substring(i + 2, rest.Length - i - 3);
                    rest = rest.Substring(0, i);
                }
                i = rest.IndexOf(':');
                if (i >= 0)
                {
                    components = rest.Substring(i + 1);
                    rest = rest.Substring(0, i);
                }
                Transform node = root.transform;
                foreach (string part in rest.TrimStart('-').Split('/'))
                {
                    Transform next = node.Find(part);
                    if (next == null)
                    {
                        next = new GameObject(part, false).transform;
                        next.parent = node;
                    }
                    node = next;
                }
                node.gameObject.SetActive(!rest.StartsWith("-"));
                if (text != null)
                {
                    node.gameObject.AddComponent<UILabel>().text = text;
                }
                if (sprite != null)
                {
                    node.gameObject.AddComponent<UISprite>().spriteName = sprite;
                }
                foreach (string token in components.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = token.TrimEnd(')').Split('(');
                    Component c = node.gameObject.AddComponent(typeof(Resources).Assembly.GetType(parts[0], true));
                    if (parts.Length == 1)
                    {
                        continue;
                    }
                    foreach (string setting in parts[1].Split(','))
                    {
                        string[] pair = setting.Split('=');
                        FieldInfo field = c.GetType().GetField(pair[0].Trim());
                        field.SetValue(c, Convert.ChangeType(pair[1].Trim(), field.FieldType, CultureInfo.InvariantCulture));
                    }
                }
            }
            return root;
        }
    }
}
