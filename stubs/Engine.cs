/*
 * Stand-in for the Unity engine's player loop, scene loading, SendMessage and its screen and
 * speakers: the host (the example or a test) registers the build list, loads a scene, runs frames
 * and sets keys; what a player would see or hear changing is printed as one line each.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace StandIn
{
    public static class Engine
    {
        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double due;
            public int frame;
            public bool endOfFrame;
        }

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Component> Components = new List<Component>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<int, (string name, Action build)> buildList = new Dictionary<int, (string, Action)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static bool building;
        static int? pendingLoad;

        /// <summary>Where the printed lines go; standard output unless the host sets another.</summary>
        public static TextWriter Out = Console.Out;
        internal static double Now;
        internal static float Delta = 1f / 60f;
        internal static int FrameCount;
        internal static Scene Active;

        /// <summary>Empties the world and every setting the host can change, with saves kept in dataPath.</summary>
        public static void Reset(string dataPath)
        {
            Objects.Clear(); Components.Clear(); routines.Clear(); doomed.Clear(); buildList.Clear();
            pendingLoad = null; Now = 0; Delta = 1f / 60f; FrameCount = 0; Active = new Scene();
            Application.Reset(dataPath);
            PlayerPrefs.Reset();
            Input.Reset();
            // The screen size is fixed here, where Unity reports the real display or window.
            Screen.width = 1080; Screen.height = 2400;
            Advertisement.Reset();
        }

        internal static void Register(int index, string name, Action build) { buildList[index] = (name, build); }

        /// <summary>Loads a scene at once, as the engine does with the first scene of the build.</summary>
        public static void Load(int index) { DoLoad(index); }

        public static void SetKey(KeyCode key, bool down) { Input.Set(key, down); }

        /// <summary>The physics' part: a trigger callback with the other object's collider.</summary>
        public static void Trigger(GameObject target, string callback, Collider other)
        {
            Send(target, callback, other, true, false);
        }

        /// <summary>Runs frames until the given game time has passed.</summary>
        public static void Run(float seconds)
        {
            double end = Now + seconds;
            while (Now < end - 1e-6) Frame();
        }

        public static void Frame()
        {
            FrameCount++;
            // Each frame lasts exactly 1 / targetFrameRate seconds, or 1/60 when none is set,
            // however long it takes to run; Unity measures real time instead.
            Delta = Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60f;
            Now += Delta;
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started || !b.awoken || !Live(b) || !b.enabled) continue;
                b.started = true;
                Call(b, "Start");
            }
            // Bodies move once per frame by the frame's time, and FixedUpdate is never called;
            // Unity steps physics in fixedDeltaTime steps and calls FixedUpdate before each step.
            foreach (Rigidbody body in Components.OfType<Rigidbody>().ToArray())
                if (Live(body)) body.Step(Delta);
            // LateUpdate is never called in this stub, unlike Unity, which calls it after the
            // frame's Updates and coroutines.
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b) && b.enabled) Call(b, "Update");
            foreach (Routine r in routines.ToArray())
            {
                if (r.endOfFrame || (r.due > 0 ? Now < r.due - 1e-6 : r.frame >= FrameCount)) continue;
                routines.Remove(r);
                if (!r.owner.destroyed) Advance(r);
            }
            foreach (Routine r in routines.Where(r => r.endOfFrame).ToArray())
            {
                routines.Remove(r);
                if (!r.owner.destroyed) Advance(r);
            }
            FlushDestroys();
            Input.EndFrame();
            if (pendingLoad is int index)
            {
                pendingLoad = null;
                DoLoad(index);
            }
        }

        internal static void Print(string line)
        {
            if (!building) Out.WriteLine(line);
        }

        /// <summary>Sets a shown value, telling whether it changed and so is to be printed.</summary>
        internal static bool Changed<T>(ref T field, T value)
        {
            if (Equals(field, value)) return false;
            field = value;
            return true;
        }

        internal static string Text(float value) { return value.ToString(CultureInfo.InvariantCulture); }

        internal static void RequestLoad(string name)
        {
            foreach (var entry in buildList)
                if (entry.Value.name == name) { pendingLoad = entry.Key; return; }
            Print($"error LoadScene: no scene named {name} in the build");
        }

        internal static void RequestLoad(int index)
        {
            if (buildList.ContainsKey(index)) pendingLoad = index;
            else Print($"error LoadScene: no scene at build index {index}");
        }

        internal static void Attach(GameObject go, Component component)
        {
            Join(go, component);
            if (!building && component is MonoBehaviour b && go.activeInHierarchy) Awake(b);
        }

        static void Join(GameObject go, Component component)
        {
            component.gameObject = go;
            go.components.Add(component);
            Components.Add(component);
        }

        static void Forget(Component component)
        {
            component.destroyed = true;
            Components.Remove(component);
        }

        internal static void AwakeUnder(GameObject go)
        {
            if (building) return;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.awoken && Live(b) && IsUnder(b.gameObject, go)) Awake(b);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Advance(new Routine { owner = owner, steps = steps });
            return new Coroutine();
        }

        internal static void QueueDestroy(Object obj)
        {
            if (!doomed.Contains(obj)) doomed.Add(obj);
        }

        internal static GameObject Clone(GameObject original)
        {
            GameObject copy = CloneTree(original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = original.transform.position;
            AwakeUnder(copy);
            return copy;
        }

        /// <summary>
        /// SendMessage: every MonoBehaviour method of that name on the object, public or private,
        /// runs at once; with no receiver the engine's error is printed where one is required.
        /// </summary>
        internal static void Send(GameObject go, string name, object value, bool hasValue, bool required)
        {
            bool received = false;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo method = Method(b.GetType(), name, hasValue ? 1 : 0) ?? (hasValue ? Method(b.GetType(), name, 0) : null);
                if (method == null || b.destroyed) continue;
                received = true;
                try
                {
                    method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            if (!received && required) Print($"error SendMessage {name} has no receiver on {go.Path}");
        }

        internal static void Error(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Print($"error {e.GetType().Name}: {e.Message}");
        }

        // In the order their objects were made, which is the order of their Awake and Start.
        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return Components.OfType<MonoBehaviour>().OrderBy(b => b.gameObject.Order).ToArray();
        }

        static bool Live(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy; }

        static bool IsUnder(GameObject go, GameObject top)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (t.gameObject == top) return true;
            return false;
        }

        /// <summary>
        /// This stub calls only Awake here; Unity calls OnEnable right after Awake on an enabled
        /// script.
        /// </summary>
        static void Awake(MonoBehaviour b)
        {
            b.awoken = true;
            Call(b, "Awake");
        }

        static void Call(MonoBehaviour b, string name)
        {
            MethodInfo method = Method(b.GetType(), name, 0);
            if (method == null) return;
            try { method.Invoke(b, null); }
            catch (Exception e) { Error(e); }
        }

        static MethodInfo Method(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return methods[(type, name, parameters)] = found;
        }

        static void Advance(Routine r)
        {
            bool more;
            try { more = r.steps.MoveNext(); }
            catch (Exception e) { Error(e); return; }
            if (!more) return;
            object step = r.steps.Current;
            r.endOfFrame = step is WaitForEndOfFrame;
            r.due = step is WaitForSeconds wait ? Now + Math.Max(wait.seconds, 1e-5) : 0;
            r.frame = FrameCount;
            routines.Add(r);
        }

        static void FlushDestroys()
        {
            while (doomed.Count > 0)
            {
                Object obj = doomed[0];
                doomed.RemoveAt(0);
                if (obj.destroyed) continue;
                if (obj is GameObject go)
                {
                    Print($"destroy {go.Path}");
                    Remove(go);
                }
                else if (obj is Component c)
                {
                    Print($"destroy {c.gameObject.Path} {c.GetType().Name}");
                    c.gameObject.components.Remove(c);
                    Forget(c);
                }
                else
                {
                    Print($"destroy {obj.name} {obj.GetType().Name}");
                    obj.destroyed = true;
                }
            }
        }

        static void Remove(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
            go.destroyed = true;
            go.transform.destroyed = true;
            go.transform.parent = null;
            Objects.Remove(go);
            foreach (Component c in go.components) Forget(c);
        }

        static void DoLoad(int index)
        {
            foreach (GameObject go in Objects.ToArray())
                if (!go.destroyed && go.transform.parent == null && !go.kept) Remove(go);
            var (name, build) = buildList[index];
            Active = new Scene(name, index);
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (MonoBehaviour b in Behaviours())
                if (!b.awoken && Live(b)) Awake(b);
            Print($"scene {name} {index}");
            FlushDestroys();
        }

        static GameObject CloneTree(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            if (!original.activeSelf) copy.SetActiveQuietly(false);
            foreach (Component c in original.components)
            {
                Component dup = c.Copy();
                if (dup is MonoBehaviour b) b.awoken = b.started = false;
                Join(copy, dup);
            }
            foreach (Transform child in original.transform.children) CloneTree(child.gameObject, copy.transform);
            return copy;
        }
    }
}
