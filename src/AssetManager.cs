using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the asset bundles the views are made of.
/// </summary>
public class AssetManager : MonoBehaviorSingleton<AssetManager>
{
    public override void Init()
    {
    }

    public void LoadAssetBundle(string assetName, string bundleName, MonoBehaviour owner, Action<AssetLoadRequest> callback)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    /// <summary>
    /// Loads several assets of one bundle.
    /// </summary>
    public void LoadAssetBundle(List<string> assetNames, string bundleName, MonoBehaviour owner, Action<AssetLoadRequest> callback)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void LoadAssetBundleInParentNode(string assetName, string bundleName, Transform parent, bool worldPositionStays, Action<GameObject> callback)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void Unload(string bundleName)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}
