/*
 * Activates Google Play Games as Unity's social platform on the first read of Instance, then
 * returns Social.Active. It also builds an ID mapper from the googleplaygames mapping asset.
 * IdMapperInstance stays null until Instance has been read once.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

namespace SYMETRO.Social
{
    public static class SocialPlatformFactory
    {
        static ISocialPlatform _instance;

        public static ISocialPlatform Instance
        {
            get
            {
                if (_instance == null)
                    setupInstance();

                return _instance;
            }
        }

        public static IPlatformIdMapping IdMapperInstance
        {
            get;
            private set;
        }

        static void setupInstance()
        {
            PlayGamesPlatform.DebugLogEnabled = true;
            PlayGamesPlatform.Activate();

            IdMapperInstance = mapping("googleplaygames");

            // Read after Activate, so it returns the Play Games platform.
            _instance = UnityEngine.Social.Active;
        }

        static IPlatformIdMapping mapping(string name)
        {
            return new PlatformIdMapping(name);
        }
    }
}
