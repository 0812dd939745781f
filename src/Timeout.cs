using System;
using UnityEngine;

public class Timeout
{
    /// <summary>
    /// Stops the timeout running on the object.
    /// </summary>
    public static void RemoveTimeout(GameObject go)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}
