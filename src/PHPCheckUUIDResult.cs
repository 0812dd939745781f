/*
 * Parses the XML reply of the UUID check request into a CheckUUIDResult. AndroidPHPLogin compares
 * its returnNo with "0" and with NotFound.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PHPCheckUUIDResult
{
    public const string Parameter_Error = "-1";
    public const string NotFound = "-3";

    /// <summary>
    /// Takes returnNo and returnMsg from the root's children and only uid from data, ignoring
    /// everything else. errorCode is 0 once the whole text has been read, and -1 on any exception,
    /// keeping whatever was set before it.
    /// </summary>
    public static CheckUUIDResult ParseXml(WWW www)
    {
        CheckUUIDResult result = new CheckUUIDResult();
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
