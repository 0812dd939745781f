using System;

public class NormalFeedback
{
    /// <summary>
    /// Tells a blocked player to write to customer service.
    /// </summary>
    public static void ShowNormalFeedback()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}
