// Stand-in for the Unity engine: not Unity, only the members that the game's scripts, the start and
// the tests call. It keeps one flat list of objects, runs the scripts' Awake, OnEnable, Start, Update
// and OnDestroy the way Unity would, loads scenes from the list that the host registers, and keeps
// PlayerPrefs in a plain file. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // The host's side of the stand-in: the scene list, the frame loop and the objects that live now.
    public static class Engine
    {
        public const float FrameTime = 1f / 30f;
        public static Action[] Scenes = new Action[0];
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static int pendingLevel = -1;
        internal static float clock;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        // Forgets every object and the clock, and runs a first frame, which loads scene 0.
        public static void Start(Action[] scenes)
        {
            foreach (var gameObject in Objects.ToList()) Destroy(gameObject);
            Scenes = scenes;
            coroutines.Clear();
            clock = Time.timeSinceLevelLoad = 0;
            Time.timeScale = 1;
            Application.loadedLevel = 0;
            pendingLevel = 0;
            Frame();
        }

        public static void Frame()
        {
            float step = FrameTime * Time.timeScale;
            clock += step;
            Time.timeSinceLevelLoad += step;
            if (pendingLevel >= 0) LoadPendingLevel();
            var scripts = Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            foreach (var script in scripts.Where(s => !s.destroyed && s.gameObject.activeSelf)) script.Call("Update");
            foreach (var coroutine in coroutines.ToList())
            {
                if (coroutine.owner.destroyed) coroutines.Remove(coroutine);
                else if (clock >= coroutine.resumeAt) Step(coroutine);
            }
        }

        public static void RunSeconds(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Frame();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
        }

        static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            var wait = coroutine.routine.Current as WaitForSeconds;
            // A null yield resumes in the same Frame when the coroutine was started during that
            // frame, because resumeAt equals the clock; Unity resumes it on the next frame.
            coroutine.resumeAt = clock + (wait == null ? 0 : wait.seconds);
        }

        static void LoadPendingLevel()
        {
            int level = pendingLevel;
            pendingLevel = -1;
            foreach (var gameObject in Objects.Where(o => !o.keptOnLoad).ToList()) Destroy(gameObject);
            Application.loadedLevel = level;
            Time.timeSinceLevelLoad = 0;
            Debug.Log("Scene " + level + " loaded");
            Scenes[level]();
        }

        static void Destroy(GameObject gameObject)
        {
            Objects.Remove(gameObject);
            foreach (var script in gameObject.components.OfType<MonoBehaviour>())
            {
                script.destroyed = true;
                script.Call("OnDestroy");
            }
        }

        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float resumeAt;
        }
    }

    public class Object
    {
        public string name;

        public static void DontDestroyOnLoad(Object target)
        {
            var gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        /// <summary>
        /// Any tag string is accepted here, and FindGameObjectWithTag gives null for a tag never
        /// set; Unity throws for a tag not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; }

        public GameObject(string name, bool active = true)
        {
            this.name = name;
            activeSelf = active;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            // Deactivating calls nothing here; Unity calls OnDisable on the object's enabled
            // scripts when it is deactivated, and also before OnDestroy, which the stub's destroy
            // never does.
            if (value) foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Call("OnEnable");
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            var script = component as MonoBehaviour;
            if (script != null)
            {
                // Awake runs at once here even on an inactive object; Unity delays Awake until the
                // object is first activated.
                script.Call("Awake");
                if (activeSelf) script.Call("OnEnable");
            }
            return component;
        }

        // Calls the named method on every script of this object that has it, as Unity's SendMessage does.
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                received |= script.Call(methodName, value);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started, destroyed;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal bool Call(string methodName, object value = null)
        {
            var method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
            if (method == null) return false;
            method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            return true;
        }
    }

    public class Collider : Component { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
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
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float timeSinceLevelLoad { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1280 by 720; Unity reports the real screen or window size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // Loads the level on the next frame; a level that the scene list lacks loads nothing.
        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= Engine.Scenes.Length) Debug.Log("Level " + index + " is not in the scene list");
            else Engine.pendingLevel = index;
        }

        public static void OpenURL(string url)
        {
            // Only logs the address; Unity opens it in the system's browser.
            Debug.Log("Open URL: " + url);
        }
    }

    // Kept in the file that the environment variable UNITY_PLAYERPREFS names (else playerprefs.txt),
    // read at first use and again whenever that setting names another file.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string loadedFrom;

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "playerprefs.txt"; }
        }

        static Dictionary<string, int> Values
        {
            get
            {
                if (loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(loadedFrom)
                        ? File.ReadAllLines(loadedFrom).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                        : new Dictionary<string, int>();
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
