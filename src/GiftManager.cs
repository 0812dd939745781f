using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gifts table and the gifts' icons.
/// </summary>
public class GiftManager : Singleton<GiftManager>
{
    public XMLConfig.Gift GetGift(int id)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void GetGiftIconTexture2D(Image image, int id, Action<Texture2D> callback)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}
