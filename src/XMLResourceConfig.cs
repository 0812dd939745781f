using System;
using System.Collections.Generic;
using System.Xml.Linq;

/// <summary>
/// The .res tables: loads the chest tables at login, keeps their rows, and saves the server's
/// bytes of the other tables as their next local copy.
/// </summary>
public class XMLResourceConfig : Singleton<XMLResourceConfig>
{
    public Action<bool> XMLResourceConfigRequestComplatedDelegate;
    public List<XMLConfig.Prop> chestList = new List<XMLConfig.Prop>();
    public List<XMLConfig.Prop> chestTreasureList = new List<XMLConfig.Prop>();

    private int pending;
    private bool allLoaded;

    /// <summary>
    /// Loads the chest and chest treasure tables from the server, then tells whether both came.
    /// </summary>
    public void RequestAllXMLConfig()
    {
        pending = 2;
        allLoaded = true;
        RequestTable(ServerFileNameDefault.chestFile, chestList, row => new XMLConfig.Chest());
        RequestTable(ServerFileNameDefault.chestTreasureFile, chestTreasureList, row => new XMLConfig.ChestTreasure
        {
            chestId = int.Parse((string)row.Element("chest_id")),
            objectType = int.Parse((string)row.Element("object_type")),
            tId = int.Parse((string)row.Element("tid")),
            amount = int.Parse((string)row.Element("amount")),
        });
    }

    private void RequestTable(string file, List<XMLConfig.Prop> rows, Func<XElement, XMLConfig.Prop> make)
    {
        HttpRequests.StartHttpRequest(ServerAddressManager.GetResourceUrl("config/" + file), file, (www, tag) =>
        {
            if (string.IsNullOrEmpty(www.error))
            {
                byte[] buffer = www.bytes;
                HttpRequests.Decrypt(buffer);
                rows.Clear();
                foreach (XElement row in XElement.Parse(HttpRequests.DecodeZLib(buffer)).Elements("row"))
                {
                    XMLConfig.Prop prop = make(row);
                    prop.id = int.Parse((string)row.Element("id"));
                    prop.name = (string)row.Element("name");
                    rows.Add(prop);
                }
            }
            else
            {
                Log.PrintLog("table " + tag + " error: " + www.error, LogChannel.Configs);
                allLoaded = false;
            }
            pending--;
            if (pending == 0 && XMLResourceConfigRequestComplatedDelegate != null)
            {
                XMLResourceConfigRequestComplatedDelegate(allLoaded);
            }
        });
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
