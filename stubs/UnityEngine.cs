// Stand-in for the Unity engine (UnityEngine, UnityEngine.Events, UnityEngine.UI): plain classes
// with only the members that src/, the tests and the example call. No renderer and no frame loop:
// an Animation runs a clip's events at once, and the engine's outputs are written by Debug.Log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        /// <summary>
        /// This stub returns the original object itself, unlike Unity, which makes and returns a
        /// copy, so instantiating one loaded view twice yields the same object.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object => original;
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> _all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public GameObject(string name) { this.name = name; activeSelf = true; AddComponent<Transform>(); _all.Add(this); }
        public Transform transform => GetComponent<Transform>();
        public bool activeSelf { get; private set; }
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
        public Component AddComponent(Type type) { Component c = (Component)Activator.CreateInstance(type); c.gameObject = this; components.Add(c); return c; }
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        /// <summary>An active root object by name, else null.</summary>
        public static GameObject Find(string name) => _all.FirstOrDefault(g => g.name == name && g.activeSelf && g.transform.parent == null);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }
    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        internal void SetParent(Transform p) { parent = p; p.children.Add(this); }
        public Transform Find(string path) => path.Split('/').Aggregate(this, (t, n) => t?.children.FirstOrDefault(c => c.name == n));
    }

    public class AnimationEvent
    {
        public float time;
        public string functionName;
        public int intParameter;
    }

    public class AnimationClip : Object
    {
        internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
        /// <summary>
        /// Every clip here is one second long, whereas Unity reports each clip's real length, so a
        /// fraction given to AddAnimationEvent is used unchanged as seconds.
        /// </summary>
        public float length => 1f;
        public void AddEvent(AnimationEvent evt) => events.Add(evt);
    }

    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationClip> _clips = new Dictionary<string, AnimationClip>();
        public void AddClip(AnimationClip clip, string newName) { clip.name = newName; _clips[newName] = clip; }
        public AnimationClip GetClip(string name) => _clips.TryGetValue(name, out AnimationClip clip) ? clip : null;

        /// <summary>Runs the clip through at once: each event, in time order, calls the method of its name on the object's components.</summary>
        public bool Play(string animation)
        {
            if (!gameObject.activeSelf) return false;
            // An unknown clip name throws KeyNotFoundException here, while Unity's Play returns
            // false.
            foreach (AnimationEvent evt in _clips[animation].events.OrderBy(e => e.time).ToList())
                foreach (Component c in gameObject.components.ToList())
                {
                    MethodInfo method = c.GetType().GetMethod(evt.functionName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    method?.Invoke(c, method.GetParameters().Length == 1 ? new object[] { evt.intParameter } : null);
                }
            return true;
        }

        /// <summary>A clip has run through by the time Play returns, so nothing is left to stop.</summary>
        public void Stop() { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>
        /// Fixed at "1.0" in this stub, while Unity returns the version set in the player settings.
        /// </summary>
        public static string version => "1.0";
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public class AudioClip : Object { }
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("PlayOneShot " + clip.name);
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>The file Resources/path.* beside the program, else null; a GameObject is built from a view (see README).</summary>
        public static T Load<T>(string path) where T : Object
        {
            // A missing Resources subfolder makes Directory.GetFiles throw
            // DirectoryNotFoundException, while Unity's Resources.Load returns null for a missing
            // asset.
            string file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path)), Path.GetFileName(path) + ".*").FirstOrDefault();
            if (file == null) return null;
            string name = Path.GetFileName(path);
            if (typeof(T) == typeof(TextAsset)) return new TextAsset { name = name, text = File.ReadAllText(file) } as T;
            if (typeof(T) == typeof(AudioClip)) return new AudioClip { name = name } as T;
            return typeof(T) == typeof(GameObject) ? BuildView(name, File.ReadAllLines(file)) as T : null;
        }

        /// <summary>A line an object: its path below the panel ('.' for the panel), then its components; Text:value, Animation:clipA,clipB.</summary>
        private static GameObject BuildView(string name, string[] lines)
        {
            GameObject panel = new GameObject(name);
            foreach (string[] words in lines.Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Where(w => w.Length > 0))
            {
                Transform tran = panel.transform;
                if (words[0] != ".")
                    foreach (string part in words[0].Split('/'))
                    {
                        Transform child = tran.Find(part);
                        if (child == null) { child = new GameObject(part).transform; child.SetParent(tran); }
                        tran = child;
                    }
                foreach (string[] comp in words.Skip(1).Select(w => w.Split(':', 2)))
                {
                    Component c = tran.gameObject.AddComponent(typeof(Resources).Assembly.GetTypes().First(t => t.Name == comp[0] && typeof(Component).IsAssignableFrom(t)));
                    if (c is UI.Text text) text.text = comp.Length > 1 ? comp[1] : "";
                    if (c is Animation anim && comp.Length > 1)
                        foreach (string clip in comp[1].Split(',')) anim.AddClip(new AnimationClip(), clip);
                }
            }
            return panel;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction _listeners;
        public void AddListener(UnityAction call) => _listeners += call;
        public void Invoke() => _listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}
