using System;
using System.Collections;
using System.Text;
using UnityEngine;

public class HttpRequests
{
    /// <summary>
    /// Requests a URL (http or file://) on the file manager's coroutine and hands the reply over.
    /// </summary>
    public static void StartHttpRequest(string url, string tag, FileManager.ReadFileComleted callback)
    {
        MonoBehaviorSingleton<FileManager>.Instance.StartCoroutine(Request(url, tag, callback));
    }

    private static IEnumerator Request(string url, string tag, FileManager.ReadFileComleted callback)
    {
        WWW www = new WWW(url);
        yield return www;
        if (callback != null)
        {
            callback(www, tag);
        }
        www.Dispose();
    }

    public static void StartHttpRequestCheckUUID(string url, string tag, FileManager.ReadFileComleted callback)
    {
        StartHttpRequest(url, tag, callback);
    }

    public static void StartHttpRequestChangeUUID(string url, string tag, FileManager.ReadFileComleted callback)
    {
        StartHttpRequest(url, tag, callback);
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
