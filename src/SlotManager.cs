using System;
using Model;
using UnityEngine;

/// <summary>
/// The room slot machine's state: stake level, pots, the last spin, and the requests.
/// </summary>
public class SlotManager : Singleton<SlotManager>
{
    public Action<SlotResultInfo> GetSlotResultHandle;
    public Action<SynSlotPotInfo> GetSynSlotPotInfoHandle;
    public Action FreshSlotLevelEvent;
    public Action<SlotDebug.SlotStatus> SlotStatusHandle;

    public bool isOpen;
    public int currentRoomId;
    public Vector3 startPos;
    public GameObject slotMachine;
    public SlotLevel slotLevel = SlotLevel.Level1;
    public ulong potMoney;
    public SlotResultInfo slotResultInfo;
    public SynSlotPotInfo synSlotPotInfo;

    public void SlotLevelInit()
    {
        throw new NotImplementedException("The room slot machine");
    }

    /// <summary>
    /// The stake of a level.
    /// </summary>
    public uint GetSlotLevelValue(SlotLevel level)
    {
        throw new NotImplementedException("The room slot machine");
    }

    public uint GetSlotLevelValue()
    {
        return GetSlotLevelValue(slotLevel);
    }

    public void SendPlaySlot()
    {
        throw new NotImplementedException("The room slot machine");
    }

    /// <summary>
    /// Opens the slot machine over the table, once.
    /// </summary>
    public void ShowSlotView()
    {
        if (isOpen)
        {
            return;
        }
        isOpen = true;
        MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle("SlotView", "slotview", null, request =>
        {
            GameObject view = (GameObject)UnityEngine.Object.Instantiate(request.GetObject("SlotView"));
            view.name = "SlotView";
            view.transform.SetParent(MonoBehaviorSingleton<PopupsManager>.Instance.transform, false);
        });
    }
}
