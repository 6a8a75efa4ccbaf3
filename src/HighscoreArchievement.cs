/*
 * Turns gameplay events into achievement unlocks on the social service. Start subscribes to the
 * tap and kill events of the scene's Raycasthit and to two GameController events, so both objects
 * must exist when Start runs. Count-based handlers check cumulative thresholds, so a single event
 * can unlock several achievements at once. The remaining handlers unlock one fixed achievement
 * each time they fire.
 */
using UnityEngine;

public class HighscoreArchievement : MonoBehaviour {

    // Use this for initialization
    void Start () {
        Raycasthit achTaps = FindObjectOfType<Raycasthit>();
        achTaps.InsaneTapsRecord += Raycasthit_InsaneTapsRecord;
        achTaps.AllTapsRecord += Raycasthit_AllTapsRecord;
        achTaps.KillsRecord += Raycasthit_KillsRecord;
        achTaps.DoubleKill += RaycastHit_DoubleKill;
        achTaps.TripleKill += RaycastHit_TripleKill;
        achTaps.MultiKill += RaycastHit_MultiKill;
        achTaps.InsaneKill += RaycastHit_InsaneKill;
        achTaps.FirstKill += RaycastHit_FirstKill;
        GameController achScore = FindObjectOfType<GameController>();
        achScore.AntsScoreRecord += GameController_AntsScoreRecord;
        achScore.BeatHighscore += GameController_BeatHighscore;
    }

    private void Raycasthit_KillsRecord(int kills)
    {
        // The checks are independent, not else-if. For example, 55 kills unlocks both the 40 and
        // the 50 achievement, and unlocks are requested again on every later event.
        if (kills >= 40)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.kills_40");

        if (kills >= 50)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.kills_50");

        if (kills >= 60)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.kills_60");

        if (kills >= 70)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.kills_70");
    }

    private void GameController_AntsScoreRecord(int points)
    {
        // A score of 950 passes the 300, 600 and 900 checks, requesting three unlocks from one
        // round end.
        if (points >= 300)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.score_300");

        if (points >= 600)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.score_600");

        if (points >= 900)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.score_900");

        if (points >= 1200)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.score_1200");

        if (points >= 2000)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.score_2000");
    }

    private void Raycasthit_InsaneTapsRecord(int taps)
    {
        // The thresholds are 26, 36, 46 and 60. Each one met triggers its own unlock request.
        if (taps >= 26)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.insane_26");

        if (taps >= 36)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.insane_36");

        if (taps >= 46)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.insane_46");
        if (taps >= 60)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.insane_60");
    }

    private void Raycasthit_AllTapsRecord(int taps)
    {
        Debug.Log("alltaps " + taps);
        // This receives whatever count Raycasthit passes with the event. It unlocks only at 20,000
        // or more.
        if (taps >= 20000)
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.all_taps_20000");
    }

    private void RaycastHit_DoubleKill()
    {
        SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.double_kill");
    }

    private void RaycastHit_TripleKill()
    {
        SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.triple_kill");
    }

    private void RaycastHit_MultiKill()
    {
        SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.multi_kill");
    }

    private void RaycastHit_InsaneKill()
    {
        SYMETRO.Social.SocialAccess.Instance.CreateArchivement("com.syrolin.arch.insane_kill");
    }

    private void RaycastHit_FirstKill(int fk)
    {
        // The event's count must reach 10 before this achievement is requested.
        if (fk >= 10)
        {
            SYMETRO.Social.SocialAccess.Instance.CreateArchivement("nma_first_kill");
        }
    }

    private void GameController_BeatHighscore()
    {
        // GameController raises this only when a previous nonzero best was beaten.
        SYMETRO.Social.SocialAccess.Instance.CreateArchivement("nma_beat_highscore");
    }
}
