/*
 * Default strings for building server addresses: the URL scheme chosen by server status, PHP
 * endpoint and resource file names, relative paths, and a domain taken from the loaded configs.
 * ProtocolDefault and DomainDefault check DevelopmentManager.server on every read, so a status
 * change takes effect at once. The file and path names are public static strings that any code can
 * reassign.
 */
using UnityEngine;

/// <summary>
/// 协议
/// </summary>
public class ProtocolDefault : Singleton<ProtocolDefault>
{
    public string http
    {
        get
        {
            // Local gets plain http; Test and any other status get https.
            if(DevelopmentManager.server == ServerStatus.Local)
                return "http";
            else
                return "https";
        }
    }
}

/// <summary>
/// 服务器文件名称（默认）
/// </summary>
public class ServerFileNameDefault
{
    /// <summary>
    /// The only const here, so it is fixed at compile time, while every other name in this class is
    /// a static field that can change at run time.
    /// </summary>
    public const string wpFBLoginConfigFile = "app_config.php";

    public static string amfGateway = "gateway.php";
    public static string loginFile = "login.php";
    public static string iapFile = "purchase_verification.php";

    /// <summary>
    /// vip卡config表
    /// </summary>
    public static string vipFile = "config_vip2.res";

    /// <summary>
    /// 经验卡config表
    /// </summary>
    public static string expFile = "config_expcard.res";

    /// <summary>
    /// 互动表情config表
    /// </summary>
    public static string expressionFile = "config_expression.res";

    /// <summary>
    /// 宝箱文件
    /// </summary>
    public static string chestFile = "config_chest.res";

    /// <summary>
    /// 宝箱物品文件
    /// </summary>
    public static string chestTreasureFile = "config_chest_treasure.res";

    /// <summary>
    /// 加载界面 Tip文件
    /// </summary>
    public static string loadingTipFile = "config_mobi_tips.res";

    /// <summary>
    /// 礼物配置文件
    /// </summary>
    public static string giftFile = "config_props_new.res";

    /// <summary>
    /// 商城文件
    /// </summary>
    public static string storeTipFile = "config_text.res";

    /// <summary>
    /// FAQ配置文件
    /// </summary>
    public static string FAQFile = "config_faq.res";

    /// <summary>
    /// VIP体验卡配置文件
    /// </summary>
    public static string vipExperienceFile = "config_vip_experience_card.res";

    public static string uuidCheck = "uuid_check.php";
	public static string uuidChange = "uuid_change.php";

    public static string dailyTaskFile = "config_daily_task.res";

    public static string dailyTaskVipFile = "config_daily_task_vip_award.res";

    public static string championshipTicks = "config_championship_tickets.res";

    public static string rechargeCoupon = "config_recharge_coupon.res";

	public static string xmlManagerFile = "config_manager.res";

}

/// <summary>
/// 资源路径（默认）
/// </summary>
public class PathDefault
{
    /// <summary>
    /// amf路径
    /// </summary>
    public static string amfPath = "flashapi";

    /// <summary>
    /// 登陆
    /// </summary>
    public static string loginPath = "android";

    /// <summary>
    /// 内购
    /// </summary>
    public static string iapPath = "android";

    /// <summary>
    /// 资源相对的地址(重要基地址)
    /// </summary>
    public static string resourceBasePath = "data/flash/assets";

    /// <summary>
    /// config文件夹地址
    /// </summary>
    public static string resourceConfigPath = resourceBasePath + "/config";
    
    /// <summary>
    /// pc端上存储目录
    /// </summary>
    public static string assetbundlesPath = "cf-m-assets.example/m_assets/";
}

/// <summary>
/// 域名默认
/// </summary>
public class DomainDefault : Singleton<DomainDefault>
{
    public string domain
    {
        get 
        {
            // Local ignores Configs entirely, so it works before the config file has been read.
            if(DevelopmentManager.server == ServerStatus.Local)
                return "devbox.holdem.example";
            
            // Otherwise uses the configured domain of the current route country, which needs
            // Configs loaded. On Test it is prefixed, so a configured domain D becomes "t-" + D.
            string domainName = Configs.Instance.GetDomain(ServerRouteManager.Instance.country);
            if(DevelopmentManager.server == ServerStatus.Test)
                domainName = "t-" + domainName;
            
            return domainName;
        }
    }
}
