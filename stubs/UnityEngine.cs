// Stand-in for the Unity engine, which is not rebuilt: what the game's scripts and the host call, and
// a frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        GameObject Owner => this as GameObject ?? (this as Component)?.gameObject;

        /// <summary>
        /// Marks the owner's whole tree, even when a component is passed, unlike Unity, which
        /// removes only that component and does so after the current update loop.
        /// </summary>
        public static void Destroy(Object obj) => obj.Owner.Tree().ToList().ForEach(o => o.destroyed = true);

        public static void DontDestroyOnLoad(Object obj) => obj.Owner.Tree().ToList().ForEach(o => o.kept = true);

        // The components of the active, live objects.
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.All.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();

        public static implicit operator bool(Object obj) => obj is not null && obj.Owner?.destroyed != true;
    }

    public class GameObject : Object
    {
        // The live objects, in the order they were made.
        public static readonly List<GameObject> All = new();

        public string tag = "Untagged";
        internal bool active = true, destroyed, kept;
        internal readonly GameObject parent;
        internal readonly List<GameObject> children = new();
        internal readonly List<Component> components = new();

        /// <summary>
        /// The second argument is a parent, which Unity's constructor does not take; Unity takes
        /// component types there.
        /// </summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            parent?.children.Add(this);
            All.Add(this);
        }

        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        /// <summary>
        /// Awake waits here for the next frame, whereas Unity calls it inside AddComponent on an
        /// active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        // Itself and all below it, depth first.
        internal IEnumerable<GameObject> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            Tree().Where(o => includeInactive || o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public bool CompareTag(string tag) => gameObject.tag == tag;

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class MonoBehaviour : Component
    {
        readonly List<IEnumerator> coroutines = new();

        /// <summary>
        /// Returns nothing here, whereas Unity's StartCoroutine returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add(routine);
        }

        internal void StepCoroutines()
        {
            foreach (var routine in coroutines.ToList())
            {
                // Waits count scaled time, so nothing waits out while time is frozen.
                if (routine.Current is WaitForSeconds wait && (wait.seconds -= Time.deltaTime * Time.timeScale) > 1e-4f)
                    continue;
                if (!routine.MoveNext())
                    coroutines.Remove(routine);
            }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        /// <summary>
        /// A fixed step here; in Unity this is the measured frame time.
        /// </summary>
        public static float deltaTime = 0.02f;
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit() => quitRequested = true;
    }

    // Saved in PlayerPrefs.txt in the working folder, one key=value a line.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        // Read once; each change is written back at once.
        static readonly Dictionary<string, string> prefs = File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new();

        public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;

        public static void SetInt(string key, int value)
        {
            prefs[key] = value.ToString();
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class Collider : Component { }

    public struct WheelHit { public Collider collider; }

    public class WheelCollider : Collider
    {
        // Set by the host; none: the wheel is in the air.
        public Collider ground;

        public bool isGrounded => ground != null;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { collider = ground };
            return isGrounded;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play() => Console.WriteLine("music: " + clip.name);
    }

    public static class Engine
    {
        static readonly HashSet<MonoBehaviour> awoken = new(), started = new();

        public static void Run(float seconds)
        {
            for (float time = 0; time < seconds - 1e-4f; time += Time.deltaTime)
                Frame();
        }

        static void Frame()
        {
            var behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            // All Awake before any Start, as when a scene loads; a behaviour destroyed since is skipped.
            foreach (var b in behaviours.Where(b => awoken.Add(b)))
                Call(b, "Awake");
            foreach (var b in behaviours.Where(b => b && started.Add(b)))
                Call(b, "Start");
            foreach (var b in behaviours.Where(b => b && Time.timeScale > 0))
                Call(b, "FixedUpdate");
            foreach (var b in behaviours.Where(b => b))
                b.StepCoroutines();
            GameObject.All.RemoveAll(o => o.destroyed);
        }

        static void Call(MonoBehaviour b, string method) =>
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        // Makes a scene's objects in place of the scene files; set by the host.
        public static Action<string> Builder;

        static readonly string[] BuildScenes = { "Menu" };
        static string activeScene;

        public static Scene GetActiveScene() => new Scene { name = activeScene };

        public static void LoadScene(int sceneBuildIndex) => LoadScene(BuildScenes[sceneBuildIndex]);

        /// <summary>
        /// Builds the new scene at once, unlike Unity, which finishes the load in the next frame;
        /// the old objects leave All at the end of the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject o in GameObject.All)
                o.destroyed |= !o.kept;
            activeScene = sceneName;
            Builder(sceneName);
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;

        public void AddListener(UnityAction call) => listeners += call;

        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }

    public class Button : Component { public Events.UnityEvent onClick = new(); }
}
