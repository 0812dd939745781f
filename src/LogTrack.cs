using System;

public class LogTrack
{
    /// <summary>
    /// Shows an error on screen where the build wants error popups.
    /// </summary>
    public static void ShowErrorMsg(string message)
    {
        throw new NotImplementedException("AMF calls to the game's web server; crash log upload and report; server log");
    }
}
