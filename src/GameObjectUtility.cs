using System;
using UnityEngine;
using UnityEngine.UI;

public class GameObjectUtility
{
    /// <summary>
    /// Gives a button the shared click effect.
    /// </summary>
    public static void AddClickEffect(GameObject go)
    {
        throw new NotImplementedException("VIP: privileges, VIP cards, level, flag and the VIP screens");
    }

    /// <summary>
    /// Loads a sprite from a bundle into an image; owner keeps the bundle referenced.
    /// </summary>
    public static void LoadImgTextures(Image image, string assetName, string bundleName, GameObject owner)
    {
        throw new NotImplementedException("VIP: privileges, VIP cards, level, flag and the VIP screens");
    }

    public static void LoadImgTextures(Image image, string assetName, string bundleName, MonoBehaviour owner, bool setNativeSize)
    {
        throw new NotImplementedException("Valentine's Day event");
    }
}
