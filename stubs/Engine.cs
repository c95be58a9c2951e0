// Stand-in for the Unity engine, written for this project from what its scripts call; not Unity's
// code. Engine is the stand-in's own frame loop, which the host (example/) drives: it starts,
// updates and draws the scripts, resumes coroutines, fires invokes and removes destroyed objects.
// It renders nothing and simulates no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float DeltaTime = 0.02f;
        internal const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static List<GameObject> scene = new List<GameObject>();
        internal static HashSet<GameObject> destroyed = new HashSet<GameObject>();
        internal static List<Invocation> invokes = new List<Invocation>();
        static List<(MonoBehaviour owner, IEnumerator routine, float at, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, float, int)>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;

        /// <summary>Every object in the scene, active or not; prefabs are not in it.</summary>
        public static IEnumerable<GameObject> Scene => scene;
        /// <summary>What AudioSource.Play and PlayClipAtPoint played; the host empties it.</summary>
        public static List<string> Played = new List<string>();
        /// <summary>The labels GUI.Label drew in the last frame.</summary>
        public static List<string> Labels = new List<string>();
        public static bool Quitting;

        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
            public float rate;
        }

        /// <summary>An object kept out of the scene, to be copied by Instantiate; its scripts never run.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            scene.Remove(prefab);
            return prefab;
        }

        public static void Frame()
        {
            var live = scene.Where(o => o.activeSelf).ToHashSet();
            var scripts = live.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Awake");
                Call(script, "Main");
                if (Call(script, "Start") is IEnumerator routine)
                    script.StartCoroutine(routine);
            }
            foreach (var script in scripts)
                Call(script, "Update");
            foreach (var invoke in invokes.Where(i => live.Contains(i.owner.gameObject) && i.at <= Time.time).ToList())
            {
                invoke.at += invoke.rate;
                if (Method(invoke.owner.GetType(), invoke.method) == null)
                    Console.Error.WriteLine($"Trying to Invoke method: {invoke.owner.GetType().Name}.{invoke.method} couldn't be called.");
                else
                    Call(invoke.owner, invoke.method);
            }
            foreach (var waiting in coroutines.Where(c => live.Contains(c.owner.gameObject) && c.at <= Time.time && c.frame < frame).ToList())
            {
                coroutines.Remove(waiting);
                Resume(waiting.owner, waiting.routine);
            }
            Labels.Clear();
            foreach (var script in scripts)
                Call(script, "OnGUI");
            foreach (var gone in destroyed)
            {
                scene.Remove(gone);
                invokes.RemoveAll(i => i.owner.gameObject == gone);
                coroutines.RemoveAll(c => c.owner.gameObject == gone);
            }
            destroyed.Clear();
            frame++;
            Time.time = frame * DeltaTime;
        }

        /// <summary>Runs the coroutine to its next yield; a WaitForSeconds holds it that long, anything
        /// else until the next frame.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f), frame));
        }

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var method))
                methods[(type, name)] = method = type.GetMethod(name, AnyMethod, Type.EmptyTypes);
            return method;
        }

        /// <summary>A script's exception is reported and the frame goes on, as the engine does.</summary>
        static object Call(MonoBehaviour script, string name)
        {
            try
            {
                return Method(script.GetType(), name)?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{e.InnerException.GetType().Name} in {script.GetType().Name}.{name}: {e.InnerException.Message}");
                return null;
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime => Engine.DeltaTime;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Application
    {
        public static void Quit() => Engine.Quitting = true;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum QualityLevel { Fastest, Beautiful }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel { get; set; }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>min up to max, max left out.</summary>
        public static int Range(int min, int max) => random.Next(min, max);

        /// <summary>min up to max, both ends included.</summary>
        public static float Range(float min, float max) => min + (max - min) * (float)(random.Next() / (double)(int.MaxValue - 1));
    }

    /// <summary>Kept in PlayerPrefs.txt in the working directory, one "key=value" a line, so a later
    /// run reads what an earlier one saved.</summary>
    public static class PlayerPrefs
    {
        const string File = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= System.IO.File.Exists(File)
            ? System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
            System.IO.File.Delete(File);
        }
    }

    public class GUISkin : Object
    {
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void Label(Rect position, string text) => Engine.Labels.Add(text);
    }
}
