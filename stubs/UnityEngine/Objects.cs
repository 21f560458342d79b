// Stand-in for the Unity engine: the running scene, its objects and components, and the frame
// that the host runs. It draws nothing, plays no sound and has no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a GameObject can be destroyed in this stub: a component passed here fails the cast,
        /// while Unity then removes just that component.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f) => EngineHost.destroys[(GameObject)obj] = EngineHost.now + t;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in original.components)
                copy.components.Add(c.CopyTo(copy));
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            if (inScene) EngineHost.scene.Add(this);
        }

        public bool activeSelf => active;
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public static GameObject Find(string name) => EngineHost.scene.Find(g => g.active && g.name == name);

        public void SendMessage(string methodName, object value)
        {
            // A method no component has is skipped in silence here, while Unity's SendMessage by
            // default logs an error when nothing receives it.
            if (!active) return;
            foreach (var c in components.ToArray())
                c.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool started;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            c.started = false;
            return c;
        }

        // Messages are found by name, public or not, as the engine finds them.
        internal object Call(string methodName, params object[] args)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m == null ? null : m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => EngineHost.Step(new EngineHost.Routine { owner = this, body = routine });

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            EngineHost.repeats.Add(new EngineHost.Repeat { owner = this, method = methodName, due = EngineHost.now + time, rate = repeatRate });
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;

        // No rotation is ever set, so the object's own axes are the world's.
        public void Translate(Vector3 translation) => position = position + translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForEndOfFrame { }

    /// <summary>The host's side of the engine: scenes, frames, input, and a clean state.</summary>
    public static class EngineHost
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double due; public bool endOfFrame; }
        internal class Repeat { public MonoBehaviour owner; public string method; public double due; public float rate; }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
        internal static readonly List<Repeat> repeats = new List<Repeat>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static double now;

        /// <summary>Scene names in build order.</summary>
        public static string[] Scenes = new string[0];

        /// <summary>The running scene's objects.</summary>
        public static IReadOnlyList<GameObject> Objects => scene;

        /// <summary>An object kept out of the running scene, as a prefab is.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Keys held and touches from the next frame on, until set again.</summary>
        public static void SetInput(params KeyCode[] keys) => Input.held = new HashSet<KeyCode>(keys);
        public static void SetTouches(params Touch[] touches) => Input.touches = touches;

        internal static void Clear()
        {
            scene.Clear(); destroys.Clear(); repeats.Clear(); routines.Clear();
        }

        public static void Reset()
        {
            Clear();
            now = 0; Time.timeScale = 1; Time.deltaTime = 0;
            Input.held.Clear(); Input.last.Clear(); Input.touches = new Touch[0];
            PlayerPrefs.values.Clear();
            AudioListener.pause = false;
            Application.loadedLevel = 0; Application.loadedLevelName = null; Application.quitCalled = false;
        }

        /// <summary>
        /// Only the object's active flag counts: a Behaviour whose enabled is false still gets
        /// Start, Update, OnGUI and repeated calls here, unlike in Unity.
        /// </summary>
        static bool Live(Component c) => c.gameObject.active && scene.Contains(c.gameObject);

        internal static void Step(Routine r)
        {
            if (!r.body.MoveNext()) return;
            r.endOfFrame = r.body.Current is WaitForEndOfFrame;
            r.due = now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0f);
            routines.Add(r);
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (var r in routines.ToArray())
            {
                if (r.endOfFrame != endOfFrame || (!endOfFrame && r.due > now)) continue;
                routines.Remove(r);
                if (scene.Contains(r.owner.gameObject)) Step(r);
            }
        }

        static void Send(string message)
        {
            foreach (var g in scene.ToArray())
                foreach (var c in g.components.ToArray())
                    if (c is MonoBehaviour && Live(c)) c.Call(message);
        }

        /// <summary>Runs one frame of the given seconds, as the engine would.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            foreach (var g in scene.ToArray())
                foreach (var c in g.components.ToArray())
                    if (c is MonoBehaviour && !c.started && Live(c)) { c.started = true; c.Call("Start"); }
            Send("Update");
            RunRoutines(false);
            foreach (var r in repeats.ToArray())
                for (; r.due <= now && repeats.Contains(r); r.due += r.rate)
                    if (Live(r.owner)) r.owner.Call(r.method);
            GUI.drawn.Clear();
            Send("OnGUI");
            RunRoutines(true);
            foreach (var d in new List<KeyValuePair<GameObject, double>>(destroys))
                if (d.Value <= now) { destroys.Remove(d.Key); scene.Remove(d.Key); }
            repeats.RemoveAll(r => !scene.Contains(r.owner.gameObject));
            Input.last = new HashSet<KeyCode>(Input.held);
        }
    }
}
