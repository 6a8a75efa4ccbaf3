/*
 * Plays the menu, round, sandbox and digit-display scenes as a player would, through the Play
 * helpers and EngineHost. Each test starts with Play.Load, which sets English, seeds the random
 * generator with 7, clears EngineHost.Log and runs one frame. It then presses buttons by object
 * name, taps screen positions or waits simulated seconds. Outcomes are read from log lines, object
 * names and active flags, Text contents, tag counts, PlayerPrefs and what Play.PlayGames recorded.
 * The banner, PlayerPrefs and Play Games records outlive a single test, so tests that depend on
 * them reset them first. The assembly turns off parallel test runs.
 */
using System;
using System.IO;
using System.Linq;
using Facebook.Unity;
using Firebase.Analytics;
using SYMETRO.Ads;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void OpeningSignsInRemovesBannerFillsViewAndStartsTracking()
    {
        // The banner is put up before the menu loads, so the "removed" log line can only come from
        // the menu's first frame.
        AdController.Instance.ShowBanner();

        Play.Load("MenuScreen");

        Assert.Contains(EngineHost.Log, l => l.StartsWith("isAUthed"));
        Assert.True(Social.localUser.authenticated);
        Assert.Contains("AdMob banner removed", EngineHost.Log);
        // The background is scaled to fill the screen: x is 10 × width / height / 4 and y is 2.5.
        // For 1920×1080, x is 10 × 1.7778 / 4 ≈ 4.444. Both are compared to three decimals.
        Assert.Equal(10f * Screen.width / Screen.height / 4f, Play.Find("Background").transform.localScale.x, 3);
        Assert.Equal(2.5f, Play.Find("Background").transform.localScale.y, 3);
        Assert.True(FB.IsInitialized && FirebaseAnalytics.CollectionEnabled);
    }

    [Fact]
    public void EscapeQuits()
    {
        Play.Load("MenuScreen");

        EngineHost.Key(KeyCode.Escape);

        // Play.Load resets QuitRequested, so true here means this Escape press asked to quit.
        Assert.True(EngineHost.QuitRequested);
    }

    /// <summary>
    /// Each case pairs a menu button's object name with the scene it must load.
    /// </summary>
    [Theory]
    [InlineData("Play", "Game")]
    [InlineData("Sandbox", "OptionGame")]
    public void ButtonsOpenTheirScenes(string button, string scene)
    {
        Play.Load("MenuScreen");

        EngineHost.Press(button);

        Assert.Equal(scene, EngineHost.SceneName);
    }

    [Fact]
    public void CreditsShowAndHideAndWebsiteOpens()
    {
        Play.Load("MenuScreen");

        EngineHost.Press("Credits");
        // The panel's state is read right away, because pressing CreditsBack hides it again before
        // the asserts.
        bool shown = Play.Find("CreditsPanel").activeSelf;
        EngineHost.Press("Website");
        EngineHost.Press("CreditsBack");

        Assert.True(shown);
        Assert.Contains("Open URL: http://www.zaltavik.games", EngineHost.Log);
        Assert.False(Play.Find("CreditsPanel").activeSelf);
    }

    [Fact]
    public void LeaderboardAndAchievementsShowWhatPlayGamesKeeps()
    {
        Play.Load("MenuScreen");

        EngineHost.Press("Leaderboard");
        EngineHost.Press("Achievements");

        // The log must name the current count of Play Games scores and achievements, whatever
        // earlier tests left there.
        Assert.Contains("Leaderboards: " + Play.PlayGames.Scores.Count, EngineHost.Log);
        Assert.Contains("Achievements: " + Play.PlayGames.Achievements.Count, EngineHost.Log);
    }

    [Fact]
    public void GermanTurnsTheRoundsTextsGerman()
    {
        Play.Load("MenuScreen");

        EngineHost.Press("German");
        EngineHost.Press("Play");
        EngineHost.Wait(1f);

        // After one second the timer reads 24, and the round's texts use the German terms. The
        // multiplier starts at x0.
        Assert.Equal("Zeit 24", Play.Text("Time"));
        Assert.Equal("Punkte 0", Play.Text("Score"));
        Assert.Equal("Multiplikator x0", Play.Text("Multiplier"));
    }
}

