using System;
using Model;
using UnityEngine;

/// <summary>
/// The room slot machine's state over the socket: the stake level, the spin request and its
/// result (4400), the room's pots (4401), and opening the view.
/// </summary>
public class SlotManager : Singleton<SlotManager>
{
    public const ushort PlaySlotCommand = 4400;
    public const ushort SlotPotCommand = 4401;
    /// <summary>
    /// Each level's stake in small blinds.
    /// </summary>
    public static readonly uint[] levelBlinds = { 1, 2, 5, 10 };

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

    public SlotManager()
    {
        Singleton<PacketDataManager>.Instance.SocketDataDecodeCompleteMethod += SocketDataDecodeCompleted;
    }

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        if (cmd == PlaySlotCommand)
        {
            slotResultInfo = (SlotResultInfo)objectStruct;
            if (GetSlotResultHandle != null)
            {
                GetSlotResultHandle(slotResultInfo);
            }
        }
        else if (cmd == SlotPotCommand)
        {
            synSlotPotInfo = (SynSlotPotInfo)objectStruct;
            int index = (int)slotLevel - 1;
            potMoney = index < synSlotPotInfo.pots.Count ? synSlotPotInfo.pots[index] : 0;
            if (GetSynSlotPotInfoHandle != null)
            {
                GetSynSlotPotInfoHandle(synSlotPotInfo);
            }
        }
    }

    /// <summary>
    /// The level chosen last (PlayerPrefs "SlotLevel"), the first at the start.
    /// </summary>
    public void SlotLevelInit()
    {
        slotLevel = (SlotLevel)PlayerPrefs.GetInt("SlotLevel", (int)SlotLevel.Level1);
    }

    public void SetSlotLevel(SlotLevel level)
    {
        slotLevel = level;
        PlayerPrefs.SetInt("SlotLevel", (int)level);
        if (FreshSlotLevelEvent != null)
        {
            FreshSlotLevelEvent();
        }
    }

    /// <summary>
    /// The stake of a level at this table: its number of small blinds.
    /// </summary>
    public uint GetSlotLevelValue(SlotLevel level)
    {
        return Singleton<RoomDataCenter>.Instance.blind.smallBlind * levelBlinds[(int)level - 1];
    }

    public uint GetSlotLevelValue()
    {
        return GetSlotLevelValue(slotLevel);
    }

    /// <summary>
    /// Asks for a spin: the room, the level and its stake.
    /// </summary>
    public void SendPlaySlot()
    {
        ByteBuffer body = new ByteBuffer();
        body.WriteUint((uint)currentRoomId);
        body.WriteByte((byte)slotLevel);
        body.WriteUint(GetSlotLevelValue());
        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(SocketCode.BuildPacket(PlaySlotCommand, body));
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
            slotMachine = view;
        });
    }
}
