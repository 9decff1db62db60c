// Stand-in for the Unity engine, not Unity itself: only the members that the game's scripts and
// the example call, each doing its work in plain C#. Engine, outside Unity's own names, holds the
// scenes registered in code and runs one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        private readonly GameObject parent;
        private bool active = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            Engine.Objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        internal IEnumerable<MonoBehaviour> Behaviours => components.OfType<MonoBehaviour>();

        /// <summary>Finds an active object of the loaded scene by name, or null.</summary>
        public static GameObject Find(string name) =>
            Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(string methodName) => Engine.StartRoutine((IEnumerator)Engine.Call(this, methodName));

        /// <summary>Calls the named method after that much game time; each call is its own.</summary>
        public void Invoke(string methodName, float time) => Engine.Invokes.Add((this, methodName, Engine.Now + time));
    }

    /// <summary>
    /// The stand-in's own loop: scene builders by name, the objects of the loaded scene, the game
    /// clock, and RunFrame, which runs one frame of a given length.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>Set by Application.Quit; the program's frame loop ends on it.</summary>
        public static bool QuitAsked;
        internal static double Now;
        internal static string NextScene;
        internal static readonly List<(MonoBehaviour target, string method, double due)> Invokes = new List<(MonoBehaviour, string, double)>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        private class Routine
        {
            public IEnumerator body;
            public Func<bool> ready;
        }

        public static void AddScene(string name, Action build) => scenes[name] = build;

        /// <summary>
        /// Start for behaviours that have not started, Update for each active and enabled one,
        /// then coroutines and due invokes; a scene that LoadScene asked for is loaded at the end,
        /// after OnDestroy for the behaviours of the scene before.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds;
            Now += seconds;
            var running = Objects.SelectMany(o => o.Behaviours).Where(Runs).ToList();
            foreach (var behaviour in running.Where(started.Add)) {
                Call(behaviour, "Start");
            }
            foreach (var behaviour in running.Where(Runs)) {
                Call(behaviour, "Update");
            }
            foreach (var routine in routines.Where(r => r.ready()).ToList()) {
                Step(routine);
            }
            foreach (var due in Invokes.Where(i => i.due <= Now).OrderBy(i => i.due).ToList()) {
                Invokes.Remove(due);
                Call(due.target, due.method);
            }
            if (NextScene != null) {
                Load();
            }
        }

        private static bool Runs(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        private static void Load()
        {
            var build = scenes[NextScene];
            NextScene = null;
            CallAll("OnDestroy");
            Objects.Clear();
            Invokes.Clear();
            routines.Clear();
            started.Clear();
            build();
            CallAll("Awake");
        }

        private static void CallAll(string method)
        {
            foreach (var behaviour in Objects.SelectMany(o => o.Behaviours).ToList()) {
                Call(behaviour, method);
            }
        }

        internal static object Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);

        internal static void StartRoutine(IEnumerator body)
        {
            var routine = new Routine { body = body };
            routines.Add(routine);
            Step(routine);
        }

        private static void Step(Routine routine)
        {
            if (!routine.body.MoveNext()) {
                routines.Remove(routine);
                return;
            }
            switch (routine.body.Current) {
                case WaitForSeconds wait:
                    double due = Now + wait.seconds;
                    routine.ready = () => Now >= due;
                    break;
                case WaitUntil wait:
                    routine.ready = wait.predicate;
                    break;
                default:
                    routine.ready = () => true;
                    break;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitUntil
    {
        internal readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>A whole number from min up to max, max left out.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        private static StreamWriter log;

        /// <summary>Writes to debug.log in the folder the program runs in, not to the screen.</summary>
        public static void Log(object message)
        {
            log ??= new StreamWriter("debug.log", true) { AutoFlush = true };
            log.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit() => Engine.QuitAsked = true;

        /// <summary>No browser is here: the address is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
    }

    /// <summary>Saved to playerprefs.txt in the folder the program runs in: read once, written on each change.</summary>
    public static class PlayerPrefs
    {
        private const string FileName = "playerprefs.txt";
        private static Dictionary<string, string> saved;

        // Each value is kept with its type's letter in front: i for SetInt, s for SetString.
        private static Dictionary<string, string> Saved => saved ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        private static void Set(string key, string value)
        {
            if (Saved.TryGetValue(key, out var old) && old == value) {
                return;
            }
            Saved[key] = value;
            File.WriteAllLines(FileName, Saved.Select(p => p.Key + "\t" + p.Value));
        }

        public static void SetInt(string key, int value) => Set(key, "i" + value);

        public static void SetString(string key, string value) => Set(key, "s" + value);

        public static int GetInt(string key) => Saved.TryGetValue(key, out var v) && v[0] == 'i' ? int.Parse(v.Substring(1)) : 0;

        public static string GetString(string key) => Saved.TryGetValue(key, out var v) && v[0] == 's' ? v.Substring(1) : "";

        public static void DeleteAll()
        {
            Saved.Clear();
            File.Delete(FileName);
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
    }

    public struct Vector2
    {
    }

    /// <summary>A sound plays from Play until Pause or Stop; no clip ends by itself.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Pause() => isPlaying = false;

        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        public bool isInitialized => enabled && gameObject.activeInHierarchy;
    }

    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public bool isPlaying { get; private set; }

        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

        public void Play() => isPlaying = true;
    }

    public class AnimationState
    {
        public float speed = 1f;
    }
}
