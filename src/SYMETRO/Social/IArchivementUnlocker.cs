/*
 * Declares unlocking an achievement by identifier, with progress defaulting to 1.0.
 */
namespace SYMETRO.Social
{
    public interface IArchivementUnlocker
    {
        void UnlockArchivement(string identifier, float progress = 1.0f);
    }
}
