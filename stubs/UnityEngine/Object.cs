// Stand-in for the Unity engine, not Unity itself: the object model that the scripts in src/ use
// (objects, components, behaviours, destroy, instantiate, coroutines and invokes), with only the
// members that src/, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>A destroyed object is false and == null, as in Unity.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj) PlayerLoop.destroyQueue.Add(obj);
        }

        /// <summary>A working copy of the original, components and all, in the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            foreach (var c in original.components)
                if (c is not Transform) copy.Attach(c.Copy());
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }
#pragma warning restore CS0660, CS0661

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new object joins the loaded scene.</summary>
        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            if (inScene) PlayerLoop.objects.Add(this);
        }

        /// <summary>Stand-in only: a prefab, a template outside the scene that neither updates nor touches
        /// anything; Instantiate copies it into the scene.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static GameObject Find(string name) => PlayerLoop.objects.Find(o => o.activeSelf && o.name == name);

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        internal bool InScene => activeSelf && !destroyed;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    /// <summary>Position and rotation only; a child follows its parent's position.</summary>
    public class Transform : Component
    {
        Vector3 local;
        Transform parent;
        public Quaternion rotation;

        public Vector3 position
        {
            get => parent is null ? local : parent.position + local;
            set => local = parent is null ? value : value - parent.position;
        }

        public void SetParent(Transform p)
        {
            var world = position;
            parent = p;
            position = world;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Func<bool>> routines = new List<Func<bool>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void print(object message) => Debug.Log(message);

        /// <summary>Runs the routine to its first yield at once; the player loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(routine);
            if (c.Step()) routines.Add(c.Step);
            return c;
        }

        /// <summary>Calls the named method, private ones too, after time and then every repeatRate
        /// seconds of scaled time.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            float next = Time.time + time;
            routines.Add(() =>
            {
                for (; Time.time >= next; next += repeatRate) Call(methodName);
                return true;
            });
        }

        /// <summary>Sends a message as Unity does: the method of that name, private too, if the script
        /// has one. An exception is logged and the frame goes on.</summary>
        internal void Call(string message, params object[] args)
        {
            var key = (GetType(), message);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { m?.Invoke(this, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        }

        internal override Component Copy()
        {
            var c = (MonoBehaviour)base.Copy();
            c.awoken = c.started = false;
            c.routines = new List<Func<bool>>();
            return c;
        }
    }

    public sealed class Coroutine
    {
        readonly IEnumerator body;
        int frame;
        float wakeAt;

        internal Coroutine(IEnumerator body) => this.body = body;

        /// <summary>Runs the routine if it is due; false once it has ended.</summary>
        internal bool Step()
        {
            if (PlayerLoop.frame < frame || Time.time < wakeAt) return true;
            if (!body.MoveNext()) return false;
            frame = PlayerLoop.frame + 1;
            wakeAt = body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            return true;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
