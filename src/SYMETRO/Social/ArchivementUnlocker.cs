using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace SYMETRO.Social
{
    public class ArchivementUnlocker : IArchivementUnlocker
    {
        /// <summary>
        /// The identifier is sent without ID mapping and without a callback. Progress runs from 0
        /// to 1.0, its default, and is sent on the platform's 0 to 100 scale.
        /// </summary>
        public void UnlockArchivement(string identifier, float progress = 1.0f)
        {
            SocialPlatformFactory.Instance.ReportProgress(identifier, progress * 100, null);
        }
    }
}
