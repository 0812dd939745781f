/*
 * Sends the side game's config, enter and out requests with empty bodies, and turns each decoded
 * reply into state: the Feature's enable flag or isInGame. It then completes the matching task.
 * Replies arrive through PacketDataManager's decode callback, which the constructor subscribes to,
 * so an instance must exist before any reply comes.
 */
using System;
using Model;

/// <summary>
/// The multiple-guess-card side game: its config, entering and leaving over the socket. A request
/// and its reply share the command.
/// </summary>
public class MultipleGuessCardManager : Singleton<MultipleGuessCardManager>
{
    public const ushort InRoomFlag = 16645;
    public const ushort ConfigCommand = 16646;
    public const ushort EnterCommand = 16647;
    public const ushort OutCommand = 16648;

    public event Action reconnectHandler;
    public bool isInGame;

    public MultipleGuessCardManager()
    {
        Singleton<PacketDataManager>.Instance.SocketDataDecodeCompleteMethod += SocketDataDecodeCompleted;
    }

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        switch (cmd)
        {
            case ConfigCommand:
                // Only result 1 enables the game; any other value disables it.
                Feature<MultipleGuessCardData>.Instance.enable = ((MultipleGuessCardResult)objectStruct).result == 1;
                TaskManager.Instance.TaskCompleted(TaskName.CMD_MultipleGuessCard_Config);
                break;
            case EnterCommand:
                // Only result 0 means the player entered, but the waiting task completes either
                // way.
                isInGame = ((MultipleGuessCardResult)objectStruct).result == 0;
                TaskManager.Instance.TaskCompleted(TaskName.CMD_MultipleGuessCard_Enter);
                break;
            case OutCommand:
                // Any leave reply clears isInGame, whatever its result byte holds.
                isInGame = false;
                TaskManager.Instance.TaskCompleted(TaskName.CMD_MultipleGuessCard_Out);
                break;
        }
    }

    public void Request(ushort cmd)
    {
        // An empty body gives a frame of just the command and a zero body length.
        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(SocketCode.BuildPacket(cmd, new ByteBuffer()));
    }

    /// <summary>
    /// Tells the side game's views that the connection came back.
    /// </summary>
    public void TriggerReconnectEvent()
    {
        if (reconnectHandler != null)
        {
            reconnectHandler();
        }
    }

    public void Reset()
    {
        isInGame = false;
    }
}
