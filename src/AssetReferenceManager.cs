/*
 * Each bundle name maps to the GameObjects that use it. Every frame, Update drops users that Unity
 * reports as destroyed, since a destroyed object compares equal to null. Once a bundle has no
 * users left, its entry is removed and AssetManager is asked to unload it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Which objects use which bundle; a bundle whose users are all gone is unloaded.
/// </summary>
public class AssetReferenceManager : MonoBehaviorSingleton<AssetReferenceManager>
{
    private Dictionary<string, List<GameObject>> references = new Dictionary<string, List<GameObject>>();

    public override void Init()
    {
    }

    public void AddAssetReference(string bundleName, GameObject user)
    {
        if (!references.ContainsKey(bundleName))
        {
            references[bundleName] = new List<GameObject>();
        }
        references[bundleName].Add(user);
    }

    void Update()
    {
        // Loops over a copy of the keys, because removing an entry while enumerating the
        // dictionary would throw.
        foreach (string bundle in new List<string>(references.Keys))
        {
            references[bundle].RemoveAll(user => user == null);
            if (references[bundle].Count == 0)
            {
                references.Remove(bundle);
                MonoBehaviorSingleton<AssetManager>.Instance.Unload(bundle);
            }
        }
    }
}
