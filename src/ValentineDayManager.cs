using System;
using System.Collections.Generic;

/// <summary>
/// The Valentine's Day (cupid) event, driven by the server.
/// </summary>
public class ValentineDayManager : Singleton<ValentineDayManager>
{
    public static bool isActivityValid;

    public event Action<bool> FreshVipOnlyEvent;
    public event Action<int> FreshArrowNumEvent;
    public event Action<string> FreshActivityTimeEvent;
    public event Action<float> FreshProcessEvent;
    public event Action vipOnlyBoomEvent;
    public event Action heartBoomEvent;
    public event Action<ValentineHeartState> FreshHeartEvent;
    public event Action<List<byte>> FreshBalloonEvent;
    public event Action<CupidChooseType> ClickEvent;

    public void OpenMainView()
    {
        throw new NotImplementedException("Valentine's Day event");
    }

    public void CloseMainView()
    {
        throw new NotImplementedException("Valentine's Day event");
    }

    public void SendRequestActivityInfo()
    {
        throw new NotImplementedException("Valentine's Day event");
    }

    public void OpenChooseArrow()
    {
        throw new NotImplementedException("Valentine's Day event");
    }

    public string ShowActivityTime()
    {
        throw new NotImplementedException("Valentine's Day event");
    }
}
