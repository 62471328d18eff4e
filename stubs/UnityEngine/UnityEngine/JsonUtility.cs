// Stand-in for Unity's UnityEngine.JsonUtility: JSON of public and [SerializeField] fields (not properties), as Unity writes and reads it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public static class JsonUtility
	{
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		const int MaxDepth = 10;

		public static string ToJson(object obj) { return ToJson(obj, false); }
		public static string ToJson(object obj, bool prettyPrint)
		{
			if (obj == null) return "";
			Type t = obj.GetType();
			if (t.IsPrimitive || obj is string || t.IsEnum || t.IsArray || IsList(t))
				throw new ArgumentException("JSON must represent an object type.");
			using (MemoryStream ms = new MemoryStream())
			{
				using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = prettyPrint, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
					WriteObject(w, obj, 0);
				return Encoding.UTF8.GetString(ms.ToArray());
			}
		}

		public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
		public static object FromJson(string json, Type type)
		{
			if (string.IsNullOrEmpty(json)) return null;
			if (type == null) throw new ArgumentNullException(nameof(type));
			if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
			object o = Activator.CreateInstance(type, true);
			Read(json, ref o);
			return o;
		}
		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			if (string.IsNullOrEmpty(json) || objectToOverwrite == null) return;
			Read(json, ref objectToOverwrite);
		}

		static void Read(string json, ref object target)
		{
			using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
			{
				if (doc.RootElement.ValueKind != JsonValueKind.Object) throw new ArgumentException("JSON parse error: the root is not an object.");
				FillObject(doc.RootElement, target, 0);
			}
		}

		// ---- which fields ----
		static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
		static FieldInfo[] SerializedFields(Type type)
		{
			lock (s_Fields)
			{
				if (s_Fields.TryGetValue(type, out FieldInfo[] r)) return r;
				List<Type> chain = new List<Type>();
				for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(ScriptableObject) && t != typeof(ValueType); t = t.BaseType) chain.Insert(0, t);
				List<FieldInfo> l = new List<FieldInfo>();
				foreach (Type t in chain)
					foreach (FieldInfo f in t.GetFields(Fields | BindingFlags.DeclaredOnly))
					{
						if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
						if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
						if (!IsSerializable(f.FieldType)) continue;
						l.Add(f);
					}
				r = l.ToArray();
				s_Fields[type] = r;
				return r;
			}
		}
		static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }
		static bool IsSerializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && !IsList(t.GetElementType()) && IsSerializable(t.GetElementType());
			if (IsList(t)) { Type e = t.GetGenericArguments()[0]; return !e.IsArray && !IsList(e) && IsSerializable(e); }
			if (t.IsGenericType || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
			return t.IsDefined(typeof(SerializableAttribute), false) && (t.Namespace == null || !t.Namespace.StartsWith("System"));
		}

		// ---- writing ----
		static void WriteObject(Utf8JsonWriter w, object obj, int depth)
		{
			w.WriteStartObject();
			if (depth <= MaxDepth)
				foreach (FieldInfo f in SerializedFields(obj.GetType()))
				{
					w.WritePropertyName(f.Name);
					WriteValue(w, f.GetValue(obj), f.FieldType, depth);
				}
			w.WriteEndObject();
		}

		static void WriteValue(Utf8JsonWriter w, object v, Type type, int depth)
		{
			if (type == typeof(string)) { w.WriteStringValue((string)v ?? ""); return; }
			if (type.IsEnum) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
			if (type == typeof(bool)) { w.WriteBooleanValue((bool)v); return; }
			if (type == typeof(float)) { WriteFloat(w, (float)v); return; }
			if (type == typeof(double)) { double d = (double)v; if (double.IsNaN(d) || double.IsInfinity(d)) w.WriteNumberValue(0); else w.WriteNumberValue(d); return; }
			if (type == typeof(char)) { w.WriteNumberValue((int)(char)v); return; }
			if (type == typeof(ulong)) { w.WriteNumberValue((ulong)v); return; }
			if (type == typeof(decimal)) { w.WriteNumberValue((decimal)v); return; }
			if (type.IsPrimitive) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
			if (typeof(Object).IsAssignableFrom(type))
			{
				w.WriteStartObject();
				w.WriteNumber("instanceID", v is Object o && !Object.IsNull(o) ? o.GetInstanceID() : 0);
				w.WriteEndObject();
				return;
			}
			if (type.IsArray || IsList(type))
			{
				Type et = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				w.WriteStartArray();
				if (v != null) foreach (object e in (IList)v) WriteValue(w, e, et, depth + 1);
				w.WriteEndArray();
				return;
			}
			if (v == null)
			{
				if (depth < MaxDepth && !type.IsAbstract) v = Activator.CreateInstance(type, true);
				else { w.WriteStartObject(); w.WriteEndObject(); return; }
			}
			WriteObject(w, v, depth + 1);
		}

		static void WriteFloat(Utf8JsonWriter w, float f)
		{
			if (float.IsNaN(f) || float.IsInfinity(f)) { w.WriteNumberValue(0); return; }
			if (f == (long)f && Math.Abs(f) < 1e15f) w.WriteNumberValue((long)f);
			else w.WriteRawValue(f.ToString("R", CultureInfo.InvariantCulture));
		}

		// ---- reading ----
		static void FillObject(JsonElement e, object target, int depth)
		{
			if (depth > MaxDepth) return;
			foreach (FieldInfo f in SerializedFields(target.GetType()))
			{
				if (!e.TryGetProperty(f.Name, out JsonElement v)) continue;
				if (typeof(Object).IsAssignableFrom(f.FieldType)) continue;
				object cur = f.GetValue(target);
				if (TryRead(v, f.FieldType, cur, depth, out object nv)) f.SetValue(target, nv);
			}
		}

		static bool TryRead(JsonElement v, Type type, object current, int depth, out object result)
		{
			result = null;
			try
			{
				if (type == typeof(string))
				{
					if (v.ValueKind == JsonValueKind.String) { result = v.GetString(); return true; }
					if (v.ValueKind == JsonValueKind.Null) { result = ""; return true; }
					result = v.GetRawText(); return true;
				}
				if (type == typeof(bool))
				{
					if (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False) { result = v.GetBoolean(); return true; }
					if (v.ValueKind == JsonValueKind.Number) { result = v.GetDouble() != 0; return true; }
					return false;
				}
				if (type.IsEnum)
				{
					if (v.ValueKind == JsonValueKind.Number) { result = Enum.ToObject(type, v.GetInt64()); return true; }
					if (v.ValueKind == JsonValueKind.String && Enum.TryParse(type, v.GetString(), true, out object ev)) { result = ev; return true; }
					return false;
				}
				if (type.IsPrimitive || type == typeof(decimal))
				{
					if (v.ValueKind == JsonValueKind.Number)
					{
						if (type == typeof(float)) result = (float)v.GetDouble();
						else if (type == typeof(double)) result = v.GetDouble();
						else if (type == typeof(decimal)) result = v.GetDecimal();
						else if (type == typeof(ulong)) result = v.TryGetUInt64(out ulong u) ? u : (ulong)v.GetDouble();
						else if (type == typeof(char)) result = (char)v.GetInt32();
						else result = Convert.ChangeType(v.TryGetInt64(out long l) ? l : (long)v.GetDouble(), type, CultureInfo.InvariantCulture);
						return true;
					}
					if (v.ValueKind == JsonValueKind.String)
					{
						result = Convert.ChangeType(v.GetString(), type, CultureInfo.InvariantCulture);
						return true;
					}
					return false;
				}
				if (type.IsArray || IsList(type))
				{
					if (v.ValueKind != JsonValueKind.Array) return false;
					Type et = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
					List<object> items = new List<object>();
					foreach (JsonElement x in v.EnumerateArray())
						items.Add(TryRead(x, et, null, depth + 1, out object xv) ? xv : (et.IsValueType ? Activator.CreateInstance(et) : null));
					if (type.IsArray)
					{
						Array a = Array.CreateInstance(et, items.Count);
						for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
						result = a;
					}
					else
					{
						IList l = (IList)Activator.CreateInstance(type);
						foreach (object x in items) l.Add(x);
						result = l;
					}
					return true;
				}
				if (v.ValueKind != JsonValueKind.Object) return false;
				object o = current ?? Activator.CreateInstance(type, true);
				FillObject(v, o, depth + 1);
				result = o;
				return true;
			}
			catch (Exception) { return false; }
		}
	}
}
