/*
 * Tests string lookup, keyword masking, language switching and regional time formats after the
 * constructor has loaded the configs and strings, waiting up to five seconds for each. The
 * server-change handler is cleared first, so a test can later call whatever the loading code
 * registers there.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LocalizationTests : EngineTest
{
    public LocalizationTests()
    {
        Singleton<RoomEventSystem>.Instance.ChangeServerHandler = null;
        Configs.Instance.Read();
        Assert.True(Engine.RunUntil(() => Configs.Instance.isFinished, 5));
        LocalizeString.Instance.StartLocalization();
        Assert.True(Engine.RunUntil(() => LocalizeString.Instance.isFinished, 5));
    }

    [Fact]
    public void LookupsKeywordsAndOtherLanguages()
    {
        Assert.Equal("Cancel", LocalizeString.LocalizeStringKey("dialog_cancel"));
        // An unknown key gives an empty string, not the key itself.
        Assert.Equal("", LocalizeString.LocalizeStringKey("no_such_key"));
        // Waits until keyword checking is ready, shown by a plain word passing through unchanged.
        Assert.True(Engine.RunUntil(() => LocalizeString.Instance.CheckKeyword("x") == "x", 5));
        // A listed word becomes space-padded stars whatever its case, while a word that only
        // contains one, such as scammer, is left as it is.
        Assert.Equal("you  ***  and  *** !", LocalizeString.Instance.CheckKeyword("you SCAM and idiot!"));
        Assert.Equal("scammer", LocalizeString.Instance.CheckKeyword("scammer"));
        Directory.CreateDirectory(Path.Combine(dataPath, "Versions/Localization"));
        // A version entry points at a local keyword file. Its blank and whitespace-only lines must
        // not act as matches, which the check that "a b" stays unmasked confirms.
        File.WriteAllText(Path.Combine(dataPath, "Versions/ConfigsVersion.json"),
            "{\"datas\":[{\"versionFileType\":1,\"fileName\":\"keywords_en.txt\",\"path\":\"Localization\",\"version\":2,\"encrypt\":0}]}");
        File.WriteAllText(Path.Combine(dataPath, "Versions/Localization/keywords_en.txt"), "scam\n \t\nidiot\n");
        VersionController.Instance.Init();
        LocalizeString.Instance.StartLocalization();
        Assert.True(Engine.RunUntil(() => LocalizeString.Instance.CheckKeyword("a scam") == "a  *** ", 5));
        Assert.Equal("a b", LocalizeString.Instance.CheckKeyword("a b"));

        // Switching to German reloads the strings, and loading the English table afterwards does
        // not replace the German lookups.
        LocalizeString.Instance.DevelopChangeLanguage(Country.GERMAN);
        Assert.True(Engine.RunUntil(() => LocalizeString.LocalizeStringKey("dialog_cancel") == "Abbrechen", 5));
        LocalizeString.Instance.LoadEnglishXmlFile();
        Assert.True(Engine.RunUntil(() => LocalizeString.EnglishStringKey("dialog_cancel") == "Cancel", 5));
        Assert.Equal("Abbrechen", LocalizeString.LocalizeStringKey("dialog_cancel"));

        // German devices map to GERMAN and the de suffix, while Japanese falls back to USA.
        // English is set again so later tests see the default.
        Application.language = SystemLanguage.German;
        Assert.Equal(Country.GERMAN, LocalizeString.DeviceLangaugaToCountry());
        Assert.Equal("de", LocalizeString.DeviceLangaugaToResourceSuffix());
        Application.language = SystemLanguage.Japanese;
        Assert.Equal(Country.USA, LocalizeString.DeviceLangaugaToCountry());
        Application.language = SystemLanguage.English;
    }

    [Fact]
    public void ServerChangeReloadsTheRegionsStrings()
    {
        // Changing the region and calling the registered handler reloads the strings in German,
        // including the daily task title.
        ServerRouteManager.Instance.country = Country.GERMAN;
        Configs.Instance.ServerChanged();
        Singleton<RoomEventSystem>.Instance.ChangeServerHandler();
        Assert.True(Engine.RunUntil(() => LocalizeString.LocalizeStringKey("dialog_cancel") == "Abbrechen", 5));
        Assert.Equal("Tagesaufgaben", LocalizeString.LocalizeStringKey("DailyTask"));
    }

    [Fact]
    public void TimesFollowTheRegionsFormat()
    {
        // The same instant in local time takes each region's pattern: day.month for CZECH,
        // month/day with AM/PM for USA, year first for HUNGARY, and day/month for WORLD.
        long ts = 1700000000;
        DateTime local = DateTimeOffset.FromUnixTimeSeconds(ts).LocalDateTime;
        ServerRouteManager.Instance.country = Country.CZECH;
        Assert.Equal(local.ToString("d.M.yyyy H:mm"), LocalizeTime.TimeFormatYMDHM(ts));
        ServerRouteManager.Instance.country = Country.USA;
        Assert.Equal(local.ToString("M/d/yyyy h:mm tt"), LocalizeTime.TimeFormatYMDHM(ts));
        ServerRouteManager.Instance.country = Country.HUNGARY;
        Assert.Equal(local.ToString("yyyy.MM.dd HH:mm"), LocalizeTime.TimeFormatYMDHM(ts));
        ServerRouteManager.Instance.country = Country.WORLD;
        Assert.Equal(local.ToString("dd/MM/yyyy HH:mm"), LocalizeTime.TimeFormatYMDHM(ts));
    }
}
