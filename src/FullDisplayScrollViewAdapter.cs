/*
 * Sets fixed RectTransform edge offsets on wide screens. Android and iOS each have their own max
 * and min pair.
 */
using UnityEngine;

public class FullDisplayScrollViewAdapter : AdapterBase
{
    [SerializeField]
    private Vector2 offsetMax = new Vector2(0, 0);

    [SerializeField]
    private Vector2 offsetMin = new Vector2(0, 0);
    [SerializeField]
    private Vector2 offsetMax2 = new Vector2(0, 0);

    [SerializeField]
    private Vector2 offsetMin2 = new Vector2(0, 0);  

    protected override void AndroidAdapter()
    {
        RectAdapter(offsetMax2,offsetMin2);
    }
    protected override void IOSAdapter()
    {
        RectAdapter(offsetMax, offsetMin);
    }

    void RectAdapter(Vector2 max,Vector2 min)
    {
        RectTransform rectTransform = gameObject.GetComponent<RectTransform>(); 
        // offsetMax is assigned before offsetMin, and both are absolute values rather than changes
        // to the current ones.
        rectTransform.offsetMax = max; 
        rectTransform.offsetMin = min; 
    }
}
