// Stand-in for Unity's Social API (Social, ISocialPlatform, ILocalUser) and its own local
// platform, which keeps reported achievements and scores in memory once its user has signed in.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; } = new Local();

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportProgress(string achievementID, double progress, Action<bool> callback);

        void ReportScore(long score, string board, Action<bool> callback);

        void ShowAchievementsUI();

        void ShowLeaderboardUI();
    }

    /// <summary>
    /// Signed out until Authenticate; while signed in, keeps each achievement's highest progress
    /// and each board's best score, and calls back whether it kept the report.
    /// </summary>
    public class Local : ISocialPlatform, ILocalUser
    {
        public readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();
        public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();

        public bool authenticated { get; private set; }

        public ILocalUser localUser
        {
            get { return this; }
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback?.Invoke(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (authenticated)
            {
                Achievements[achievementID] = Math.Max(progress, Achievements.GetValueOrDefault(achievementID));
            }
            callback?.Invoke(authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated)
            {
                Scores[board] = Math.Max(score, Scores.GetValueOrDefault(board, long.MinValue));
            }
            callback?.Invoke(authenticated);
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Achievements: " + Achievements.Count);
            foreach (var achievement in Achievements)
            {
                Debug.Log("  " + achievement.Key + " " + achievement.Value);
            }
        }

        public void ShowLeaderboardUI()
        {
            Debug.Log("Leaderboards: " + Scores.Count);
            foreach (var board in Scores)
            {
                Debug.Log("  " + board.Key + " " + board.Value);
            }
        }
    }
}
