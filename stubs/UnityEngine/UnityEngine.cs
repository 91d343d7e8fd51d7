// Stands in for the Unity engine: only the members that the game's scripts call, doing what Unity
// does with them, in one scene held in memory. Engine.cs holds the few calls the host drives it with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // The stand-in lays nothing out, so position and rotation are not kept.
        public static Object Instantiate(Object original, Vector2 position, Quaternion rotation)
        {
            return ((GameObject)original).Clone();
        }

        // Unity removes the object at the end of the frame; the stand-in removes it at once.
        public static void Destroy(Object obj)
        {
            Engine.objects.Remove((GameObject)obj);
        }

        // Components of type T on the loaded scene's active objects, in the order they were made.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform { get { return GetComponent<Transform>(); } }

        // Finds active objects of the loaded scene only.
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            // A RectTransform takes the place of the plain Transform.
            if (typeof(Transform).IsAssignableFrom(typeof(T))) components.RemoveAll(c => c is Transform);
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name + "(Clone)") { activeSelf = activeSelf };
            copy.components = components.ConvertAll(c => c.CopyTo(copy));
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Transform parent { get; private set; }
        public void SetParent(Transform parent) { this.parent = parent; }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        public virtual bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            Engine.pending.Add(new Engine.Pending { due = Engine.time + Engine.Milliseconds(time), owner = this, method = methodName });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.pending.RemoveAll(p => p.owner == this && p.method == methodName);
        }

        // Runs to the first yield now; the rest runs on the engine's clock.
        public void StartCoroutine(IEnumerator routine)
        {
            new Engine.Pending { owner = this, routine = routine }.Run();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        // Disabling a source stops it.
        public override bool enabled { get { return base.enabled; } set { base.enabled = value; isPlaying &= value; } }

        // A disabled source, or one on an inactive object, does not play.
        public void Play() { isPlaying = enabled && gameObject.activeSelf; }
        public void Pause() { isPlaying = false; }
    }

    // Nothing is drawn, so there is no animation to run: only whether the animator is on is kept.
    public class Animator : Behaviour
    {
        public void Play(string stateName, int layer, float normalizedTime) { }
        public void Stop() { }
    }

    public class AudioClip : Object { }
    public class Sprite : Object { }
    public class Texture : Object { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static bool operator ==(Vector2 a, Vector2 b) { return a.x == b.x && a.y == b.y; }
        public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
        public override bool Equals(object other) { return other is Vector2 v && this == v; }
        public override int GetHashCode() { return HashCode.Combine(x, y); }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Rect
    {
        public Vector2 position, size;
        public Rect(Vector2 position, Vector2 size) { this.position = position; this.size = size; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    // Held in memory for the run; a missing key reads 0.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static float GetFloat(string key) { return prefs.TryGetValue(key, out object v) && v is float f ? f : 0; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void DeleteAll() { prefs.Clear(); }
    }

    // Assets are the files under the program's Resources folder, named by their path without the
    // extension, in any case.
    public static class Resources
    {
        // The scripts load only sounds in this form.
        public static Object Load(string path) { return Load<AudioClip>(path); }

        public static T Load<T>(string path) where T : Object, new()
        {
            string root = Path.Combine(AppContext.BaseDirectory, "Resources");
            foreach (string file in Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories))
            {
                if (string.Equals(Path.ChangeExtension(Path.GetRelativePath(root, file), null), path, StringComparison.OrdinalIgnoreCase))
                    return new T { name = Path.GetFileNameWithoutExtension(file) };
            }
            return null;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // max is excluded.
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Input
    {
        internal static bool down, up;
        public static Vector2 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
    }

    public static class Application
    {
        public static void Quit() { Engine.QuitCalled = true; }
        public static void OpenURL(string url) { Engine.OpenedUrl = url; }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        Sprite shown;
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        // Without an override the image shows its sprite.
        public Sprite overrideSprite { get { return shown ?? sprite; } set { shown = value; } }
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
        public Rect uvRect = new Rect(new Vector2(0, 0), new Vector2(1, 1));
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        public Image image { get { return GetComponent<Image>(); } }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        // Takes effect at the end of the frame, so the caller's code after it still runs.
        public static void LoadScene(int sceneBuildIndex) { Engine.next = sceneBuildIndex; }
        public static Scene GetActiveScene() { return new Scene { buildIndex = Engine.scene }; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        public GameObject currentSelectedGameObject;
    }
}
