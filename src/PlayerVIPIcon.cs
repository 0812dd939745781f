/*
 * Shows a VIP icon button driven by the player's VIP flag and redraws it whenever the player
 * raises its change event. A click opens the VIP screen through VIPMenberShipManager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerVIPIcon : MonoBehaviour
{
    [SerializeField]
    bool isOnlyShowVIPLevel;
    [SerializeField]
    Button vipBtn;

    [SerializeField]
    Image vipIcon;

    void Start()
    {
        ShowVIPIcon(Singleton<Player>.Instance.VipFlag);
        vipBtn.onClick.AddListener(OpenVIPOnclick);

        Singleton<Player>.Instance.vipFlagChangedHandler += ShowVIPIcon;

    }

    private void ShowVIPIcon(byte level)
    {
        // && binds before ||: in level-only mode the icon shows just above level 0, otherwise just
        // at 0. When the test fails nothing is changed.
        if (isOnlyShowVIPLevel && level > 0 || !isOnlyShowVIPLevel && level == 0)
        {
            vipBtn.interactable = true;
            vipIcon.enabled = true;
            GameObjectUtility.LoadImgTextures(vipIcon, "vip" + level, "vipicon", gameObject);
        }
    }

    private void OpenVIPOnclick()
    {
        // Outside level-only mode the parent popup is removed first.
        if (!isOnlyShowVIPLevel)
            MonoBehaviorSingleton<PopupsManager>.Instance.Remove(transform.parent.gameObject);
        Singleton<VIPMenberShipManager>.Instance.OpenVIP();
    }

    void OnDestroy()
    {
        // Unsubscribes so the player singleton stops calling this destroyed object; the asset
        // manager is null-checked before its icon bundle is unloaded.
        Singleton<Player>.Instance.vipFlagChangedHandler -= ShowVIPIcon;
        if (MonoBehaviorSingleton<AssetManager>.Instance != null)
        {
            MonoBehaviorSingleton<AssetManager>.Instance.Unload("vipicon");
        }
    }
}
