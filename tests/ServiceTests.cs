/*
 * Calls the social, ad and localization services directly and checks what they report.
 * Achievements and scores are read back from Play.PlayGames. Ad calls are checked by their order
 * in EngineHost.Log, so each ad test clears the log first. The localization tests load the menu
 * for its language data, then switch languages, fill term parameters through a params manager, or
 * supply them from a global provider.
 */
using System.Globalization;
using I2.Loc;
using SYMETRO.Ads;
using SYMETRO.Social;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServiceTests
{
    [Fact]
    public void AchievementsAndScoresArriveUnderPlayGamesIds()
    {
        // A known achievement id arrives under its GPGSIds name, while an unmapped id passes
        // through unchanged. The score arrives under the leaderboard id, and ArchivementUnlocker
        // reports its id as given. Each achievement is set to 100.
        SocialAccess.Instance.CreateArchivement("com.syrolin.arch.kills_40");
        SocialAccess.Instance.CreateArchivement("unmapped.id");
        SocialAccess.Instance.ReportScore("com.syrolin.leaderboard.score", 987654);
        new ArchivementUnlocker().UnlockArchivement("raw.id");

        Assert.Equal(100, Play.PlayGames.Achievements[GPGSIds.achievement_kill_40_ants]);
        Assert.Equal(100, Play.PlayGames.Achievements["unmapped.id"]);
        Assert.Equal(987654, Play.PlayGames.Scores[GPGSIds.leaderboard_leaderboard]);
        Assert.Equal(100, Play.PlayGames.Achievements["raw.id"]);
    }

    [Fact]
    public void BannerGoesToAdMobAndIsRemoved()
    {
        // The banner is dropped and the log cleared, so entries 0 and 1 come from the next two
        // calls.
        AdController.Instance.DestroyBanner();
        EngineHost.Log.Clear();

        AdController.Instance.ShowBanner();
        AdController.Instance.DestroyBanner();

        Assert.StartsWith("AdMob banner shown", EngineHost.Log[0]);
        Assert.Equal("AdMob banner removed", EngineHost.Log[1]);

        // The AdMob settings asset is loaded and shown directly. With a test device set, the third
        // log line names that device as a test ad.
        var admob = Resources.Load<SYMETRO.Ads.AdPlatforms.AdMobAdPlatform>("AdPlatforms/AdMob Settings");
        admob.testDevices = new[] { "TESTDEVICE" };
        admob.ShowBanner();
        Assert.EndsWith("as a test ad for TESTDEVICE", EngineHost.Log[2]);
    }

    [Fact]
    public void InterstitialComesFromTheHighestRankedLoadedPlatform()
    {
        // After preloading, the first interstitial comes from AdMob. The second comes from Unity
        // Ads, the next platform that has one loaded.
        AdController.Instance.PreloadInterestial();
        EngineHost.Log.Clear();

        AdController.Instance.ShowInterestial();
        AdController.Instance.ShowInterestial();

        Assert.StartsWith("AdMob interstitial shown", EngineHost.Log[0]);
        Assert.StartsWith("Unity Ads interstitial shown", EngineHost.Log[1]);
    }

    [Fact]
    public void LanguageButtonsSwitchTextsAndCulture()
    {
        Play.Load("MenuScreen");

        EngineHost.Press("German");
        string german = ScriptLocalization.Get("Score");
        string culture = CultureInfo.CurrentCulture.Name;
        // An unknown language leaves German in place, as checked by the "Punkte" lookup after it.
        SetLanguage unknown = new GameObject().AddComponent<SetLanguage>();
        unknown._Language = "Klingon";
        unknown.ApplyLanguage();

        Assert.Equal("Punkte", german);
        Assert.Equal("de", culture);
        Assert.Equal("Punkte", ScriptLocalization.Get("Score"));
        EngineHost.Press("English");
        Assert.Equal("Score", ScriptLocalization.Get("Score"));
        Assert.Equal("en", CultureInfo.CurrentCulture.Name);
    }

    [Fact]
    public void ParamsManagerRelocalizesItsObject()
    {
        Play.Load("MenuScreen");
        var label = new GameObject();
        label.AddComponent<Text>();
        label.AddComponent<Localize>().term = "points";

        // Setting the parameter relocalizes the label at once: term "points" with POINTS = 7 gives
        // "7 points".
        label.AddComponent<LocalizationParamsManager>().SetParameterValue("POINTS", "7");

        Assert.Equal("7 points", label.GetComponent<Text>().text);
    }

    /// <summary>
    /// Answers "9" for POINTS and null for any other parameter.
    /// </summary>
    private class GlobalPoints : RegisterGlobalParameters
    {
        public override string GetParameterValue(string ParamName)
        {
            return ParamName == "POINTS" ? "9" : null;
        }
    }

    [Fact]
    public void GlobalParametersApplyWhileEnabled()
    {
        Play.Load("MenuScreen");
        LocalizedString points = "points";

        GlobalPoints global = new GameObject().AddComponent<GlobalPoints>();
        // The string is resolved while the provider is enabled. Once it is disabled, the
        // placeholder stays unfilled.
        string enabled = points;
        global.enabled = false;

        Assert.Equal("9 points", enabled);
        Assert.Equal("{[POINTS]} points", (string)points);
    }
}
