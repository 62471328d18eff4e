// Stands in for JsonFx.Json's JsonReader: reads JSON text into objects (WebManager reads the server envelope with it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace JsonFx.Json
{
	public class JsonReader
	{
		static readonly JsonSerializerOptions Typed = new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = false };

		// A Hashtable or dictionary target gets every member; nested objects come as Dictionary<string, object>,
		// arrays as object[], numbers as int, long or double, as JsonFx gives them. Other types are filled by
		// their public fields and properties.
		public static T Deserialize<T>(string value)
		{
			if (string.IsNullOrEmpty(value)) return default(T);
			try
			{
				return Read<T>(value);
			}
			catch (JsonException e)
			{
				throw new JsonDeserializationException(e.Message);
			}
		}

		static T Read<T>(string value)
		{
			if (typeof(T) == typeof(Hashtable) || typeof(T) == typeof(object) || typeof(T) == typeof(Dictionary<string, object>) || typeof(T) == typeof(IDictionary))
			{
				using (var doc = JsonDocument.Parse(value))
				{
					var root = doc.RootElement;
					if (typeof(T) == typeof(Hashtable))
					{
						if (root.ValueKind == JsonValueKind.Null) return default(T);
						if (root.ValueKind != JsonValueKind.Object) throw new JsonDeserializationException("expected a JSON object");
						var table = new Hashtable();
						foreach (var p in root.EnumerateObject()) table[p.Name] = ToObject(p.Value);
						return (T)(object)table;
					}
					return (T)ToObject(root);
				}
			}
			return JsonSerializer.Deserialize<T>(value, Typed);
		}

		static object ToObject(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					var dict = new Dictionary<string, object>();
					foreach (var p in e.EnumerateObject()) dict[p.Name] = ToObject(p.Value);
					return dict;
				case JsonValueKind.Array:
					var list = new List<object>();
					foreach (var item in e.EnumerateArray()) list.Add(ToObject(item));
					return list.ToArray();
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					int i;
					if (e.TryGetInt32(out i)) return i;
					long l;
					if (e.TryGetInt64(out l)) return l;
					return e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}

	// Stands in for JsonFx's reading error.
	public class JsonDeserializationException : Exception
	{
		public JsonDeserializationException(string message) : base(message) { }
	}
}
