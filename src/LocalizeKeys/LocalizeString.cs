/*
 * Loads per-language string tables from XML into dictionaries, builds a word filter from a keyword
 * list, and formats Unix timestamps per country. The LocalizeKeys classes only hold id strings to
 * look up in those tables. LocalizeString resolves strings_<suffix>.xml and keywords_<suffix>.txt
 * through VersionController and reloads them on a server change, and it reloads the matching file
 * when VersionController reports an update. Lookups return an empty string until a table is
 * parsed. CheckKeyword builds its regex lazily from the loaded keywords, and ReadKeyWord clears
 * both so that a new list forces a rebuild.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Xml.Linq;
using System.Linq;
using UnityEngine;

namespace LocalizeKeys
{
	/// <summary>
	/// Ids for the sit-and-go points ranking texts; a value must equal a key in the loaded table
	/// for LocalizeStringKey to return text.
	/// </summary>
	public class SitAndGoPointsRankingKeys
	{
		public const string banner1 = "sitandgo_points_ranking_banner1";

		public const string banner2 = "sitandgo_points_ranking_banner2";

		public const string playerRanking = "sitandgo_points_ranking";

		public const string playerPrize = "sitandgo_points_ranking_prize";

		public const string playerName = "sitandgo_points_ranking_player";

		public const string playerPoints = "sitandgo_points_ranking_points";

		public const string dataUpdate = "sitandgo_points_ranking_update";

		public const string leftTime1 = "sitandgo_points_ranking_left_time1";

		public const string leftTime2 = "sitandgo_points_ranking_left_time2";

		public const string leftTime3 = "sitandgo_points_ranking_left_time3";

		public const string leftTime4 = "sitandgo_points_ranking_left_time4";

		public const string rulesBtn = "sitandgo_points_ranking_rules";

		public const string playGameBtn = "sitandgo_points_ranking_play";

		public const string pointsRule = "sitandgo_points_ranking_points_rule";

		public const string rankAndTable = "sitandgo_points_ranking_table_and_rank";

		public const string rule1 = "sitandgo_points_ranking_rules1";

		public const string rule2 = "sitandgo_points_ranking_rules2";

		public const string awardTitle = "sitandgo_points_ranking_award_title";

		public const string awardMsg1 = "sitandgo_points_ranking_award_msg1";

		public const string awardMsg2 = "sitandgo_points_ranking_award_msg11";

		public const string activityEnd = "sitandgo_points_ranking_end";

		public const string toSitAndGo = "sitandgo_points_ranking_quick_start";

		public const string toSitAndGoSure = "sitandgo_points_ranking_quick_start_ok";
	}
	/// <summary>
	/// The values do not follow the field numbering: tips3 and tips4 hold the normal and vip ids.
	/// </summary>
	public class IntegralLottery
	{
		public const string tips = "integrallottery_tips";
		public const string tips2 = "integrallottery_tips2";
		public const string tips3 = "integrallottery_normal";
		public const string tips4 = "integrallottery_vip";
		public const string title = "integrallottery_title";
		public const string award = "integrallottery_award";
	}

    /// <summary>
    /// Ids for the privacy and consent texts, matched against the same string table.
    /// </summary>
    public class PrivacyKeys
    {
        public const string title = "privacy";
        public const string pinCode = "privacy_pin_code";
        public const string pinCodeBtn = "privacy_pin_code_get";
        public const string termsOfService = "privacy_terms_service";
        public const string privacyPolicy = "privacy_privacy_policy";
        public const string rejectPrivacyPolicyTip1 = "privacy_remove_tip1";
        public const string rejectPrivacyPolicyTip2 = "privacy_remove_tip2";
        public const string removePrivacy = "privacy_remove_consent";
        public const string continueBtn = "privacy_continue";
        public const string agreen = "privacy_auth_accept";
        public const string reject = "privacy_auth_reject";
        public const string authTitle = "privacy_auth_title";
        public const string authContent = "privacy_auth_content";
    }

    /// <summary>
    /// Ids for the whack-a-mole texts, matched against the same string table.
    /// </summary>
    public class WhackAMole
    {
        public const string title = "whackamole_title";

        public const string exchange = "whackamole_exchange";
        public const string start = "whackamole_start";
        public const string seconds = "whackamole_seconds";
        public const string invite = "whackamole_invite";
        public const string finish = "whackamole_finish";
        public const string rank = "whackamole_rank";
        public const string not_hammer = "whackamole_not_hammer";
        public const string rules = "whackamole_rules";
        public const string rule1 = "whackamole_rule1";
        public const string rule2 = "whackamole_rule2";
        public const string rule3 = "whackamole_rule3";
        public const string rule4 = "whackamole_rule4";
        public const string rule5 = "whackamole_rule5";
        public const string purchase = "whackamole_purchase";
        public const string buy_success = "whackamole_buy_success";
        public const string exchange_title = "whackamole_exchange_title";
        public const string not_enough_chips = "whackamole_not_enough_chips";
        public const string not_enough_points = "whackamole_not_enough_points";
        public const string top_winners = "whackamole_top_winners";
        public const string player = "whackamole_player";
        public const string prize = "whackamole_prize";
        public const string points = "whackamole_points";
        public const string win = "whackamole_win";
        public const string mypoints = "whackamole_mypoints";
        public const string random = "whackamole_random";
        public const string continue_game = "whackamole_continue";
        public const string not_enough_hammer = "whackamole_not_enough_hammer";
    }
}

/// <summary>
/// Singleton that holds the current string table, an optional English table and the keyword filter,
/// and loads each of them asynchronously through coroutines.
/// </summary>
public class LocalizeString : MonoBehaviorSingleton<LocalizeString>
{
    /// <summary>
    /// Set true when any table finishes parsing, including the English one, and never set back to
    /// false in this class.
    /// </summary>
    public bool isFinished = false;
    /// <summary>
    /// Raw text of the most recently parsed XML file, after decryption when that applies.
    /// </summary>
    public string xmlText = null;
    public Dictionary<string, string> localizaleData = new Dictionary<string, string>();
    public Dictionary<string, string> EnglishXmlData = new Dictionary<string, string>();

    [SerializeField]
    private VersionData localizeVersionData;

    [SerializeField]
    private VersionData keywordVersionData;

    /// <summary>
    /// Lines of the keywords file; null before ReadKeyWord finishes, and also after a failed read.
    /// </summary>
    private string[] keywordsArray = null;

    /// <summary>
    /// Cached filter regex. GetRegex builds it on demand, and ReadKeyWord sets it to null so the
    /// next CheckKeyword rebuilds it from the new list.
    /// </summary>
    private Regex reg_word;

    /// <summary>
    /// Only the first LoadLocalizaleXmlFile call may take its suffix from PlayerPrefs or the device
    /// default; later calls use Configs.
    /// </summary>
    private bool isFirstLoad = true;

    /// <summary>
    /// Subscribing in Awake means server changes and version updates are received from the moment
    /// this object is created.
    /// </summary>
    void Awake()
    {
        Singleton<RoomEventSystem>.Instance.ChangeServerHandler += ServerChanged;
        MonoBehaviorSingleton<VersionController>.Instance.updateCompeletedOne += UpdateCompletedOne;
    }

    public override void Init()
    {
    }

    void ServerChanged()
    {
        StartLocalization();
    }

    /// <summary>
    /// The null checks ignore files never requested. A match on the strings file reloads it, which
    /// also reloads the keywords; a match on the keyword file reloads only the keywords.
    /// </summary>
    void UpdateCompletedOne(VersionData data)
    {
        if (localizeVersionData != null && localizeVersionData.Equals3(data))
        {
            LoadLocalizaleXmlFile();
        }
        if (keywordVersionData != null && keywordVersionData.Equals3(data))
        {
            StartCoroutine(ReadKeyWord());
        }
    }

    public void StartLocalization()
    {
        // Clearing first means LocalizeStringKey returns empty strings until the new file has been
        // parsed.
        Reset();
        LoadLocalizaleXmlFile();
    }

    void Reset()
    {
        localizaleData.Clear();
    }

    /// <summary>
    /// With the key gone, a first load whose original country is WORLD falls back to
    /// IOSAcountsManager's default suffix and saves it again.
    /// </summary>
    public static void ClearResourceSuffix()
    {
        PlayerPrefs.DeleteKey("ResourceSuffix");
    }

    public void LoadLocalizaleXmlFile()
    {
        // On the first load with original country WORLD, the suffix comes from PlayerPrefs, or
        // from IOSAcountsManager's default when none is stored. Every other load takes Configs'
        // current suffix and stores it; for example, suffix "en" loads "strings_en.xml".
        if (isFirstLoad && MonoBehaviorSingleton<ServerRouteManager>.Instance.originalCountry == Country.WORLD)
        {
            string resourceSuffix = PlayerPrefs.GetString("ResourceSuffix");
            if (string.IsNullOrEmpty(resourceSuffix))
            {
                resourceSuffix = MonoBehaviorSingleton<IOSAcountsManager>.Instance.GetDefaultResourceSuffix();
                PlayerPrefs.SetString("ResourceSuffix", resourceSuffix);
                PlayerPrefs.Save();
            }
            StartCoroutine(LoadLocalizaleXmlFile("strings_" + resourceSuffix + ".xml", localizaleData));
        }
        else
        {
            PlayerPrefs.SetString("ResourceSuffix", MonoBehaviorSingleton<Configs>.Instance.CurrentData.resourceSuffix);
            PlayerPrefs.Save();
            StartCoroutine(LoadLocalizaleXmlFile("strings_" + MonoBehaviorSingleton<Configs>.Instance.CurrentData.resourceSuffix + ".xml", localizaleData));
        }
        // The keyword coroutine runs alongside the table coroutine and always builds its file name
        // from Configs' suffix, not from the PlayerPrefs suffix chosen above.
        StartCoroutine(ReadKeyWord());
        // Cleared after both coroutines start, so only this call counts as the first load.
        isFirstLoad = false;
    }

    /// <summary>
    /// Resolves the file through VersionController, downloads it with WWW, decrypts it when the
    /// version entry has encrypt == 1, and fills saveTo from the children of the XML root. A
    /// missing path or a download error ends the coroutine early.
    /// </summary>
    IEnumerator LoadLocalizaleXmlFile(string file, Dictionary<string, string> saveTo)
    {
        localizeVersionData = MonoBehaviorSingleton<VersionController>.Instance.GetVersionData(VersionFileType.LocalizationFile, file);
        string path = MonoBehaviorSingleton<VersionController>.Instance.GetFullPath(VersionFileType.LocalizationFile, file);

        if (string.IsNullOrEmpty(path))
        {
            Log.PrintLogWarring("没有这个文件");
            yield break;
        }
        WWW localizaleWWW = new WWW(path);

        yield return localizaleWWW;
        if (!string.IsNullOrEmpty(localizaleWWW.error))
        {
            Log.PrintLog("读取文件错误:" + path + "www.error:" + localizaleWWW.error, LogChannel.Localization);
            yield break;
        }

        xmlText = null;
        // Any encrypt value other than 1 reads the downloaded bytes directly as text.
        if (localizeVersionData.encrypt == 1)
        {
            xmlText = FileSecurity.Decrypt(localizaleWWW.bytes);
        }
        else
        {
            xmlText = localizaleWWW.text;
        }

        // XElement.Parse throws on malformed XML, which ends the coroutine before saveTo is
        // cleared.
        XElement xmlDoc = XElement.Parse(xmlText);
        IEnumerable<XElement> elements = from el in xmlDoc.Elements() select el;
        // Cleared only after the download succeeded and the text parsed, so a failed attempt
        // leaves the dictionary as it was.
        saveTo.Clear();
        foreach (XElement el in elements)
        {
            // The first attribute of each child is the key and its text is the value, so <s
            // id="title">Hi</s> stores "title" → "Hi". Add throws on a repeated key, which stops
            // the loop with saveTo partly filled and isFinished unchanged.
            XAttribute Id = el.FirstAttribute;
            saveTo.Add(Id.Value, el.Value);
        }

        isFinished = true;
    }

    /// <summary>
    /// Returns an empty string, never null, for a missing key or before any table is loaded, so a
    /// caller cannot tell a missing key from an empty value.
    /// </summary>
    public static string LocalizeStringKey(string key)
    {
        string temp = string.Empty;
        if (LocalizeString.Instance.localizaleData.ContainsKey(key))
        {
            temp = LocalizeString.Instance.localizaleData[key];
        }
        return temp;
    }

    /// <summary>
    /// Shares the loading coroutine with the main table, so it also replaces localizeVersionData
    /// and xmlText and sets isFinished.
    /// </summary>
    public void LoadEnglishXmlFile()
    {
        StartCoroutine(LoadLocalizaleXmlFile("strings_en.xml", EnglishXmlData));
    }

    /// <summary>
    /// Same lookup as LocalizeStringKey, but against the English table, which is filled only after
    /// LoadEnglishXmlFile.
    /// </summary>
    public static string EnglishStringKey(string key)
    {
        string temp = string.Empty;
        if (LocalizeString.Instance.EnglishXmlData.ContainsKey(key))
        {
            temp = LocalizeString.Instance.EnglishXmlData[key];
        }
        return temp;
    }

	/// <summary>
	/// Each whole-word, case-insensitive match is replaced by " *** ", spaces included. With
	/// keyword "bad", "so Bad!" becomes "so  *** !". Input is returned unchanged while no regex can
	/// be built.
	/// </summary>
	public string CheckKeyword(string inputString)
	{
		Regex reg = GetRegex();
		if (reg != null) {
			return reg.Replace(inputString, " *** ");
		} else {
			return inputString;
		}
	}

	private Regex GetRegex()
	{

		// A null result is not cached, so each call tries again until keywords are loaded. A list
		// with only blank lines also leaves reg_word null.
		if (reg_word == null)
		{
			string[] keywords = GetKeywords();
			if (keywords == null) 
			{
				return null;
			}
			StringBuilder regexPattern = new StringBuilder();
			foreach(string keyword in keywords)
			{
				// Skips empty or blank lines, such as the one Split leaves after a trailing newline.
				if (!string.IsNullOrWhiteSpace(keyword))
				{
					// Keywords go into the pattern unescaped, so any regex metacharacters in a
					// keyword act as pattern syntax.
					regexPattern.AppendFormat("|{0}", keyword.Trim());
				}
			}
			if (regexPattern.Length > 0)
			{
				// Drops the leading '|' and wraps the alternation in word boundaries, so "a" and
				// "b" become \b(a|b)\b.
				regexPattern.Remove(0, 1);
				regexPattern.Insert(0, @"\b(").Append(@")\b");
				reg_word = new Regex(regexPattern.ToString(), RegexOptions.IgnoreCase);
			}
		}
		return reg_word;

	}

    private string[] GetKeywords()
    {
        return keywordsArray;
    }

    /// <summary>
    /// Clearing both first makes CheckKeyword pass text through unchanged until the new list is
    /// read. After a missing path or a download error they stay null.
    /// </summary>
    IEnumerator ReadKeyWord()
    {
        keywordsArray = null;
        reg_word = null;

        keywordVersionData = MonoBehaviorSingleton<VersionController>.Instance.GetVersionData(VersionFileType.LocalizationFile,
        "keywords_" + MonoBehaviorSingleton<Configs>.Instance.CurrentData.resourceSuffix + ".txt");
        string path = MonoBehaviorSingleton<VersionController>.Instance.GetFullPath(VersionFileType.LocalizationFile
            , "keywords_" + MonoBehaviorSingleton<Configs>.Instance.CurrentData.resourceSuffix + ".txt");

        if (string.IsNullOrEmpty(path))
        {
            Log.PrintLogWarring("没有这个文件:" + path);
            yield break;
        }
        WWW localizaleWWW = new WWW(path);

        yield return localizaleWWW;
        if (!string.IsNullOrEmpty(localizaleWWW.error))
        {
            Log.PrintLog("读取文件错误:" + path + "www.error:" + localizaleWWW.error, LogChannel.Localization);
            yield break;
        }

        // Carriage returns are removed before splitting on '\n', so CRLF files give clean lines;
        // blank lines remain and GetRegex skips them.
        if (keywordVersionData.encrypt == 1)
        {
            keywordsArray = FileSecurity.Decrypt(localizaleWWW.bytes).Replace("\r", string.Empty).Split('\n');
        }
        else
        {
            keywordsArray = localizaleWWW.text.Replace("\r", string.Empty).Split('\n');
        }
    }

    /// <summary>
    /// Maps the device language to a Country, then asks Configs for that country's resource suffix.
    /// </summary>
    public static string DeviceLangaugaToResourceSuffix()
    {
        return (MonoBehaviorSingleton<Configs>.Instance.GetCountryResourceSuffix(DeviceLangaugaToCountry()));
    }

    public static Country DeviceLangaugaToCountry()
    {
        Country country = Country.Unknown;
        // Languages not listed, English among them, fall to USA, so the initial Unknown is never
        // returned. Portuguese maps to BRAZIL and Dutch to HOLLAND.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Czech:
                country = Country.CZECH;
                break;
            case SystemLanguage.Dutch:
                country = Country.HOLLAND;
                break;
            case SystemLanguage.French:
                country = Country.FRANCE;
                break;
            case SystemLanguage.German:
                country = Country.GERMAN;
                break;
            case SystemLanguage.Greek:
                country = Country.GREECE;
                break;
            case SystemLanguage.Hungarian:
                country = Country.HUNGARY;
                break;
            case SystemLanguage.Indonesian:
                country = Country.INDONESIA;
                break;
            case SystemLanguage.Italian:
                country = Country.ITALY;
                break;
            case SystemLanguage.Polish:
                country = Country.POLAND;
                break;
            case SystemLanguage.Portuguese:
                country = Country.BRAZIL;
                break;
            case SystemLanguage.Romanian:
                country = Country.ROMANIA;
                break;
            case SystemLanguage.Slovak:
                country = Country.SLOVAK;
                break;
            case SystemLanguage.Spanish:
                country = Country.SPAIN;
                break;
            case SystemLanguage.Thai:
                country = Country.THAI;
                break;
            case SystemLanguage.Turkish:
                country = Country.TURKEY;
                break;
            case SystemLanguage.Bulgarian:
                country = Country.BULGARIA;
                break;
            default:
                country = (Country.USA);
                break;
        }
        return country;
    }

    /// <summary>
    /// Loads another country's table into localizaleData without changing PlayerPrefs or
    /// isFirstLoad and without reloading the keywords.
    /// </summary>
    public void DevelopChangeLanguage(Country c)
    {
        StartCoroutine(LoadLocalizaleXmlFile("strings_" + MonoBehaviorSingleton<Configs>.Instance.GetCountryResourceSuffix(c)+ ".xml", localizaleData));
    }
}

/// <summary>
/// Each method converts the timestamp to device local time and picks a pattern from
/// ServerRouteManager.country. In these patterns '/' and ':' are the current culture's date and
/// time separators and 'tt' is its AM/PM designator, so the output also depends on
/// CultureInfo.CurrentCulture.
/// </summary>
public class LocalizeTime
{
    /// <summary>
    /// Treats the value as seconds since the Unix epoch in UTC; for example, 3600 is 01:00 UTC and
    /// becomes 03:00 in a UTC+2 zone.
    /// </summary>
    static System.DateTime ToLocalTime(long timestamp)
    {
        System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
        time = time.AddSeconds(timestamp);
        time = time.ToLocalTime();
        return time;
    }

    // 12-09-2013 03:33 PM, 9/12/2013 3:33AM
    public static string TimeFormatYMDHM(long timestamp)
    {
        System.DateTime localTime = ToLocalTime(timestamp);

        // Countries not listed fall to dd/MM/yyyy HH:mm, for example 20/12/2009 05:55 when the
        // culture's separators are '/' and ':'.
        switch (MonoBehaviorSingleton<ServerRouteManager>.Instance.country)
        {
            //d.M.yyyy H:mm
            case Country.CZECH:
            case Country.SLOVAK:
                return localTime.ToString("d.M.yyyy H:mm");

            case Country.CANADA_FRANCE:
            case Country.CANADA:
            case Country.USA:
            case Country.PHILIPPINES:
                return localTime.ToString("M/d/yyyy h:mm tt");

            case Country.INDONESIA:
                return localTime.ToString("d/M/yyyy h:mm tt");
            case Country.IRELAND:            
            case Country.AUSTRALIA:
            case Country.BRITAIN:
                return localTime.ToString("dd/MM/yyyy hh:mm tt");

            // dd-MM-yyyy hh:mm tt
            // 12-09-2013 03:33 PM
            case Country.INDIA_ENGLISH:
                return localTime.ToString("dd-MM-yyyy hh:mm tt");

            case Country.HOLLAND:
            case Country.BELGIUM:
            case Country.THAI:
            case Country.GREECE:
            case Country.GERMAN:
            case Country.FRANCE:
            case Country.BULGARIA:
                return localTime.ToString("dd/MM/yyyy HH:mm");

            case Country.ROMANIA:
                return localTime.ToString("dd.MM.yyyy HH:mm");

            case Country.HUNGARY:
                return localTime.ToString("yyyy.MM.dd HH:mm");
            
            // 20.12.2009 05:55
            case Country.POLAND:
            case Country.UKRAINE:
            case Country.RUSSIAN:
            case Country.TURKEY:
                return localTime.ToString("dd.MM.yyyy HH:mm");

            //d.M.yyyy. HH:mm
            //20.12.2009. 05:55
            case Country.BALKANS:
                return localTime.ToString("d.M.yyyy. HH:mm");

            //dd/MM HH:mm
            case Country.LATIN:
            case Country.SPAIN:
                return localTime.ToString("dd/MM HH:mm");

            //d/M/yyyy H:mm
            //17/4/2012 3:32
            case Country.ITALY:
                return localTime.ToString("d/M/yyyy H:mm");

            default:
                return localTime.ToString("dd/MM/yyyy HH:mm");
        }
    }

    /// <summary>
    /// Only CZECH, ITALY, the h:mm tt group and INDIA_ENGLISH differ from the 24-hour HH:mm
    /// default; 15:33 gives 3:33 PM for USA and 15:33 for unlisted countries.
    /// </summary>
    public static string TimeFormatHM(long timestamp)
    {
        System.DateTime localTime = ToLocalTime(timestamp);

        switch (MonoBehaviorSingleton<ServerRouteManager>.Instance.country)
        {
            //H:mm
            //9:25
            case Country.CZECH:
            case Country.ITALY:
                return localTime.ToString("H:mm");

            //h:mm tt
            //7:45 AM
            case Country.CANADA_FRANCE:
            case Country.CANADA:
            case Country.USA:
            case Country.PHILIPPINES:
            case Country.INDONESIA:
                return localTime.ToString("h:mm tt");

            // hh:mm tt
            // 03:33 PM
            case Country.INDIA_ENGLISH:
                return localTime.ToString("hh:mm tt");

            default:
                return localTime.ToString("HH:mm");
        }
    }

    // 12/09 03:33 PM, 12/11 9:25 AM
    public static string TimeFormatMDHM(long timestamp)
    {
        // CZECH puts a dot after the month and SLOVAK does not, so 11 August at 13:45 gives "11.8.
        // 13:45" and "11.8 13:45".
        System.DateTime localTime = ToLocalTime(timestamp);

        switch (MonoBehaviorSingleton<ServerRouteManager>.Instance.country)
        {
            //d.M. H:mm
            //11.8. 13:45
            case Country.CZECH:
                return localTime.ToString("d.M. H:mm");
            //d.M H:mm
            case Country.SLOVAK:
                return localTime.ToString("d.M H:mm");

            //M/d h:mm tt 
            //4/23 2:45 AM
            //'M/d 'jest używany
            case Country.CANADA_FRANCE:
            case Country.CANADA:
            case Country.USA:
            case Country.PHILIPPINES:
                return localTime.ToString("M/d h:mm tt");

            //d/M h:mm tt
            //1/5 7:45 AM
            case Country.INDONESIA:
                return localTime.ToString("d/M h:mm tt");

            case Country.IRELAND:            
            case Country.AUSTRALIA:
            case Country.BRITAIN:
                return localTime.ToString("dd/MM hh:mm tt");

            //MM-dd hh:mm tt
            //12-09 03:33 PM
            case Country.INDIA_ENGLISH:
                return localTime.ToString("MM-dd hh:mm tt");

            //dd/MM HH:mm
            //13/09 00:33
            //21/06 21:43
            case Country.HOLLAND:
            case Country.BELGIUM:
            case Country.THAI:
            case Country.GREECE:
            case Country.LATIN:
            case Country.SPAIN:
            case Country.GERMAN:
            case Country.FRANCE:
            case Country.BULGARIA:
                return localTime.ToString("dd/MM HH:mm");

            //MM.dd HH:mm
            //11.04 08:45
            case Country.HUNGARY:
                return localTime.ToString("MM.dd HH:mm");

            // dd.MM HH:mm
            // 20.12 05:55
            case Country.POLAND:
            case Country.TURKEY:
                return localTime.ToString("dd.MM HH:mm");

            //d.M. HH:mm
            //20.12. 05:55
            case Country.BALKANS:
                return localTime.ToString("d.M. HH:mm");

            //d/M H:mm
            //1/5 8:45
            case Country.ITALY:
                return localTime.ToString("d/M H:mm");

            //dd.MM HH:mm
            //30.04 13:25
            case Country.ROMANIA:
                return localTime.ToString("dd.MM HH:mm");

            default:
                return localTime.ToString("dd/MM HH:mm");
        }
    }

    // 12/09, 12/12
    public static string TimeFormatMD(long timestamp)
    {
        System.DateTime localTime = ToLocalTime(timestamp);

        switch (MonoBehaviorSingleton<ServerRouteManager>.Instance.country)
        {
            //5.8.
            case Country.CZECH:
                return localTime.ToString("d.M.");
            //d.M
            case Country.SLOVAK:
                return localTime.ToString("d.M");

            // M/d 
            // 4/23
            // 'M/d 'jest używany
            case Country.CANADA_FRANCE:
            case Country.CANADA:
            case Country.USA:
            case Country.PHILIPPINES:
                return localTime.ToString("M/d");

            //d/M
            //1/5
            case Country.INDONESIA:
                return localTime.ToString("d/M");

            case Country.IRELAND:            
            case Country.AUSTRALIA:
            case Country.BRITAIN:
                return localTime.ToString("dd/MM");

            //MM-dd
            //12-09
            case Country.INDIA_ENGLISH:
                return localTime.ToString("MM-dd");
            //dd/MM
            case Country.THAI:
            case Country.GREECE:
            case Country.LATIN:
            case Country.SPAIN:
            case Country.GERMAN:
            case Country.FRANCE:
            case Country.BULGARIA:
                return localTime.ToString("dd/MM");

            //MM.dd
            case Country.HUNGARY:
                return localTime.ToString("MM.dd");

            // dd.MM
            case Country.POLAND:
            case Country.TURKEY:
                return localTime.ToString("dd.MM");

            //d.M.
            //20.12.
            case Country.BALKANS:
                return localTime.ToString("d.M.");

            //d/M
            //1/5
            case Country.ITALY:
                return localTime.ToString("d/M");

            case Country.ROMANIA:
                // A two-digit day followed by the localized month name, where month 3 picks index
                // 2. Before the string table is loaded the name is empty, so the result is "05 ".
                return (localTime.ToString("dd") + " " + GetMonthLocalizeString()[localTime.Month - 1]);

            case Country.HOLLAND:
            case Country.BELGIUM:
                // Unpadded day with a padded month, so 5 March gives 5/03.
                return localTime.ToString("d/MM");

            default:
                return localTime.ToString("dd/MM");
        }
    }

    // 12-09-2013, 09/12/2013, 20.12.2009.
    public static string TimeFormatYMD(long timestamp)
    {
        System.DateTime localTime = ToLocalTime(timestamp);

        switch (MonoBehaviorSingleton<ServerRouteManager>.Instance.country)
        {
            //d.M.yyyy
            //7.11.2008, 14.3.1999
            case Country.CZECH:
            case Country.SLOVAK:
                return localTime.ToString("d.M.yyyy");

            //M/d/yyyy
            //12/19/2009
            case Country.CANADA_FRANCE:
            case Country.CANADA:
            case Country.USA:
            case Country.PHILIPPINES:
                return localTime.ToString("M/d/yyyy");

            //7/4/2012
            case Country.INDONESIA:
                return localTime.ToString("d/M/yyyy");

            case Country.IRELAND:            
            case Country.AUSTRALIA:
            case Country.BRITAIN:
                return localTime.ToString("dd/MM/yyyy");

            //31-10-2013
            case Country.INDIA_ENGLISH:
                return localTime.ToString("dd-MM-yyyy");

            //02/08/1992, 14/06/1992, 28/05/1973
            case Country.HOLLAND:
            case Country.BELGIUM:
            case Country.THAI:
            case Country.GREECE:
            case Country.GERMAN:
            case Country.FRANCE:
            case Country.BULGARIA:
                return localTime.ToString("dd/MM/yyyy");

            case Country.ROMANIA:
                return localTime.ToString("dd.MM.yyyy");

            case Country.HUNGARY:
                return localTime.ToString("yyyy.MM.dd");

            // 20.12.2009
            case Country.POLAND:
            case Country.UKRAINE:
            case Country.RUSSIAN:
            case Country.TURKEY:
                return localTime.ToString("dd.MM.yyyy");

            //20.12.2009.
            case Country.BALKANS:
                return localTime.ToString("d.M.yyyy.");

            // LATIN and SPAIN return only day and month here, with no year.
            case Country.LATIN:
            case Country.SPAIN:
                return localTime.ToString("dd/MM");

            //17/4/2012, 6/5/1959
            case Country.ITALY:
                return localTime.ToString("d/M/yyyy");

            default:
                // Unlisted countries get d.M.yyyy here, whereas the other date formatters in this
                // class default to day/month slash patterns.
                return localTime.ToString("d.M.yyyy");
        }
    }
	
	/// <summary>
	/// Builds a new 12-entry array on each call from the current string table, with index 0 holding
	/// month 1; a missing key leaves an empty entry.
	/// </summary>
	public static string[] GetMonthLocalizeString()
	{
		string[] months = new string[12];
		months[0] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(1));
		months[1] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(2));
		months[2] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(3));
		months[3] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(4));
		months[4] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(5));
		months[5] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(6));
		months[6] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(7));
		months[7] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(8));
		months[8] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(9));
		months[9] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(10));
		months[10] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(11));
		months[11] = LocalizeString.LocalizeStringKey(LocalizeCommonKey.GetMonthKey(12));
		return months;
	}
}
