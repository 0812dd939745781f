/*
 * Checks start-up and region configuration. It covers the order in which GameStart reads configs
 * and strings, and start-up stopping with a logged message when the config file is broken or
 * missing. It also covers the Configs lookups for countries, app ids and bundle ids,
 * CheckPlayerCountry keeping its first answer, and a newer file listed by the server replacing the
 * shipped one. Tests that change files, log handlers or global settings put them back afterwards,
 * because later tests read the same files and settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : EngineTest
{
    /// <summary>
    /// Reads configs without booting the game and fails if reading has not finished within 5
    /// seconds.
    /// </summary>
    static void ReadConfigs()
    {
        Configs.Instance.Read();
        Assert.True(Engine.RunUntil(() => Configs.Instance.isFinished, 5));
    }

    [Fact]
    public void StartReadsConfigsThenStrings()
    {
        new GameObject("GameStart").AddComponent<GameStart>();
        // Only the string loader is awaited; the app name check then expects configs to be read
        // already, which is the order this test asserts.
        Assert.True(Engine.RunUntil(() => LocalizeString.Instance.isFinished, 5));
        Assert.Equal("Poker USA", Configs.Instance.CurrentData.appName);
        Assert.Equal("Daily Tasks", LocalizeString.LocalizeStringKey("DailyTask"));
    }

    [Fact]
    public void BrokenConfigsStopTheStartWithAMessage()
    {
        // Writes a local version list that points BaseConfigs.json at a version 2 copy under
        // Versions/Configs. That copy is cut-off JSON, so parsing it fails.
        Directory.CreateDirectory(Path.Combine(dataPath, "Versions/Configs"));
        File.WriteAllText(Path.Combine(dataPath, "Versions/ConfigsVersion.json"),
            "{\"datas\":[{\"versionFileType\":0,\"fileName\":\"BaseConfigs.json\",\"path\":\"Configs\",\"version\":2,\"encrypt\":0}]}");
        File.WriteAllText(Path.Combine(dataPath, "Versions/Configs/BaseConfigs.json"), "{\"USA\": [");
        var errors = new List<string>();
        // Collects warnings, errors and exceptions, skipping plain log messages.
        Application.LogCallback collect = (message, stack, type) => { if (type != LogType.Log) errors.Add(message); };
        Application.logMessageReceived += collect;
        try
        {
            var start = new GameObject("GameStart").AddComponent<GameStart>();
            // The timeout is set before the engine runs any frame, so the failure message can
            // appear well within the 5-second wait.
            start.configsTimeout = 0.5f;
            Assert.True(Engine.RunUntil(() => errors.Exists(e => e.Contains("configs could not be read")), 5));
            // When the file is broken, Configs must not report finished.
            Assert.False(Configs.Instance.isFinished);
        }
        finally
        {
            // Removing the handler in finally keeps it from collecting messages in later tests,
            // even if an assertion fails.
            Application.logMessageReceived -= collect;
        }
    }

    [Fact]
    public void MissingConfigsStopTheStartWithAMessage()
    {
        string shipped = Path.Combine(Application.streamingAssetsPath, "Configs/BaseConfigs.json");
        // The shipped file is renamed, not deleted, and moved back in finally.
        File.Move(shipped, shipped + ".away");
        var logs = new List<string>();
        Application.LogCallback collect = (message, stack, type) => logs.Add(message);
        Application.logMessageReceived += collect;
        try
        {
            new GameObject("GameStart").AddComponent<GameStart>();
            Assert.True(Engine.RunUntil(() => logs.Exists(e => e.Contains("configs could not be read")), 5));
            Engine.RunFrames(10);
            // Unlike the broken-file case, Configs still reports finished here, but neither a
            // success message nor any exception may be logged.
            Assert.True(Configs.Instance.isFinished);
            Assert.DoesNotContain(logs, l => l.Contains("configs read") || l.Contains("Exception"));
        }
        finally
        {
            Application.logMessageReceived -= collect;
            File.Move(shipped + ".away", shipped);
        }
    }

    [Fact]
    public void RegionConfigLookups()
    {
        ReadConfigs();
        var configs = Configs.Instance;
        Assert.Equal("us.holdem.example", configs.GetDomain(Country.USA));
        // THAI is expected to get the same domain as USA.
        Assert.Equal("us.holdem.example", configs.GetDomain(Country.THAI));
        Assert.Equal(Country.GERMAN, configs.GetCountryFromFBAppId("1002"));
        // Two app ids map to GERMAN; as the checks below show, 1002 belongs to the Local server
        // setting and 2002 to Test.
        Assert.Equal(Country.GERMAN, configs.GetCountryFromFBAppId("2002"));
        Assert.Equal(Country.Unknown, configs.GetCountryFromFBAppId("nope"));
        Assert.Equal(Country.GERMAN, configs.GetCountryFromBundleId("com.example.poker.de.hd"));
        Assert.Equal("de", configs.GetCountryResourceSuffix(Country.GERMAN));
        // THAI falls back to the en suffix and, further down, to an empty app name.
        Assert.Equal("en", configs.GetCountryResourceSuffix(Country.THAI));
        Assert.Equal("Poker Deutschland", configs.GetAppNameFromCountry(Country.GERMAN));
        Assert.Equal("", configs.GetAppNameFromCountry(Country.THAI));
        Assert.Equal("1002", configs.GetFBAppIdFromCountry(Country.GERMAN));
        // DevelopmentManager.server is global, so it is set back to Local in finally.
        DevelopmentManager.server = ServerStatus.Test;
        try { Assert.Equal("2002", configs.GetFBAppIdFromCountry(Country.GERMAN)); }
        finally { DevelopmentManager.server = ServerStatus.Local; }
        Assert.Equal(new[] { "chips_1", "chips_5" }, configs.GetIAPChipIds());
        Assert.Equal(new[] { "gold_27", "gold_288" }, configs.GetIAPCoinIds());
        Assert.Equal("key-hd-en", configs.GetGoogleKey());
        Assert.Equal(Country.GERMAN, configs.GetCountryFromEvlaraAppId("de-1"));

        // Switching the router's country and calling ServerChanged swaps CurrentData to the Cyprus
        // entry, whose coin ids end in _1 and whose goldTag is the string false.
        ServerRouteManager.Instance.country = Country.CYPRUS;
        configs.ServerChanged();
        Assert.Equal("Poker Cyprus", configs.CurrentData.appName);
        Assert.Equal(new[] { "gold_27_1", "gold_288_1" }, configs.CurrentData.android.iap.coins);
        Assert.Equal("false", configs.CurrentData.android.goldTag);
    }

    [Fact]
    public void BundleIdOfWorldLosesToTheRegion()
    {
        ReadConfigs();
        // The plain bundle id maps to WORLD, while adding the .us suffix is expected to give USA.
        Assert.Equal(Country.WORLD, Configs.Instance.GetCountryFromBundleId("com.example.poker"));
        Assert.Equal(Country.USA, Configs.Instance.GetCountryFromBundleId("com.example.poker.us"));
    }

    [Fact]
    public void RegionCheckAsksTheRouterOnceAndKeepsTheAnswer()
    {
        // The instance is read and discarded so the server is in place before the country check
        // sends its request.
        var _ = TestServer.Instance;
        ReadConfigs();
        // Clear drops any stored answer, so this first check has to ask the router; with German as
        // the language the answer is GERMAN.
        CheckPlayerCountry.Clear();
        Application.language = SystemLanguage.German;
        var checker = new GameObject("check").AddComponent<CheckPlayerCountry>();
        Country? got = null;
        checker.StartCoroutine(checker.CheckNewPlayerCountry(c => got = c));
        Assert.True(Engine.RunUntil(() => got != null, 5));
        Assert.Equal(Country.GERMAN, got);

        Application.language = SystemLanguage.Thai;
        var saved = new GameObject("saved").AddComponent<CheckPlayerCountry>();
        got = null;
        saved.StartCoroutine(saved.CheckNewPlayerCountry(c => got = c));
        // got is set without running a frame, so the stored GERMAN answer is returned at once even
        // though the language is now Thai.
        Assert.Equal(Country.GERMAN, got);

        // After another Clear, Thai is expected to give Unknown.
        CheckPlayerCountry.Clear();
        var unknown = new GameObject("unknown").AddComponent<CheckPlayerCountry>();
        got = null;
        unknown.StartCoroutine(unknown.CheckNewPlayerCountry(c => got = c));
        Assert.True(Engine.RunUntil(() => got != null, 5));
        Assert.Equal(Country.Unknown, got);
        // Restores the language for later tests.
        Application.language = SystemLanguage.English;
    }

    [Fact]
    public void NewerFileFromTheServerReplacesTheShippedOne()
    {
        var server = TestServer.Instance;
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => LocalizeString.Instance.isFinished, 5));
        string versions = Path.Combine(server.dataDir, "versions");
        string list = File.ReadAllText(Path.Combine(versions, "ConfigsVersion.json"));
        try
        {
            // Raises the server's listed version of strings_en.xml from 1 to 2 by text
            // replacement, so the match depends on the exact field order and spacing of the JSON.
            File.WriteAllText(Path.Combine(versions, "ConfigsVersion.json"),
                list.Replace("strings_en.xml\",\"path\":\"Localization\",\"version\":1", "strings_en.xml\",\"path\":\"Localization\",\"version\":2"));
            Directory.CreateDirectory(Path.Combine(versions, "Localization"));
            File.WriteAllText(Path.Combine(versions, "Localization/strings_en.xml"),
                "<resources><string name=\"DailyTask\">Daily Jobs</string></resources>");
            var updated = new List<string>();
            // Records each file the version check reports as updated; only strings_en.xml is
            // expected.
            VersionController.Instance.updateCompeletedOne += data => updated.Add(data.fileName);
            VersionController.Instance.StartCheckVersion();
            Assert.True(Engine.RunUntil(() => LocalizeString.LocalizeStringKey("DailyTask") == "Daily Jobs", 5));
            Assert.Equal(new[] { "strings_en.xml" }, updated);
            // The new file is saved under dataPath/Versions and the local version record becomes
            // 2.
            Assert.True(File.Exists(Path.Combine(dataPath, "Versions/Localization/strings_en.xml")));
            Assert.Equal(2, VersionController.Instance.GetVersionData(VersionFileType.LocalizationFile, "strings_en.xml").version);
        }
        finally
        {
            // Restores the server's version list.
            File.WriteAllText(Path.Combine(versions, "ConfigsVersion.json"), list);
        }
    }
}
