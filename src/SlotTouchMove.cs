using System;
using UnityEngine;

/// <summary>
/// The lever of the room slot machine.
/// </summary>
public class SlotTouchMove : MonoBehaviour
{
    public Action StartHandle;
    public Action FinishHandle;
    public bool isRokerEnable;
    public bool isAutoTen;

    public void AutoRoker()
    {
        throw new NotImplementedException("The room slot machine");
    }
}
