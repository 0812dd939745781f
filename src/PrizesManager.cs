using System;
using System.Collections.Generic;
using Model;

/// <summary>
/// Prize lists and the prize popup.
/// </summary>
public class PrizesManager : Singleton<PrizesManager>
{
    public List<PrizeItem> PrizesAwardTypeAndID(int awardType, int id, bool isShow = true)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }

    public string GetPrizesContents(List<PrizeItem> prizeItems)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }

    public void ShowPrizesView(PrizesInfo info)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}
