/*
 * Handles the player's VIP membership. The constructor subscribes to decoded socket messages, and
 * every outgoing request here has a matching reply in SocketDataDecodeCompleted. OpenVIP asks for
 * the VIP info, and its reply opens the screen for the level. SetVIPFlagInfo sends a flag, and the
 * reply updates VipFlag and notifies listeners. A level-up writes the new level to Player and
 * shows its popup. Every screen comes from the "vipmembership" bundle through ShowPopup.
 */
using System;
using System.Collections.Generic;
using Model;
using UnityEngine;

/// <summary>
/// The player's VIP membership over the socket: the VIP info (4212) opens the screen that fits the
/// level, the head animation flag (4215) is set and echoed, and a level-up (4213) shows its popup.
/// </summary>
public class VIPMenberShipManager : Singleton<VIPMenberShipManager>
{
    public const ushort VipInfoCommand = 4212;
    public const ushort VipLevelUpCommand = 4213;
    public const ushort VipFlagCommand = 4215;

    public Action<byte> vipFlagChangedHandler;
    public VipFlagInfo VipFlag = new VipFlagInfo();
    public VipInfo vipInfo;

    public VIPMenberShipManager()
    {
        // Subscribed once in the constructor, so the singleton instance receives every decoded
        // command and switches on the ones it knows.
        Singleton<PacketDataManager>.Instance.SocketDataDecodeCompleteMethod += SocketDataDecodeCompleted;
    }

    public static string ShowLevel(ushort level)
    {
        // The localized currentStatus text is used as a format string with the level as {0}.
        return string.Format(LocalizeString.LocalizeStringKey(LocalizeKeys.VIP.currentStatus), level);
    }

    public void SetVIPFlagInfo(byte flag)
    {
        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(VIPLevelData.SetVIPFlag(flag));
    }

    public void OpenVIP()
    {
        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(VIPLevelData.RequestVIPInfo());
    }

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        switch (cmd)
        {
            case VipInfoCommand:
                // The info is kept in vipInfo before the screen opens.
                vipInfo = (VipInfo)objectStruct;
                ShowVIPScreen(vipInfo);
                break;
            case VipFlagCommand:
                VipFlag = (VipFlagInfo)objectStruct;
                if (vipFlagChangedHandler != null)
                {
                    vipFlagChangedHandler(VipFlag.flag);
                }
                break;
            case VipLevelUpCommand:
                VipLevelUpInfo levelUp = (VipLevelUpInfo)objectStruct;
                // The level is cast to byte, so a level above 255 wraps: 300 becomes 44.
                Player.Instance.VipFlag = (byte)levelUp.vipLevel;
                if (Player.Instance.vipFlagChangedHandler != null)
                {
                    Player.Instance.vipFlagChangedHandler((byte)levelUp.vipLevel);
                }
                ShowPopup("VIPLevelUpView", view => view.GetComponent<VIPLevelUpView>().Fresh(levelUp));
                break;
        }
    }

    /// <summary>
    /// NonVIPPrivileges at level 0, TopVIPPrivileges at the last level of the privilege table,
    /// else NormalVIPPrivileges.
    /// </summary>
    private void ShowVIPScreen(VipInfo info)
    {
        Dictionary<string, List<VIPPrivilegeConfig>> config = MonoBehaviorSingleton<VIPManager>.Instance.config;
        // Example: at level 5, a config with no "VIP6" key gives TopVIPPrivileges. A null config
        // falls through to NormalVIPPrivileges.
        if (info.vipLevel == 0)
        {
            ShowPopup("NonVIPPrivileges", view => view.GetComponent<NonVIPPrivileges>().Fresh(info, config));
        }
        else if (config != null && !config.ContainsKey("VIP" + (info.vipLevel + 1)))
        {
            ShowPopup("TopVIPPrivileges", view => view.GetComponent<TopVIPPrivileges>().Fresh(info, config));
        }
        else
        {
            ShowPopup("NormalVIPPrivileges", view => view.GetComponent<NormalVIPPrivileges>().Fresh(info, config));
        }
    }

    private static void ShowPopup(string name, Action<GameObject> fresh)
    {
        MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle(name, "vipmembership", null, request =>
        {
            // Any popup of the same name is removed before the new one is added, so repeated
            // replies leave only one.
            MonoBehaviorSingleton<PopupsManager>.Instance.Remove(name);
            GameObject view = (GameObject)UnityEngine.Object.Instantiate(request.GetObject(name));
            view.name = name;
            // worldPositionStays false keeps the prefab's own local layout under the popup root.
            view.transform.SetParent(MonoBehaviorSingleton<PopupsManager>.Instance.transform, false);
            // fresh runs only after the view is parented, so the view fills itself in place.
            fresh(view);
        });
    }
}
