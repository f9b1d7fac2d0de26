// Stand-in for the Unity engine, which can't be had here: only the members that src/ calls, and the
// Engine class through which the start builds scenes, runs frames and presses keys. A frame is 0.02 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<int, Action> Builders = new();
        public static List<GameObject> Objects = new();
        public static int Loaded = -1;
        internal static bool Building;
        internal static double Clock;
        internal static List<Coroutine> Routines = new();
        static int? pending;
        static readonly HashSet<KeyCode> pressed = new();

        public static IEnumerable<MonoBehaviour> Scripts() =>
            Objects.SelectMany(o => o.Components.OfType<MonoBehaviour>()).ToList();

        // Calls a script's message, public or not; what it throws is printed and the frame goes on.
        public static void Call(object target, string message, params object[] args)
        {
            var method = target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            try { method?.Invoke(target, args); }
            catch (TargetInvocationException e) { Print("error: " + e.InnerException.Message); }
        }

        public static void Print(string line) => Console.WriteLine(line);

        public static void Press(KeyCode key) => pressed.Add(key);

        internal static bool IsPressed(KeyCode key) => pressed.Contains(key);

        internal static void Load(int index) => pending = index;

        public static void Frame()
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            Clock += Time.deltaTime;
            foreach (var script in Scripts())
                if (script.isActiveAndEnabled && !script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (var script in Scripts())
                if (script.isActiveAndEnabled)
                    Call(script, "Update");
            foreach (var routine in Routines.ToList())
                if (!routine.owner.gameObject.activeInHierarchy)
                    Routines.Remove(routine);
                else if (Clock >= routine.due - 1e-4)
                    routine.Step();
            pressed.Clear();
            if (pending is int index)
            {
                pending = null;
                Open(index);
            }
        }

        // Unloads the scene and builds the one at index with the builder that the start registered.
        public static void Open(int index)
        {
            if (!Builders.TryGetValue(index, out var build))
            {
                Print($"error: scene {index} is not in the build");
                return;
            }
            foreach (var script in Scripts())
                if (script.isActiveAndEnabled)
                    Call(script, "OnDisable");
            Objects = new();
            Routines.Clear();
            Building = true;
            build();
            Building = false;
            Loaded = index;
            Print($"scene {index}");
        }
    }

    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly List<Component> Components = new();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Components.Add(component);
            return component;
        }

        public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>
        /// Only this object's own scripts get OnEnable or OnDisable, and the change is printed. In
        /// Unity, the scripts of children that are active in the hierarchy get these messages as
        /// well.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            if (!Engine.Building)
                Engine.Print((value ? "shown " : "hidden ") + name);
            foreach (var script in Components.OfType<MonoBehaviour>().ToList())
                if (script.enabled)
                    Engine.Call(script, value ? "OnEnable" : "OnDisable");
        }

        public void SendMessage(string message, object arg)
        {
            foreach (var script in Components.OfType<MonoBehaviour>().ToList())
                Engine.Call(script, message, arg);
        }

        public static GameObject Find(string name) =>
            Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>
        /// A tag that no active object carries gives null in this stub, whereas Unity throws for a
        /// tag not defined in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the routine to its first yield at once; the frames take it on from there.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.Routines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double due;

        internal void Step()
        {
            try
            {
                if (routine.MoveNext())
                {
                    due = Engine.Clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
                    return;
                }
            }
            catch (Exception e) { Engine.Print("error: " + e.Message); }
            Engine.Routines.Remove(this);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        readonly List<Transform> children = new();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];

        public void LookAt(Transform target)
        {
            float x = target.position.x - position.x, z = target.position.z - position.z;
            float pitch = MathF.Atan2(position.y - target.position.y, MathF.Sqrt(x * x + z * z));
            eulerAngles = new Vector3(pitch * 180 / MathF.PI, MathF.Atan2(x, z) * 180 / MathF.PI, 0);
        }

        /// <summary>
        /// Angles add without wrapping, so they can go negative or pass 360; Unity's eulerAngles
        /// always read back in 0 to 360.
        /// </summary>
        public void Rotate(float x, float y, float z) =>
            eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance <= maxDistanceDelta || distance == 0)
                return target;
            float f = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * f, current.y + (target.y - current.y) * f, current.z + (target.z - current.z) * f);
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying never turns false after Play here, whereas in Unity it does when the clip
        /// ends. Unity's Play also returns a bool.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Play(string animation) => isPlaying = true;
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    // Keeps ints in memory for the run.
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> Saved = new();
        public static int GetInt(string key) => Saved.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => Saved[key] = value;
    }

    public static class Application
    {
        public static int loadedLevel => Engine.Loaded;
        public static void LoadLevel(int index) => Engine.Load(index);
        /// <summary>
        /// This and Quit only print a line, whereas Unity opens the URL or quits the player.
        /// </summary>
        public static void OpenURL(string url) => Engine.Print("url: " + url);
        public static void Quit() => Engine.Print("quit");
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Only prints the clip's name; no sound plays.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Print("sound: " + clip.name);
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.IsPressed(key);
    }

    /// <summary>
    /// Has no members here, unlike Unity's Random.
    /// </summary>
    public static class Random { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(int index) => Engine.Load(index);
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.Loaded };
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Slider : MonoBehaviour
    {
        public float minValue, maxValue = 1;
        float current;
        public float value
        {
            get => current;
            set => current = Math.Clamp(value, minValue, maxValue);
        }
    }
}

namespace UnityEngine.Advertisements { }
