// Stand-in for the engine (UnityEngine): objects, components, the lifecycle, messages found by name,
// coroutines and Invoke on scaled time, deferred Destroy, scene loading and the frame loop with its
// IK pass. Nothing is drawn and there is no physics: the host (Host below) builds the scenes, runs
// the frames and delivers what physics would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Gone(o); }
        public override bool Equals(object o) { return o == null ? destroyed : ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static void Destroy(Object o)
        {
            if (!Gone(o)) Host.pendingDestroy.Add(o);
        }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject g = o as GameObject ?? (o as Component).gameObject;
            g.transform.root.gameObject.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.owner = this;
            components.Add(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Host.Activate(this, !was);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.owner = this;
            components.Add(c);
            if (Host.building != null) Host.building.Add(c);
            else if (activeInHierarchy) Host.Wake(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
        }

        internal IEnumerable<GameObject> Tree()
        {
            return new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree()));
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            Host.Send(new[] { this }, methodName, value, options);
        }

        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            Host.Send(Tree().ToArray(), methodName, null, options);
        }

        public static GameObject Find(string name)
        {
            // A name containing "/" is compared whole here. Unity reads such a name as a path
            // through the hierarchy.
            return Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { owner.SendMessage(methodName, value, options); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { owner.BroadcastMessage(methodName, options); }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool started;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (awoken && owner.activeInHierarchy) Host.Call(this, value ? "OnEnable" : "OnDisable", null);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, body = routine };
            Host.routines.Add(c);
            // This accepts a coroutine on an inactive object and runs it at once. Unity logs an
            // error and does not start it.
            Host.Advance(c);
            return c;
        }

        public void StopAllCoroutines() { Host.routines.RemoveAll(c => c.owner == (object)this); }

        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Coroutine { owner = this, method = methodName, at = Time.time + time, frame = Time.frameCount });
        }

        public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(c => c.owner == (object)this && c.method == methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return up; }
            set
            {
                bool was = gameObject.activeInHierarchy;
                if (up != null) up.children.Remove(this);
                // Only the parent link changes, so localPosition is kept and the world position
                // shifts with the new parent. Unity's parent setter keeps the world position
                // instead.
                up = value;
                if (up != null) up.children.Add(this);
                if (was != gameObject.activeInHierarchy) Host.Activate(gameObject, !was);
            }
        }

        public Transform root { get { return up == null ? this : up.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        Vector3 lossyScale { get { return up == null ? localScale : Vector3.Scale(up.lossyScale, localScale); } }

        public Quaternion rotation
        {
            get { return up == null ? localRotation : up.rotation * localRotation; }
            set { localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value; }
        }

        public Vector3 position
        {
            get { return up == null ? localPosition : up.position + up.rotation * Vector3.Scale(up.lossyScale, localPosition); }
            set
            {
                if (up == null) { localPosition = value; return; }
                Vector3 p = Quaternion.Inverse(up.rotation) * (value - up.position), s = up.lossyScale;
                localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
            }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void Translate(Vector3 translation) { position = position + rotation * translation; }
    }

    /// <summary>
    /// A running coroutine, or a pending Invoke (method set).
    /// </summary>
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal string method;
        internal double at;
        internal int frame;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class AsyncOperation { }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    /// <summary>
    /// The engine's part that the game leaves to the host: scene builders, the frame loop, keys held,
    /// and a record of what reached the device and the ad networks.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Coroutine> invokes = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static List<Component> building;
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
        internal static int pendingLoad = -1;
        internal static double now;

        /// <summary>Device calls, ad calls and quits, in the order they came.</summary>
        public static readonly List<string> Calls = new List<string>();
        /// <summary>Exceptions thrown by scripts and messages that found no receiver.</summary>
        public static readonly List<string> Errors = new List<string>();

        public static void Register(int scene, Action build) { builders[scene] = build; }
        public static void Hold(KeyCode key) { held.Add(key); }
        public static void Release(KeyCode key) { held.Remove(key); }

        public static void Record(string call)
        {
            Calls.Add(call);
            Console.WriteLine("[recorded] " + call);
        }

        /// <summary>
        /// Runs a builder: the objects it makes get Awake and OnEnable only once all are built.
        /// </summary>
        public static void Build(Action build)
        {
            List<Component> outer = building;
            building = new List<Component>();
            try { build(); }
            finally
            {
                List<Component> built = building;
                building = outer;
                foreach (Component c in built)
                {
                    if (!c.destroyed && c.gameObject.activeInHierarchy) Wake(c);
                }
            }
        }

        /// <summary>Loads a scene at once, as the end of a frame does after Application.LoadLevel.</summary>
        public static void Load(int scene)
        {
            pendingLoad = -1;
            foreach (GameObject g in objects.Where(o => !o.transform.root.gameObject.kept).ToArray()) Remove(g);
            Application.loadedLevel = scene;
            Console.WriteLine("-- scene " + scene + " loaded --");
            Build(builders[scene]);
        }

        /// <summary>One frame of the given length, in the engine's order.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            Time.frameCount++;
            Behaviour[] live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Behaviour>().ToArray();
            foreach (Behaviour b in live)
            {
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            // No FixedUpdate or LateUpdate pass runs in this stub. Unity calls LateUpdate every
            // frame and FixedUpdate on each physics step.
            foreach (Behaviour b in live)
            {
                if (Runs(b)) Call(b, "Update", null);
            }
            foreach (Behaviour b in live)
            {
                Animator animator = b.GetComponent<Animator>();
                if (Runs(b) && animator && Runs(animator)) Call(b, "OnAnimatorIK", null);
            }
            foreach (Coroutine c in invokes.ToArray())
            {
                if (Due(c) && invokes.Remove(c) && !c.owner.destroyed) Call(c.owner, c.method, null);
            }
            foreach (Coroutine c in routines.ToArray())
            {
                if (Due(c) && routines.Contains(c)) Advance(c);
            }
            Flush();
            if (pendingLoad >= 0) Load(pendingLoad);
        }

        /// <summary>Frames of the given length until that much unscaled time has passed.</summary>
        public static void Run(float seconds, float frame = 1 / 45f)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Frame(frame);
        }

        /// <summary>Forgets every object, timer, key, pref and record, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) Remove(g);
            pendingDestroy.Clear();
            routines.Clear();
            invokes.Clear();
            held.Clear();
            Calls.Clear();
            Errors.Clear();
            pendingLoad = -1;
            now = 0;
            Time.timeScale = 1;
            Time.frameCount = 0;
            PlayerPrefs.prefs.Clear();
        }

        static bool Runs(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }
        static bool Due(Coroutine c) { return Time.frameCount > c.frame && now >= c.at - 1e-6; }

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake", null);
            }
            Behaviour b = c as Behaviour;
            if (b != null && b.enabled && !c.destroyed) Call(c, "OnEnable", null);
        }

        internal static void Activate(GameObject g, bool on)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (building != null && building.Contains(c)) continue;
                if (on) Wake(c);
                else
                {
                    routines.RemoveAll(r => r.owner == (object)c);
                    if (c.awoken && c is Behaviour && ((Behaviour)c).enabled) Call(c, "OnDisable", null);
                }
            }
            foreach (Transform t in g.transform.children.ToArray())
            {
                if (t.gameObject.activeSelf) Activate(t.gameObject, on);
            }
        }

        internal static void Advance(Coroutine c)
        {
            bool more;
            try { more = c.body.MoveNext(); }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(c);
                return;
            }
            WaitForSeconds wait = c.body.Current as WaitForSeconds;
            // Anything yielded other than WaitForSeconds resumes on the next frame, including an
            // AsyncOperation or another Coroutine. Unity waits for that operation or coroutine to
            // finish.
            c.at = now + (wait == null ? 0 : wait.seconds);
            c.frame = Time.frameCount;
        }

        internal static void Send(GameObject[] targets, string method, object value, SendMessageOptions options)
        {
            bool found = false;
            foreach (GameObject g in targets)
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.components.ToArray()) found |= Call(c, method, value);
            }
            if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
        }

        /// <summary>
        /// Calls a message by name, public or private; one that returns IEnumerator runs as a
        /// coroutine. An exception is logged and the caller goes on.
        /// </summary>
        internal static bool Call(Component c, string method, object value)
        {
            string key = c.GetType().FullName + "." + method;
            MethodInfo[] found;
            if (!methods.TryGetValue(key, out found))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                {
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == method && m.GetParameters().Length <= 1));
                }
                methods[key] = found = list.ToArray();
            }
            if (found.Length == 0) return false;
            MethodInfo m = found.FirstOrDefault(x => x.GetParameters().Length == (value == null ? 0 : 1)) ?? found[0];
            ParameterInfo[] ps = m.GetParameters();
            try
            {
                object result = m.Invoke(m.IsStatic ? null : c, ps.Length == 0 ? null : new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
                IEnumerator routine = result as IEnumerator;
                if (routine != null) ((MonoBehaviour)c).StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        static void Flush()
        {
            while (pendingDestroy.Count > 0)
            {
                Object[] batch = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object o in batch)
                {
                    if (o is GameObject) Remove((GameObject)o);
                    else if (!o.destroyed) Drop((Component)o);
                }
            }
        }

        static void Remove(GameObject g)
        {
            if (g.destroyed) return;
            if (g.activeInHierarchy) Activate(g, false);
            foreach (GameObject x in g.Tree().ToArray())
            {
                x.destroyed = true;
                objects.Remove(x);
                foreach (Component c in x.components.ToArray()) Drop(c);
            }
            if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
        }

        static void Drop(Component c)
        {
            if (!c.owner.destroyed && c is Behaviour && c.awoken && ((Behaviour)c).enabled && c.owner.activeInHierarchy) Call(c, "OnDisable", null);
            // Destroyed components get OnDisable here but never OnDestroy. Unity calls OnDestroy
            // on each script that was awoken.
            c.destroyed = true;
            c.owner.components.Remove(c);
            routines.RemoveAll(r => r.owner == (object)c);
            invokes.RemoveAll(r => r.owner == (object)c);
        }
    }
}
