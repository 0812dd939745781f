using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps the replies of the AMF calls and tells the listeners which call was answered.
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

    public ArrayList worldRankingList = new ArrayList();

    public void AmfCallbackComplated(string className, string methodName, object data)
    {
        throw new NotImplementedException("AMF calls to the game's web server; crash log upload and report; server log");
    }
}
