using System;
using UnityEngine;

/// <summary>
/// A loaded asset bundle: the objects and sprites in it by name.
/// </summary>
public class AssetLoadRequest
{
    public UnityEngine.Object GetObject(string assetName)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public Sprite GetSprite(string assetName)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}
