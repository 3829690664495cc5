// Stand-in for the Unity engine, which is not rebuilt: only the members that the game's scripts and their host call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Each component keeps its own name here, null by default, unlike Unity, where a
        /// component's name is its GameObject's name.
        /// </summary>
        public string name { get; set; }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject => owner;
    }

    public class MonoBehaviour : Component {}

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool isActive = true;

        public GameObject(string name) { this.name = name; }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.owner = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) { isActive = value; }
        public bool activeSelf => isActive;
        public bool active => isActive;

        public void SendMessage(string methodName)
        {
            // Components of inactive objects are reached too, unlike Unity, which sends no
            // messages to inactive objects.
            foreach (var component in components.ToArray())
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color HSVToRGB(float H, float S, float V)
        {
            float Channel(int n) { float k = (n + H * 6) % 6; return V - V * S * Math.Clamp(Math.Min(k, 4 - k), 0, 1); }
            return new Color(Channel(5), Channel(3), Channel(1), 1);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var name = Path.GetFileName(path);
            return Directory.Exists(folder) && Directory.EnumerateFiles(folder, name + ".*").Any() ? new T { name = name } : null;
        }
    }

    public class Sprite : Object {}
    public class AudioClip : Object {}

    public class AudioSource : Component
    {
        float level = 1;
        bool playing;
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public float volume { get => level; set => level = Math.Clamp(value, 0, 1); }
        public bool isPlaying => playing;
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        /// <summary>
        /// Settable here; in Unity it is read-only.
        /// </summary>
        public static float unscaledDeltaTime { get; set; }
    }

    public static class Application
    {
        static bool running = true;
        public static bool isPlaying => running;
        public static void Quit() { running = false; }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Sprite sprite { get; set; } }
    public class Text : Component { public string text { get; set; } }
}

namespace UnityEngine.SceneManagement
{
    public readonly record struct Scene(string name);

    public static class SceneManager
    {
        static Scene active;
        /// <summary>
        /// The scene switches at once, unlike Unity, which loads it on the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) { active = new Scene(sceneName); }
        public static Scene GetActiveScene() => active;
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler {}
}
