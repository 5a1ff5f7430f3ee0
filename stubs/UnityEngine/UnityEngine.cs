// Stand-in for the Unity engine, not Unity: only the members that the game's scripts call, and
// PlayerLoop, a small part of what the player does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, Android }
    public enum AndroidActivityIndicatorStyle { Large }
    public enum ScaleMode { StretchToFill }

    public class Object { public string name; }
    public class Texture : Object { public int width; }
    public class AudioClip : Object { }
    public class GUIStyle { }
    public class GUISkin { public GUIStyle[] customStyles; }
    public class WaitForSeconds { public WaitForSeconds(float seconds) { } }

    public record struct Rect(float x, float y, float width, float height);
    public record struct Color(float r, float g, float b, float a);

    /// <summary>
    /// The screen is fixed at 1280 by 720 here, unlike Unity, which reports the real window or
    /// device size.
    /// </summary>
    public static class Screen { public static int width = 1280, height = 720; }
    public static class Time { public static float timeScale = 1, deltaTime; }
    public static class AudioListener { public static float volume = 1; }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process, unlike Unity, which keeps them across runs.
        /// </summary>
        static Dictionary<string, object> saved = new();
        public static string GetString(string key) => saved.TryGetValue(key, out var v) && v is string s ? s : "";
        public static int GetInt(string key) => saved.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetString(string key, string value) => saved[key] = value;
        public static void SetInt(string key, int value) => saved[key] = value;
    }

    public static class Application
    {
        public static int loadedLevel;
        // A device, so the scripts' editor-only branches are not taken.
        public static RuntimePlatform platform = RuntimePlatform.Android;
        /// <summary>
        /// Only prints, unlike Unity, which replaces the scene; objects and statics stay until
        /// NewScene.
        /// </summary>
        public static void LoadLevel(int index) => Console.WriteLine("load level " + index);
        public static void LoadLevel(string name) => Console.WriteLine("load level " + name);
    }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() => Console.WriteLine("activity indicator started");
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static Color color = new Color(1, 1, 1, 1);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill) =>
            PlayerLoop.drawn.Add((image, position, color.a));

        // The first button of a frame that holds the click takes it.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            var c = PlayerLoop.click;
            if (c == null || c.Value.x < position.x || c.Value.x >= position.x + position.width
                || c.Value.y < position.y || c.Value.y >= position.y + position.height) return false;
            PlayerLoop.click = null;
            return true;
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        internal List<Component> components = new();

        public GameObject(string name) { this.name = name; PlayerLoop.objects.Add(this); }
        public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(g => g.activeSelf && g.name == name);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>
        /// A message with no receiver does nothing here, while Unity by default logs an error for
        /// it.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) PlayerLoop.Call(b, methodName, value);
        }
    }

    public class Component { public GameObject gameObject; }

    public class AudioSource : Component
    {
        public float volume = 1;
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Console.WriteLine("play " + clip.name + " x" + volumeScale);
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
        internal bool started;
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add((this, methodName, PlayerLoop.time + time));

        // Runs to the first yield now and on by a step each frame: the scripts only wait 0 s.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) PlayerLoop.coroutines.Add(routine);
        }
    }

    // A frame calls Start once on each enabled script of an active object, then each Invoke that is
    // due in scaled game time, Update, the coroutines' next steps and OnGUI, each by name.
    public static class PlayerLoop
    {
        public static List<GameObject> objects = new();
        public static List<(Texture texture, Rect rect, float alpha)> drawn = new();
        internal static List<(MonoBehaviour target, string method, double due)> invokes = new();
        internal static List<IEnumerator> coroutines = new();
        internal static (float x, float y)? click;
        internal static double time;

        public static void NewScene(int level)
        {
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            Application.loadedLevel = level;
        }

        // A screen point in pixels, y from the top, for the next frame's buttons.
        public static void Click(float x, float y) => click = (x, y);

        // Runs frames of 0.1 s for about that long.
        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 10); i > 0; i--) Frame(0.1f);
        }

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            var scripts = objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
            foreach (var b in scripts.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var i in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(i);
                Call(i.target, i.method);
            }
            foreach (var b in scripts) Call(b, "Update");
            coroutines.RemoveAll(r => !r.MoveNext());
            drawn.Clear();
            GUI.color = new Color(1, 1, 1, 1);
            foreach (var b in scripts) Call(b, "OnGUI");
            click = null;
        }

        /// <summary>
        /// Exceptions thrown by a script reach the caller here, unlike Unity, which logs exceptions
        /// from Start, Update or OnGUI and goes on with the frame.
        /// </summary>
        internal static void Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}
