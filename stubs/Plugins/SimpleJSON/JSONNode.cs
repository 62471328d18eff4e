// Stands in for SimpleJSON's JSONNode: a parsed JSON value read by index, key, Value, AsBool and string conversion.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

namespace SimpleJSON
{
	internal enum JSONNodeType
	{
		Array,
		Object,
		String,
		Number,
		NullValue,
		Boolean,
		None,
	}

	public class JSONNode
	{
		readonly JSONNodeType m_type;
		readonly string m_value;
		readonly List<JSONNode> m_items;
		readonly List<string> m_keys;

		JSONNode(JSONNodeType type, string value)
		{
			m_type = type;
			m_value = value;
			if (type == JSONNodeType.Array || type == JSONNodeType.Object) m_items = new List<JSONNode>();
			if (type == JSONNodeType.Object) m_keys = new List<string>();
		}

		// What a missing member or index reads as: Value "", Count 0, equal to null.
		static readonly JSONNode Missing = new JSONNode(JSONNodeType.None, null);


		public int Count { get { return m_items == null ? 0 : m_items.Count; } }

		public JSONNode this[int index]
		{
			get
			{
				if (m_items == null || index < 0 || index >= m_items.Count) return Missing;
				return m_items[index];
			}
		}

		public JSONNode this[string key]
		{
			get
			{
				if (m_keys == null) return Missing;
				int i = m_keys.IndexOf(key);
				return i < 0 ? Missing : m_items[i];
			}
		}

		// The text of a string, number or boolean; "" for anything else.
		public string Value
		{
			get
			{
				switch (m_type)
				{
					case JSONNodeType.String:
					case JSONNodeType.Number:
					case JSONNodeType.Boolean:
						return m_value;
					default:
						return "";
				}
			}
		}

		public bool AsBool
		{
			get
			{
				bool v;
				if (bool.TryParse(Value, out v)) return v;
				return !string.IsNullOrEmpty(Value);
			}
		}

		public static implicit operator string(JSONNode node)
		{
			return IsNull(node) ? null : node.Value;
		}

		public static bool operator ==(JSONNode a, object b)
		{
			bool aNull = IsNull(a);
			bool bNull = b == null || (b is JSONNode && IsNull((JSONNode)b));
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(JSONNode a, object b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj) { return this == obj; }
		public override int GetHashCode() { return base.GetHashCode(); }

		static bool IsNull(JSONNode node)
		{
			return ReferenceEquals(node, null) || node.m_type == JSONNodeType.None || node.m_type == JSONNodeType.NullValue;
		}

		public static JSONNode Parse(string json)
		{
			using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
			{
				return From(doc.RootElement);
			}
		}

		static JSONNode From(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					var obj = new JSONNode(JSONNodeType.Object, null);
					foreach (var p in e.EnumerateObject())
					{
						int i = obj.m_keys.IndexOf(p.Name);
						if (i >= 0) { obj.m_items[i] = From(p.Value); continue; }
						obj.m_keys.Add(p.Name);
						obj.m_items.Add(From(p.Value));
					}
					return obj;
				case JsonValueKind.Array:
					var arr = new JSONNode(JSONNodeType.Array, null);
					foreach (var item in e.EnumerateArray()) arr.m_items.Add(From(item));
					return arr;
				case JsonValueKind.String:
					return new JSONNode(JSONNodeType.String, e.GetString());
				case JsonValueKind.Number:
					return new JSONNode(JSONNodeType.Number, e.GetRawText());
				case JsonValueKind.True:
					return new JSONNode(JSONNodeType.Boolean, "true");
				case JsonValueKind.False:
					return new JSONNode(JSONNodeType.Boolean, "false");
				default:
					return new JSONNode(JSONNodeType.NullValue, null);
			}
		}

		// The node written back as JSON text.
		public override string ToString()
		{
			var sb = new StringBuilder();
			Write(sb);
			return sb.ToString();
		}

		void Write(StringBuilder sb)
		{
			switch (m_type)
			{
				case JSONNodeType.Object:
					sb.Append('{');
					for (int i = 0; i < m_items.Count; i++)
					{
						if (i > 0) sb.Append(',');
						sb.Append(JsonSerializer.Serialize(m_keys[i])).Append(':');
						m_items[i].Write(sb);
					}
					sb.Append('}');
					break;
				case JSONNodeType.Array:
					sb.Append('[');
					for (int i = 0; i < m_items.Count; i++)
					{
						if (i > 0) sb.Append(',');
						m_items[i].Write(sb);
					}
					sb.Append(']');
					break;
				case JSONNodeType.String:
					sb.Append(JsonSerializer.Serialize(m_value));
					break;
				case JSONNodeType.Number:
				case JSONNodeType.Boolean:
					sb.Append(m_value);
					break;
				default:
					sb.Append("null");
					break;
			}
		}
	}

	// Stands in for SimpleJSON's JSON entry point.
	public static class JSON
	{
		public static JSONNode Parse(string json)
		{
			return JSONNode.Parse(json);
		}
	}
}
