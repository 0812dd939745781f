using System;

public class PurchaseFeedback
{
    /// <summary>
    /// Tells a player blocked for a purchase to write to customer service.
    /// </summary>
    public static void ShowPurchaseFeedback()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}
