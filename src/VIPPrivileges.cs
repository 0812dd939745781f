using System;
using System.Collections.Generic;
using Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The privilege list of one VIP level.
/// </summary>
public class VIPPrivileges : MonoBehaviour
{
    [SerializeField]
    Text titleTxt;
    [SerializeField]
    Text privilegesTxt;

    public void ShowPrivileges(int level, List<VIPPrivilegeConfig> configs)
    {
        throw new NotImplementedException("VIP: privileges, VIP cards, level, flag and the VIP screens");
    }
}
