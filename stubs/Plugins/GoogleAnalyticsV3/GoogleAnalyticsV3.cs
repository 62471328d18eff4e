// Stands in for the GoogleAnalyticsV3 plug-in: settings and a session flag; screens and events are kept in memory
// (SentHits) and go nowhere.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public string androidTrackingCode;
	public string IOSTrackingCode;
	public string productName;
	public string bundleIdentifier;
	public string bundleVersion;

	public readonly List<string> SentHits = new List<string>();

	public bool SessionStarted { get; private set; }

	public void StartSession()
	{
		SessionStarted = true;
	}

	public void StopSession()
	{
		SessionStarted = false;
	}

	public void LogScreen(string title)
	{
		SentHits.Add("screen:" + title);
	}

	public void LogEvent(EventHitBuilder builder)
	{
		SentHits.Add("event:" + builder.GetEventCategory() + "/" + builder.GetEventAction() + "/" + builder.GetEventLabel() + "/" + builder.GetEventValue());
	}
}

// Stands in for GoogleAnalyticsV3's event hit: category, action, label, value.
public class EventHitBuilder
{
	string m_category = "";
	string m_action = "";
	string m_label = "";
	long m_value;

	public EventHitBuilder SetEventCategory(string category) { m_category = category; return this; }
	public EventHitBuilder SetEventAction(string action) { m_action = action; return this; }
	public EventHitBuilder SetEventLabel(string label) { m_label = label; return this; }
	public EventHitBuilder SetEventValue(long value) { m_value = value; return this; }

	public string GetEventCategory() { return m_category; }
	public string GetEventAction() { return m_action; }
	public string GetEventLabel() { return m_label; }
	public long GetEventValue() { return m_value; }
}
