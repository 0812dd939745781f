using System;
using Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The progress bar toward the next VIP level.
/// </summary>
public class VipProcess : MonoBehaviour
{
    [SerializeField]
    Image processImg;
    [SerializeField]
    Text processTxt;

    public void ShowLevelExperience(VipInfo info)
    {
        throw new NotImplementedException("VIP: privileges, VIP cards, level, flag and the VIP screens");
    }
}
