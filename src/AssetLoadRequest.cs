using UnityEngine;

/// <summary>
/// A loaded asset bundle: its prefabs and sprites by name. The art is blank placeholders.
/// </summary>
public class AssetLoadRequest
{
    public string bundleName;

    public AssetLoadRequest(string bundleName)
    {
        this.bundleName = bundleName;
    }

    public Object GetObject(string assetName)
    {
        return Resources.Load<GameObject>(assetName);
    }

    public Sprite GetSprite(string assetName)
    {
        Sprite sprite = Sprite.Create(new Texture2D(64, 64), new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
        sprite.name = assetName;
        return sprite;
    }
}
