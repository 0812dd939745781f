/*
 * Runs delayed and deferred callbacks queued in the ScheduledDispatcher lists by polling both
 * lists from two self-restarting coroutines. Delayed actions count down by frame time and fire
 * once at zero or below. Deferred actions are drained in batches. Each entry runs at most once and
 * is then removed. Entries that were nulled out by Discard are dropped without running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
 

public class DispatcherBehavior : MonoBehaviorSingleton<DispatcherBehavior>
{
    void Start()
    {
        StartCoroutine(this.UpdateScheduledActions());
        StartCoroutine(this.UpdateScheduledNextFrameActions());
    }

    public override void Init()
    {
        
    }

    /// <summary>
    /// Runs one pass, waits one frame, then starts a fresh copy of itself, so the list is checked
    /// once per frame for as long as this object lives.
    /// </summary>
    IEnumerator UpdateScheduledActions()
    {
        this.UpdateActions();
        yield return null;
        StartCoroutine(this.UpdateScheduledActions());
    }

    void UpdateActions()
    {
        var deltaTime = Time.deltaTime;
        // The index advances only when an entry is kept, because RemoveAt shifts the next entry
        // into slot i.
        for (int i = 0; i < ScheduledDispatcher.Instance.actions.Count; )
        {
            var delegateAction = ScheduledDispatcher.Instance.actions[i];
            if (delegateAction == null)
            {
                ScheduledDispatcher.Instance.actions.RemoveAt(i); 
                continue;
            }
            // Example: a 1.0 second delay at 60 fps loses about 0.0167 per frame and fires after
            // roughly 60 frames. The countdown uses scaled frame time.
            delegateAction.delaySecond -= deltaTime;
            if (delegateAction.delaySecond <= 0)
            {
                // The handler is skipped, but the entry is still removed, when its owner object is
                // null and the handler is an instance method.
                if (null != delegateAction.handler && (delegateAction.actionObject != null || delegateAction.handler.Method.IsStatic))
                {
                    delegateAction.handler(); 
                }
                ScheduledDispatcher.Instance.actions.RemoveAt(i); 
            }
            else
            {
                ++i;
            }
        }
    }
    IEnumerator UpdateScheduledNextFrameActions()
    {
        // Waits 0.2 seconds of scaled time between batches, so a deferred action runs up to about
        // 0.2 seconds after it is queued, not on the very next frame.
        yield return new WaitForSeconds(0.2f);
        this.UpdateNextFrameActions();
        StartCoroutine(this.UpdateScheduledNextFrameActions());
    }

    //下一帧执行
    void UpdateNextFrameActions()
    {
        for (int i = 0; i < ScheduledDispatcher.Instance.nextFrameActions.Count; )
        {
            var delegateAction = ScheduledDispatcher.Instance.nextFrameActions[i];
            if (delegateAction == null)
            {
                ScheduledDispatcher.Instance.nextFrameActions.RemoveAt(i); 
                continue;
            }
            // This checks the delegate's own target, not actionObject, so the owner passed to
            // WaitForNextFrame only matters to Discard here.
            if (delegateAction.handler != null && (delegateAction.handler.Target != null || delegateAction.handler.Method.IsStatic))
            {
                delegateAction.handler();
            }
            ScheduledDispatcher.Instance.nextFrameActions.RemoveAt(i); 
        }
    }
}
