/*
 * Fills the privileges panel shown to a player without VIP, using the VipInfo and the privilege
 * lists keyed "VIP" plus the level.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Model;

/// <summary>
/// 普通玩家的VIP特权界面
/// </summary>
public class NonVIPPrivileges : MonoBehaviour
{
    [SerializeField]
    Text currentStatusTxt;
    [SerializeField]
    Text desc01Txt;
    [SerializeField]
    VIPVaild valid;
    [SerializeField]
    VipProcess process;
    [SerializeField]
    VIPPrivileges vipPrivileges;
    [SerializeField]
    Image vipIcon;
    private void Awake()
    {
      
    }

    public void Fresh(VipInfo info, Dictionary<string, List<VIPPrivilegeConfig>> configmap)
    {
        if (info != null)
        {
            currentStatusTxt.text = VIPMenberShipManager.ShowLevel(info.vipLevel);
            desc01Txt.text = "1. " + LocalizeString.LocalizeStringKey("vipMenbership_buyVIPExperience") + "\n" +
                             "2. " + string.Format(LocalizeString.LocalizeStringKey("vipMenbership_needXExperienceToLevel"), info.nextLevelPoints, info.vipLevel+1);

            // Called with no times, unlike the other panels, which pass validTime and systemTime.
            valid.ShowValid();
            process.ShowLevelExperience(info);
            string key = "VIP"+info.vipLevel;
            if (configmap.ContainsKey(key))
            {
                vipPrivileges.ShowPrivileges(info.vipLevel, configmap[key]);
            }

            // The icon is always "vip1" here, whatever the player's level.
            GameObjectUtility.LoadImgTextures(vipIcon, "vip1", "vipicon",gameObject);
        }

    }
}
