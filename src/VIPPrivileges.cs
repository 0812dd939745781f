using System.Collections.Generic;
using Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The privilege list of one VIP level, a line each.
/// </summary>
public class VIPPrivileges : MonoBehaviour
{
    [SerializeField]
    Text titleTxt;
    [SerializeField]
    Text privilegesTxt;

    public void ShowPrivileges(int level, List<VIPPrivilegeConfig> configs)
    {
        titleTxt.text = "VIP " + level;
        List<string> lines = new List<string>();
        foreach (VIPPrivilegeConfig config in configs)
        {
            lines.Add(config.privileges);
        }
        privilegesTxt.text = string.Join("\n", lines.ToArray());
    }
}
