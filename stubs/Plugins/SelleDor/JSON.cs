// Stands in for the SelleDor SDK's JSON helper (JSON.ToJson), which PropertyBuilder calls and no first-commit file holds.
using System.Collections.Generic;
using System.Text.Json;

namespace SelleDor.Unity
{
	public static class JSON
	{
		// The properties as a JSON object; each value is written by its own type (strings, numbers, booleans, nested).
		public static string ToJson(IDictionary<string, object> properties)
		{
			return JsonSerializer.Serialize(properties);
		}
	}
}
