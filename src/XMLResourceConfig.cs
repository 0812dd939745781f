/*
 * Loads the game's .res tables over HTTP. RequestAllXMLConfig starts seven table requests, and
 * each reply is decrypted, decompressed and parsed into its list. A counter then reports once,
 * when all seven have answered, whether every one succeeded. The daily-task and VIP card requests
 * go through their own managers and are not counted. The Find methods look rows up by id.
 * RequestResourceDataSuccess stores server bytes as a local file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

/// <summary>
/// The .res tables: loads the chest, card and gift tables at login and keeps their rows (the VIP
/// cards are VIPManager's), and saves the server's bytes of a table as its next local copy.
/// </summary>
public class XMLResourceConfig : Singleton<XMLResourceConfig>
{
    public Action<bool> XMLResourceConfigRequestComplatedDelegate;
    public List<XMLConfig.Prop> chestList = new List<XMLConfig.Prop>();
    public List<XMLConfig.Prop> chestTreasureList = new List<XMLConfig.Prop>();
    public List<XMLConfig.Prop> expCardList = new List<XMLConfig.Prop>();
    public List<XMLConfig.Prop> expressionCardList = new List<XMLConfig.Prop>();
    public List<XMLConfig.Prop> vipExperienceCardList = new List<XMLConfig.Prop>();
    public List<XMLConfig.Prop> championshipTicksList = new List<XMLConfig.Prop>();
    public List<XMLConfig.Prop> giftList = new List<XMLConfig.Prop>();

    /// <summary>
    /// Counts the seven RequestTable replies still outstanding.
    /// </summary>
    private int pending;
    /// <summary>
    /// Starts true and becomes false on any failed table, so a single error gives false for the
    /// whole batch.
    /// </summary>
    private bool allLoaded;

    /// <summary>
    /// Loads the tables from the server, then tells whether they all came; the daily-task and
    /// VIP card tables load through their managers.
    /// </summary>
    public void RequestAllXMLConfig()
    {
        // Must equal the number of RequestTable calls below, or the completion delegate fires
        // early or never.
        pending = 7;
        allLoaded = true;
        // Tables with no columns of their own still get id and name, which RequestTable fills for
        // every row.
        RequestTable(ServerFileNameDefault.chestFile, chestList, row => new XMLConfig.Chest());
        RequestTable(ServerFileNameDefault.chestTreasureFile, chestTreasureList, row => new XMLConfig.ChestTreasure
        {
            chestId = int.Parse((string)row.Element("chest_id")),
            objectType = int.Parse((string)row.Element("object_type")),
            tId = int.Parse((string)row.Element("tid")),
            amount = int.Parse((string)row.Element("amount")),
        });
        RequestTable(ServerFileNameDefault.expFile, expCardList, row => new XMLConfig.ExpCard());
        RequestTable(ServerFileNameDefault.expressionFile, expressionCardList, row => new XMLConfig.ExpressionCard());
        RequestTable(ServerFileNameDefault.vipExperienceFile, vipExperienceCardList, row => new XMLConfig.VIPExperienceCard());
        RequestTable(ServerFileNameDefault.championshipTicks, championshipTicksList, row => new XMLConfig.ChampionshipTicks());
        RequestTable(ServerFileNameDefault.giftFile, giftList, row => new XMLConfig.Gift());
        // Not counted in pending, so the completion delegate does not wait for these three.
        Singleton<DailyTaskManager>.Instance.RequestDailyTaskConfig();
        Singleton<DailyTaskManager>.Instance.RequestDailyTaskVipConfig();
        MonoBehaviorSingleton<VIPManager>.Instance.RequestVIPResourceConfig();
    }

    private void RequestTable(string file, List<XMLConfig.Prop> rows, Func<XElement, XMLConfig.Prop> make)
    {
        HttpRequests.StartHttpRequest(ServerAddressManager.GetResourceUrl("config/" + file), file, (www, tag) =>
        {
            if (string.IsNullOrEmpty(www.error))
            {
                byte[] buffer = www.bytes;
                // Decrypt takes the buffer and returns nothing, and DecodeZLib then reads that
                // same array.
                HttpRequests.Decrypt(buffer);
                // Cleared only on success, so a failed table keeps the rows it already had.
                rows.Clear();
                foreach (XElement row in XElement.Parse(HttpRequests.DecodeZLib(buffer)).Elements("row"))
                {
                    XMLConfig.Prop prop = make(row);
                    // id and name are set after make, so they are the same for every row type.
                    prop.id = int.Parse((string)row.Element("id"));
                    prop.name = (string)row.Element("name");
                    rows.Add(prop);
                }
            }
            else
            {
                // tag is the file name passed to StartHttpRequest.
                Log.PrintLog("table " + tag + " error: " + www.error, LogChannel.Configs);
                allLoaded = false;
            }
            // Counted on both success and failure, so one failure still lets the batch finish, and
            // the delegate receives false.
            pending--;
            if (pending == 0 && XMLResourceConfigRequestComplatedDelegate != null)
            {
                XMLResourceConfigRequestComplatedDelegate(allLoaded);
            }
        });
    }

    /// <summary>
    /// A table's bytes from the server become its local copy, read first next time.
    /// </summary>
    public void RequestResourceDataSuccess(XmlResourceType type, byte[] bytes, bool isLoadFromServer)
    {
        if (!isLoadFromServer)
        {
            return;
        }
        string path = ServerAddressManager.GetXmlConfigUrl(type, false, true).Replace("file://", string.Empty);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, bytes);
    }

    public void RequestResourceDataFail(XmlResourceType type)
    {
        Log.PrintLog("table " + type + " could not be read", LogChannel.Configs);
    }

    private static T Find<T>(List<XMLConfig.Prop> rows, int id) where T : XMLConfig.Prop
    {
        // A missing id gives null. A row with that id of another type would throw
        // InvalidCastException.
        return (T)rows.Find(row => row.id == id);
    }

    public XMLConfig.VIPCard FindVIPCard(int id)
    {
        // Searches VIPManager's list, because the VIP card table is loaded there and not here.
        return Find<XMLConfig.VIPCard>(MonoBehaviorSingleton<VIPManager>.Instance.vipList, id);
    }

    public XMLConfig.ExpCard FindExpCard(int id)
    {
        return Find<XMLConfig.ExpCard>(expCardList, id);
    }

    public XMLConfig.ExpressionCard FindExpressionCard(int id)
    {
        return Find<XMLConfig.ExpressionCard>(expressionCardList, id);
    }

    public XMLConfig.VIPExperienceCard FindVIPExperienceCard(int id)
    {
        return Find<XMLConfig.VIPExperienceCard>(vipExperienceCardList, id);
    }

    public XMLConfig.ChampionshipTicks FindChampionshipTicks(int id)
    {
        return Find<XMLConfig.ChampionshipTicks>(championshipTicksList, id);
    }
}
