/*
 * Queues callbacks that should run later: either after a delay in seconds, or in the next batch of
 * deferred calls. Each callback is tied to an owner object and an optional tag, which let callers
 * cancel it. Cancelling only sets list entries to null, and DispatcherBehavior removes those
 * entries on its next pass. Adds and cancels lock the list they change.
 */
using UnityEngine;
using System.Collections.Generic;
using Handlers;

//简单调度器  
public class ScheduledAction
{
    public object actionObject;  
    public double delaySecond;   
    public long timestamp;       
    public ScheduleHandler handler; 
    public string tag;
    /// <summary>
    /// A null owner or callback only logs a warning. The action is still created and queued.
    /// </summary>
    public ScheduledAction(object obj,double delay, ScheduleHandler callBack,string tag)
    {
        if(obj == null)
        {
            Log.PrintLogWarring("ScheduledAction actionObject must no null!");
        }
        if(null == callBack)
        {
            Log.PrintLogWarring("ScheduledAction handler must no null!");
        }
        actionObject = obj;
        delaySecond = delay;
        handler = callBack;
        this.tag = tag;
    } 
}

public class ScheduledDispatcher : Singleton<ScheduledDispatcher>
{ 
    public List<ScheduledAction> actions; 
    public List<ScheduledAction> nextFrameActions;
    public ScheduledDispatcher()
    {
        actions = new List<ScheduledAction>(); 
        nextFrameActions = new List<ScheduledAction>();
    }
    //延迟绝对时间的调度
    public void Dispatch(object obj, double delay, ScheduleHandler callBack, string tag)
    {
        //add ScheduledAction 
        ScheduledAction action = new ScheduledAction(obj,delay,callBack,tag);
        // Delay is in seconds and is counted down by frame time, so it follows scaled game time
        // rather than a wall-clock deadline.
        lock (actions)
        {
            actions.Add(action);
        }
    }

    public void Discard(object obj,string tag)
    {
        if(null == obj)
        {
            return;
        }
        lock (actions)
        {
            for (int i = 0; i < actions.Count; i++)
            {
                var delagateAction = actions[i];
                // The owner is matched by reference. The tag is matched by string value, and a
                // null tag matches only actions queued with a null tag.
                if (delagateAction != null && delagateAction.actionObject == obj && tag == delagateAction.tag)
                {
                    // Entries are nulled instead of removed so list positions do not shift. The
                    // dispatcher drops the nulls the next time it runs.
                    actions[i] = null;
                }
            }
        }

        lock (nextFrameActions)
        {
            for (int i = 0; i < nextFrameActions.Count; i++)
            {
                var delagateAction = nextFrameActions[i];
                if (delagateAction != null && delagateAction.actionObject == obj && tag == delagateAction.tag)
                {
                    nextFrameActions[i] = null;
                }
            }
        }
    }

    /// <summary>
    /// Cancels every action of this owner in both lists, whatever its tag.
    /// </summary>
    public void Discard(object obj )
    {
        if(null == obj)
        {
            return;
        }
        lock (actions)
        {
            for (int i = 0; i < actions.Count; i++)
            {
                var delagateAction = actions[i];
                if (delagateAction != null && delagateAction.actionObject == obj )
                {
                    actions[i] = null;
                }
            }
        }

        lock (nextFrameActions)
        {
            for (int i = 0; i < nextFrameActions.Count; i++)
            {
                var delagateAction = nextFrameActions[i];
                if (delagateAction != null && delagateAction.actionObject == obj )
                {
                    nextFrameActions[i] = null;
                }
            }
        }
    }
    /// <summary>
    /// After this the list counts stay the same until the dispatcher removes the nulled entries.
    /// </summary>
    public void DiscardAll()
    {
        lock(actions)
        {
            for (int i = 0; i < actions.Count; i++)
            {
                actions[i] = null;
            } 
        }
        lock (nextFrameActions)
        {
            for (int i = 0; i < nextFrameActions.Count; i++)
            {
                nextFrameActions[i] = null;
            } 
        }
    } 
   
    //每隔下一帧调度
    public void WaitForNextFrame(object obj,string tag,ScheduleHandler callBack)
    {
        // A zero delay is stored, but these actions are run from the separate deferred list.
        ScheduledAction action = new ScheduledAction(obj, 0, callBack,tag);
        lock (nextFrameActions)
        {
            nextFrameActions.Add(action);
        }
    }
}