public class RoundTests
{
    [Fact]
    public void RoundCountsDownWithBannerBackgroundAndAntsFromTheEdges()
    {
        // The round starts with no banner up, so the "shown" line checks the round scene's own
        // banner request.
        AdController.Instance.DestroyBanner();
        Play.Load("Game");
        // The spawn position is taken right after the first frame, before the ant has moved.
        Vector3 spawn = Play.ScreenPosition(Play.LiveAnts()[0]);

        EngineHost.Wait(1f);

        // An ant spawns on a screen edge: x is 0 or the width, or y is 1 or the height. The bottom
        // edge is checked at 1, not 0. Positions are rounded to whole pixels.
        Assert.True(spawn.x == 0 || spawn.x == Screen.width || spawn.y == 1 || spawn.y == Screen.height);
        // After one second, the first Enemy-tagged object must be somewhere other than the spawn
        // point.
        Assert.NotEqual(spawn, Play.ScreenPosition(GameObject.FindGameObjectsWithTag("Enemy")[0].transform));
        Assert.Equal("Time 24", Play.Text("Time"));
        Assert.Equal("Score 0", Play.Text("Score"));
        Assert.Contains(EngineHost.Log, l => l.StartsWith("AdMob banner shown"));
        Assert.Contains(EngineHost.Objects, g => g.transform.parent == Play.Find("Background").transform);
    }

    [Fact]
    public void TapKillsAndBodyTapsOnlyAddBloodFourTimes()
    {
        Play.Load("Game");
        EngineHost.Wait(1f);
        // LiveAnts keeps only ants with EnemyHealth() of 4, so this one is unhurt.
        Ant ant = Play.LiveAnts()[0];

        // The first tap kills, and the score is read after a frame. Then four more taps hit the
        // same body.
        Play.Tap(ant);
        EngineHost.Frame();
        string score = Play.Text("Score");
        for (int i = 0; i < 4; i++)
        {
            Play.Tap(ant);
        }
        EngineHost.Frame();

        // After five taps in all the score is still 1 and there are four Blood objects, so taps on
        // a body add blood but never score.
        Assert.Equal("Score 1", score);
        Assert.Equal("Score 1", Play.Text("Score"));
        Assert.Contains("Sound: hit", EngineHost.Log);
        Assert.Equal(4, Play.Count("Blood"));
    }

    [Fact]
    public void QuickKillsBuildACombo()
    {
        Play.Load("Game");
        EngineHost.Wait(1f);

        // Two kills with no wait fall in the combo window. The multiplier and popup are read at
        // once, because after 1.1 seconds the popup is gone and the multiplier is back to x0.
        Play.Tap(Play.LiveAnts()[0]);
        Play.Tap(Play.LiveAnts()[0]);
        string multiplier = Play.Text("Multiplier");
        bool popup = Play.Find("DoubleKill(Clone)").activeInHierarchy;
        EngineHost.Wait(1.1f);

        Assert.Equal("Multiplier<color=red> x2</color>", multiplier);
        Assert.True(popup);
        Assert.DoesNotContain(EngineHost.Objects, g => g.name == "DoubleKill(Clone)");
        Assert.Equal("Multiplier x0", Play.Text("Multiplier"));
    }

