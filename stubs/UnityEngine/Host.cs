// Stand-in for the Unity player loop: the host-only calls with which Unity's part (the example
// and the tests) runs frames, keeps prefabs out of the scene and resets the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Func<float, bool>> tweens = new List<Func<float, bool>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static List<GameObject> unloading;

        /// <summary>Runs one frame of the given length: Start, Update, FixedUpdate, coroutines,
        /// tweens, then the destroys asked for.</summary>
        public static void Frame(float seconds = 0.02f)
        {
            Unload();
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.unscaledDeltaTime = seconds;
            var live = new List<Behaviour>();
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (Component c in o.components.ToArray())
                        if (c is Behaviour b && b.awake && b.enabledValue) live.Add(b);
            foreach (Behaviour b in live)
                if (!b.started && Running(b)) { b.started = true; Send(b, "Start"); }
            foreach (Behaviour b in live) if (Running(b)) Send(b, "Update");
            // FixedUpdate runs here exactly once per frame, after Update, and Time.deltaTime still
            // holds the frame's length. Unity instead runs it on its fixed timestep, before
            // Update, zero or more times a frame.
            foreach (Behaviour b in live) if (Running(b)) Send(b, "FixedUpdate");
            foreach (Coroutine c in coroutines.ToArray())
                if (c.frame < frame && coroutines.Contains(c)) c.Step();
            foreach (Func<float, bool> step in tweens.ToArray())
                if (!step(Time.deltaTime)) tweens.Remove(step);
            DestroyQueued();
            Unload();
            Input.EndFrame();
        }

        /// <summary>Runs frames of the given length for the given time.</summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += step) Frame(step);
        }

        /// <summary>Calls step(deltaTime) once a frame after the coroutines until it returns false.</summary>
        public static void AddTween(Func<float, bool> step) => tweens.Add(step);

        /// <summary>Keeps the object out of the scene, saved active: it gets no messages and Find
        /// does not see it, while its copies wake in the scene.</summary>
        public static GameObject Prefab(GameObject prefab)
        {
            bool was = prefab.activeInHierarchy;
            prefab.isPrefab = true;
            if (was) Activate(prefab, false);
            prefab.activeSelfValue = true;
            return prefab;
        }

        /// <summary>Empties the scene and sets time, input and application state back.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects) { o.destroyed = true; o.components.ForEach(c => c.destroyed = true); }
            objects.Clear(); destroyQueue.Clear(); unloading = null; coroutines.Clear(); tweens.Clear();
            Time.timeScale = 1;
            Input.Clear();
            Application.Clear();
        }

        static bool Running(Behaviour b) => !b.destroyed && b.enabledValue && b.gameObject.activeInHierarchy;

        internal static GameObject Root(Object obj)
        {
            Transform t = (obj as GameObject)?.transform ?? ((Component)obj).transform;
            return t.root.gameObject;
        }

        internal static void Send(Component c, string name, object arg = null)
        {
            Type type = c.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null; t = t.BaseType)
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == name && candidate.GetParameters().Length <= 1) { m = candidate; break; }
                methods[(type, name)] = m;
            }
            if (m == null) return;
            object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
            if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
        }

        internal static void Wake(Component c)
        {
            if (!(c is Behaviour b)) return;
            if (!b.awake) { b.awake = true; Send(b, "Awake"); }
            if (b.enabledValue && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        // Awake/OnEnable or OnDisable down the hierarchy, for objects whose activeInHierarchy changed.
        internal static void Activate(GameObject o, bool on)
        {
            foreach (Component c in o.components.ToArray())
            {
                if (on) Wake(c);
                else if (c is Behaviour b && b.awake && b.enabledValue) Send(b, "OnDisable");
            }
            if (!on) coroutines.RemoveAll(c => c.owner.gameObject == (object)o);
            foreach (Transform child in o.transform.children.ToArray())
                if (child.owner.activeSelfValue) Activate(child.owner, on);
        }

        /// <summary>
        /// When the object is inactive, the null comes back silently here, while Unity also logs an
        /// error.
        /// </summary>
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            // As in Unity: an inactive object cannot start a coroutine.
            if (!owner.gameObject.activeInHierarchy) return null;
            var c = new Coroutine { owner = owner, frame = frame };
            c.stack.Push(routine);
            coroutines.Add(c);
            c.Advance();
            return c;
        }

        static void DestroyQueued()
        {
            while (destroyQueue.Count > 0)
            {
                Object obj = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                if (obj.destroyed) continue;
                if (obj is GameObject o) DestroyObject(o);
                else if (obj is Component c) DestroyComponent(c);
                else obj.destroyed = true;
            }
        }

        static void DestroyObject(GameObject o)
        {
            foreach (Transform child in o.transform.children.ToArray()) DestroyObject(child.owner);
            bool was = o.activeInHierarchy;
            foreach (Component c in o.components.ToArray()) DestroyComponent(c, was);
            o.transform.parentValue?.children.Remove(o.transform);
            o.destroyed = true;
            objects.Remove(o);
        }

        static void DestroyComponent(Component c) => DestroyComponent(c, c.gameObject.activeInHierarchy);
        static void DestroyComponent(Component c, bool active)
        {
            if (c is Behaviour b && b.awake)
            {
                if (active && b.enabledValue) Send(b, "OnDisable");
                Send(b, "OnDestroy");
            }
            c.destroyed = true;
            c.owner.components.Remove(c);
            coroutines.RemoveAll(r => r.owner == (object)c);
        }

        /// <summary>Unity's LoadLevel: every scene object of the time not kept by DontDestroyOnLoad
        /// is destroyed when the frame ends (a load asked between frames: as the next one starts),
        /// so the caller's remaining lines still run; objects made after it belong to the new scene.</summary>
        internal static void LoadLevel()
        {
            unloading = objects.FindAll(o => o.transform.parentValue == null && !o.isPrefab && !o.destroyed);
        }

        static void Unload()
        {
            List<GameObject> old = unloading;
            unloading = null;
            if (old != null) foreach (GameObject o in old) if (!o.kept && !o.destroyed) DestroyObject(o);
        }

        // Instantiate: copies the object with its children and components; references to objects
        // inside the copy point at the copies.
        internal static Object Clone(Object original, Vector3? position = null, Quaternion? rotation = null)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (Object o in map.Values)
                if (o is Component c && !(c is Transform)) Repoint(c, map);
            Transform t = copy.transform;
            t.localPosition = position ?? source.transform.position;
            t.localRotation = rotation ?? source.transform.rotation;
            foreach (Object o in map.Keys) if (o is GameObject g) objects.Add((GameObject)map[g]);
            if (copy.activeInHierarchy) Activate(copy, true);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, false) { tag = source.tag, activeSelfValue = source.activeSelfValue };
            map[source] = copy;
            Transform from = source.transform, to = copy.transform;
            to.localPosition = from.localPosition; to.localRotation = from.localRotation; to.localScale = from.localScale;
            map[from] = to;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                // The copy takes every instance field of the original by memberwise copy,
                // including fields Unity would not serialize; in Unity those start from their
                // initial values. Repoint then swaps only Object references, one-dimensional
                // arrays and UnityEvents, so a List or other class field stays shared between
                // original and copy. Unity copies serialized lists instead.
                var clone = (Component)c.Copy();
                clone.owner = copy;
                if (clone is Behaviour b) { b.awake = false; b.started = false; }
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in from.children)
            {
                GameObject childCopy = CopyTree(child.owner, map);
                childCopy.transform.parentValue = to;
                to.children.Add(childCopy.transform);
            }
            return copy;
        }

        static void Repoint(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out Object inside)) f.SetValue(c, inside);
                    else if (value is Array array && array.Rank == 1)
                    {
                        var fresh = (Array)array.Clone();
                        for (int i = 0; i < fresh.Length; i++)
                            if (fresh.GetValue(i) is Object e && map.TryGetValue(e, out Object inner)) fresh.SetValue(inner, i);
                        f.SetValue(c, fresh);
                    }
                    else if (value is Events.UnityEventBase e) f.SetValue(c, e.Copy());
                }
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal int frame;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        float left;

        internal void Step()
        {
            if (waitingFor is WaitForSeconds) { left -= Time.deltaTime; if (left > 1e-5f) return; }
            else if (waitingFor is Coroutine other && Host.coroutines.Contains(other)) return;
            Advance();
        }

        internal void Advance()
        {
            while (stack.Count > 0)
            {
                if (!stack.Peek().MoveNext()) { stack.Pop(); continue; }
                waitingFor = stack.Peek().Current;
                if (waitingFor is IEnumerator inner) { stack.Push(inner); continue; }
                if (waitingFor is WaitForSeconds w) left = w.seconds;
                return;
            }
            Host.coroutines.Remove(this);
        }
    }
}
