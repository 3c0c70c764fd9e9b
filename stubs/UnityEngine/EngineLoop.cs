// Stand-in for the engine's player loop (stand-in only: EngineLoop), Time, and the lifecycle messages sent by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly object gate = new object();
        static List<Action> posted = new List<Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        // Thread-safe: the action runs on the frame thread at the start of the next Frame.
        public static void Post(Action action)
        {
            lock (gate) posted.Add(action);
        }

        // One frame: posted actions, pending Start, Update, coroutines, LateUpdate, end-of-frame coroutine steps.
        public static void Frame(float deltaTime)
        {
            Time.Advance(deltaTime);
            List<Action> actions;
            lock (gate)
            {
                actions = posted;
                posted = new List<Action>();
            }
            foreach (var action in actions)
            {
                try { action(); }
                catch (Exception e) { Debug.LogException(e); }
            }

            RunStarts();
            behaviours.RemoveAll(b => b.destroyed);
            foreach (var b in behaviours.ToArray())
                if (b.started && b.live && !b.destroyed) Messages.Send(b, "Update");

            coroutines.RemoveAll(c => !c.Alive);
            foreach (var co in coroutines.ToArray())
                if (co.Alive && co.Ready(false)) co.Step();

            foreach (var b in behaviours.ToArray())
                if (b.started && b.live && !b.destroyed) Messages.Send(b, "LateUpdate");

            foreach (var co in coroutines.ToArray())
                if (co.Alive && co.Ready(true)) co.Step();
            coroutines.RemoveAll(c => !c.Alive);
            objects.RemoveAll(o => o.destroyed);
        }

        static void RunStarts()
        {
            // Objects made by a Start get their own Start in the same frame.
            for (int guard = 0; startQueue.Count > 0 && guard < 100; guard++)
            {
                var batch = startQueue.ToArray();
                startQueue.Clear();
                foreach (var b in batch)
                {
                    b.pendingStart = false;
                    if (b.started || b.destroyed || !b.live) continue;
                    b.started = true;
                    Messages.Send(b, "Start");
                }
            }
        }

        // The app minimized for some seconds: OnApplicationPause(true) to every live behaviour, the
        // real-time clock on by the seconds with no frame run, then OnApplicationPause(false).
        public static void Minimize(float seconds)
        {
            SendToLive("OnApplicationPause", true);
            Time.Pass(seconds);
            SendToLive("OnApplicationPause", false);
        }

        static void SendToLive(string message, params object[] args)
        {
            foreach (var b in behaviours.ToArray())
                if (b.live && !b.destroyed) Messages.Send(b, message, args);
        }

        internal static void DestroyRoots()
        {
            foreach (var o in objects.ToArray())
                if (o && o.transform.parent == null) Object.Destroy(o);
        }

        // Destroys every object, clears coroutines and queued actions, and sets Time back to 0.
        public static void Reset()
        {
            DestroyRoots();
            objects.Clear();
            behaviours.Clear();
            startQueue.Clear();
            coroutines.Clear();
            lock (gate) posted.Clear();
            Time.Reset();
            PlayerPrefs.Forget();
            Screen.orientation = ScreenOrientation.Portrait;
            UnityEngine.SceneManagement.SceneManager.Reset();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        // Follows the frame clock, so waits measured in real time advance with EngineLoop.Frame like the rest.
        // The real-time clock also counts the time the app was minimized.
        public static float realtimeSinceStartup { get; private set; }

        internal static void Advance(float dt)
        {
            deltaTime = dt;
            time += dt;
            realtimeSinceStartup += dt;
            frameCount++;
        }

        internal static void Pass(float seconds)
        {
            realtimeSinceStartup += seconds;
        }

        internal static void Reset()
        {
            deltaTime = 0;
            time = 0;
            realtimeSinceStartup = 0;
            frameCount = 0;
        }
    }

    // The messages, found as Unity finds them: by name and the message's parameters, any access, on the class or a base class.
    static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Find(Type type, string name, Type[] parameters)
        {
            // Keyed by the parameters too, so one name sent with other arguments finds its own overload.
            var key = (type, name + "(" + string.Join(",", (object[])parameters) + ")");
            lock (cache)
            {
                if (cache.TryGetValue(key, out var found)) return found;
                MethodInfo method = null;
                for (var t = type; t != null && t != typeof(MonoBehaviour) && method == null; t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, parameters, null);
                cache[key] = method;
                return method;
            }
        }

        internal static void Send(MonoBehaviour b, string name, params object[] args)
        {
            var method = Find(b.GetType(), name, Type.GetTypeArray(args));
            if (method == null) return;
            try
            {
                // A Start written as a coroutine runs as one.
                if (method.Invoke(b, args) is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }
    }

    // Awake / OnEnable / OnDisable / OnDestroy bookkeeping, kept in step with activation, enabling and parenting.
    static class Lifecycle
    {
        // Brings one component's messages up to date with its object's state. Idempotent.
        internal static void Refresh(Component c)
        {
            var b = c as MonoBehaviour;
            if (b == null || b.destroyed || b.go.isAsset || b.go.dying) return;
            bool active = b.go.activeInHierarchy;
            if (active && !b.awoken)
            {
                b.awoken = true;
                Messages.Send(b, "Awake");
                if (b.destroyed) return;
                active = b.go.activeInHierarchy;
            }
            bool shouldLive = active && b.enabledFlag && !b.destroyed;
            if (shouldLive != b.live)
            {
                b.live = shouldLive;
                Messages.Send(b, shouldLive ? "OnEnable" : "OnDisable");
            }
            if (b.live && !b.started && !b.pendingStart)
            {
                b.pendingStart = true;
                EngineLoop.startQueue.Add(b);
            }
            if (!b.go.activeInHierarchy) b.StopAllCoroutines();
        }

        internal static void RefreshTree(GameObject go)
        {
            foreach (var c in go.components.ToArray()) Refresh(c);
            foreach (var child in go.transform.children.ToArray()) RefreshTree(child.gameObject);
        }

        static void Collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (var child in go.transform.children) Collect(child.gameObject, list);
        }

        // OnDisable then OnDestroy for each behaviour of the tree, then the tree is gone (detached, false as a bool).
        internal static void DestroyTree(GameObject root)
        {
            if (root.dying || root.destroyed) return;
            var all = new List<GameObject>();
            Collect(root, all);
            foreach (var go in all) go.dying = true;
            foreach (var go in all)
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour b && b.live)
                    {
                        b.live = false;
                        Messages.Send(b, "OnDisable");
                    }
            foreach (var go in all)
                foreach (var c in go.components.ToArray())
                {
                    if (c is MonoBehaviour b)
                    {
                        b.StopAllCoroutines();
                        if (b.awoken) Messages.Send(b, "OnDestroy");
                    }
                    c.destroyed = true;
                }
            root.transform.Detach();
            foreach (var go in all) go.destroyed = true;
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.destroyed || c.go.dying) return;
            if (c is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
            if (c is MonoBehaviour b)
            {
                if (b.live)
                {
                    b.live = false;
                    Messages.Send(b, "OnDisable");
                }
                b.StopAllCoroutines();
                if (b.awoken) Messages.Send(b, "OnDestroy");
            }
            c.destroyed = true;
            c.go.components.Remove(c);
        }
    }
}
