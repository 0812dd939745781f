/*
 * Fills the panel for a player at the highest VIP level, with validity, a fixed top-level message,
 * that level's privileges and its icon.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Model;

/// <summary>
/// 最高VIP特权界面
/// </summary>
public class TopVIPPrivileges : MonoBehaviour
{
    [SerializeField]
    Text currentStatusTxt;
    [SerializeField]
    VIPVaild valid;
    [SerializeField]
    VIPPrivileges vipPrivileges;
    [SerializeField]
    Image vipIcon;
    [SerializeField]
    Text topLevelTxt;
    private void Awake()
    {
        
    }

    public void Fresh(VipInfo info, Dictionary<string, List<VIPPrivilegeConfig>> configmap )
    {
        if (info != null)
        {
            currentStatusTxt.text = VIPMenberShipManager.ShowLevel(info.vipLevel);
            valid.ShowValid(info.validTime, info.systemTime);
            topLevelTxt.text = LocalizeString.LocalizeStringKey("vipMenbership_reachedHighestVIP");

            // If no "VIP" plus level entry exists, the privilege list is left as it was.
            string key = "VIP" + info.vipLevel;
            if (configmap.ContainsKey(key))
            {
                vipPrivileges.ShowPrivileges(info.vipLevel, configmap[key]);
            }

            GameObjectUtility.LoadImgTextures(vipIcon, "vip" + info.vipLevel, "vipicon", gameObject);
        }
    }
}
