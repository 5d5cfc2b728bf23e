/*
 * Stand-in for the Unity engine's object model: Object, Component, Behaviour, MonoBehaviour,
 * GameObject and Transform, with only what the game's scripts, the example and the tests use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }
        public HideFlags hideFlags;

        public static void Destroy(Object obj)
        {
            if (obj) Engine.QueueDestroy(obj);
        }

        /// <summary>
        /// Here a child object, or a component on one, marks its root as kept. Unity applies this
        /// only to root GameObjects and components on them, and for any other target just logs a
        /// warning.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            while (go.transform.parent != null) go = go.transform.parent.gameObject;
            go.kept = true;
        }

        /// <summary>
        /// Only a GameObject can be cloned in this stub. A component passed as original fails the
        /// cast to GameObject with an InvalidCastException, whereas Unity clones that component's
        /// whole GameObject and returns the copy's matching component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)Engine.Clone((GameObject)(Object)original);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Components.OfType<T>()
                .Where(c => (c as Component).gameObject.activeInHierarchy).ToArray();
        }

        // A destroyed object compares equal to null, as in the engine.
        public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, null)) return ReferenceEquals(b, null) || b.destroyed;
            if (ReferenceEquals(b, null)) return a.destroyed;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        internal Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set { if (Engine.Changed(ref isEnabled, value)) Engine.Print($"enabled {gameObject.Path} {GetType().Name} {value}"); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class GameObject : Object
    {
        static long created;
        internal readonly List<Component> components = new List<Component>();
        internal readonly long Order;
        internal bool kept;
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
            Order = ++created;
        }

        internal string Path
        {
            get { return transform.parent == null ? name : transform.parent.gameObject.Path + "/" + name; }
        }

        public bool activeSelf { get { return active; } }

        internal void SetActiveQuietly(bool value) { active = value; }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            Alive();
            if (active == value) return;
            active = value;
            Engine.Print($"active {Path} {value}");
            if (value) Engine.AwakeUnder(this);
        }

        public T GetComponent<T>()
        {
            Alive();
            if (transform is T t) return t;
            foreach (Component c in components)
                if (c is T found) return found;
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            Alive();
            T component = new T();
            Engine.Attach(this, component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            Alive();
            Engine.Send(this, methodName, null, false, true);
        }

        public void SendMessage(string methodName, object value)
        {
            Alive();
            Engine.Send(this, methodName, value, true, true);
        }

        // With no '/', the first active object of that name; with '/', a path from an active root
        // whose children are found whether active or not ("/name" is a root object alone).
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            if (!name.Contains('/'))
                return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
            GameObject found = Engine.Objects.FirstOrDefault(o => o.transform.parent == null && o.name == parts[0] && o.activeSelf);
            for (int i = 1; i < parts.Length && found != null; i++)
                found = found.transform.children.Select(c => c.gameObject).FirstOrDefault(o => o.name == parts[i]);
            return found;
        }

        void Alive()
        {
            if (destroyed)
                throw new MissingReferenceException($"The GameObject '{name}' has been destroyed but is still being used.");
        }
    }

    // Position is the parent's plus the local offset; parent rotation and scale play no part.
    public sealed class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 local;
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return parentTransform; }
            // Setting parent keeps the local offset, so the world position jumps to the new
            // parent's position plus that offset. Unity's parent setter keeps the world position
            // and recomputes the local one instead.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 localPosition { get { return local; } set { local = value; } }

        public Vector3 position
        {
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>
        /// Adds the angles straight onto the stored Euler angles and wraps each to [0, 360). Unity
        /// rotates about local axes through a quaternion, so its eulerAngles differ once turns on
        /// several axes combine.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(Wrap(eulerAngles.x + xAngle), Wrap(eulerAngles.y + yAngle), Wrap(eulerAngles.z + zAngle));
        }

        public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
            eulerAngles = new Vector3(Wrap(-(float)Math.Atan2(d.y, flat) * Mathf.Rad2Deg), Wrap((float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg), 0);
        }

        static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0 ? angle + 360f : angle;
        }
    }
}
