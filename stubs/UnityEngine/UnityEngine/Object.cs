// Stand-in for Unity's UnityEngine.Object: names, ids, the null test of a destroyed object, Instantiate/Destroy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

	public class Object
	{
		static int s_NextId;
		int m_InstanceID = NewId();
		internal static int NewId() { return System.Threading.Interlocked.Increment(ref s_NextId); }
		internal void Renew() { m_InstanceID = NewId(); m_Destroyed = false; }
		internal bool m_Destroyed;
		string m_Name;

		public virtual string name { get { return m_Name ?? ""; } set { m_Name = value; } }
		public HideFlags hideFlags { get; set; }

		public int GetInstanceID() { return m_InstanceID; }
		public override int GetHashCode() { return m_InstanceID; }
		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (o == null && other != null && !(other is Object)) return false;
			return this == o;
		}
		public override string ToString() { return m_Destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		// ---- creation ----
		public static Object Instantiate(Object original) { return Instantiation.Clone(original, null, false, null, null); }
		public static Object Instantiate(Object original, Transform parent) { return Instantiation.Clone(original, parent, false, null, null); }
		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Instantiation.Clone(original, parent, instantiateInWorldSpace, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiation.Clone(original, null, true, position, rotation); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Instantiation.Clone(original, parent, true, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiation.Clone(original, null, false, null, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiation.Clone(original, parent, false, null, null); }
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiation.Clone(original, parent, worldPositionStays, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiation.Clone(original, null, true, position, rotation); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiation.Clone(original, parent, true, position, rotation); }

		// ---- destruction ----
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			PlayerLoop.ScheduleDestroy(obj, t);
		}
		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNull(obj)) return;
			obj.DestroyNow();
		}
		public static void DestroyObject(Object obj) { Destroy(obj); }
		public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

		internal virtual void DestroyNow() { m_Destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (ReferenceEquals(go, null) && target is Component c) go = c.gameObject;
			if (IsNull(go)) return;
			go.transform.root.gameObject.MoveToScene(SceneManagement.SceneManager.DontDestroyScene);
		}

		// ---- finding ----
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in FindAll(type, false)) return o;
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> r = new List<T>();
			foreach (Object o in FindAll(typeof(T), false)) r.Add((T)o);
			return r.ToArray();
		}
		public static Object[] FindObjectsOfType(Type type) { return new List<Object>(FindAll(type, false)).ToArray(); }
		public static T[] FindObjectsOfTypeAll<T>() where T : Object
		{
			List<T> r = new List<T>();
			foreach (Object o in FindAll(typeof(T), true)) r.Add((T)o);
			return r.ToArray();
		}

		internal static IEnumerable<Object> FindAll(Type type, bool includeInactive)
		{
			foreach (GameObject go in GameObject.AllSceneObjects())
			{
				if (!includeInactive && !go.activeInHierarchy) continue;
				if (type.IsAssignableFrom(typeof(GameObject))) { yield return go; continue; }
				foreach (Component c in go.m_Components.ToArray())
				{
					if (IsNull(c) || !type.IsInstanceOfType(c)) continue;
					if (!includeInactive && c is Behaviour b && !b.enabled) continue;
					yield return c;
				}
			}
		}
	}
}
