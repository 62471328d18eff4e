// Stands in for the F.O.X (FoxPlugin) ad-measurement plug-in: each call is kept in memory (SentCalls) and goes nowhere.
using System.Collections.Generic;

public static class FoxPlugin
{
	public static readonly List<string> SentCalls = new List<string>();

	static readonly List<KeyValuePair<string, string>> s_parameters = new List<KeyValuePair<string, string>>();

	public static void sendConversion()
	{
		SentCalls.Add("conversion");
	}

	public static void sendStartSession()
	{
		SentCalls.Add("startSession");
	}

	// Parameters added before an LTV send go with it.
	public static void addParameter(string name, string value)
	{
		s_parameters.Add(new KeyValuePair<string, string>(name, value));
	}

	public static void sendLtv(int ltvId)
	{
		var sb = new System.Text.StringBuilder("ltv:" + ltvId);
		foreach (var p in s_parameters) sb.Append(' ').Append(p.Key).Append('=').Append(p.Value);
		s_parameters.Clear();
		SentCalls.Add(sb.ToString());
	}

	public static void sendEventPurchase(string eventName, string action, string label, string orderId, string sku, string itemName, double price, int quantity, string currency)
	{
		SentCalls.Add("purchase:" + eventName + " " + price + " x" + quantity + " " + currency);
	}
}
