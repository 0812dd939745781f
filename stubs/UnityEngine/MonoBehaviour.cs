// Stand-in for Unity's MonoBehaviour, coroutines and yield instructions, run by Engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class WaitForEndOfFrame : YieldInstruction { }
    public class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return predicate(); } }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
    }

    /// <summary>A running coroutine: a stack of enumerators and what the top one waits on.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingOn;
        float resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Ready()
        {
            switch (waitingOn)
            {
                case null: return true;
                case WaitForSeconds _: return Time.time >= resumeAt;
                case Coroutine c: return c.done;
                case CustomYieldInstruction y: return !y.keepWaiting;
                case AsyncOperation op: return op.isDone;
                // WaitForEndOfFrame, WaitForFixedUpdate and any other yielded value count as ready
                // at once here. Unity holds the first two until the end of the frame or the next
                // physics step.
                default: return true;
            }
        }

        /// <summary>Runs the routine to its next yield.</summary>
        internal void Step()
        {
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (!more) { stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { stack.Push(nested); continue; }
                waitingOn = y;
                if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
                return;
            }
            done = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<Engine.Invocation> invocations = new List<Engine.Invocation>();

        public bool useGUILayout { get; set; }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // There is no check for an inactive game object, so the routine runs to its first
            // yield anyway. Unity logs an error and starts nothing in that case.
            var co = new Coroutine(this, routine);
            coroutines.Add(co);
            co.Step();
            return co;
        }
        public Coroutine StartCoroutine(string methodName)
        {
            var m = Engine.FindMethod(GetType(), methodName);
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) { routine.done = true; coroutines.Remove(routine); } }
        /// <summary>
        /// The body is empty, so stopping by enumerator does nothing in this stub. Unity stops the
        /// coroutine that was started with that enumerator.
        /// </summary>
        public void StopCoroutine(IEnumerator routine) { }
        public void StopAllCoroutines()
        {
            foreach (var c in coroutines) c.done = true;
            coroutines.Clear();
        }

        public void Invoke(string methodName, float time) { invocations.Add(new Engine.Invocation(methodName, Time.time + time, -1)); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invocations.Add(new Engine.Invocation(methodName, Time.time + time, repeatRate)); }
        public void CancelInvoke() { invocations.Clear(); }
        public void CancelInvoke(string methodName) { invocations.RemoveAll(i => i.method == methodName); }
        public bool IsInvoking(string methodName) { return invocations.Exists(i => i.method == methodName); }
        public bool IsInvoking() { return invocations.Count > 0; }

        public static void print(object message) { Debug.Log(message); }

        internal void Call(string message) { Engine.CallByName(this, message, null, false); }

        internal void Wake()
        {
            awoken = true;
            Call("Awake");
            if (!destroyed && enabled && gameObject.activeInHierarchy) Call("OnEnable");
        }
        internal void EnabledChanged(bool on)
        {
            Call(on ? "OnEnable" : "OnDisable");
        }
        internal void ActiveChanged(bool on)
        {
            if (!awoken) { if (on) Wake(); return; }
            if (!enabled) return;
            if (!on) StopAllCoroutines();
            Call(on ? "OnEnable" : "OnDisable");
        }
        internal void Teardown()
        {
            if (awoken && enabled && gameObject.activeInHierarchy) Call("OnDisable");
            if (awoken) Call("OnDestroy");
            StopAllCoroutines();
            invocations.Clear();
        }
    }
}
