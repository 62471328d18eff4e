// Stand-in for Unity's UnityEngine.PlayerPrefs: key/values kept in a JSON file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public class PlayerPrefsException : Exception { public PlayerPrefsException(string error) : base(error) { } }

	public class PlayerPrefs
	{
		static Dictionary<string, JsonElement> s_Values;
		static readonly object s_Lock = new object();

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		internal static void Reset() { lock (s_Lock) s_Values = null; }

		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (s_Values != null) return s_Values;
				s_Values = new Dictionary<string, JsonElement>();
				try
				{
					if (File.Exists(FilePath))
						s_Values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) ?? s_Values;
				}
				catch (Exception e) { Debug.LogWarning("PlayerPrefs: unreadable file " + FilePath + ": " + e.Message); }
				return s_Values;
			}
		}

		static void Put(string key, object value)
		{
			lock (s_Lock) { Values[key] = JsonSerializer.SerializeToElement(value); Save(); }
		}

		public static void SetInt(string key, int value) { Put(key, value); }
		public static void SetFloat(string key, float value) { Put(key, value); }
		public static void SetString(string key, string value) { Put(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			lock (s_Lock)
			{
				if (!Values.TryGetValue(key, out JsonElement e) || e.ValueKind != JsonValueKind.Number) return defaultValue;
				return e.TryGetInt32(out int i) ? i : (int)e.GetDouble();
			}
		}
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			lock (s_Lock)
			{
				if (!Values.TryGetValue(key, out JsonElement e) || e.ValueKind != JsonValueKind.Number) return defaultValue;
				return (float)e.GetDouble();
			}
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			lock (s_Lock)
			{
				if (!Values.TryGetValue(key, out JsonElement e) || e.ValueKind != JsonValueKind.String) return defaultValue;
				return e.GetString();
			}
		}
		public static bool HasKey(string key) { lock (s_Lock) return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { lock (s_Lock) { if (Values.Remove(key)) Save(); } }
		public static void DeleteAll() { lock (s_Lock) { Values.Clear(); Save(); } }
		public static void Save()
		{
			lock (s_Lock)
			{
				try
				{
					Directory.CreateDirectory(Application.persistentDataPath);
					File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
				}
				catch (Exception e) { Debug.LogWarning("PlayerPrefs: cannot save " + FilePath + ": " + e.Message); }
			}
		}
	}
}
