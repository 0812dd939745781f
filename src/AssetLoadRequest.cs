using System.Collections.Generic;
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

    /// <summary>
    /// The scripts a placeholder prefab carries because its callers look them up.
    /// </summary>
    private static readonly Dictionary<string, System.Type> scripts = new Dictionary<string, System.Type>
    {
        { "OpenBoxFx", typeof(OpenBoxFx) },
    };

    public Object GetObject(string assetName)
    {
        GameObject prefab = Resources.Load<GameObject>(assetName);
        if (scripts.ContainsKey(assetName))
        {
            prefab.AddComponent(scripts[assetName]);
        }
        return prefab;
    }

    public Sprite GetSprite(string assetName)
    {
        Sprite sprite = Sprite.Create(new Texture2D(64, 64), new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
        sprite.name = assetName;
        return sprite;
    }
}
