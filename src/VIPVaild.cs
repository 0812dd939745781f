using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows how long the player's VIP stays valid.
/// </summary>
public class VIPVaild : MonoBehaviour
{
    [SerializeField]
    Text validTxt;

    public void ShowValid()
    {
        throw new NotImplementedException("VIP: privileges, VIP cards, level, flag and the VIP screens");
    }

    public void ShowValid(long validTime, long systemTime)
    {
        throw new NotImplementedException("VIP: privileges, VIP cards, level, flag and the VIP screens");
    }
}
