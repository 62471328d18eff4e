// Stands in for the AppsFlyer analytics plug-in: events are kept in memory (SentEvents) and go nowhere.
using System.Collections.Generic;

public static class AppsFlyer
{
	public static readonly List<KeyValuePair<string, Dictionary<string, string>>> SentEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();

	public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
	{
		SentEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName,
			eventValues == null ? new Dictionary<string, string>() : new Dictionary<string, string>(eventValues)));
	}
}
