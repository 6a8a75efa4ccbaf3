/*
 * Saved-game conflict handling: a callback gets the original and unmerged metadata with their
 * bytes plus a resolver, which either picks one metadata or resolves with updated metadata and
 * data. The enum names the strategies.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
	public interface IConflictResolver {

		void ChooseMetadata (ISavedGameMetadata chosenMetadata);
		void ResolveConflict (ISavedGameMetadata chosenMetadata, SavedGameMetadataUpdate metadataUpdate, byte[] updatedData);
	}

	public delegate void ConflictCallback ( IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);

	public enum ConflictResolutionStrategy
	{
		UseLongestPlaytime = 0,
		UseOriginal = 1,
		UseUnmerged = 2,
		UseManual = 3,
		UseLastKnownGood = 4,
		UseMostRecentlySaved = 5
	}
}