    [Fact]
    public void RoundEndShowsScoresAndKeepsTheBestOnlyWhenBeaten()
    {
        // With PlayerPrefs cleared, a single kill sets a new best of 1.
        PlayerPrefs.DeleteAll();
        Play.PlayGames.Achievements.Clear();
        Play.Load("Game");

        Play.PlayRound(1);
        string message = Play.Text("BestScoreMessage");
        bool victory = EngineHost.Log.Contains("Sound: victory");
        // The second round scores nothing. At 25 seconds the end buttons are still hidden, and one
        // second later they show.
        Play.Load("Game");
        EngineHost.Wait(25f);
        bool buttonsHidden = !Play.Find("NewGame").activeSelf;
        EngineHost.Wait(1f);

        Assert.Equal("<size=60><color=red>New personal best!</color></size>", message);
        Assert.True(victory);
        // Setting a first best does not report the beat-your-own-highscore achievement.
        Assert.False(Play.PlayGames.Achievements.ContainsKey(GPGSIds.achievement_beat_your_own_highscore));
        Assert.True(buttonsHidden);
        Assert.True(Play.Find("NewGame").activeSelf);
        Assert.Equal("0", Play.Text("CurrentScore"));
        Assert.Equal("<color=red>1</color>", Play.Text("BestScore"));
        // A round that does not beat the best gets no message, plays the timeout sound and shows
        // the kept best of 1 in red.
        Assert.Null(Play.Text("BestScoreMessage"));
        Assert.Contains("Sound: timeout", EngineHost.Log);
        Assert.DoesNotContain("Sound: victory", EngineHost.Log);
        // The best score is saved as a highscore=1 line in PlayerPrefs.txt in the test run's
        // directory.
        Assert.Contains("highscore=1", File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt")));
    }

    [Fact]
    public void RoundEndReportsScoreAndAchievements()
    {
        // A stored best of 1 is easy to beat, and lifetime taps start at 19990 so this round's
        // taps add on top.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("highscore", 1);
        PlayerPrefs.SetInt("allTaps", 19990);
        Play.PlayGames.Achievements.Clear();
        Play.PlayGames.Scores.Clear();
        Play.Load("Game");

        Play.PlayRound(100);

        int score = int.Parse(Play.Text("CurrentScore"));
        Assert.True(score > 2000);
        Assert.Equal(score, Play.PlayGames.Scores[GPGSIds.leaderboard_leaderboard]);
        // Every GPGSIds field except the leaderboard and splatter mania must be at 100. Splatter
        // mania is checked by the sandbox test.
        Assert.All(typeof(GPGSIds).GetFields().Where(f => f.Name != "leaderboard_leaderboard" && f.Name != "achievement_splatter_mania"),
            f => Assert.Equal(100, Play.PlayGames.Achievements[(string)f.GetValue(null)]));
    }

    [Fact]
    public void LifetimeTapsAddUpAcrossRounds()
    {
        PlayerPrefs.DeleteAll();
        // Each round taps the corner twice, hitting nothing. Misses still count, so two rounds add
        // up to 4, since PlayerPrefs was cleared first.
        for (int round = 0; round < 2; round++)
        {
            Play.Load("Game");
            EngineHost.Tap(1f, 1f);
            EngineHost.Tap(1f, 1f);
            EngineHost.Wait(26f);
        }

        Assert.Equal(4, UnityEngine.Object.FindObjectOfType<DataController>().GetAllTaps());
    }

    [Fact]
    public void FromTheRoundEscapeMenuLeaderboardAndNewGame()
    {
        // Escape during a round goes to the menu. The scene name is kept and the round is reloaded
        // for the rest of the test.
        Play.Load("Game");
        EngineHost.Key(KeyCode.Escape);
        string escaped = EngineHost.SceneName;
        Play.Load("Game");
        // Waiting 26 seconds ends the round. On the end screen, Leaderboard logs and NewGame
        // restarts at "Time 25" after one frame.
        EngineHost.Wait(26f);
        EngineHost.Press("Leaderboard");
        EngineHost.Press("NewGame");
        EngineHost.Frame();
        string time = Play.Text("Time");
        EngineHost.Wait(26f);
        // The DataController is fetched before Menu is pressed, because that press loads another
        // scene.
        DataController data = UnityEngine.Object.FindObjectOfType<DataController>();
        EngineHost.Press("Menu");

        Assert.Equal("MenuScreen", escaped);
        Assert.Contains("Leaderboards: " + Play.PlayGames.Scores.Count, EngineHost.Log);
        Assert.Equal("Time 25", time);
        Assert.Contains(EngineHost.Log, l => l.Contains("interstitial shown"));
        Assert.False(data.GetTrialGame());
        Assert.Equal("MenuScreen", EngineHost.SceneName);
    }
}

public class SandboxTests
{
    [Fact]
    public void AddAntSpawnsFromAnEdgeAndReportsSplatterMania()
    {
        // The banner is removed first so the sandbox's own banner request shows in the log.
        // Achievements are cleared so splatter mania must be reported by this scene.
        AdController.Instance.DestroyBanner();
        Play.PlayGames.Achievements.Clear();
        Play.Load("OptionGame");

        EngineHost.Press("AddAnt");

        // Single() requires that one AddAnt press makes exactly one unhurt Ant2. It must start on
        // a screen edge like round ants.
        Vector3 spawn = Play.ScreenPosition(Play.LiveAnts2().Single());
        Assert.True(spawn.x == 0 || spawn.x == Screen.width || spawn.y == 1 || spawn.y == Screen.height);
        Assert.Equal(100, Play.PlayGames.Achievements[GPGSIds.achievement_splatter_mania]);
        // The sandbox background is a grass or a sand clone.
        Assert.Contains(EngineHost.Objects, g => g.name == "Grass(Clone)" || g.name == "Sand(Clone)");
        Assert.Contains(EngineHost.Log, l => l.StartsWith("AdMob banner shown"));
    }

