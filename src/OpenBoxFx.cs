/*
 * Shows the chest-opening effect as a managed popup and tells listeners when the reward popup may
 * appear. ShowOpenBoxFx queues a popup of type OpenBoxFx, and ShowOpenBoxFxView loads the prefab
 * from its asset bundle, instantiates it, hands it to PopupsManager, and keeps it in OpenBoxFxObj
 * so that RemoveFx can remove it later. ShowPopup waits one frame and then invokes the static
 * fxShowRewardPopup delegate, to which DailyTaskView subscribes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenBoxFx : MonoBehaviour
{
    public delegate void ShowRewardPopup();
    public static GameObject OpenBoxFxObj = null;
    /// <summary>
    /// A static multicast delegate shared by every instance; subscribers must remove themselves, as
    /// DailyTaskView does in OnDisable.
    /// </summary>
    public static ShowRewardPopup fxShowRewardPopup;
    public void ShowPopup()
    {
        StartCoroutine(ActivePopup());
    }

    private IEnumerator ActivePopup()
    {
        yield return null;
        if (fxShowRewardPopup != null)
            fxShowRewardPopup();
    }

    public void AniamtionEnd()
    {
    }

    private static string abbundleName = "openboxfx";
    private static string abbundleAssetName = "OpenBoxFx";

    public static void RemoveFx()
    {
        if (OpenBoxFxObj != null)
            MonoBehaviorSingleton<PopupsManager>.Instance.Remove(OpenBoxFxObj);
    }

    public static void ShowOpenBoxFx()
    {
        var popupInfo = new PopupInfo();

        popupInfo.type = PopupType.OpenBoxFx;

        popupInfo.ResetApplyScenes_NoInLogin();

        MonoBehaviorSingleton<PopupsManager>.Instance.Add(popupInfo);
    }

    public static void ShowOpenBoxFxView(PopupInfo info)
    {
        MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle(OpenBoxFx.abbundleAssetName, OpenBoxFx.abbundleName, null, delegate(AssetLoadRequest requester)
        {
            // When the request or the asset is null, nothing is shown and OpenBoxFxObj keeps its
            // previous value.
            if (requester != null)
            {
                UnityEngine.Object @object = requester.GetObject(OpenBoxFx.abbundleAssetName);
                if (@object != null)
                {
                    GameObject gameObject = UnityEngine.Object.Instantiate(@object) as GameObject;
                    MonoBehaviorSingleton<PopupsManager>.Instance.Add(gameObject, info);

                    OpenBoxFxObj = gameObject;

                    MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference(OpenBoxFx.abbundleName, gameObject);

                }
            }
        });
    }
}
