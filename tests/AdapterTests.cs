/*
 * Checks the full-display adapters. AdapterBase.IsFullScreen judges the screen from its resolution
 * and sets the static IsAndroidFullDisplay flag, which each adapter reads when it wakes. Wake
 * builds an inactive panel, sets serialized values, then activates it, so the adapter's wake code
 * sees them. The static flag is reset at the end because it outlives the test.
 */
using UnityEngine;
using Xunit;

public class AdapterTests : EngineTest
{
    static T Wake<T>(System.Action<T> serialize) where T : Component
    {
        var go = new GameObject("panel", typeof(RectTransform));
        // Inactive so AddComponent doesn't run Awake before the test sets the adapter's fields.
        go.SetActive(false);
        var adapter = go.AddComponent<T>();
        serialize(adapter);
        go.SetActive(true);
        return adapter;
    }

    [Fact]
    public void WideScreenCountsAsFullDisplay()
    {
        // 2340x1080 counts as a full display and sets the flag; 1920x1080 does not.
        Screen.SetResolution(2340, 1080, true);
        Assert.True(AdapterBase.IsFullScreen());
        Assert.True(AdapterBase.IsAndroidFullDisplay);
        Screen.SetResolution(1920, 1080, true);
        Assert.False(AdapterBase.IsFullScreen());
    }

    [Fact]
    public void AdaptersChangeTheirRectOnWakeOnlyOnFullDisplay()
    {
        Screen.SetResolution(1920, 1080, true);
        // Called only to refresh the static flag before the adapter wakes.
        AdapterBase.IsFullScreen();
        var untouched = Wake<FullDisplayAdapter>(a => a.moveDistance2 = new Vector2(10, 20));
        Assert.Equal(Vector3.one, untouched.transform.localScale);

        Screen.SetResolution(2340, 1080, true);
        AdapterBase.IsFullScreen();
        var moved = Wake<FullDisplayAdapter>(a => a.moveDistance2 = new Vector2(10, 20));
        var rect = moved.GetComponent<RectTransform>();
        Assert.Equal(new Vector2(10, 20), rect.anchoredPosition);
        // On a full display the rect is both moved and scaled, to 0.788 within three decimals.
        Assert.Equal(0.788f, rect.localScale.x, 3);

        // SetField reaches private serialized fields that have no public setter.
        var background = Wake<FullDisplayBackgroundAdapter>(a => SetField(a, "delta2", new Vector2(300, 40)));
        Assert.Equal(new Vector2(300, 40), background.GetComponent<RectTransform>().sizeDelta);

        var scroll = Wake<FullDisplayScrollViewAdapter>(a => { SetField(a, "offsetMax2", new Vector2(-5, -6)); SetField(a, "offsetMin2", new Vector2(7, 8)); });
        var scrollRect = scroll.GetComponent<RectTransform>();
        Assert.Equal(new Vector2(-5, -6), scrollRect.offsetMax);
        Assert.Equal(new Vector2(7, 8), scrollRect.offsetMin);

        var delayed = Wake<FullDisplayDelayAdapter>(a => a.moveDistance2 = new Vector2(1, 1));
        // The delayed adapter leaves the rect alone on wake and moves it within two frames.
        Assert.Equal(Vector2.zero, delayed.GetComponent<RectTransform>().anchoredPosition);
        Engine.RunFrames(2);
        Assert.Equal(new Vector2(1, 1), delayed.GetComponent<RectTransform>().anchoredPosition);
        AdapterBase.IsAndroidFullDisplay = false;
    }
}
