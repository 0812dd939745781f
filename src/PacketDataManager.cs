/*
 * Routes each incoming frame to the decoder for its command and passes the result to every handler
 * on SocketDataDecodeCompleteMethod. Those handlers then switch on the command and cast the
 * object. The command is read from the first two bytes, then the buffer is rewound so the decoder
 * reads the full header itself. A frame whose command has no case yields null and reaches no
 * handler.
 */
using System;
using Model;

/// <summary>
/// Decodes the frames from the game server by command and hands each decoded object on.
/// </summary>
public class PacketDataManager : Singleton<PacketDataManager>
{
    /// <summary>
    /// Handlers receive the raw command with the object because several commands share one result
    /// type.
    /// </summary>
    public delegate void SocketDataDecodeComplete(ushort cmd, object objectStruct);
    public SocketDataDecodeComplete SocketDataDecodeCompleteMethod;

    public void Decode(byte[] frame)
    {
        ByteBuffer buffer = new ByteBuffer(frame);
        ushort cmd = buffer.ReadUshort();
        // This rewind is needed because the decoders call DecodeHeader. Without it, DecodeHeader
        // would read the body length as the command and the first two body bytes as the length.
        buffer.readIndex = 0;
        object decoded = null;
        switch (cmd)
        {
            case SocketManager.LoginCommand:
                decoded = LoginSocketServerSucceseInfo.DecodeLogin(buffer);
                break;
            case SocketManager.LoginInRoomCommand:
                decoded = PlayerLoginAndEnterRoomInfo.Decode(buffer);
                break;
            case MultipleGuessCardManager.InRoomFlag:
                decoded = MGCardGameInRoomFlag.Decode(buffer);
                break;
            case VIPMenberShipManager.VipInfoCommand:
                decoded = VipInfo.Decode(buffer);
                break;
            case VIPMenberShipManager.VipFlagCommand:
                decoded = VipFlagInfo.Decode(buffer);
                break;
            case VIPMenberShipManager.VipLevelUpCommand:
                decoded = VipLevelUpInfo.Decode(buffer);
                break;
            // The enum values are cast to ushort so the case labels match the switch's ushort
            // command.
            case (ushort)ShareData.KClientPoker.WM_ACTIVITY_CONFIG_INFO:
                decoded = ShareData.WhackAMoleActivityConfig.Decode(buffer);
                break;
            case (ushort)ShareData.KClientPoker.WM_GET_POINT_RESULT:
                decoded = ShareData.WhackAMolePointResult.Decode(buffer);
                break;
            case (ushort)ShareData.KClientPoker.WM_GET_AWARD_RESULT:
                decoded = ShareData.WhackAMoleAwardResult.Decode(buffer);
                break;
            case (ushort)ShareData.KClientPoker.WM_BUY_TICKET_RESULT:
                decoded = ShareData.WhackAMoleTicketResult.Decode(buffer);
                break;
            case (ushort)ShareData.KClientPoker.WM_TICKET_UPDATE:
                decoded = ShareData.WhackAMoleTicketUpdate.Decode(buffer);
                break;
            case (ushort)ShareData.KClientPoker.WM_RANK_INFO:
                decoded = ShareData.WhackAMoleRankInfo.Decode(buffer);
                break;
            // This command and DelActivity share the same end-data decoder.
            case (ushort)ShareData.KClientPoker.PLAYER_ACTIVITY_STATUS_CHANGE:
                decoded = ActivityManager.DecodeActivityEndData(buffer);
                break;
            // State and shoot replies share ValentineDayState. A shot's one-byte body has bodyLen
            // 1, so decoding stops after heartState.
            case ValentineDayManager.StateCommand:
            case ValentineDayManager.ShootCommand:
                decoded = ValentineDayState.Decode(buffer);
                break;
            case SlotManager.PlaySlotCommand:
                decoded = SlotResultInfo.Decode(buffer);
                break;
            case SlotManager.SlotPotCommand:
                decoded = SynSlotPotInfo.Decode(buffer);
                break;
            case DailyTaskData.DailyTaskStatus:
                decoded = DailyTaskInfo.Decode(buffer);
                break;
            case DailyTaskData.DailyTaskReward:
                decoded = Model.DailyTaskReward.Decode(buffer);
                break;
            case DailyTaskData.DailyTaskFinish:
                decoded = DailyTaskFinish.Decode(buffer);
                break;
            case (ushort)ProtocolType.ActivityServerHasChange:
                decoded = ActivityAwardInfo.Decode(buffer);
                break;
            case (ushort)ProtocolType.DelActivity:
                decoded = ActivityManager.DecodeActivityEndData(buffer);
                break;
            case (ushort)ProtocolType.ActivityEnd:
                decoded = ActivityEndData.Decode(buffer);
                break;
            // Config, enter and out replies each carry one result byte, and
            // MultipleGuessCardManager reads its meaning per command.
            case MultipleGuessCardManager.ConfigCommand:
            case MultipleGuessCardManager.EnterCommand:
            case MultipleGuessCardManager.OutCommand:
                decoded = MultipleGuessCardResult.Decode(buffer);
                break;
        }
        // With no subscribers, or with an unknown command, nothing is delivered and the frame is
        // dropped without notice.
        if (decoded != null && SocketDataDecodeCompleteMethod != null)
        {
            SocketDataDecodeCompleteMethod(cmd, decoded);
        }
    }
}
