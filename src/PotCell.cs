using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One stake level in the room slot's list: a toggle that picks its level, and its stake.
/// </summary>
public class PotCell : MonoBehaviour
{
    public SlotLevel Level;
    public Action changeSlotLevelHandel;

    void Awake()
    {
        GetComponent<Toggle>().onValueChanged.AddListener(isOn =>
        {
            if (isOn && Singleton<SlotManager>.Instance.slotLevel != Level)
            {
                Singleton<SlotManager>.Instance.SetSlotLevel(Level);
                if (changeSlotLevelHandel != null)
                {
                    changeSlotLevelHandel();
                }
            }
        });
    }

    /// <summary>
    /// Shows the level's stake, on when it is the chosen level.
    /// </summary>
    public void IsShowBar()
    {
        GetComponentInChildren<Text>().text = NumberFormatter.ValueToStringAddCommaMoney(Singleton<SlotManager>.Instance.GetSlotLevelValue(Level));
        GetComponent<Toggle>().isOn = Singleton<SlotManager>.Instance.slotLevel == Level;
    }
}
