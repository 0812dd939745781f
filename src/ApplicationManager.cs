using System;
using UnityEngine;

public class ApplicationManager
{
    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public static long GetTimeStamp()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// A local (or unspecified) time is taken as local, a UTC time as UTC.
    /// </summary>
    public static long DateTimeToTimeStamp(DateTime time)
    {
        return new DateTimeOffset(time).ToUnixTimeSeconds();
    }

    public static string AppVersion()
    {
        return Application.version;
    }
}
