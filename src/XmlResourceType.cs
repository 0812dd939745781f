/// <summary>
/// Three kinds of XML resource, valued 0 to 2 in declaration order.
/// </summary>
public enum XmlResourceType
{
    kXmlResourceTypeVipConfig,
    kXmlResourceTypeDailyTask,
    kXmlResourceTypeDailyTaskVip,
}
