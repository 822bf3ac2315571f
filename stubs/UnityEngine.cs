// Stand-in for the Unity engine (UnityEngine), which is not to be had here: only the members that src/ calls
// and the few that a host playing Unity's part (example/) needs to build scenes and run frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        /// <summary>The loaded scene's objects; the host clears it when it loads another scene.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public static GameObject Find(string name) => scene.FirstOrDefault(o => o.active && o.name == name);

        /// <summary>Calls the method of that name on each script of this object that has one.</summary>
        public void SendMessage(string method)
        {
            foreach (var c in components.ToList())
                c.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(c, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public AudioSource audio => (AudioSource)gameObject.GetComponent(nameof(AudioSource));
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (!AudioListener.pause)
                Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector3 p) => active && p.x >= pixelInset.x && p.x < pixelInset.x + pixelInset.width
            && p.y >= pixelInset.y && p.y < pixelInset.y + pixelInset.height;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public enum KeyCode { None, Escape }

    /// <summary>Input as the host sets it for the frame.</summary>
    public static class Input
    {
        public static bool mouseButton0;
        /// <summary>Set by the host on the frame the touch begins.</summary>
        public static bool mouseButton0Down;
        public static Vector3 mousePosition;
        public static KeyCode keyDown;

        public static bool GetMouseButton(int button) => button == 0 && mouseButton0;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButton0Down;
        public static bool GetKeyDown(KeyCode key) => key == keyDown;
    }

    public static class Application
    {
        /// <summary>The build's scene names, in build order.</summary>
        public static string[] scenes = new string[0];
        public static string loadedLevelName;
        /// <summary>The scene asked for with LoadLevel; the host loads it at the end of the frame.</summary>
        public static string levelToLoad;
        public static bool quitting;

        public static int loadedLevel => Array.IndexOf(scenes, loadedLevelName);
        public static void LoadLevel(string name) => levelToLoad = name;
        public static void LoadLevel(int index) => levelToLoad = scenes[index];
        /// <summary>Stands in for the browser: writes the address out.</summary>
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
        public static void Quit() => quitting = true;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Time
    {
        public static float timeScale = 1;
    }
}
