/*
 * On Start, downloads a zlib-compressed log for a fixed user id over HTTP, decodes it with
 * HttpRequests.DecodeZLib and shows it in crashContent; on an error it only logs a warning and
 * leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CrashLogReport : MonoBehaviorSingleton<CrashLogReport>
{
    [SerializeField]
    private Text crashContent;
    private uint userId = 41485802;

    private void Start()
    {
        StartCoroutine(RequestCrashLog(userId));
    }
    public override void Init()
    {

    }

    IEnumerator RequestCrashLog(uint uid)
    {
        string url = string.Format("http://logs.example/data/upload/userlog/{0}.log", uid);
        WWW www = new WWW(url);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            string content = HttpRequests.DecodeZLib(www.bytes);
            crashContent.text = content;
        }
        else
        {
            Log.PrintLogWarring("CrashLogReport error:" + www.error);
        }
    }
}
