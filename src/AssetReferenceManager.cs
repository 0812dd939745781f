using System;
using UnityEngine;

/// <summary>
/// Counts which objects use which bundle, so a bundle is unloaded when the last one goes.
/// </summary>
public class AssetReferenceManager : MonoBehaviorSingleton<AssetReferenceManager>
{
    public override void Init()
    {
    }

    public void AddAssetReference(string bundleName, GameObject user)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}
