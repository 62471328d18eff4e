// Stands in for the MiniJSON plug-in (class MinJSON): JSON text to Hashtable/ArrayList/double/string/bool and back.
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Text.Json;

public static class MinJSON
{
	// Objects come as Hashtable, arrays as ArrayList, numbers as double; bad JSON gives null.
	public static object jsonDecode(string json)
	{
		if (json == null) return null;
		try
		{
			using (var doc = JsonDocument.Parse(json))
			{
				return ToObject(doc.RootElement);
			}
		}
		catch (JsonException)
		{
			return null;
		}
	}

	static object ToObject(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				var table = new Hashtable();
				foreach (var p in e.EnumerateObject()) table[p.Name] = ToObject(p.Value);
				return table;
			case JsonValueKind.Array:
				var list = new ArrayList();
				foreach (var item in e.EnumerateArray()) list.Add(ToObject(item));
				return list;
			case JsonValueKind.String:
				return e.GetString();
			case JsonValueKind.Number:
				return e.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
		}
	}

	// Dictionaries become objects, other collections arrays; a value it cannot write gives null.
	public static string jsonEncode(object json)
	{
		var sb = new StringBuilder();
		return Write(json, sb) ? sb.ToString() : null;
	}

	static bool Write(object value, StringBuilder sb)
	{
		if (value == null) { sb.Append("null"); return true; }
		if (value is string s) { sb.Append(JsonSerializer.Serialize(s)); return true; }
		if (value is char c) { sb.Append(JsonSerializer.Serialize(c.ToString())); return true; }
		if (value is bool b) { sb.Append(b ? "true" : "false"); return true; }
		if (value is IDictionary dict)
		{
			sb.Append('{');
			bool first = true;
			foreach (DictionaryEntry entry in dict)
			{
				if (!first) sb.Append(',');
				first = false;
				sb.Append(JsonSerializer.Serialize(Convert.ToString(entry.Key, CultureInfo.InvariantCulture))).Append(':');
				if (!Write(entry.Value, sb)) return false;
			}
			sb.Append('}');
			return true;
		}
		if (value is IEnumerable items)
		{
			sb.Append('[');
			bool first = true;
			foreach (object item in items)
			{
				if (!first) sb.Append(',');
				first = false;
				if (!Write(item, sb)) return false;
			}
			sb.Append(']');
			return true;
		}
		if (value is IConvertible && !(value is Enum) && !(value is DateTime))
		{
			double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			sb.Append(d.ToString("R", CultureInfo.InvariantCulture));
			return true;
		}
		return false;
	}
}
