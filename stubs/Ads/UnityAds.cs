// Stand-in for Unity Ads: no ad is served here; once initialized an ad is ready, and each one
// shown is printed.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static bool initialized;
        private static string gameId;
        private static bool testMode;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Advertisement.gameId = gameId;
            Advertisement.testMode = testMode;
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show()
        {
            if (initialized)
            {
                Debug.Log("Unity Ads interstitial shown (game '" + gameId + "'" + (testMode ? ", test mode)" : ")"));
            }
        }
    }
}
