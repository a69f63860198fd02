// Stand-in for Unity's engine, not Unity itself: the frame loop, scenes, input and the engine's
// services, done plainly so that the game's scripts run on a console host. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in-only entry for the host: it registers the scene builder, sets the pointer and the
    /// keys, runs frames and reads the log and what the GUI recorded.
    /// </summary>
    public static class Engine
    {
        public static Action<int> SceneBuilder;
        public static readonly List<string> Log = new List<string>();
        public static readonly List<(string kind, Rect rect, string what)> Gui = new List<(string, Rect, string)>();
        public static Vector2 Pointer;
        public static bool PointerDown;
        public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static bool Quitted;
        public static IReadOnlyList<GameObject> Live => live;
        public static IReadOnlyDictionary<string, string> Prefs => PlayerPrefs.Values;

        internal static readonly List<GameObject> live = new List<GameObject>();
        internal static readonly List<(float at, MonoBehaviour owner, string method)> invokes = new List<(float, MonoBehaviour, string)>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static bool pointerWasDown;
        internal static readonly HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();
        internal static int? levelAsked;
        internal static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float at;
            public int frame;
        }

        public static void Write(string line)
        {
            Console.WriteLine(line);
            Log.Add(line);
        }

        /// <summary>A fresh start of the program: time, settings, input and the log begin anew.</summary>
        public static void Reset()
        {
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            PlayerPrefs.Values = new Dictionary<string, string>();
            Log.Clear();
            Quitted = PointerDown = pointerWasDown = false;
            Keys.Clear();
            keysBefore.Clear();
        }

        /// <summary>Drops every live object, then builds scene n.</summary>
        public static void LoadScene(int n)
        {
            foreach (var gameObject in live)
                gameObject.destroyed = true;
            live.Clear();
            invokes.Clear();
            routines.Clear();
            levelAsked = null;
            Application.loadedLevel = n;
            Write("scene " + n + " loaded");
            SceneBuilder(n);
        }

        public static void Frame()
        {
            frame++;
            // Each frame is a fixed 1/60 second times timeScale, where Unity measures the real
            // frame time. For example, wait 2 runs 120 frames, and timeScale 0 freezes Time.time.
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            var due = invokes.Where(i => i.at <= Time.time).ToList();
            invokes.RemoveAll(i => i.at <= Time.time);
            foreach (var (_, owner, method) in due)
                if (owner && Call(owner, method) is IEnumerator steps)
                    owner.StartCoroutine(steps);
            // Only Start, Update and OnGUI are ever called, with no Awake, OnEnable or OnDestroy
            // as in Unity. OnGUI runs once a frame, not once per GUI event.
            var behaviours = live.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours)
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            Pass(behaviours, "Update");
            foreach (var routine in routines.ToList())
                if (routine.at <= Time.time && routine.frame < frame && routine.owner)
                    Step(routine);
            Gui.Clear();
            Pass(behaviours, "OnGUI");
            foreach (var gameObject in live.Where(o => o.destroyAt <= Time.time).ToList())
                Drop(gameObject);
            pointerWasDown = PointerDown;
            keysBefore.Clear();
            keysBefore.UnionWith(Keys);
            if (levelAsked is int level)
                LoadScene(level);
        }

        internal static void Step(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.steps.MoveNext())
                return;
            // Only WaitForSeconds delays a routine; any other yielded value resumes it next frame,
            // where Unity would, for example, wait for a yielded coroutine to finish.
            routine.at = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            routine.frame = frame;
            routines.Add(routine);
        }

        static void Pass(List<MonoBehaviour> behaviours, string method)
        {
            foreach (var behaviour in behaviours)
                if (behaviour.started && Runs(behaviour))
                    Call(behaviour, method);
        }

        static bool Runs(MonoBehaviour behaviour) =>
            behaviour.enabled && !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;

        static object Call(MonoBehaviour behaviour, string name)
        {
            var key = (behaviour.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        static void Drop(GameObject gameObject)
        {
            gameObject.destroyed = true;
            live.Remove(gameObject);
            gameObject.transform.parent = null;
            foreach (var child in gameObject.transform.children.ToList())
                Drop(child.gameObject);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = 1 / 60f;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920×1080, where Unity reports the real screen size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public enum KeyCode { Escape, F }

    public static class Input
    {
        /// <summary>The pointer with y counted from the bottom of the screen.</summary>
        public static Vector3 mousePosition => new Vector3(Engine.Pointer.x, Screen.height - Engine.Pointer.y, 0);
        /// <summary>
        /// Only button 0 is ever down here; Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && Engine.PointerDown;
        public static bool GetKey(KeyCode key) => Engine.Keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key) && !Engine.keysBefore.Contains(key);
    }

    public enum RuntimePlatform { WindowsEditor, Android }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>
        /// Always Android here, where Unity reports the platform it runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>The scene changes after the current frame ends.</summary>
        public static void LoadLevel(int index) => Engine.levelAsked = index;

        public static void OpenURL(string url) => Engine.Write("open URL " + url);

        public static void Quit()
        {
            Engine.Write("quit");
            Engine.Quitted = true;
        }
    }

    /// <summary>Settings kept in PlayerPrefs.txt in the working folder, one "key=value" a line.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        internal static Dictionary<string, string> Values
        {
            get => values ??= File.Exists(FileName)
                ? File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();
            set => values = value;
        }

        public static string GetString(string key) => Values.TryGetValue(key, out var value) ? value : "";
        public static void SetString(string key, string value) => Values[key] = value;
        public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;
        public static void SetInt(string key, int value) => SetString(key, value.ToString());
        public static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
    }

    public static class Resources
    {
        /// <summary>The texture in Resources/&lt;path&gt;.png beside the program, or null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file))
                return null;
            var header = new byte[24];
            using (var stream = File.OpenRead(file))
                stream.ReadExactly(header);
            int BigEndian(int at) => header[at] << 24 | header[at + 1] << 16 | header[at + 2] << 8 | header[at + 3];
            return new Texture { name = path, width = BigEndian(16), height = BigEndian(20) };
        }
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Engine.Write("activity indicator style " + style);
        public static void StartActivityIndicator() => Engine.Write("activity indicator started");
    }

    public class AndroidJavaObject
    {
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Write(message?.ToString());

        /// <summary>Draws in the editor only, so nothing here.</summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The int form leaves out max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponentAttribute : Attribute
    {
        /// <summary>
        /// The required component is not added here, unlike Unity, where AddComponent also adds it.
        /// </summary>
        public RequireComponentAttribute(Type requiredComponent)
        {
        }
    }

    public struct LayerMask
    {
        /// <summary>
        /// Every other name gives -1, where Unity knows each layer defined in the project.
        /// </summary>
        public static int NameToLayer(string layerName) => layerName == "Ignore Raycast" ? 2 : layerName == "Default" ? 0 : -1;
    }
}
