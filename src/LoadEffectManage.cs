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
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }

    public void Finish(LoadEffect effect)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}
