// Stand-in for the Unity engine's player loop: lifecycle messages, frames, coroutines, Destroy and scene loading.
// Its public members are the host's side (what Unity's player does), not Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.02f;
        // The scenes the host can build, by the name SceneManager.LoadScene is given.
        public static readonly Dictionary<string, Action> Scenes = new();

        internal static readonly List<GameObject> Live = new();
        private static readonly List<Routine> routines = new();
        private static readonly List<(Object target, double at)> delayed = new();
        private static double clock;
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new();
        private static bool building;

        public static IEnumerable<GameObject> Objects => Live.ToArray();

        // Builds objects as a scene: Awake and OnEnable run once all of them are in place.
        public static void Build(Action build)
        {
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (var root in Live.Where(o => o.transform.parent is null).ToArray()) Refresh(root);
        }

        public static void LoadScene(string name)
        {
            if (!Scenes.TryGetValue(name, out var build)) throw new ArgumentException($"Scene '{name}' is not registered");
            foreach (var root in Live.Where(o => o.transform.parent is null && !o.kept).ToArray()) DestroyNow(root);
            Build(build);
        }

        // One fixed frame: Start, FixedUpdate, WaitForFixedUpdate, Update, then the other coroutines and timed Destroys.
        public static void Frame()
        {
            clock += Step;
            Time.time = (float)clock;
            foreach (var b in Behaviours().Where(b => !b.started)) { b.started = true; Send(b, "Start"); }
            // FixedUpdate runs exactly once per frame here, whereas Unity may run it zero or
            // several times in a frame depending on elapsed time.
            foreach (var b in Behaviours()) Send(b, "FixedUpdate");
            Resume(r => r.wait is WaitForFixedUpdate);
            foreach (var b in Behaviours()) Send(b, "Update");
            Resume(r => r.wait is null || r.wait is WaitForSeconds or WaitForSecondsRealtime && clock >= r.at - 1e-6);
            foreach (var d in delayed.Where(d => clock >= d.at - 1e-6).ToArray()) { delayed.Remove(d); Destroy(d.target); }
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Step); i++) Frame();
        }

        public static void Quit()
        {
            foreach (var b in Behaviours()) Send(b, "OnApplicationQuit");
        }

        // Ends every object, kept ones too, as a new launch of the player would find it.
        public static void Reset()
        {
            foreach (var root in Live.Where(o => o.transform.parent is null).ToArray()) DestroyNow(root);
            routines.Clear();
            delayed.Clear();
            clock = 0;
            Time.time = 0;
        }

        private static MonoBehaviour[] Behaviours()
            => Live.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

        // Calls Awake and OnEnable on what has become active, and stops the coroutines of what has become inactive.
        internal static void Refresh(GameObject obj)
        {
            if (building) return;
            foreach (var b in obj.components.OfType<MonoBehaviour>().ToArray())
            {
                if (b.destroyed) continue;
                if (obj.activeInHierarchy && !b.enabledCalled)
                {
                    if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
                    b.enabledCalled = true;
                    Send(b, "OnEnable");
                }
                else if (!obj.activeInHierarchy && b.enabledCalled)
                {
                    b.enabledCalled = false;
                    routines.RemoveAll(r => r.owner == b);
                }
            }
            foreach (Transform child in obj.transform) Refresh(child.gameObject);
        }

        internal static void Send(MonoBehaviour b, string message)
        {
            if (b.destroyed) return;
            var type = b.GetType();
            if (!methods.TryGetValue((type, message), out var method))
            {
                for (var t = type; method is null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                methods[(type, message)] = method;
            }
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy) throw new InvalidOperationException($"Coroutine couldn't be started because '{owner.name}' is inactive");
            Advance(new Routine { owner = owner, routine = routine });
        }

        private static void Advance(Routine r)
        {
            if (!r.routine.MoveNext()) return;
            r.wait = r.routine.Current;
            r.at = r.wait switch { WaitForSeconds w => clock + w.seconds, WaitForSecondsRealtime w => clock + w.seconds, _ => 0 };
            routines.Add(r);
        }

        private static void Resume(Func<Routine, bool> due)
        {
            foreach (var r in routines.ToArray())
            {
                if (r.owner == null || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                if (!due(r)) continue;
                routines.Remove(r);
                Advance(r);
            }
        }

        private sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public object wait;
            public double at;
        }

        internal static void Destroy(Object target, float t)
        {
            if (target == null) return;
            if (t > 0) { delayed.Add((target, clock + t)); return; }
            Destroy(target);
        }

        /// <summary>
        /// Destroy with no delay removes the object or component at once here, whereas Unity
        /// destroys it after the current Update loop, so in Unity code after the call still finds
        /// it.
        /// </summary>
        private static void Destroy(Object target)
        {
            if (target == null) return;
            if (target is GameObject obj) DestroyNow(obj);
            else if (target is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
        }

        private static void DestroyNow(GameObject obj)
        {
            foreach (Transform child in obj.transform) DestroyNow(child.gameObject);
            obj.transform.Attach(null);
            obj.destroyed = true;
            foreach (var c in obj.components) c.destroyed = true;
            Live.Remove(obj);
        }

        // Instantiate: copies the object, its components and its children; references inside the copy point into the copy.
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject copy;
            try { copy = CloneTree(original, map); }
            finally { building = wasBuilding; }
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object value && map.TryGetValue(value, out var inCopy)) f.SetValue(c, inCopy);
            copy.transform.SetParent(parent);
            return copy;
        }

        private static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
        {
            // Every copied child also gets (Clone) added to its name here, whereas Unity renames
            // only the root of an Instantiate copy.
            var copy = new GameObject(original.name + "(Clone)");
            if (!original.activeSelf) copy.SetActive(false);
            copy.transform.position = original.transform.position;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var c in original.components.Where(c => c is not Transform))
            {
                var cc = (Component)c.Copy();
                cc.gameObject = copy;
                if (cc is MonoBehaviour b) b.awoken = b.enabledCalled = b.started = false;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in original.transform) CloneTree(child.gameObject, map).transform.Attach(copy.transform);
            return copy;
        }
    }
}
