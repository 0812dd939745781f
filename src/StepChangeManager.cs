using System;

/// <summary>
/// Reports the steps of the start to the web server.
/// </summary>
public class StepChangeManager : Singleton<StepChangeManager>
{
    public void SendStepChange(StepChange step)
    {
        MonoBehaviorSingleton<AMFManager>.Instance.StepChange(step.ToString());
    }
}
