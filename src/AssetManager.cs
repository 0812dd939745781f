using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the asset bundles the views are made of; a load answers on the next frame, as an
/// asynchronous load does.
/// </summary>
public class AssetManager : MonoBehaviorSingleton<AssetManager>
{
    public List<string> loadedBundles = new List<string>();

    public override void Init()
    {
    }

    public void LoadAssetBundle(string assetName, string bundleName, MonoBehaviour owner, Action<AssetLoadRequest> callback)
    {
        StartCoroutine(Load(bundleName, callback));
    }

    /// <summary>
    /// Loads several assets of one bundle.
    /// </summary>
    public void LoadAssetBundle(List<string> assetNames, string bundleName, MonoBehaviour owner, Action<AssetLoadRequest> callback)
    {
        StartCoroutine(Load(bundleName, callback));
    }

    /// <summary>
    /// Loads an asset and puts a copy of it under the parent.
    /// </summary>
    public void LoadAssetBundleInParentNode(string assetName, string bundleName, Transform parent, bool worldPositionStays, Action<GameObject> callback)
    {
        StartCoroutine(Load(bundleName, request =>
        {
            GameObject go = (GameObject)Instantiate(request.GetObject(assetName));
            go.name = assetName;
            go.transform.SetParent(parent, worldPositionStays);
            if (callback != null)
            {
                callback(go);
            }
        }));
    }

    private IEnumerator Load(string bundleName, Action<AssetLoadRequest> callback)
    {
        yield return null;
        if (!loadedBundles.Contains(bundleName))
        {
            loadedBundles.Add(bundleName);
        }
        if (callback != null)
        {
            callback(new AssetLoadRequest(bundleName));
        }
    }

    public void Unload(string bundleName)
    {
        loadedBundles.Remove(bundleName);
    }
}
