/*
 * Selects cache-or-network versus network-only reads, and declares the invitation-received
 * callback.
 */
namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork = 0,
		ReadNetworkOnly = 1,
	}

	public delegate void InvitationReceivedDelegate (Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
