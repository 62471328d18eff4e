// Stand-in for Unity's UnityEngine.GameObject: an in-memory object with components, a transform hierarchy and active state.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }

	public sealed class GameObject : Object
	{
		static readonly List<GameObject> s_All = new List<GameObject>();
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_ActiveSelf = true;
		internal bool m_IsAsset;      // a prefab/placeholder asset: not in any scene, no life cycle
		internal int m_SceneHandle;   // scene of a root object
		string m_Tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] components) : this(name, false)
		{
			PlayerLoop.BeginDefer();
			try
			{
				foreach (Type t in components) AddComponent(t);
			}
			finally { PlayerLoop.EndDefer(); }
		}

		internal GameObject(string name, bool asset, bool rect = false)
		{
			this.name = name;
			m_IsAsset = asset;
			m_Transform = rect ? new RectTransform() : new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			if (!asset)
			{
				m_SceneHandle = SceneManager.CreationSceneHandle;
				s_All.Add(this);
			}
		}

		internal static List<GameObject> AllSceneObjects() { return new List<GameObject>(s_All); }
		internal static void Unregister(GameObject go) { s_All.Remove(go); }

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return m_Transform; } }
		public int layer { get; set; }
		public bool isStatic { get; set; }
		public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
		public bool CompareTag(string tag) { return m_Tag == tag; }
		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				if (m_IsAsset || m_Destroyed) return false;
				for (Transform t = m_Transform; t != null; t = t.m_Parent)
					if (!t.m_GameObject.m_ActiveSelf) return false;
				return true;
			}
		}
		[Obsolete] public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public Scene scene
		{
			get
			{
				if (m_IsAsset) return default(Scene);
				return SceneManager.SceneFromHandle(m_Transform.root.gameObject.m_SceneHandle);
			}
		}

		internal void MoveToScene(int handle) { m_SceneHandle = handle; }

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			List<GameObject> sub = new List<GameObject>();
			m_Transform.CollectSubtree(sub);
			List<bool> before = new List<bool>(sub.Count);
			foreach (GameObject g in sub) before.Add(g.activeInHierarchy);
			m_ActiveSelf = value;
			PlayerLoop.ApplyActivation(sub, before);
		}
		[Obsolete] public void SetActiveRecursively(bool state) { SetActive(state); }

		// ---- components ----
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			if (m_Destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed.");
			if (componentType == null) return null;
			foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (req != null && GetComponent(req) == null) AddComponent(req);
			}
			if (typeof(Transform).IsAssignableFrom(componentType))
			{
				if (componentType == typeof(RectTransform) && !(m_Transform is RectTransform))
				{
					RectTransform rt = new RectTransform();
					rt.TakeOver(m_Transform);
					m_Components[m_Components.IndexOf(m_Transform)] = rt;
					m_Transform = rt;
					return rt;
				}
				return m_Transform;
			}
			if (componentType.IsAbstract || componentType.IsInterface) { Debug.LogError("Cannot add component of abstract type " + componentType.Name); return null; }
			Component c = Component.Create(componentType, this);
			m_Components.Add(c);
			PlayerLoop.ComponentAdded(c);
			return c;
		}
		internal Component AddComponentRaw(Type componentType)
		{
			Component c = Component.Create(componentType, this);
			m_Components.Add(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			if (type == null) return null;
			foreach (Component c in m_Components)
				if (!IsNull(c) && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in m_Components)
				if (!IsNull(c) && TypeNameMatches(c.GetType(), type)) return c;
			return null;
		}
		internal static bool TypeNameMatches(Type t, string name)
		{
			for (; t != null && t != typeof(object); t = t.BaseType)
				if (t.Name == name || t.FullName == name) return true;
			return false;
		}
		public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null && !(component is Object o && IsNull(o)); }

		public T[] GetComponents<T>() { List<T> r = new List<T>(); GetComponents(r); return r.ToArray(); }
		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach (Component c in m_Components)
				if (!IsNull(c) && c is T t) results.Add(t);
		}
		public Component[] GetComponents(Type type)
		{
			List<Component> r = new List<Component>();
			foreach (Component c in m_Components)
				if (!IsNull(c) && type.IsInstanceOfType(c)) r.Add(c);
			return r.ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy && !m_IsAsset) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform ch in m_Transform.m_Children)
			{
				if (!includeInactive && !ch.m_GameObject.m_ActiveSelf) continue;
				c = ch.m_GameObject.GetComponentInChildren(type, includeInactive);
				if (c != null) return c;
			}
			return null;
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { List<T> r = new List<T>(); GetComponentsInChildren(includeInactive, r); return r.ToArray(); }
		public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			CollectInChildren(includeInactive, results, true);
		}
		void CollectInChildren<T>(bool includeInactive, List<T> results, bool first)
		{
			if (!includeInactive && !m_ActiveSelf) return;
			if (first && !includeInactive && !activeInHierarchy && !m_IsAsset) return;
			foreach (Component c in m_Components)
				if (!IsNull(c) && c is T t) results.Add(t);
			foreach (Transform ch in m_Transform.m_Children.ToArray())
				ch.m_GameObject.CollectInChildren(includeInactive, results, false);
		}
		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> all = new List<Component>();
			CollectInChildren(includeInactive, all, true);
			return all.FindAll(c => type.IsInstanceOfType(c)).ToArray();
		}

		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
		public T GetComponentInParent<T>(bool includeInactive) { return (T)(object)GetComponentInParent(typeof(T), includeInactive); }
		public Component GetComponentInParent(Type type) { return GetComponentInParent(type, false); }
		public Component GetComponentInParent(Type type, bool includeInactive)
		{
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
			{
				if (!includeInactive && !t.m_GameObject.activeInHierarchy && !m_IsAsset) continue;
				Component c = t.m_GameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
		public T[] GetComponentsInParent<T>(bool includeInactive)
		{
			List<T> r = new List<T>();
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
			{
				if (!includeInactive && !t.m_GameObject.activeInHierarchy && !m_IsAsset) continue;
				foreach (Component c in t.m_GameObject.m_Components)
					if (!IsNull(c) && c is T x) r.Add(x);
			}
			return r.ToArray();
		}

		// ---- messages ----
		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool any = false;
			foreach (Component c in m_Components.ToArray())
				if (c is MonoBehaviour mb && !IsNull(mb)) any |= PlayerLoop.SendTo(mb, methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			for (Transform t = m_Transform; t != null; t = t.m_Parent) t.m_GameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
		}
		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			foreach (MonoBehaviour mb in GetComponentsInChildren<MonoBehaviour>(false))
				PlayerLoop.SendTo(mb, methodName, parameter);
		}

		// ---- finding ----
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			string path = name.TrimStart('/');
			int slash = path.IndexOf('/');
			foreach (GameObject go in s_All)
			{
				if (go.m_Destroyed || !go.activeInHierarchy) continue;
				if (slash < 0)
				{
					if (go.name == path) return go;
				}
				else if (go.m_Transform.m_Parent == null && go.name == path.Substring(0, slash))
				{
					Transform t = go.m_Transform.Find(path.Substring(slash + 1));
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in s_All)
				if (!go.m_Destroyed && go.activeInHierarchy && go.m_Tag == tag) return go;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> r = new List<GameObject>();
			foreach (GameObject go in s_All)
				if (!go.m_Destroyed && go.activeInHierarchy && go.m_Tag == tag) r.Add(go);
			return r.ToArray();
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<MeshFilter>();
			go.AddComponent<MeshRenderer>();
			return go;
		}

		internal override void DestroyNow() { PlayerLoop.DestroyGameObject(this); }
	}
}
