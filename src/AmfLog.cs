/*
 * Keeps the last ten received byte chunks in a shared list and sends them as hexadecimal text
 * through AMFManager's TexasLog call, either on request or when a chips value passes a threshold.
 * AddLogCmdData stores a copy of each chunk, and LogSocketData joins the stored chunks with "||"
 * after each one.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;

public class AmfLog
{

    public const string SlotMachine = "SlotMachine";

    public const string SocketData = "SocketData";

    // 记录充值渠道异常充值的概率
    public static int log_abnormal_recharge = 0;

    /// <summary>
    /// Holds at most ten byte arrays, oldest first, because AddLogCmdData drops index 0 before
    /// adding once ten are held.
    /// </summary>
    public static ArrayList logCmdData = new ArrayList();

    public static void Log(string logType, string logMessage)
    {
        MonoBehaviorSingleton<AMFManager>.Instance.TexasLog(logType, logMessage);
    }

    public static void LogSocketData()
    {
        StringBuilder sb = new StringBuilder();
        // Loops over a shallow clone, so an AddLogCmdData call during the loop cannot invalidate
        // the enumerator.
        ArrayList temp = (ArrayList)logCmdData.Clone();
        foreach (byte[] stream in temp)
        {
            string logstr = ByteToString(stream);
            sb.Append(logstr + "||");
        }
        Log(SocketData, sb.ToString());
    }

    public static string ByteToString(byte[] bytes)
    {
        StringBuilder sb = new StringBuilder();

        foreach (byte evalue in bytes)
        {
            // Each byte becomes two uppercase hex digits, so {0x0A, 0xFF} gives "0AFF".
            sb.Append((evalue).ToString("X2"));
        }
        string logstr = sb.ToString();
        return logstr;

    }

    public static void AddLogCmdData(byte[] data,int index,int len)
    {
        if (logCmdData.Count >= 10)
        {
            logCmdData.RemoveAt(0);
        }

        // The slice is copied, so later changes to the caller's buffer do not alter the stored
        // entry.
        byte[] newData = new byte[len];
        Array.Copy(data, index, newData, 0, len);
        logCmdData.Add(newData);
    }

    /// <summary>
    ///  用于检测chips类型的数值溢出
    /// </summary>
    public static void LogChipsException(string tag, ulong chips)
    {
        // Only values above one billion trigger the log and the socket dump; for example,
        // 1000000000 itself is not logged.
        if (chips > 1000000000)
        {
            Debug.Log(tag + ":" + chips);
            AmfLog.LogSocketData();
        }
    }

    public static void LogTextChipsException(string tag, string text)
    {
    }
}