    [Fact]
    public void TapsKillWithCombosAndRemoveAllClears()
    {
        Play.Load("OptionGame");
        EngineHost.Press("AddAnt");
        EngineHost.Press("AddAnt");
        EngineHost.Wait(1f);

        // Two quick kills give a score of 2 and a red x2 multiplier. Both are read before
        // RemoveAll wipes the enemies, the blood and the score.
        Play.Tap(Play.LiveAnts2()[0]);
        Play.Tap(Play.LiveAnts2()[0]);
        EngineHost.Frame();
        string score = Play.Text("Score");
        string multiplier = Play.Text("Multiplier");
        EngineHost.Press("RemoveAll");
        EngineHost.Frame();

        Assert.Equal("Score 2", score);
        Assert.Equal("Multiplier<color=red> x2</color>", multiplier);
        Assert.Equal(0, Play.Count("Enemy") + Play.Count("Blood"));
        Assert.Equal("Score 0", Play.Text("Score"));
    }

    [Fact]
    public void PastAHundredTheOldestDeadAreCleared()
    {
        Play.Load("OptionGame");
        // 100 ants are added, and 60 of them are killed with two GetHit calls each.
        for (int i = 0; i < 100; i++)
        {
            EngineHost.Press("AddAnt");
        }
        foreach (Ant2 ant in Play.LiveAnts2().Take(60))
        {
            ant.GetHit();
            ant.GetHit();
        }

        // After 50 seconds, 59 Enemy and 59 Blood objects remain, so the oldest dead are cleared
        // along with their blood.
        EngineHost.Wait(50f);

        Assert.Equal(59, Play.Count("Enemy"));
        Assert.Equal(59, Play.Count("Blood"));
    }

    [Theory]
    [InlineData("Back")]
    [InlineData("Escape")]
    public void BackAndEscapeReturnToTheMenu(string way)
    {
        Play.Load("OptionGame");

        // Both the Back button and the Escape key must lead to MenuScreen.
        if (way == "Back")
        {
            EngineHost.Press("Back");
        }
        else
        {
            EngineHost.Key(KeyCode.Escape);
        }

        Assert.Equal("MenuScreen", EngineHost.SceneName);
    }
}

public class NumbersTests
{
    [Fact]
    public void NumbersShowsZeroThroughItsFirstNumberLookup()
    {
        Play.Load("MenuScreen");
        // Builds a Numbers display by hand. Its private firstDigitImage is set through reflection,
        // and imageLinker is an Image on an object that also has FirstNumber.
        var digits = new GameObject();
        Image first = digits.AddComponent<Image>();
        var linked = new GameObject();
        linked.AddComponent<FirstNumber>();
        Image linker = linked.AddComponent<Image>();
        Numbers numbers = new GameObject().AddComponent<Numbers>();
        numbers.imageLinker = linker;
        numbers.zero = new Sprite(1f, 1f);
        typeof(Numbers).GetField("firstDigitImage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(numbers, first);

        EngineHost.Frame();

        // After one frame, both the first digit and the linked image show the zero sprite.
        Assert.Same(numbers.zero, first.sprite);
        Assert.Same(numbers.zero, linker.sprite);
    }
}
