using System;
using UnityEngine;

/// <summary>
/// A title image in the player's language, loaded from an asset bundle.
/// </summary>
public class TitleImageLocalizable : MonoBehaviour
{
    public void SetTitleImageLocalizable(string assetName, string bundleName)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}
