/*
 * Nearby listener contracts: one for endpoints found or lost during discovery, one for received
 * messages and remote disconnects.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
	public interface IDiscoveryListener
	{
		void OnEndpointFound (EndpointDetails discoveredEndpoint);
		void OnEndpointLost (string lostEndpointId);
	}

	public interface IMessageListener
	{
		void OnMessageReceived (string remoteEndpointId, byte[] data, bool isReliableMessage);
		void OnRemoteEndpointDisconnected (string remoteEndpointId);
	}
}
