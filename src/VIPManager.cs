/*
 * Keeps two VIP configs. The per-level privilege text is JSON, read through VersionController
 * paths and read again when a matching file update completes. The VIP card list is XML, fetched
 * from a local copy first and then from the server. That XML is decrypted and decompressed, then
 * parsed into vipList, and the cards with visible above 0 are copied into vipShowList.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Model;
using System.Xml.Linq;
using System.Linq;
using System.IO;
using LitJson;

/// <summary>
/// VIP配置管理器
/// </summary>

public class VIPManager : MonoBehaviorSingleton<VIPManager>
{
    /// <summary>
    /// Null until the first successful Parse; keys look like "VIP0", as the privilege panels build
    /// them.
    /// </summary>
    public Dictionary<string, List<VIPPrivilegeConfig>> config;
    public List<XMLConfig.Prop> vipList = new List<XMLConfig.Prop>();
    /// <summary>
    /// The cards from vipList whose visible value is above 0, rebuilt after every parse.
    /// </summary>
    public List<XMLConfig.Prop> vipShowList = new List<XMLConfig.Prop>();
    [SerializeField]
    VersionData vipVersionData;

    /// <summary>
    /// Subscribes before the first read, so any update that completes later can trigger a reload.
    /// </summary>
    public override void Init()
    {
        MonoBehaviorSingleton<VersionController>.Instance.updateCompeletedOne += UpdateCompletedOne;
        StartCoroutine(ReadConfigs("VIPPrivileges.json"));
    }

    /// <summary>
    /// 长连接FileUpdate协议后的更新
    /// </summary>
    /// <param name="data"></param>
    private void UpdateCompletedOne(VersionData data)
    {
        // Reloads only when the completed update matches the stored version data, as judged by
        // Equals3.
        if (vipVersionData.Equals3(data))
        {
            StartCoroutine(ReadConfigs("VIPPrivileges.json"));
        }
    }


    public IEnumerator ReadConfigs(string configName)
    {
        // The version data is stored before the download; its encrypt field picks the decoding
        // branch below.
        vipVersionData = MonoBehaviorSingleton<VersionController>.Instance.GetVersionData(VersionFileType.ConfigFile, configName);
        string path = MonoBehaviorSingleton<VersionController>.Instance.GetFullPath(VersionFileType.ConfigFile, configName);
        WWW www = new WWW(path);
        yield return www;

        // On a download error only a log is written, and config keeps its earlier value.
        if (!string.IsNullOrEmpty(www.error))
        {
            Log.PrintLog("error:" + www.error, LogChannel.Configs);
        }
        else
        {
            string config_txt = string.Empty;
            if (vipVersionData.encrypt == 1)
            {
                config_txt = FileSecurity.Decrypt(www.bytes);
            }
            else
            {
                config_txt = www.text;
            }
            Parse(config_txt);
        }
        // Disposes the request on both the error and the success path.
        www.Dispose();
    }

    /// <summary>
    /// 解析
    /// </summary>
    /// <param name="json"></param>
    public void Parse(string json)
    {
        // If the JSON fails to map, the exception is logged and config keeps its previous
        // dictionary, since the assignment never runs.
        try
        {
            config = JsonMapper.ToObject<Dictionary<string, List<VIPPrivilegeConfig>>>(json);
        }
        catch (System.Exception exception)
        {
            Log.PrintLog(exception, LogChannel.Normal);
        }
    }

    /// <summary>
    /// 请求VIP充值信息资源
    /// </summary>
    public void RequestVIPResourceConfig(bool isLoadFromServer = false)
    {
        string url = ServerAddressManager.GetXmlConfigUrl(XmlResourceType.kXmlResourceTypeVipConfig, isLoadFromServer);
        if ( isLoadFromServer == false) {
            if (!File.Exists(url.Replace("file://", string.Empty))) {
                // No local file, so the method calls itself for the server copy and returns.
                RequestVIPResourceConfig(true);
                return;
            }
        }
        HttpRequests.StartHttpRequest(url, null,
            (WWW www, string tag) =>
            {
                if (!string.IsNullOrEmpty(www.error)) {   			//请求发生错误   
                    Singleton<XMLResourceConfig>.Instance.RequestResourceDataFail(XmlResourceType.kXmlResourceTypeVipConfig);
                }
                else if (www.bytes != null) {
                    byte[] buffer = www.bytes;
                    // The bytes are decrypted, then zlib-decoded into the XML text passed on.
                    HttpRequests.Decrypt(buffer);
                    VIPResourceConfigParseXml(HttpRequests.DecodeZLib(buffer));
                    // Success is reported with the received bytes and the source flag.
                    Singleton<XMLResourceConfig>.Instance.RequestResourceDataSuccess(XmlResourceType.kXmlResourceTypeVipConfig, www.bytes, isLoadFromServer);
                    // After a local load succeeds, a server request follows, so the local list is
                    // shown first and later replaced.
                    if (!isLoadFromServer)
                    {
                        RequestVIPResourceConfig(true);
                    }
                }
                else {
                    Singleton<XMLResourceConfig>.Instance.RequestResourceDataFail(XmlResourceType.kXmlResourceTypeVipConfig);
                } 
            }
        );
    }
    /// <summary>
    /// 解析VIP组合卡资源文件
    /// </summary>
    /// <param name="resultXml"></param>
    private void VIPResourceConfigParseXml(string resultXml)
    {
        // Empty text returns before anything is cleared, so both lists keep their earlier content.
        if (resultXml.Equals(string.Empty)) return;

        vipList.Clear();
        // XElement.Parse throws on malformed XML, and this method does not catch it.
        XElement xmlDoc = XElement.Parse(resultXml);
        IEnumerable<XElement> queryResult = from el in xmlDoc.Elements() select el;
        foreach (XElement row in queryResult)
        {
            // Only "row" children become cards; inside a row, unknown child names are ignored, and
            // int.Parse throws on non-numeric text.
            if (row.Name == "row")
            {
                XMLConfig.VIPCard itemdata = new XMLConfig.VIPCard();
                IEnumerable<XElement> attributes = from subEl in row.Elements() select subEl;
                foreach (XElement attribute in attributes)
                {
                    switch (attribute.Name.ToString())
                    {
                        case "id":
                            itemdata.id = int.Parse(attribute.Value);
                            break;
                        case "money":
                            itemdata.firstGetMoney = int.Parse(attribute.Value);
                            break;
                        case "dailymoney":
                            itemdata.dayMoney = int.Parse(attribute.Value);
                            break;
                        case "days":
                            itemdata.days = int.Parse(attribute.Value);
                            break;
                        case "sellgold":
                            itemdata.sellGold = int.Parse(attribute.Value);
                            break;
                        case "viplevel":
                            itemdata.vipLevel = int.Parse(attribute.Value);
                            break;
                        case "visible":
                            itemdata.visible = int.Parse(attribute.Value);
                            break;  
                        case "name":
                            itemdata.name = attribute.Value;
                            break;
                        case "desc":
                            string desStr = attribute.Value;
                            // Each "|" becomes a line break, so "a|b" displays on two lines.
                            desStr = desStr.Replace("|", "\n");
                            itemdata.desc = desStr;
                            break;
                        case "filepath":
                            itemdata.filePath = attribute.Value;
                            break;
                        case "file268x372":
                            itemdata.file268x372 = attribute.Value;
                            break;
                        case "file280x480":
                            itemdata.file280x480 = attribute.Value;
                            break;
                        case "file460x544":
                            itemdata.file460x544 = attribute.Value;
                            break;
                        case "file200x128":
                            itemdata.file200x128 = attribute.Value;
                            break;
                    }
                }
                // Every card parsed here gets type 1.
                itemdata.type = 1;
                vipList.Add(itemdata);                
            }            
        }
        vipShowList.Clear();

        foreach(XMLConfig.Prop item in vipList)
        {
            // The cast relies on each entry being a VIPCard, which is what this method adds.
            XMLConfig.VIPCard vipData=(XMLConfig.VIPCard)item;
            if (vipData.visible > 0)
            {
                    vipShowList.Add(item);                
            }            
           
        }
    }

}
