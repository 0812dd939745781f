using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gifts table (config_props_new.res, loaded with the other tables) and the gifts' icons.
/// </summary>
public class GiftManager : Singleton<GiftManager>
{
    public XMLConfig.Gift GetGift(int id)
    {
        return (XMLConfig.Gift)Singleton<XMLResourceConfig>.Instance.giftList.Find(gift => gift.id == id);
    }

    /// <summary>
    /// The gift's icon, a blank placeholder texture.
    /// </summary>
    public void GetGiftIconTexture2D(Image image, int id, Action<Texture2D> callback)
    {
        callback(GetGift(id) == null ? null : new Texture2D(64, 64));
    }
}
