/*
 * Checks game rules in the "Game" scene: the first-kills achievement threshold, the combo timeout,
 * the cap on live ants and the blood that stays during a timed round. Each test loads the scene
 * through Play, which fixes the language and the random seed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void FirstKillNeedsTenKills()
    {
        // Achievements persist in Play.PlayGames across tests, so they are cleared first;
        // otherwise an earlier report would make afterNine true.
        Play.PlayGames.Achievements.Clear();
        Play.Load("Game");
        Play.PlayRound(9);
        bool afterNine = Play.PlayGames.Achievements.ContainsKey(GPGSIds.achievement_first_kills);
        Play.Load("Game");
        Play.PlayRound(10);

        Assert.False(afterNine);
        Assert.True(Play.PlayGames.Achievements.ContainsKey(GPGSIds.achievement_first_kills));
    }

    [Fact]
    public void ComboResetsAfterSevenTenthsOfASecondWithoutAHit()
    {
        Play.Load("Game");
        EngineHost.Wait(1f);

        Play.Tap(Play.LiveAnts()[0]);
        // 0.8 seconds is past the 0.7-second combo window, so the second kill counts as a new x1
        // streak and spawns no DoubleKill popup.
        EngineHost.Wait(0.8f);
        Play.Tap(Play.LiveAnts()[0]);

        Assert.Equal("Multiplier x1", Play.Text("Multiplier"));
        Assert.DoesNotContain(EngineHost.Objects, g => g.name == "DoubleKill(Clone)");
    }

    [Fact]
    public void AtMostFifteenAntsLiveInARound()
    {
        Play.Load("Game");

        EngineHost.Wait(10f);

        Assert.Equal(15, Play.LiveAnts().Length);
    }

    [Fact]
    public void BloodIsNotTrimmedInATimedRound()
    {
        Play.Load("Game");
        BloodBath bloodBath = Object.FindObjectOfType<BloodBath>();

        for (int i = 0; i < 100; i++)
        {
            bloodBath.BloodFloor(Vector2.zero);
        }
        // 50 seconds runs well past the round's end, yet all 100 blood splats must remain.
        EngineHost.Wait(50f);

        Assert.Equal(100, Play.Count("Blood"));
    }
}
