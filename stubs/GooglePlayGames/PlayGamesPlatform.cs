// Stand-in for Google Play Games' social platform: sign-in, achievements and leaderboards can't
// be had here, so it behaves as Unity's local platform does, keeping what is reported in memory.
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : Local
    {
        private static PlayGamesPlatform instance;

        public static bool DebugLogEnabled { get; set; }

        /// <summary>
        /// Makes Play Games the active social platform.
        /// </summary>
        public static void Activate()
        {
            instance = instance ?? new PlayGamesPlatform();
            UnityEngine.Social.Active = instance;
        }
    }
}
