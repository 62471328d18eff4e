// Stand-in for Unity's UnityEngine.Resources: text assets are real files under <PlayerLoop.DataRoot>/Resources/, the rest blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public sealed class Resources
	{
		static readonly string[] s_TextExtensions = { ".txt", ".xml", ".bytes", ".json", ".csv", ".html", ".htm", ".yaml", ".fnt", ".tsv" };
		static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

		static string Root { get { return Path.Combine(PlayerLoop.DataRoot ?? ".", "Resources"); } }

		// The real file for a Resources path (without extension), found case-insensitively as Unity does.
		internal static string FindFile(string path)
		{
			if (string.IsNullOrEmpty(path)) return null;
			string dir = Root;
			string[] parts = path.Replace('\\', '/').Split('/');
			for (int i = 0; i < parts.Length - 1; i++)
			{
				string next = Path.Combine(dir, parts[i]);
				if (!Directory.Exists(next))
				{
					if (!Directory.Exists(dir)) return null;
					next = null;
					foreach (string d in Directory.GetDirectories(dir))
						if (string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase)) { next = d; break; }
					if (next == null) return null;
				}
				dir = next;
			}
			if (!Directory.Exists(dir)) return null;
			string last = parts[parts.Length - 1];
			foreach (string ext in s_TextExtensions)
			{
				string f = Path.Combine(dir, last + ext);
				if (File.Exists(f)) return f;
			}
			foreach (string f in Directory.GetFiles(dir))
			{
				string n = Path.GetFileName(f);
				foreach (string ext in s_TextExtensions)
					if (string.Equals(n, last + ext, StringComparison.OrdinalIgnoreCase)) return f;
			}
			return null;
		}

		static string LastName(string path)
		{
			if (path == null) return "";
			int i = path.LastIndexOf('/');
			return i < 0 ? path : path.Substring(i + 1);
		}

		/// <summary>Host-facing (not Unity's API): the serialized field ("OwnerType.field") holds a component of that type name, a subclass of the field's type (of an array: each element).</summary>
		public static void RegisterField(string ownerAndField, string componentTypeName)
		{
			Placeholders.s_FieldComponents[ownerAndField] = componentTypeName;
		}

		/// <summary>Host-facing (not Unity's API): the part's field ("OwnerType.field.subfield", e.g. a list's cell prefab) holds the prefab of that name.</summary>
		public static void RegisterPartPrefab(string ownerFieldAndSubfield, string prefabName)
		{
			Placeholders.s_PartPrefabs[ownerFieldAndSubfield] = prefabName;
			s_Cache.Clear();
		}

		/// <summary>Host-facing (not Unity's API): the part in "OwnerType.field" has children carrying these components, in order (e.g. a toggle group's toggles).</summary>
		public static void RegisterPartChildren(string ownerAndField, params string[] componentTypeNames)
		{
			Placeholders.s_PartChildren[ownerAndField] = componentTypeNames;
			s_Cache.Clear();
		}

		/// <summary>Host-facing (not Unity's API): on the prefab of that name the host fills in data the asset holds beyond its references.</summary>
		public static void RegisterPrefabSetup(string name, Action<GameObject> setup)
		{
			Placeholders.s_PrefabSetups[name] = setup;
			s_Cache.Clear();
		}
		/// <summary>Host-facing (not Unity's API): the asset of that name (last path part) is of that type, a load without a type gives it (not a prefab).</summary>
		public static void RegisterAsset(string name, Type assetType)
		{
			s_AssetTypes[name] = assetType;
			s_Cache.Clear();
		}
		static readonly Dictionary<string, Type> s_AssetTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Host-facing (not Unity's API): the prefab of that name (last path part) carries the component of that type name (or several, comma-separated).</summary>
		public static void RegisterPrefab(string name, string componentTypeName)
		{
			Placeholders.s_PrefabComponents[name] = componentTypeName;
			s_Cache.Clear();
		}

		/// <summary>Host-facing (not Unity's API): the serialized array field "Type.field" holds that many wired elements in its prefab.</summary>
		public static void RegisterArrayLength(string typeAndField, int length)
		{
			Placeholders.s_ArrayLengths[typeAndField] = length;
			s_Cache.Clear();
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			Type type = systemTypeInstance ?? typeof(Object);
			string key = path.ToLowerInvariant() + "|" + type.FullName;
			if (s_Cache.TryGetValue(key, out Object cached) && !Object.IsNull(cached)) return cached;
			Object r = LoadUncached(path, type);
			if (r != null) s_Cache[key] = r;
			return r;
		}

		static Object LoadUncached(string path, Type type)
		{
			string file = FindFile(path);
			if (type.IsAssignableFrom(typeof(TextAsset)) && file != null)
				return new TextAsset(File.ReadAllBytes(file)) { name = LastName(path) };
			if (type == typeof(TextAsset)) return null;
			if (type == typeof(Object) && s_AssetTypes.TryGetValue(LastName(path), out Type asset))
				return Placeholders.Asset(asset, LastName(path));
			if (type == typeof(Object) || type == typeof(GameObject))
				return Placeholders.Prefab(LastName(path), null);
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject prefab = Placeholders.Prefab(LastName(path), type.IsAbstract ? null : type);
				return prefab.GetComponent(type);
			}
			return Placeholders.Asset(type, LastName(path));
		}

		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
		public static ResourceRequest LoadAsync(string path, Type type)
		{
			ResourceRequest r = new ResourceRequest();
			r.m_Asset = Load(path, type);
			r.Complete();
			return r;
		}

		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
		public static T[] LoadAll<T>(string path) where T : Object
		{
			List<T> r = new List<T>();
			foreach (Object o in LoadAll(path, typeof(T))) if (o is T t) r.Add(t);
			return r.ToArray();
		}
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			List<Object> r = new List<Object>();
			string dir = Path.Combine(Root, path ?? "");
			if (Directory.Exists(dir) && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
			{
				List<string> files = new List<string>(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
				files.Sort(StringComparer.Ordinal);
				foreach (string f in files)
				{
					if (Array.IndexOf(s_TextExtensions, Path.GetExtension(f).ToLowerInvariant()) < 0) continue;
					string rel = Path.GetRelativePath(Root, f).Replace('\\', '/');
					rel = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
					Object o = Load(rel, typeof(TextAsset));
					if (o != null) r.Add(o);
				}
			}
			else if (File.Exists(FindFile(path) ?? "") && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
				r.Add(Load(path, typeof(TextAsset)));
			return r.ToArray();
		}

		public static void UnloadAsset(Object assetToUnload) { }
		public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Complete(); return op; }
		public static T GetBuiltinResource<T>(string path) where T : Object { return (T)Placeholders.Asset(typeof(T), LastName(path)); }
		public static Object GetBuiltinResource(Type type, string path) { return Placeholders.Asset(type, LastName(path)); }
		public static Object[] FindObjectsOfTypeAll(Type type) { return Object.FindObjectsOfType(type); }
		public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.FindObjectsOfTypeAll<T>(); }
	}
}
