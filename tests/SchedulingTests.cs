/*
 * Checks `ScheduledDispatcher` timing and cancellation as the engine advances frame by frame. The
 * constructor drops any pending actions and touches `DispatcherBehavior.Instance` so the object
 * that drives the dispatcher exists. Tests queue delayed or next-frame actions with an owner and
 * optional tag, discard some by owner and tag, run frames and compare the order of what ran.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SchedulingTests : EngineTest
{
    readonly List<string> ran = new List<string>();

    public SchedulingTests()
    {
        ScheduledDispatcher.Instance.DiscardAll();
        var _ = DispatcherBehavior.Instance;
    }

    [Fact]
    public void DelayedActionRunsOnceAfterItsDelay()
    {
        // A 0.5-second delay has not run after 27 frames, has run after 33 more frames in total,
        // and never runs again.
        ScheduledDispatcher.Instance.Dispatch(this, 0.5, () => ran.Add("late"), null);
        Engine.RunFrames(27);
        Assert.Empty(ran);
        Engine.RunFrames(6);
        Assert.Equal(new[] { "late" }, ran);
        Engine.RunFrames(60);
        Assert.Single(ran);
    }

    [Fact]
    public void DiscardMatchesOwnerAndTag()
    {
        var other = new object();
        ScheduledDispatcher.Instance.Dispatch(this, 0.1, () => ran.Add("a"), "a");
        ScheduledDispatcher.Instance.Dispatch(this, 0.1, () => ran.Add("b"), "b");
        ScheduledDispatcher.Instance.Dispatch(this, 0.1, () => ran.Add("untagged"), null);
        ScheduledDispatcher.Instance.Dispatch(other, 0.1, () => ran.Add("other"), "a");
        ScheduledDispatcher.Instance.WaitForNextFrame(other, null, () => ran.Add("otherNext"));
        // A tagged discard removes only this owner's "a"; a null tag removes only this owner's
        // untagged action, so "b" and the other owner's actions survive.
        ScheduledDispatcher.Instance.Discard(this, "a");
        ScheduledDispatcher.Instance.Discard(this, null);
        Engine.RunFrames(30);
        Assert.Equal(new[] { "b", "other", "otherNext" }, ran);

        ran.Clear();
        ScheduledDispatcher.Instance.Dispatch(other, 0.1, () => ran.Add("x"), "x");
        ScheduledDispatcher.Instance.WaitForNextFrame(other, "y", () => ran.Add("y"));
        ScheduledDispatcher.Instance.Dispatch(this, 0.1, () => ran.Add("mine"), "x");
        // The one-argument discard removes every action of that owner whatever its tag; discarding
        // a null owner removes nothing.
        ScheduledDispatcher.Instance.Discard(other);
        ScheduledDispatcher.Instance.Discard(null);
        Engine.RunFrames(30);
        Assert.Equal(new[] { "mine" }, ran);

        ScheduledDispatcher.Instance.Dispatch(this, 0.1, () => ran.Add("all"), null);
        ScheduledDispatcher.Instance.WaitForNextFrame(this, null, () => ran.Add("allNext"));
        // `DiscardAll` drops delayed and next-frame actions alike.
        ScheduledDispatcher.Instance.DiscardAll();
        Engine.RunFrames(30);
        Assert.Equal(new[] { "mine" }, ran);
    }

    [Fact]
    public void NextFrameActionWaitsForTheDrainTick()
    {
        ScheduledDispatcher.Instance.WaitForNextFrame(this, null, () => ran.Add("next"));
        ScheduledDispatcher.Instance.WaitForNextFrame(this, null, () => ran.Add("second"));
        ScheduledDispatcher.Instance.WaitForNextFrame(this, null, () => ran.Add("third"));
        // Next-frame actions wait for the drain tick: none run within 10 frames, all have run by
        // 15, in the order queued.
        Engine.RunFrames(10);
        Assert.Empty(ran);
        Engine.RunFrames(5);
        Assert.Equal(new[] { "next", "second", "third" }, ran);
    }

    static int staticRuns;
    static void StaticHandler() { staticRuns++; }

    [Fact]
    public void InstanceHandlerWithoutOwnerIsDroppedButStaticOneRuns()
    {
        staticRuns = 0;
        // A lambda that captures this with no owner is dropped without running; a static method
        // with no owner runs, and both leave the queue.
        ScheduledDispatcher.Instance.Dispatch(null, 0, () => ran.Add("ownerless"), null);
        ScheduledDispatcher.Instance.Dispatch(null, 0, StaticHandler, null);
        Engine.RunFrames(2);
        Assert.Empty(ran);
        Assert.Equal(1, staticRuns);
        Assert.Empty(ScheduledDispatcher.Instance.actions);

        // Null actions are accepted and do not block actions queued after them.
        ScheduledDispatcher.Instance.Dispatch(this, 0, null, null);
        ScheduledDispatcher.Instance.WaitForNextFrame(this, null, null);
        Engine.RunFrames(2);
        ScheduledDispatcher.Instance.Dispatch(this, 0, () => ran.Add("after"), null);
        ScheduledDispatcher.Instance.WaitForNextFrame(this, null, () => ran.Add("afterNext"));
        Engine.RunFrames(15);
        Assert.Equal(new[] { "after", "afterNext" }, ran);
    }
}
