/*
 * Loads BaseConfigs.json, a JSON object that maps country names to per-country app settings, into
 * a dictionary, and answers lookups for the running platform and for the current or original route
 * country. Read, or an update event that matches the stored version record, starts a coroutine. It
 * finds the file through VersionController, falls back on the first read to a bundled default
 * path, decrypts when the version record says so, patches the CYPRUS Android store entries and
 * caches the current country's entry. isFinished or isReloadFinished is set when it ends, whether
 * or not the read failed. Most lookups index the dictionary directly, so they need a finished read
 * and a known country key. CheckPlayerCountry asks a router once for the player's country and
 * keeps the answer in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System;

public class Configs : MonoBehaviorSingleton<Configs>
{
    /// <summary>
    /// 是否完成读取配置文件
    /// </summary>
    public bool isFinished;

    /// <summary>
    /// Whether a read left configs to use.
    /// </summary>
    public bool HasData { get { return datas.Count > 0; } }

    /// <summary>
    /// Entry for the route country, cached at the end of a read and by ServerChanged.
    /// GetPlatformData and GetIOSBundleId() read this copy, while CurrentData looks the country up
    /// again on every call. The two can differ until ServerChanged runs after a country change.
    /// </summary>
    private ConfigsData currentData;
    /// <summary>
    /// Keyed by Country names as produced by ToString, so Country.USA is looked up as "USA". A
    /// successful read replaces the whole dictionary, and a failed one leaves the previous one in
    /// place.
    /// </summary>
    private Dictionary<string, ConfigsData> datas = new Dictionary<string, ConfigsData>();

    /// <summary>
    /// 当前配置的数据
    /// </summary>
    public ConfigsData CurrentData
    {
        get
        {
            return this.datas[ServerRouteManager.Instance.country.ToString()];
        }
    }

    /// <summary>
    /// Same lookup as CurrentData, but keyed by ServerRouteManager.originalCountry. Store product
    /// ids, the Google key, adjust settings and the URL suffix all come from this entry, not from
    /// the current one.
    /// </summary>
    public ConfigsData OriginalConfigsData
    {
        get
        {
            return this.datas[ServerRouteManager.Instance.originalCountry.ToString()];
        }
    }
    /// <summary>
    /// 是否完成重新读取配置文件
    /// </summary>
    public bool isReloadFinished;

    /// <summary>
    /// Version record of the config file last used. Its encrypt flag decides whether the file is
    /// decrypted, and UpdateCompletedOne compares completed updates against it.
    /// </summary>
    [SerializeField]
	private VersionData configsVersionData;
	/// <summary>
	/// Subscribes before any read, so that UpdateCompletedOne hears every update VersionController
	/// completes from then on.
	/// </summary>
	void Awake()
	{
		VersionController.Instance.updateCompeletedOne += UpdateCompletedOne;
	}

    public override void Init()
    {
    }

	/// <summary>
	/// Starts a reload only when the completed update's version data matches the stored record by
	/// Equals3; other updates are ignored.
	/// </summary>
	void UpdateCompletedOne(VersionData data)
	{
		if(configsVersionData.Equals3(data))
			StartCoroutine(ReadConfigs(true));
	}
    /// <summary>
    /// 服务器改变之后调用
    /// </summary>
    public void ServerChanged()
    {
        // Refreshes the cached entry for the new route country. Indexing throws
        // KeyNotFoundException if that country has no entry.
        currentData = this.datas[ServerRouteManager.Instance.country.ToString()];
    }

    /// <summary>
    /// 读取配置文件
    /// </summary>
	public void Read()
	{
        // First, non-reload read. Only this path may fall back to the bundled default file, and it
        // sets isFinished rather than isReloadFinished.
        StartCoroutine(ReadConfigs(false));
    }

	IEnumerator ReadConfigs(bool isReload)
	{
        // The version record and the path both come from VersionController for the same file name,
        // and an empty path is treated as no usable file.
        configsVersionData = VersionController.Instance.GetVersionData(VersionFileType.ConfigFile, "BaseConfigs.json");
        string path = VersionController.Instance.GetFullPath(VersionFileType.ConfigFile, "BaseConfigs.json");
        if(string.IsNullOrEmpty(path))
        {
            Log.PrintLog("null字符串:" + path, LogChannel.Configs);
            // The fallback runs only on the first read. Waiting on the nested coroutine makes the
            // lambda's new path and version record visible before the WWW request below is built.
            if(!isReload)
            {
                yield return StartCoroutine(ReadDefaultConfigs((VersionData obj)=>{
                    configsVersionData = obj;
                    path = Singleton<ServerAddressManager>.Instance.SreamingAssetsDirWithWWWLoad + "Configs/BaseConfigs.json";
                }));
            }
        }
        WWW www=new WWW(path);
        yield return www;
        // After a download error, the dictionary and the cached entry keep their previous
        // contents, but the finished flag is still set. A caller waiting on the flag must also
        // check HasData or the entry it needs.
        if(!string.IsNullOrEmpty(www.error)) 
        {
            Log.PrintLog("error:" + www.error, LogChannel.Configs);
        }
        else
        {
            datas.Clear();
            // encrypt == 1 sends the raw bytes through FileSecurity.Decrypt before parsing; any
            // other value parses the text as plain JSON.
            if(configsVersionData.encrypt == 1)
                datas = JsonMapper.ToObject<Dictionary<string, ConfigsData>>(FileSecurity.Decrypt(www.bytes));
            else
                datas = JsonMapper.ToObject<Dictionary<string, ConfigsData>>(www.text);
            
            // Runs before the current entry is cached, so lookups see the patched data.
            ResetAndroidCyprusConfig();
            
            currentData = datas[ServerRouteManager.Instance.country.ToString()];
        }
        www.Dispose();

        // Exactly one of the two flags is set per run, chosen by isReload, and neither is set back
        // to false anywhere in this class.
        if(!isReload)
            isFinished = true;
        else
            isReloadFinished = true;

    }

    /// <summary>
    /// Edits the CYPRUS entry in place: its Android goldTag becomes "false" and the coin ids
    /// gold_27 and gold_288 gain the suffix _1. For example, [gold_27, gold_99] becomes [gold_27_1,
    /// gold_99].
    /// </summary>
    private void ResetAndroidCyprusConfig()
    {
        ConfigsData cypruesData = datas[Country.CYPRUS.ToString()];
        if(cypruesData != null)
        {
            cypruesData.android.goldTag = "false";//去掉金币的
            List<string> coins = cypruesData.android.iap.coins;
            for(int i = 0; i < coins.Count; ++i) //修改了相同的金币价格
            {
                if(coins[i] == "gold_27")
                {
                    coins[i] = "gold_27_1";
                }

                if(coins[i] == "gold_288")
                {
                    coins[i] = "gold_288_1";
                }
            }
        }
    }

	/// <summary>
	/// Reloads for callers after a version check, the same way a matching update event does.
	/// </summary>
	public void AfterCheckVersionReloadConfigs()
	{
		StartCoroutine(ReadConfigs(true));
	}

	/// <summary>
	/// 当文件不存在，先读取默认的配置文件
	/// </summary>
	IEnumerator ReadDefaultConfigs(System.Action<VersionData> callback)
	{
		// Reads the bundled version list and hands the callback the first record whose type is
		// ConfigFile, or null if no record has that type. On a read error the callback is not
		// called.
		string path = Singleton<ServerAddressManager>.Instance.SreamingAssetsDirWithWWWLoad + "Configs/ConfigsVersion.json";
		WWW www=new WWW(path);
		yield return www;
        if(!string.IsNullOrEmpty(www.error))  
        {
            Log.PrintLog("不存在默认的config文件", LogChannel.Configs);
            yield break;
        }

        VersionFileContent content = JsonMapper.ToObject<VersionFileContent>(www.text);
		VersionData versionData = null;
		foreach(VersionData data in content.datas)
		{
			if(data.versionFileType == VersionFileType.ConfigFile)
			{
				versionData = data;
				break;
			}	
		}
		if(callback != null)
			callback(versionData);
    }
    

    /// <summary>
    /// 获取对应平台的数据
    /// </summary>
    /// <returns></returns>
    public IOSData GetPlatformData()
    {
        // On an iPhone player, returns the hd iOS block of the cached entry. On any other platform
        // it returns a new IOSData whose fields are unset, so other platforms get no store or
        // adjust data from here.
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return this.currentData.ios.hd;
        }
        return new IOSData();
    }
    /// <summary>
    /// Same as GetPlatformData, but takes the block from the original country's entry.
    /// </summary>
    public IOSData GetPlatformDataOriginal()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return this.OriginalConfigsData.ios.hd;
        }
        return new IOSData();
    }
	/// <summary>
	/// Always reads the original country's entry: the hd iOS block on iPhone, and the Android block
	/// on every other platform, including the editor.
	/// </summary>
	public AdjustData GetAdjustConfigs()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return OriginalConfigsData.ios.hd.adjust;
		}
		return OriginalConfigsData.android.adjust;
	}
    /// <summary>
    /// 获取筹码内购产品Id
    /// </summary>
    /// <returns></returns>
    public List<string> GetIAPChipIds()
    {
        // Returns the list held inside the parsed data itself, so a caller that changes it changes
        // the config for every later lookup.
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return this.OriginalConfigsData.ios.hd.iap.chips;
        }
        return OriginalConfigsData.android.iap.chips;
    }

    /// <summary>
    /// 获取金币内购产品Id
    /// </summary>
    /// <returns></returns>
    public List<string> GetIAPCoinIds()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return this.OriginalConfigsData.ios.hd.iap.coins;
        }
        return OriginalConfigsData.android.iap.coins;
    }

    /// <summary>
    /// Returns null on any platform other than iPhone.
    /// </summary>
    public string FacebookURLSuffix()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return this.OriginalConfigsData.ios.hd.urlSuffix;
        }
        return null;
    }

    /// <summary>
    /// Falls back to the current route country's domain when the requested country has no entry.
    /// </summary>
    public string GetDomain(Country country)
    {
        if(this.datas.ContainsKey(country.ToString()))
        {
            return this.datas[country.ToString()].domain;
        }
        return Configs.Instance.CurrentData.domain;
    }

    public string GetGoogleKey()
    {
        return OriginalConfigsData.android.googleKey.hd;
    }

    /// <summary>
    /// Reads the cached entry, not CurrentData, and always takes the hd block.
    /// </summary>
    public string GetIOSBundleId()
    {
        return this.currentData.ios.hd.bundleId;
    }
	/// <summary>
	/// Picks the hd or phone block by IOSAcountsManager.isHDAccount.
	/// </summary>
	public string GetIOSBundleId(Country country)
	{
		ConfigsData data = datas[country.ToString()];
		if(data == null)
			return null;
        if(IOSAcountsManager.Instance.isHDAccount)
            return data.ios.hd.bundleId;
        return data.ios.phone.bundleId;
	}

    /// <summary>
    /// A non-WORLD match ends the search, while a WORLD match is kept only until another country
    /// matches. If WORLD and USA share a bundle id, USA is returned in either order; with no match
    /// the result is Unknown. The key is parsed back into a Country by name, so Enum.Parse throws
    /// for a key that is not a Country name.
    /// </summary>
    public Country GetCountryFromBundleId(string bundleId)
    {
        string country = null;
        Country c = Country.Unknown;
        foreach(var pair in this.datas)
        {
            if(bundleId == pair.Value.ios.phone.bundleId || bundleId == pair.Value.ios.hd.bundleId)
            {
                country = pair.Key;
                if(country != Country.WORLD.ToString())
                {
                    break;
                }
            }
        }
        if(country != null)
            c = (Country)Enum.Parse(typeof(Country), country);
        return c;
    }

    /// <summary>
    /// Takes the first match in dictionary order, with no WORLD preference, and returns null when
    /// nothing matches.
    /// </summary>
    public string GetAppNameFromBundleId(string bundleId)
    {
        string country = null;
        string appName = null;
        foreach(var pair in this.datas)
        {

            if(bundleId == pair.Value.ios.phone.bundleId || bundleId == pair.Value.ios.hd.bundleId)
            {
                country = pair.Key;
                appName = pair.Value.appName;
                break;
            }
        }
        return appName;
    }
    /// <summary>
    /// 通过fb的AppId
    /// </summary>
    /// <returns>The country from F.</returns>
    /// <param name="appid">Appid.</param>
    public Country GetCountryFromFBAppId(string appid)
    {
        // Matches either the live or the test app id. The first match in dictionary order wins,
        // and the result is Unknown when none matches.
        string country = null;
        Country c = Country.Unknown;
        foreach(var pair in this.datas)
        {
            if(appid == pair.Value.facebookID || appid == pair.Value.facebookID_Test)
            {
                country = pair.Key;
                break;
            }
        }
        if(country != null)
            c = (Country)Enum.Parse(typeof(Country), country);
        return c;
    }

    /// <summary>
    /// Logs and returns an empty string for a country with no entry.
    /// </summary>
    public string GetAppNameFromCountry(Country c)
    {
        var key = c.ToString();
        if(this.datas.ContainsKey(key))
        {
            return this.datas[key].appName;
        }
		Log.PrintLog("GetAppNameFromCountry Country:" + c, LogChannel.Configs);
        return string.Empty;
    }

    /// <summary>
    /// On the Test server the test app id is returned. A country with no entry gets the original
    /// entry's live id, whatever the server status.
    /// </summary>
    public string GetFBAppIdFromCountry(Country country)
    {
        if(this.datas.ContainsKey(country.ToString()))
        {
            if(DevelopmentManager.server == ServerStatus.Test)
            {
                return this.datas[country.ToString()].facebookID_Test;
            }
            return this.datas[country.ToString()].facebookID;
        }
        return this.OriginalConfigsData.facebookID;
    }
    
    /// <summary>
    /// Countries with no entry use the USA entry's suffix.
    /// </summary>
    public string GetCountryResourceSuffix(Country c)
    {
        if(this.datas.ContainsKey(c.ToString()))
        {
            return this.datas[c.ToString()].resourceSuffix;
        }
        return this.datas[Country.USA.ToString()].resourceSuffix;
    }

    /// <summary>
    /// Returns the first country, in dictionary order, whose evlaraAppIds list contains appId, or
    /// Unknown when none does.
    /// </summary>
    public Country GetCountryFromEvlaraAppId(string appId)
    {
        Country c = Country.Unknown;
        foreach(var pair in this.datas)
        {
            foreach(string id in pair.Value.evlaraAppIds.appIds)
            {
                if(id == appId)
                {
                    c = (Country)System.Enum.Parse(typeof(Country), pair.Key);
                    return c;
                }
            }

        }

        return c;
    }
}

/// <summary>
/// One country's settings as JsonMapper fills them. LitJson maps by member name, so these public
/// field names must match the keys in BaseConfigs.json.
/// </summary>
public class ConfigsData
{
    public string domain;
    public string fanspageID;
    public string facebookID;
    public string facebookID_Test;
    public string resourceSuffix;
    public string appName;
    public IOSDevicesData ios;
    public AndroidData android;
    public EvlaraAppIds evlaraAppIds;
}

/// <summary>
/// Store and adjust settings shared by the iOS and Android blocks.
/// </summary>
public class PlatformData
{
	public AdjustData adjust;
	public IAPData iap;
}

public class IOSData : PlatformData{
    public string urlSuffix;
    public string applink;
    public string appleId;
    public string bundleId;
}

/// <summary>
/// iOS settings split by device class. GetIOSBundleId(Country) chooses between hd and phone by
/// account type.
/// </summary>
public class IOSDevicesData
{
    public IOSData hd;
    public IOSData phone;
}

public class GoogleKey
{
    public string hd;
    public string phone;
}

public class AndroidData : PlatformData
{
    public string gcmSenderId;
    public string goldTag;
    public string versionTag;
    public string bundleId;
    public GoogleKey googleKey;
}

public class EvlaraAppIds
{
    /// <summary>
    /// Starts as an empty list, so the lookup loop over appIds has something to iterate even when
    /// the JSON omits the key.
    /// </summary>
    public List<string> appIds = new List<string>();
}

/// <summary>
/// 语言和名字对应的关系文件
/// </summary>
public class VersionName : ScriptableObject
{
    [SerializeField]
    private List<string> versionNames; 

    public VersionName()
    {
        this.versionNames = new List<string>();
    }

    public List<string> VersionNames
    {
        get{ return this.versionNames;}
    }

    /// <summary>
    /// Static, and Unity does not serialize static fields, so this array is not stored in the asset
    /// alongside versionNames.
    /// </summary>
    public static string[] names = { "CZECH", "INDIA_ENGLISH"};
}

public class IAPData
{
    public List<string> chips = new List<string>();
    public List<string> coins = new List<string>();
}

/// <summary>
/// Reply to the router request in CheckNewPlayerCountry. Only a code of 0 makes the caller read
/// data.
/// </summary>
[Serializable]
public class DetermineGameServerResult 
{
    public int code;
    public string msg;
    public DetermineGameServerResultData data;
    public DetermineGameServerResult(){
    }
    public DetermineGameServerResult(Country country)
    {

    }

    /// <summary>
    /// Maps the reply's app id to a country through the loaded configs, so Configs must have
    /// finished reading. An unmatched id gives Unknown.
    /// </summary>
    public Country GetCountry()
    {
        return Configs.Instance.GetCountryFromEvlaraAppId(this.data.appid);
    }
}

/// <summary>
/// Caches the router's answer in PlayerPrefs as the enum's integer value, under one fixed key.
/// </summary>
public class CheckPlayerCountry : MonoBehaviour
{
    private static string key = "CheckPlayerCountry";
    public Country country;

    public bool isChecked;

    /// <summary>
    /// Deletes the saved value, so an instance created afterwards reads the default 0 in Awake.
    /// </summary>
    public static void Clear()
    {
        PlayerPrefs.DeleteKey(key);
    }

    void Awake()
    {
        // Reads the saved int (0 if none) and parses its decimal text into Country, so the stored
        // number maps back to the same member.
        country = (Country)Enum.Parse(typeof(Country), PlayerPrefs.GetInt(key, 0).ToString());
    }

    /// <summary>
    /// When a country other than Unknown is already held, reports it through the callback at once.
    /// Otherwise it queries the router with the escaped system language name, so
    /// SystemLanguage.English is sent as English. On a network error nothing is saved and the
    /// callback is not called.
    /// </summary>
    public IEnumerator CheckNewPlayerCountry(System.Action<Country> callback)
    {
        if(country != Country.Unknown)
        {
            if(callback != null)
                callback(country);
			Log.PrintLog("CheckNewPlayerCountry have save data:" + country, LogChannel.Normal);
            yield break;
        }

        string domain = "https://game-router.example/IOS/determine_game_server.php?language=";
        
        // The Test server status switches to a separate router host.
        if(DevelopmentManager.server == ServerStatus.Test)
        {
            domain = "https://t-game-router.example/IOS/determine_game_server.php?language=";
        }

        string url = domain + WWW.EscapeURL(Application.systemLanguage.ToString());
        Log.PrintLog("CheckNewPlayerCountry url:" + url, LogChannel.ServerRouter);
        WWW www = new WWW(url);
        yield return www;
        Log.PrintLog("CheckNewPlayerCountry:" + www.text, LogChannel.IOSUUIDManager);
        if(string.IsNullOrEmpty(www.error))
        {
            DetermineGameServerResult result = JsonMapper.ToObject<DetermineGameServerResult>(www.text);
            // A reply with a code other than 0 names no country: Unknown is saved, which counts as
            // not saved, and the callback is given Unknown.
            country = result.code == 0 ? result.GetCountry() : Country.Unknown;
            PlayerPrefs.SetInt(key, (int)country);
            PlayerPrefs.Save();
            if(callback != null)
            {
                if(result.code == 0)
                {
                    callback(result.GetCountry());
                }
                else
                    callback(Country.Unknown);
            }
        }
        else
        {
            Log.PrintLogWarring("check error:" + www.error);
        }
        www.Dispose();
    }
}
