/*
 * Builds a spinner object under a parent view at an anchored position and hands its LoadEffect to
 * the caller, who later passes it back to Finish to remove it.
 */
using System;
using UnityEngine;

/// <summary>
/// Puts a loading spinner on a view while it waits.
/// </summary>
public class LoadEffectManage : MonoBehaviorSingleton<LoadEffectManage>
{
    public override void Init()
    {
    }

    public void AddLoadEffect(Vector2 pos, GameObject parent, Action<LoadEffect> callback, float delay)
    {
        GameObject go = new GameObject("LoadEffect", typeof(RectTransform));
        go.transform.SetParent(parent.transform, false);
        go.GetComponent<RectTransform>().anchoredPosition = pos;
        LoadEffect effect = go.AddComponent<LoadEffect>();
        if (callback != null)
        {
            callback(effect);
        }
    }

    public void Finish(LoadEffect effect)
    {
        if (effect != null)
        {
            // Removes the whole object that AddLoadEffect built; a null effect is ignored.
            Destroy(effect.gameObject);
        }
    }
}
