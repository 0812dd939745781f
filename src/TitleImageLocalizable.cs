using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A title image in the player's language: the asset of its name and the language's suffix.
/// </summary>
public class TitleImageLocalizable : MonoBehaviour
{
    public void SetTitleImageLocalizable(string assetName, string bundleName)
    {
        string localized = assetName + "_" + MonoBehaviorSingleton<Configs>.Instance.CurrentData.resourceSuffix;
        MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle(localized, bundleName, this, request =>
        {
            if (request != null && this != null)
            {
                GetComponent<Image>().sprite = request.GetSprite(localized);
            }
        });
    }
}
