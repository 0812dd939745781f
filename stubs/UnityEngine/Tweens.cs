// Stand-in for the add-ons DOTween (DG.Tweening), iTween and Spine (Spine.Unity): they change the
// values they name over frames, or simply hold state.
using System;
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Unset, Linear, InQuad, OutQuad, InOutQuad, OutBack, InBack, OutBounce }
    public enum LoopType { Restart, Yoyo, Incremental }
    public delegate void TweenCallback();

    public class Tween
    {
        internal TweenCallback onComplete;
        internal bool killed;
        public bool IsPlaying() { return !killed; }
        /// <summary>
        /// With complete true this only calls OnComplete; DOTween also sets the target to its end
        /// value first.
        /// </summary>
        public void Kill(bool complete = false) { if (complete && !killed) onComplete?.Invoke(); killed = true; }
    }
    public class Tweener : Tween { }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        /// <summary>
        /// The ease is ignored, so every tween here moves linearly, where DOTween applies the ease
        /// (OutQuad by default).
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { return t; }
        /// <summary>
        /// The delay is ignored and the tween starts at once, unlike DOTween, which waits that many
        /// seconds first.
        /// </summary>
        public static T SetDelay<T>(this T t, float delay) where T : Tween { return t; }
        /// <summary>
        /// Loops are ignored and the tween plays once, where DOTween repeats it.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops, LoopType type = LoopType.Restart) where T : Tween { return t; }
    }

    /// <summary>Runs each tween as a coroutine on a runner object.</summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Run(target, target.localScale, endValue, duration, v => target.localScale = v);
        }
        public static Tweener DOScale(this Transform target, float endValue, float duration) { return DOScale(target, Vector3.one * endValue, duration); }
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return Run(target, target.localPosition, endValue, duration, v => target.localPosition = v);
        }
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return Run(target, target.position, endValue, duration, v => target.position = v);
        }

        static Tweener Run(Transform target, Vector3 from, Vector3 to, float duration, Action<Vector3> set)
        {
            var tween = new Tweener();
            var runner = target.gameObject.GetComponent<TweenRunner>() ?? target.gameObject.AddComponent<TweenRunner>();
            runner.StartCoroutine(Animate(tween, target, from, to, duration, set));
            return tween;
        }
        static IEnumerator Animate(Tweener tween, Transform target, Vector3 from, Vector3 to, float duration, Action<Vector3> set)
        {
            for (float t = 0; t < duration && !tween.killed; t += Time.deltaTime)
            {
                set(Vector3.Lerp(from, to, t / duration));
                yield return null;
            }
            if (tween.killed || !target) yield break;
            set(to);
            tween.killed = true;
            tween.onComplete?.Invoke();
        }
    }
    public class TweenRunner : MonoBehaviour { }
}

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, spring, punch }

    Hashtable args;
    Vector3 from, to;
    float elapsed, duration;

    public static Hashtable Hash(params object[] pairs)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
        return table;
    }

    /// <summary>Moves the object to "position" over "time" seconds, then sends "oncomplete" to
    /// "oncompletetarget" (the moved object by default).</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        // Only position, time, islocal and the oncomplete keys are read; easetype, delay and speed
        // are ignored, so the move is linear and starts at once.
        var tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
        tween.from = local ? target.transform.localPosition : target.transform.position;
        tween.to = (Vector3)args["position"];
    }
    public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }

    public static void Stop(GameObject target)
    {
        foreach (var t in target.GetComponents<iTween>()) DestroyImmediate(t);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        var t = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
        var p = Vector3.LerpUnclamped(from, to, t);
        if (args.ContainsKey("islocal") && (bool)args["islocal"]) transform.localPosition = p; else transform.position = p;
        if (t < 1) return;
        DestroyImmediate(this);
        if (args.ContainsKey("oncomplete"))
        {
            var receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
            receiver.SendMessage((string)args["oncomplete"], args.ContainsKey("oncompleteparams") ? args["oncompleteparams"] : null, SendMessageOptions.DontRequireReceiver);
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : UnityEngine.UI.MaskableGraphic
    {
        public string startingAnimation;
        public bool startingLoop;
        public bool freeze;
    }
}
