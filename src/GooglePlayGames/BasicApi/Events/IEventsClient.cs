/*
 * Declares fetching all events or one by ID from a chosen DataSource, with results passed to
 * callbacks, and incrementing an event.
 */
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEventsClient
	{
		void FetchAllEvents (DataSource source, Action<ResponseStatus, List<IEvent>> callback);

		void FetchEvent (DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

		void IncrementEvent (string eventId, uint stepsToIncrement);

	}

}
