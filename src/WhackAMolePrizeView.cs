using System;
using UnityEngine;

/// <summary>
/// The award drawn for points.
/// </summary>
public class WhackAMolePrizeView : MonoBehaviour
{
    public static void ShowPrizesView(PrizesInfo info)
    {
        throw new NotImplementedException("Whack-a-mole event");
    }
}
