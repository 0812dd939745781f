using System;
using UnityEngine;

/// <summary>
/// One stake level in the room slot's list.
/// </summary>
public class PotCell : MonoBehaviour
{
    public SlotLevel Level;
    public Action changeSlotLevelHandel;

    public void IsShowBar()
    {
        throw new NotImplementedException("The room slot machine");
    }
}
