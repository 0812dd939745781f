/*
 * Shrinks and shifts its own RectTransform on wide screens. Android and iOS each have a separate
 * pair of scale and offset values set in the Inspector.
 */
using UnityEngine;

public class FullDisplayAdapter : AdapterBase
{ 
    [SerializeField]
    public Vector2 moveDistance = new Vector2(0, 0);

    [SerializeField]
    public Vector2 moveDistance2 = new Vector2(0, 0);

    public Vector3 scaleSize1 = new Vector3(0.788f, 0.788f, 0.788f);

    public Vector3 scaleSize2 = new Vector3(0.788f, 0.788f, 0.788f);
    protected override void AndroidAdapter()
    {
        RectAdapter(scaleSize2, moveDistance2); 
    }
    protected override void IOSAdapter()
    {
        RectAdapter(scaleSize1, moveDistance);
    }
    void RectAdapter(Vector3 scale,Vector2 distance)
    {
        RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
        // Multiplies the current scale per axis instead of replacing it, so a 1.0 scale with the
        // 0.788 default becomes 0.788. A second call would shrink the object again.
        rectTransform.localScale = new Vector3((rectTransform.localScale.x * scale.x), rectTransform.localScale.y * scale.y, rectTransform.localScale.z * scale.z);
        // Adds the offset to the existing anchored position instead of setting it.
        rectTransform.anchoredPosition += distance;
    }
}
