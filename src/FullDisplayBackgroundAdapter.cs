/*
 * Replaces its RectTransform's sizeDelta with a fixed Inspector value on wide screens. Android and
 * iOS each have their own value.
 */
using UnityEngine;

public class FullDisplayBackgroundAdapter : AdapterBase
{
    [SerializeField]
    Vector2 delta = new Vector2(0, 0);

    [SerializeField]
    Vector2 delta2 = new Vector2(0, 0);
    protected override void AndroidAdapter()
    {
        RectAdapter(delta2); 
    }
    protected override void IOSAdapter()
    {
        RectAdapter(delta);
    }
    void RectAdapter(Vector2 delta)
    {
        RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
        // This is an absolute size, not an adjustment, so any previous size is discarded.
        rectTransform.sizeDelta = delta;
    }
}
