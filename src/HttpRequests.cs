using System;
using System.Text;
using UnityEngine;

public class HttpRequests
{
    public static void StartHttpRequest(string url, string tag, FileManager.ReadFileComleted callback)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }

    public static void StartHttpRequestCheckUUID(string url, string tag, FileManager.ReadFileComleted callback)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public static void StartHttpRequestChangeUUID(string url, string tag, FileManager.ReadFileComleted callback)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    /// <summary>
    /// Stands for the cipher of the served tables, which is not in the files: the data served
    /// here is plain, so the bytes stay as they are.
    /// </summary>
    public static void Decrypt(byte[] buffer)
    {
    }

    /// <summary>
    /// Inflates zlib data and reads it as UTF-8 text.
    /// </summary>
    public static string DecodeZLib(byte[] buffer)
    {
        return Encoding.UTF8.GetString(Ionic.Zlib.ZlibStream.UncompressBuffer(buffer));
    }
}
