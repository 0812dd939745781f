/*
 * Parses the XML reply of the UUID change request into a ChangeUUIDResult, and names the returnNo
 * codes that this reply can carry.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PHPChangeUUIDResult
{
    public const string User_Not_Found = "-1";
    public const string UUID_Same = "-2";
    public const string Old_UUID_Not_Match = "-3";
    public const string Uid_Cannot_Change = "-4";
    public const string Change_User_Error = "-5";
    public const string Parameter_Error = "-6";
    public const string Other_Error = "-7";
    public const string Cache_Error = "-8";
    public const string New_UUID_In_Use = "-9";
    public const string Uid_Is_Different = "-20";

    /// <summary>
    /// Reads returnNo and returnMsg from the root's children, and uid and token from inside data.
    /// Other elements are skipped, and a repeated element keeps its last value. errorCode 0 means
    /// the text was read; any exception sets -1 and returns the fields filled so far, so text that
    /// is not XML leaves all of them unset. For example,
    /// &lt;r&gt;&lt;returnNo&gt;0&lt;/returnNo&gt;&lt;data&gt;&lt;uid&gt;5&lt;/uid&gt;&lt;/data&gt;&lt;/r&gt;
    /// gives returnNo "0", uid "5" and no token.
    /// </summary>
    public static ChangeUUIDResult ParseXml(WWW www)
    {
        ChangeUUIDResult result = new ChangeUUIDResult();
        try
        {
            XElement rootElement = XElement.Parse(www.text);
            IEnumerable<XElement> elementList = from el in rootElement.Elements() select el;
            foreach (XElement element in elementList)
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
                    IEnumerable<XElement> subElementList = from subEl in element.Elements() select subEl;
                    foreach (XElement subEl in subElementList)
                    {
                        switch (subEl.Name.ToString())
                        {
                            case "uid":
                                result.uid = subEl.Value;
                                break;
                            case "token":
                                result.token = subEl.Value;
                                break;
                            default:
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
            return result;
        }
        return result;
    }
}
