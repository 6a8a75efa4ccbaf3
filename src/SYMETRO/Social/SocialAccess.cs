/*
 * Lazily created single access point for sign-in, scores, achievements and the platform's
 * leaderboard and achievement screens. Creating it starts sign-in. ReportScore and
 * CreateArchivement do nothing unless the user is authenticated, while the UI methods call Login
 * first. IDs pass through mapId, which uses the factory's mapper when present and the raw ID
 * otherwise.
 */
using UnityEngine;
using SYMETRO.Ads.AdPlatforms;

namespace SYMETRO.Social
{
    public class SocialAccess
    {
        static SocialAccess _instance;

        SocialAccess()
        {
            Login();
        }

        static bool isAuthed
        {
            get
            {
                return SocialPlatformFactory.Instance.localUser.authenticated;
            }
        }

        IPlatformIdMapping idMappingForPlatform
        {
            get
            {
                return SocialPlatformFactory.IdMapperInstance;
            }
        }

        public static SocialAccess Instance
        {
            get
            {
                // The first access runs the constructor and so starts sign-in.
                _instance = _instance ?? new SocialAccess();

                return _instance;
            }
        }

        public void Login()
        {
            Debug.Log("isAUthed: " + UnityEngine.Social.localUser.authenticated);

            if (isAuthed)
                return;
            
            Debug.Log("Start auth...");

            // Sign-in is asynchronous and its result is only logged, so isAuthed may still be
            // false right after this returns.
            SocialPlatformFactory.Instance.localUser.Authenticate((r) => {
                Debug.Log("AUth res: " + r); 
            });
        }

        public void ReportScore(string leaderboardId, long score)
        {
            if (isAuthed)
            {
                SocialPlatformFactory.Instance.
                ReportScore(score, mapId(leaderboardId), null);
            }
        }

        public void ShowLeaderboard()
        {
            // Does not wait for sign-in, so the UI may open before authentication completes.
            Login();
            SocialPlatformFactory.Instance.ShowLeaderboardUI();
        }

        public void ShowArchivements()
        {
            Login();
            SocialPlatformFactory.Instance.ShowAchievementsUI();
        }

        public void CreateArchivement(string identifier)
        {
            // 100 marks the achievement as complete on the platform's 0 to 100 progress scale.
            if(isAuthed)
                SocialPlatformFactory.Instance.
                    ReportProgress(mapId(identifier), 100, null);
        }

        string mapId(string id)
        {
            return (idMappingForPlatform == null) ? id : idMappingForPlatform.MapId(id);
        }
    }
}
