using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GameObjectUtility
{
    /// <summary>
    /// Gives a button the shared click effect: it shrinks a little and springs back.
    /// </summary>
    public static void AddClickEffect(GameObject go)
    {
        Button button = go.GetComponent<Button>();
        if (button == null)
        {
            return;
        }
        button.onClick.AddListener(() =>
        {
            go.transform.localScale = Vector3.one * 0.9f;
            go.transform.DOScale(Vector3.one, 0.1f);
        });
    }

    /// <summary>
    /// Loads a sprite from a bundle into an image; owner keeps the bundle referenced.
    /// </summary>
    public static void LoadImgTextures(Image image, string assetName, string bundleName, GameObject owner)
    {
        MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle(assetName, bundleName, null, request =>
        {
            if (request != null && image != null)
            {
                image.sprite = request.GetSprite(assetName);
                MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference(bundleName, owner);
            }
        });
    }

    public static void LoadImgTextures(Image image, string assetName, string bundleName, MonoBehaviour owner, bool setNativeSize)
    {
        LoadImgTextures(image, assetName, bundleName, owner.gameObject);
        if (setNativeSize && image != null)
        {
            image.SetNativeSize();
        }
    }
}
