using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The lever of the room slot machine: a pull (a tap on its button) runs StartHandle then
/// FinishHandle while it is enabled; AutoRoker pulls it for the auto spins.
/// </summary>
public class SlotTouchMove : MonoBehaviour
{
    public Action StartHandle;
    public Action FinishHandle;
    public bool isRokerEnable;
    public bool isAutoTen;

    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(() =>
        {
            if (isRokerEnable)
            {
                AutoRoker();
            }
        });
    }

    public void AutoRoker()
    {
        if (StartHandle != null)
        {
            StartHandle();
        }
        if (FinishHandle != null)
        {
            FinishHandle();
        }
    }
}
