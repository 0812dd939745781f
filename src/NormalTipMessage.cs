using System;

/// <summary>
/// A toast: a short message that shows and goes.
/// </summary>
public class NormalTipMessage
{
    public static void ShowNormalTipMessage(string message, bool isQueue = true)
    {
        throw new NotImplementedException("The room slot machine");
    }
}
