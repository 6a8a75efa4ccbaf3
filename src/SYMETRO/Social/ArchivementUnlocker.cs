using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace SYMETRO.Social
{
    public class ArchivementUnlocker : IArchivementUnlocker
    {
        /// <summary>
        /// The identifier is sent without ID mapping and without a callback. Progress passes
        /// through as given and defaults to 1.0.
        /// </summary>
        public void UnlockArchivement(string identifier, float progress = 1.0f)
        {
            SocialPlatformFactory.Instance.ReportProgress(identifier, progress, null);
        }
    }
}
