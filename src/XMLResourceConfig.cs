using System;
using System.Collections.Generic;

/// <summary>
/// The .res tables: loads them, keeps their rows and saves the server's bytes as the next local
/// copy.
/// </summary>
public class XMLResourceConfig : Singleton<XMLResourceConfig>
{
    public Action<bool> XMLResourceConfigRequestComplatedDelegate;
    public List<XMLConfig.Prop> chestList = new List<XMLConfig.Prop>();
    public List<XMLConfig.Prop> chestTreasureList = new List<XMLConfig.Prop>();

    public void RequestAllXMLConfig()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void RequestResourceDataSuccess(XmlResourceType type, byte[] bytes, bool isLoadFromServer)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }

    public void RequestResourceDataFail(XmlResourceType type)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }

    public XMLConfig.VIPCard FindVIPCard(int id)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public XMLConfig.ExpCard FindExpCard(int id)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public XMLConfig.ExpressionCard FindExpressionCard(int id)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public XMLConfig.VIPExperienceCard FindVIPExperienceCard(int id)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public XMLConfig.ChampionshipTicks FindChampionshipTicks(int id)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}
