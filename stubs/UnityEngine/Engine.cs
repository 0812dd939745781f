// Stand-in for Unity's player loop: the host and the tests boot it and run frames through it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly Stack<GameObject> constructing = new Stack<GameObject>();
        static float fixedAccumulator;
        static int mainThread = Thread.CurrentThread.ManagedThreadId;

        internal sealed class Invocation
        {
            internal readonly string method;
            internal float at;
            internal readonly float repeat;
            internal Invocation(string method, float at, float repeat) { this.method = method; this.at = at; this.repeat = repeat; }
        }

        /// <summary>Sets where PlayerPrefs and persistent files live, and the screen size.</summary>
        public static void Boot(string persistentDataPath, int screenWidth = 1920, int screenHeight = 1080)
        {
            Application.persistentDataPathValue = persistentDataPath;
            System.IO.Directory.CreateDirectory(persistentDataPath);
            Screen.SetResolution(screenWidth, screenHeight, true);
            PlayerPrefs.Reload();
            mainThread = Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>Destroys every object, as quitting the player does.</summary>
        public static void Reset()
        {
            // Objects made while others are destroyed (an OnDestroy reaching a singleton) go too.
            for (int pass = 0; pass < 10 && objects.Count > 0; pass++)
                foreach (var go in objects.ToArray()) if (go.transform.parent == null) go.DestroyNow();
            foreach (var go in objects.ToArray()) go.DestroyNow();
            objects.Clear();
            pendingDestroy.Clear();
            AndroidJavaObject.calls.Clear();
            AndroidJavaObject.permissionsGranted = true;
            Application.ClearLogHandlers();
        }

        internal static float RealTime { get { return (float)clock.Elapsed.TotalSeconds; } }

        /// <summary>Runs n frames of FrameTime each, without waiting in real time.</summary>
        public static void RunFrames(int n)
        {
            for (int i = 0; i < n; i++) Frame(FrameTime);
        }

        /// <summary>Runs frames paced in real time until the condition holds; false at the time limit.</summary>
        public static bool RunUntil(Func<bool> condition, float timeoutSeconds)
        {
            var start = RealTime;
            var last = start;
            while (!condition())
            {
                if (RealTime - start > timeoutSeconds) return false;
                Thread.Sleep(Math.Max(0, (int)((FrameTime - (RealTime - last)) * 1000)));
                var now = RealTime;
                Frame(Math.Min(now - last, 0.1f));
                last = now;
            }
            return true;
        }

        /// <summary>Runs frames of FrameTime until the condition holds, pausing a millisecond after
        /// each so replies from other threads arrive; false after maxFrames.</summary>
        public static bool RunFramesUntil(Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                Frame(FrameTime);
                Thread.Sleep(1);
            }
            return condition();
        }

        /// <summary>Runs frames in real time for the given seconds.</summary>
        public static void RunFor(float seconds)
        {
            var end = RealTime + seconds;
            RunUntil(() => RealTime >= end, seconds + 1);
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            // Time.time grows by the raw deltaTime passed in, with no timeScale factor, so a 1/60
            // frame always adds about 0.0167 whatever timeScale holds.
            Time.time += deltaTime;
            Time.frameCount++;
            foreach (var mb in Behaviours().Where(b => !b.started)) { mb.started = true; mb.Call("Start"); }
            fixedAccumulator += deltaTime;
            // Inside FixedUpdate, deltaTime is the fixed step, as in Unity.
            Time.deltaTime = Time.fixedDeltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                foreach (var mb in Behaviours()) mb.Call("FixedUpdate");
            }
            Time.deltaTime = deltaTime;
            foreach (var mb in Behaviours()) mb.Call("Update");
            foreach (var mb in Behaviours())
            {
                foreach (var inv in mb.invocations.ToArray())
                {
                    if (Time.time < inv.at || !mb.invocations.Contains(inv)) continue;
                    if (inv.repeat > 0) inv.at += inv.repeat; else mb.invocations.Remove(inv);
                    CallByName(mb, inv.method, null, false);
                }
                foreach (var co in mb.coroutines.ToArray())
                {
                    if (co.done) { mb.coroutines.Remove(co); continue; }
                    if (co.Ready()) co.Step();
                    if (co.done) mb.coroutines.Remove(co);
                }
            }
            foreach (var mb in Behaviours()) mb.Call("LateUpdate");
            foreach (var pair in pendingDestroy.ToArray())
                if (pair.Value <= Time.time) { pendingDestroy.Remove(pair); pair.Key.DestroyNow(); }
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.awoken && mb.enabled && !mb.destroyed) list.Add(mb);
            }
            return list;
        }

        internal static IEnumerable<GameObject> LiveObjects() { return objects.ToArray().Where(o => !o.destroyed); }
        public static GameObject[] RootObjects() { return LiveObjects().Where(o => o.transform.parent == null).ToArray(); }
        internal static void Register(GameObject go) { objects.Add(go); }
        internal static void Unregister(GameObject go) { objects.Remove(go); }
        internal static void ScheduleDestroy(Object obj, float delay) { pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }

        internal static GameObject ConstructingOwner { get { return constructing.Count > 0 ? constructing.Peek() : null; } }
        internal static IDisposable Constructing(GameObject go) { constructing.Push(go); return new Popper(); }
        sealed class Popper : IDisposable { public void Dispose() { constructing.Pop(); } }

        internal static void ActiveChanged(GameObject go, bool on)
        {
            foreach (var c in go.components.ToArray()) if (c is MonoBehaviour mb) mb.ActiveChanged(on);
            foreach (var child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, on);
        }

        internal static MethodInfo FindMethod(Type type, string name, int argCount = -1)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && (argCount < 0 || m.GetParameters().Length == argCount)) return m;
            return null;
        }

        /// <summary>Calls a message method by name with no argument or one, as SendMessage does.</summary>
        internal static bool CallByName(Component target, string name, object arg, bool withArg = true)
        {
            var m = (withArg && arg != null ? FindMethod(target.GetType(), name, 1) : null)
                    ?? FindMethod(target.GetType(), name, 0) ?? (withArg ? FindMethod(target.GetType(), name, 1) : null);
            if (m == null) return false;
            var args = m.GetParameters().Length == 1 ? new[] { arg } : null;
            try
            {
                var result = m.Invoke(target, args);
                if (result is System.Collections.IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; } = Engine.FrameTime;
        public static float time { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// Frame never reads timeScale, so setting it scales neither time nor deltaTime in this
        /// stub, unlike Unity, where deltaTime and time both follow it (0 pauses them, 0.5 halves
        /// them).
        /// </summary>
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get { return Engine.RealTime; } }
        public static float unscaledDeltaTime { get { return deltaTime; } }
    }
}
