/*
 * Loads the daily-task and VIP-reward tables from XML config, holds the server's latest task
 * state, and relays socket replies to the UI through events. The constructor hooks
 * SocketDataDecodeCompleted into PacketDataManager, so replies are only handled once the singleton
 * instance exists. The config requests try a local file first and then always fetch the server
 * copy, and each parse sets its IsLoading flag once a table has been read. State replies are
 * joined to the config rows by task id, sorted, and used to recompute haveClaim. The view sends
 * requests through RequireDailyTaskState and RequireGetReward, and it reads and writes vtype and
 * currentWillGoToCompleteTask.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

public class DailyTaskManager : Singleton<DailyTaskManager>
{

    public event Action<Model.DailyTaskInfo> showDailyTaskViewEvent;
    public event Action<Model.DailyTaskReward> getDailyTaskRewardEvent;
    public event Action<Model.DailyTaskFinish> DailyTaskFinishEvent;
    /// <summary>
    /// Set to true after a config parse completes, not while it runs; DailyTaskView waits for both
    /// flags before it builds the list.
    /// </summary>
    public bool dailyTaskConfigIsLoading = false;
    public bool dailyTaskVipConfigIsLoading = false;
    /// <summary>
    /// Set to true when the first task-state reply arrives and never cleared here.
    /// </summary>
    public bool isActive = false;

    public List<DailyTaskConfigInfo> dailyTaskConfig = new List<DailyTaskConfigInfo>();
    public List<DailyTaskVipConfigInfo> dailyTaskVipConfig = new List<DailyTaskVipConfigInfo>();
    /// <summary>
    /// Replaced by the object from each 16612 reply, so holders of the old reference keep the stale
    /// copy.
    /// </summary>
    public Model.DailyTaskInfo dailyTaskInfo = new Model.DailyTaskInfo();

    public bool _haveClaim = false;
    public event Action<bool> DailyTaskHaveClaimChange = null;


    /// <summary>
    /// The kind of screen a chosen task should lead to; Null means no navigation is pending.
    /// </summary>
    public Config.ViewType vtype = Config.ViewType.Null;

    /// <summary>
    /// The task the player chose to go and complete, kept while a scene change or room exit takes
    /// place.
    /// </summary>
    public Model.DailyTaskBase currentWillGoToCompleteTask = null;


    public bool haveClaim
    {
        get { return _haveClaim ; }
        // Every assignment raises DailyTaskHaveClaimChange, even when the value does not change.
        set
        {
            _haveClaim = value;
            if (DailyTaskHaveClaimChange != null)
                DailyTaskHaveClaimChange(_haveClaim);
        }
    }

    public DailyTaskManager()
    {
        Singleton<PacketDataManager>.Instance.SocketDataDecodeCompleteMethod += SocketDataDecodeCompleted;
    }



    public void Init()
    {

    }

    /// <summary>
    /// Clears the pending navigation on the shared instance, marking the "go complete" flow as done
    /// or abandoned.
    /// </summary>
    public void RestVtype()
    {
        Singleton<DailyTaskManager>.Instance.vtype = Config.ViewType.Null ;
        Singleton<DailyTaskManager>.Instance.currentWillGoToCompleteTask = null ;
    }

    /// <summary>
    /// Handles decoded packets for all commands; commands other than the three daily-task ones fall
    /// through to default and are ignored.
    /// </summary>
    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        switch (cmd)
        {
            case 16612:
                {    
                    // Config rows are attached before Sort, so any comparison that reads config
                    // data sees it filled in.
                    dailyTaskInfo = (Model.DailyTaskInfo) objectStruct;

                    SetDailyTaskConfigInfo(dailyTaskInfo);

                    dailyTaskInfo.taskData.Sort();
                    isActive = true;
                    if( showDailyTaskViewEvent != null )
                        showDailyTaskViewEvent(dailyTaskInfo);

					// Passing false means the flag is true only if a task has doneFlag 1 or the
					// VIP chest condition holds.
					SetHaveClaim(false);
                    break;
                }
            //get daily task reward
            case 16613:
                {
                    Model.DailyTaskReward obj = (Model.DailyTaskReward) objectStruct;
                    if (getDailyTaskRewardEvent != null)
                        getDailyTaskRewardEvent(obj);
                    break;
                }
            case 16614:
                {
                    // SetHaveClaim(true) always ends with haveClaim true, either by an early
                    // return or through active, and this happens before listeners receive the
                    // finish event.
                    SetHaveClaim(true);

                    Model.DailyTaskFinish obj = (Model.DailyTaskFinish)objectStruct;
                    if (DailyTaskFinishEvent != null)
                        DailyTaskFinishEvent(obj);
                    break;
                }
            default:
                break;

        }

    }


    public void RequireDailyTaskState()
    {
        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(DailyTaskData.RequestDailyTaskStatus());
    }
    public void RequireGetReward(byte actionType, int id)
    {
        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(DailyTaskData.RequestDailyTaskReward(actionType, id));
    }

    /// <summary>
    /// With the default false it reads the local copy and then re-requests the server copy. If the
    /// local file is missing it goes straight to the server. With true it does one server request
    /// only.
    /// </summary>
    public void RequestDailyTaskConfig(bool isLoadFromServer = false)
    {
        string url = ServerAddressManager.GetXmlConfigUrl(XmlResourceType.kXmlResourceTypeDailyTask,isLoadFromServer,false);
        if (!isLoadFromServer && !File.Exists(url.Replace("file://", String.Empty)))
        {
            RequestDailyTaskConfig(true);
            return;
        }

        HttpRequests.StartHttpRequest(
            url,
            null,
            (www, tag) =>
            {
                if (!string.IsNullOrEmpty(www.error))
                {
                    Singleton<XMLResourceConfig>.Instance.RequestResourceDataFail(XmlResourceType.kXmlResourceTypeDailyTask);
                }
                else
                {
                    if (www.bytes != null)
                    {
                        byte[] buffer = www.bytes;
                        // The body is decrypted in place and then zlib-decoded to XML text before
                        // parsing.
                        HttpRequests.Decrypt(buffer);
                        DailyTaskResourceConfigParseXml(HttpRequests.DecodeZLib(buffer));
                        Singleton<XMLResourceConfig>.Instance.RequestResourceDataSuccess(XmlResourceType.kXmlResourceTypeDailyTask, www.bytes, isLoadFromServer);
                        // After a successful local load, the server copy is requested as well, so
                        // the table is parsed twice and the server version replaces the local one.
                        if (!isLoadFromServer)
                            RequestDailyTaskConfig(true);
                    }
                    else
                    {
                        Singleton<XMLResourceConfig>.Instance.RequestResourceDataFail(XmlResourceType.kXmlResourceTypeDailyTask);
                    }

                }

            }
            );
    }

    /// <summary>
    /// Rebuilds dailyTaskConfig from elements named row under the root. Each child cell is matched
    /// by name, unknown names are ignored, and missing cells keep the field defaults. int.Parse
    /// throws on non-numeric text, and because the list is cleared first, a throw leaves it partly
    /// filled and the flag unchanged.
    /// </summary>
    private void DailyTaskResourceConfigParseXml(string resultXml)
    {
        // Empty text returns early and keeps the previous table and flag.
        if (resultXml.Equals(string.Empty))
        {
            return;
        }

        dailyTaskConfig.Clear();
        XElement root = XElement.Parse(resultXml);
        IEnumerable<XElement> rows = from el in root.Elements()
                                     select el;

        foreach (XElement el in rows)
        {
            if (el.Name == "row")
            {
                DailyTaskConfigInfo dailyTaskConfigInfo = new DailyTaskConfigInfo();
                IEnumerable<XElement> cells = from subEl1 in el.Elements()
                                              select subEl1;
                foreach (var cell in cells)
                {
                    switch (cell.Name.ToString())
                    {
                        case "id":
                            dailyTaskConfigInfo.id = int.Parse(cell.Value);
                            break;
                        case "type":
                            dailyTaskConfigInfo.type = int.Parse(cell.Value);
                            break;
                        case "pid":
                            dailyTaskConfigInfo.pid = int.Parse(cell.Value);
                            break;
                        case "newbie_level":
                            dailyTaskConfigInfo.newbieLevel = int.Parse(cell.Value);
                            break;
                        case "p1":
                            dailyTaskConfigInfo.oldNumberOfBoard = int.Parse(cell.Value);
                            break;
                        case "p2":
                            dailyTaskConfigInfo.oldBlindAndStalls = int.Parse(cell.Value);
                            break;
                        case "newbie_p1":
                            dailyTaskConfigInfo.newNumberOfBoard = int.Parse(cell.Value);
                            break;
                        case "newbie_p2":
                            dailyTaskConfigInfo.newBlindAndStalls = int.Parse(cell.Value);
                            break;
                        case "score":
                            dailyTaskConfigInfo.score = int.Parse(cell.Value);
                            break;
                        case "bonus":
                            dailyTaskConfigInfo.bonus = int.Parse(cell.Value);
                            break;
                        case "index":
                            dailyTaskConfigInfo.index = int.Parse(cell.Value);
                            break;
                        case "enable_flag":
                            dailyTaskConfigInfo.enableFlag = int.Parse(cell.Value);
                            break;
                        case "name":
                            dailyTaskConfigInfo.name = cell.Value;
                            break;
                        case "desc":
                            String desc = cell.Value;
                            // A pipe in the config text marks a line break, so "a|b" shows as two
                            // lines.
                            desc = desc.Replace("|", "\n");

                            dailyTaskConfigInfo.desc = desc;
                            break;
                        case "desc2":
                            String desc2 = cell.Value;
                            desc2 = desc2.Replace("|", "\n");
                            dailyTaskConfigInfo.desc2 = desc2;
                            break;
                        case "pc_enable":
                            dailyTaskConfigInfo.pcEnable = int.Parse(cell.Value);
                            break;
                        case "ios_enable":
                            dailyTaskConfigInfo.iosEnable = int.Parse(cell.Value);
                            break;
                        case "android_enable":
                            dailyTaskConfigInfo.androidEnable = int.Parse(cell.Value);
                            break;
                        case "vtype":
                            // The number is cast straight to ViewType, so a value that matches no
                            // member is kept as it is.
                            dailyTaskConfigInfo.vtype = (Config.ViewType)int.Parse(cell.Value);
                            break;
                    }


                }

                dailyTaskConfig.Add(dailyTaskConfigInfo);
            }


        }
        dailyTaskConfigIsLoading = true;
    }

    /// <summary>
    /// Same local-then-server flow as RequestDailyTaskConfig, but for the VIP chest table, which is
    /// parsed by DailyTaskVipResourceConfigParseXml.
    /// </summary>
    public void RequestDailyTaskVipConfig(bool isLoadFromServer = false)
    {
        string url = ServerAddressManager.GetXmlConfigUrl(XmlResourceType.kXmlResourceTypeDailyTaskVip, isLoadFromServer, false);
        if (!isLoadFromServer && !File.Exists(url.Replace("file://", String.Empty)))
        {
            RequestDailyTaskVipConfig(true);
            return;
        }

        HttpRequests.StartHttpRequest(
            url,
            null,
            (www, tag) =>
            {
                if (!string.IsNullOrEmpty(www.error))
                {
                    Singleton<XMLResourceConfig>.Instance.RequestResourceDataFail(XmlResourceType.kXmlResourceTypeDailyTaskVip);
                }
                else
                {
                    if (www.bytes != null)
                    {
                        byte[] buffer = www.bytes;
                        HttpRequests.Decrypt(buffer);
                        DailyTaskVipResourceConfigParseXml(HttpRequests.DecodeZLib(buffer));
                        Singleton<XMLResourceConfig>.Instance.RequestResourceDataSuccess(XmlResourceType.kXmlResourceTypeDailyTaskVip, www.bytes, isLoadFromServer);
                        if (!isLoadFromServer)
                            RequestDailyTaskVipConfig(true);
                    }
                    else
                    {
                        Singleton<XMLResourceConfig>.Instance.RequestResourceDataFail(XmlResourceType.kXmlResourceTypeDailyTaskVip);
                    }
                }

            }
            );
    }
    /// <summary>
    /// Reads only the score and chest_id cells from each row; other cells are ignored.
    /// </summary>
    private void DailyTaskVipResourceConfigParseXml(string resultXml)
    {
        if (resultXml.Equals(string.Empty))
        {
            return;
        }

        dailyTaskVipConfig.Clear();
        XElement root = XElement.Parse(resultXml);
        IEnumerable<XElement> rows = from el in root.Elements()
                                     select el;

        foreach (XElement el in rows)
        {
            if (el.Name == "row")
            {
                DailyTaskVipConfigInfo info = new DailyTaskVipConfigInfo();
                IEnumerable<XElement> cells = from subEl1 in el.Elements()
                                              select subEl1;
                foreach (var cell in cells)
                {
                    switch (cell.Name.ToString())
                    {
                        case "score":
                            info.socre = int.Parse(cell.Value);
                            break;
                        case "chest_id":
                            info.chestId = int.Parse(cell.Value);
                            break;
                      
                    }


                }

                dailyTaskVipConfig.Add(info);
            }


        }

        // SetHaveClaim and ShowVIPBox use only the first row of this table.
        dailyTaskVipConfigIsLoading = true;
    }

    /// <summary>
    /// A linear search that returns the first row with a matching id, or null when no row matches,
    /// for example when the table has not loaded yet.
    /// </summary>
    public DailyTaskConfigInfo GetDailyTaskConfigInfo(int taskId)
    {
        for (int i = 0; i < dailyTaskConfig.Count; i++)
        {
            if (taskId == dailyTaskConfig[i].id)
            {
                return dailyTaskConfig[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The flag becomes true if any task has doneFlag 1, or if the player is VIP with a score at or
    /// above the first VIP row's threshold and chestId does not yet hold that row's chest. Otherwise it
    /// takes the value of active.
    /// </summary>
    public void SetHaveClaim(bool active = false)
    {
        for (int i = 0; i < dailyTaskInfo.taskData.Count; i++)
        {
            if (dailyTaskInfo.taskData[i].doneFlag == 1)
            {
                haveClaim = true;
                return;
            }
        }

        //积分奖励
        if( dailyTaskInfo.vipFlag >= 1 && dailyTaskVipConfig.Count > 0)
        {
            if( dailyTaskInfo.score >= dailyTaskVipConfig[0].socre)
            {
                if( !dailyTaskInfo.chestId.Contains(dailyTaskVipConfig[0].chestId))
                {
                    haveClaim = true;
                    return;
                }
            }
        }



        haveClaim = active;
    }

    /// <summary>
    /// Loops over tasksNum rather than taskData.Count, so taskData must hold at least tasksNum
    /// entries. A task with no matching row gets null, and the view later removes items whose
    /// config stays null.
    /// </summary>
    public void SetDailyTaskConfigInfo(Model.DailyTaskInfo dailyTaskInfo)
    {
        for (int i = 0; i < dailyTaskInfo.tasksNum; i++)
        {
            dailyTaskInfo.taskData[i].SetDailyTaskConfigInfo(GetDailyTaskConfigInfo(dailyTaskInfo.taskData[i].taskId));
        }
    }


}
