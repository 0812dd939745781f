/*
 * Fills the panel for a VIP below the top level, showing the current level and the next one side
 * by side. It draws on the VipInfo and on the privilege lists keyed "VIP" plus the level.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Model;

/// <summary>
/// 非最高VIP特权界面
/// </summary>
public class NormalVIPPrivileges : MonoBehaviour
{
    [SerializeField]
    Text currentStatusTxt;
    [SerializeField]
    VIPVaild valid;
    [SerializeField]
    VIPVaild nextValid;
    [SerializeField]
    VipProcess process;
    [SerializeField]
    VIPPrivileges vipPrivileges;
    [SerializeField]
    VIPPrivileges nexpVipPrivileges;
    [SerializeField]
    Image vipIcon;
    [SerializeField]
    Image nexpVipIcon;
    private void Awake()
    {
        
    }

    public void Fresh(VipInfo info, Dictionary<string, List<VIPPrivilegeConfig>> configmap)
    {
        if (info != null)
        {
            // For level 3 this gives 4, so keys "VIP3" and "VIP4" and icons "vip3" and "vip4" are
            // used.
            int nextLevel = info.vipLevel + 1;
            currentStatusTxt.text = VIPMenberShipManager.ShowLevel(info.vipLevel);

            valid.ShowValid(info.validTime, info.systemTime);
            // The next-level validity gets -1 for both times instead of the player's data.
            nextValid.ShowValid(-1, -1);

            process.ShowLevelExperience(info);

            string key = "VIP" + info.vipLevel;
            string key2 = "VIP" + nextLevel;
            // Both keys must exist; if either is missing, neither privilege list is refreshed.
            if (configmap.ContainsKey(key) && configmap.ContainsKey(key2))
            {
                vipPrivileges.ShowPrivileges(info.vipLevel, configmap[key]);
                nexpVipPrivileges.ShowPrivileges(nextLevel, configmap[key2]);
            }
            GameObjectUtility.LoadImgTextures(vipIcon, "vip" + info.vipLevel, "vipicon", gameObject);
            GameObjectUtility.LoadImgTextures(nexpVipIcon, "vip" + nextLevel, "vipicon", gameObject);
        }

    }
}
