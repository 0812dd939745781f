/*
 * Postpones the full-display scaling and offset by one frame after Awake, so the adjustment
 * applies to layout values set during the first frame.
 */
using UnityEngine;
using System.Collections;

public class FullDisplayDelayAdapter : FullDisplayAdapter
{
    protected override void CustomAwake()
    {
        StartCoroutine(Adapter());
    }
    IEnumerator Adapter()
    {
        yield return null;
        // Unity's overloaded bool check skips the adjustment if the object was destroyed during
        // the wait.
        if (gameObject)
        {
            base.CustomAwake();
        }
    }
}
