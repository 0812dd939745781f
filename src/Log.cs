using UnityEngine;

public enum LogChannel
{
    Normal,
    AMF,
    Applink,
    Configs,
    CrashLog,
    DailyTask,
    FBLogin,
    Feature,
    Gcm,
    HttpLogin,
    IAP,
    IOSUUIDManager,
    Localization,
    OrderLotteryFree,
    Purchase,
    ServerRouter,
}

/// <summary>
/// The game's log, written through Debug with the channel it belongs to.
/// </summary>
public class Log
{
    public static void PrintLog(object message, LogChannel channel)
    {
        Debug.Log("[" + channel + "] " + message);
    }

    public static void PrintLogWarring(string message)
    {
        Debug.LogWarning(message);
    }

    public static void PrintLogError(string message)
    {
        Debug.LogError(message);
    }
}
