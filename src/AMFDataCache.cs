using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Reads the result of each AMF reply and tells the listeners which call succeeded or failed. A
/// result is an object with code (0 when it succeeded), msg and data.
/// </summary>
public class AMFDataCache : Singleton<AMFDataCache>
{
    public delegate void AMFDataCacheParsedComplated(string className, string methodName);
    public delegate void AMFDataCacheParsedFailed(string className, string methodName, int errorCode, string message);

    public AMFDataCacheParsedComplated AMFDataCacheParsedComplatedDelegate;
    public AMFDataCacheParsedFailed AMFDataCacheParsedFailedDelegate;

    /// <summary>
    /// The session cookie the login reply set; the AMF calls send it back.
    /// </summary>
    public string cookie;

    /// <summary>
    /// The last world ranking the server gave.
    /// </summary>
    public ArrayList worldRankingList = new ArrayList();

    public void AmfCallbackComplated(string className, string methodName, object data)
    {
        IDictionary result = data as IDictionary;
        int code = result != null && result.Contains("code") ? Convert.ToInt32(result["code"]) : -1;
        if (code != 0)
        {
            string message = result != null && result.Contains("msg") ? Convert.ToString(result["msg"]) : "no result";
            Log.PrintLog("amf failed: " + className + "." + methodName + " " + code + " " + message, LogChannel.AMF);
            if (AMFDataCacheParsedFailedDelegate != null)
            {
                AMFDataCacheParsedFailedDelegate(className, methodName, code, message);
            }
            return;
        }
        if (className == AMFKeys.AMF_CLASS_TEXASUSER && methodName == AMFKeys.AMF_METHOD_TEXASUSER_WORLDTOP && result["data"] is ArrayList)
        {
            worldRankingList = (ArrayList)result["data"];
        }
        if (className == AMFKeys.AMF_CLASS_TEXASACTIVITY && methodName == AMFKeys.AMF_METHOD_TEXASACTIVITY_GETMOBILEACTIVITYSTATUS)
        {
            Singleton<ActivityManager>.Instance.ParseActivityData(result);
        }
        if (AMFDataCacheParsedComplatedDelegate != null)
        {
            AMFDataCacheParsedComplatedDelegate(className, methodName);
        }
    }
}
