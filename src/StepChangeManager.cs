using System;

/// <summary>
/// Reports the steps of the start to the web server.
/// </summary>
public class StepChangeManager : Singleton<StepChangeManager>
{
    public void SendStepChange(StepChange step)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}
