/*
 * Turns the login server's XML reply into a LoginResult by reading the top-level returnNo and
 * returnMsg and the children of data. Other elements are skipped, and a repeated element
 * overwrites the earlier value. errorCode is set to 0 only after the whole walk succeeds, so any
 * parse error yields -1 and keeps whatever fields were filled before it.
 */
using System;
using System.Xml.Linq;

public class PHPLoginResult
{
    /// <summary>
    /// The same layout as the uuid replies: returnNo, returnMsg and the data fields. errorCode -1
    /// marks text that is not XML. An upload_log element is the server's log upload task, handed
    /// to CrashLog.
    /// </summary>
    public static LoginResult ParseXml(string text)
    {
        LoginResult result = new LoginResult();
        try
        {
            XElement rootElement = XElement.Parse(text);
            foreach (XElement element in rootElement.Elements())
            {
                if (element.Name == "returnNo")
                {
                    result.returnNo = element.Value;
                }
                else if (element.Name == "returnMsg")
                {
                    result.returnMsg = element.Value;
                }
                else if (element.Name == "data")
                {
                    foreach (XElement subEl in element.Elements())
                    {
                        switch (subEl.Name.ToString())
                        {
                            case "uid":
                                result.uid = subEl.Value;
                                break;
                            case "token":
                                result.token = subEl.Value;
                                break;
                            case "game_server_ip":
                                result.game_server_ip = subEl.Value;
                                break;
                            case "game_server_port":
                                result.game_server_port = subEl.Value;
                                break;
                            case "bind_app_id":
                                result.bind_app_id = subEl.Value;
                                break;
                            case "min_version":
                                result.min_version = subEl.Value;
                                break;
                            case "show_select_gender":
                                // int.Parse throws on text such as "x", which lands in the catch:
                                // a uid read earlier stays set and errorCode becomes -1.
                                result.show_select_gender = int.Parse(subEl.Value);
                                break;
                            case "upload_log":
                                UploadLogFlag flag = new UploadLogFlag();
                                flag.task = (string)subEl.Element("task");
                                // A missing start or end becomes 0, but one that is present and
                                // not numeric throws, and the whole reply gets -1.
                                flag.startTimeStamp = (long?)subEl.Element("start") ?? 0;
                                flag.endTimeStamp = (long?)subEl.Element("end") ?? 0;
                                // CrashLog gets the flag at once, so it keeps it even if a later
                                // element makes the parse fail.
                                MonoBehaviorSingleton<CrashLog>.Instance.flag = flag;
                                break;
                        }
                    }
                }
            }
            result.errorCode = 0;
        }
        catch (Exception)
        {
            result.errorCode = -1;
        }
        return result;
    }
}
