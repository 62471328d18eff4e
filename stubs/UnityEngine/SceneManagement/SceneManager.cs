// Stand-in for Unity's UnityEngine.SceneManagement: scenes are built by builders the host registers per name.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }
	public enum UnloadSceneOptions { None = 0, UnloadAllEmbeddedSceneObjects = 1 }

	public struct Scene : IEquatable<Scene>
	{
		internal int m_Handle;
		internal Scene(int handle) { m_Handle = handle; }
		SceneManager.SceneData Data { get { return SceneManager.Data(m_Handle); } }

		public int handle { get { return m_Handle; } }
		public string name { get { return Data != null ? Data.name : null; } }
		public string path { get { return Data != null ? "Assets/Scenes/" + Data.name + ".unity" : null; } }
		public int buildIndex { get { return Data != null ? Data.buildIndex : -1; } }
		public bool isLoaded { get { return Data != null && Data.loaded; } }
		public bool isDirty { get { return false; } }
		public int rootCount { get { return GetRootGameObjects().Length; } }
		public bool IsValid() { return Data != null; }
		public GameObject[] GetRootGameObjects()
		{
			List<GameObject> r = new List<GameObject>();
			foreach (GameObject go in GameObject.AllSceneObjects())
				if (!go.m_Destroyed && go.transform.parent == null && go.m_SceneHandle == m_Handle) r.Add(go);
			return r.ToArray();
		}
		public void GetRootGameObjects(List<GameObject> rootGameObjects) { rootGameObjects.Clear(); rootGameObjects.AddRange(GetRootGameObjects()); }

		public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle; }
		public static bool operator !=(Scene a, Scene b) { return a.m_Handle != b.m_Handle; }
		public override bool Equals(object other) { return other is Scene s && s.m_Handle == m_Handle; }
		public bool Equals(Scene other) { return other.m_Handle == m_Handle; }
		public override int GetHashCode() { return m_Handle; }
	}

	public class SceneManager
	{
		internal sealed class SceneData { public int handle; public string name; public int buildIndex; public bool loaded; }

		static readonly List<SceneData> s_Scenes = new List<SceneData>();
		static readonly List<string> s_BuildList = new List<string>();
		static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
		static readonly List<Pending> s_Pending = new List<Pending>();
		static int s_NextHandle = 1;
		static int s_Active;
		static int s_Creation;
		static int s_DontDestroy;

		class Pending { public string name; public LoadSceneMode mode; public AsyncOperation op; public bool unload; public int requestFrame; }

		public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
		public static event UnityEngine.Events.UnityAction<Scene> sceneUnloaded;
		public static event UnityEngine.Events.UnityAction<Scene, Scene> activeSceneChanged;

		static SceneManager() { Reset(); }

		internal static void Reset()
		{
			s_Scenes.Clear();
			s_Pending.Clear();
			s_DontDestroy = 0;
			s_Creation = 0;
			SceneData first = NewScene("Untitled", -1);
			s_Active = first.handle;
		}

		// ---- host API ----
		/// <summary>Registers the builder of a scene; scenes get build indexes in registration order.</summary>
		public static void RegisterBuilder(string sceneName, Action builder)
		{
			s_Builders[sceneName] = builder;
			if (!s_BuildList.Contains(sceneName)) s_BuildList.Add(sceneName);
		}

		internal static int CreationSceneHandle { get { return s_Creation != 0 ? s_Creation : s_Active; } }
		internal static int DontDestroyScene
		{
			get
			{
				if (s_DontDestroy == 0) { SceneData d = NewScene("DontDestroyOnLoad", -1); s_DontDestroy = d.handle; }
				return s_DontDestroy;
			}
		}
		internal static SceneData Data(int handle) { return s_Scenes.Find(s => s.handle == handle); }
		internal static Scene SceneFromHandle(int handle) { return new Scene(handle); }

		static SceneData NewScene(string name, int buildIndex)
		{
			SceneData d = new SceneData { handle = s_NextHandle++, name = name, buildIndex = buildIndex, loaded = true };
			s_Scenes.Add(d);
			return d;
		}

		public static int sceneCount { get { return s_Scenes.FindAll(s => s.loaded && s.handle != s_DontDestroy).Count; } }
		public static int sceneCountInBuildSettings { get { return s_BuildList.Count; } }
		public static Scene GetActiveScene() { return new Scene(s_Active); }
		public static bool SetActiveScene(Scene scene)
		{
			if (!scene.IsValid()) return false;
			Scene old = GetActiveScene();
			s_Active = scene.m_Handle;
			activeSceneChanged?.Invoke(old, scene);
			return true;
		}
		public static Scene GetSceneAt(int index) { List<SceneData> l = s_Scenes.FindAll(s => s.loaded && s.handle != s_DontDestroy); return new Scene(l[index].handle); }
		public static Scene GetSceneByName(string name)
		{
			SceneData d = s_Scenes.Find(s => s.loaded && (s.name == name || "Assets/Scenes/" + s.name + ".unity" == name));
			return new Scene(d == null ? 0 : d.handle);
		}
		public static Scene GetSceneByPath(string scenePath) { return GetSceneByName(scenePath); }
		public static Scene GetSceneByBuildIndex(int buildIndex)
		{
			SceneData d = s_Scenes.Find(s => s.loaded && s.buildIndex == buildIndex);
			return new Scene(d == null ? 0 : d.handle);
		}
		public static Scene CreateScene(string sceneName) { return new Scene(NewScene(sceneName, -1).handle); }
		public static void MoveGameObjectToScene(GameObject go, Scene scene) { if (go != null && scene.IsValid()) go.transform.root.gameObject.MoveToScene(scene.m_Handle); }

		static string NameOf(int buildIndex) { return buildIndex >= 0 && buildIndex < s_BuildList.Count ? s_BuildList[buildIndex] : null; }

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { Queue(sceneName, mode, null); }
		public static void LoadScene(int sceneBuildIndex) { LoadScene(NameOf(sceneBuildIndex), LoadSceneMode.Single); }
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadScene(NameOf(sceneBuildIndex), mode); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation op = new AsyncOperation();
			Queue(sceneName, mode, op);
			return op;
		}
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(NameOf(sceneBuildIndex), LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return LoadSceneAsync(NameOf(sceneBuildIndex), mode); }

		[Obsolete] public static bool UnloadScene(string sceneName) { return Unload(GetSceneByName(sceneName)); }
		[Obsolete] public static bool UnloadScene(int sceneBuildIndex) { return Unload(GetSceneByBuildIndex(sceneBuildIndex)); }
		[Obsolete] public static bool UnloadScene(Scene scene) { return Unload(scene); }
		public static AsyncOperation UnloadSceneAsync(string sceneName) { return UnloadAsync(GetSceneByName(sceneName)); }
		public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex) { return UnloadAsync(GetSceneByBuildIndex(sceneBuildIndex)); }
		public static AsyncOperation UnloadSceneAsync(Scene scene) { return UnloadAsync(scene); }

		static AsyncOperation UnloadAsync(Scene scene)
		{
			if (!scene.IsValid()) return null;
			AsyncOperation op = new AsyncOperation();
			s_Pending.Add(new Pending { name = scene.name, unload = true, op = op, requestFrame = Time.frameCount });
			return op;
		}

		static void Queue(string sceneName, LoadSceneMode mode, AsyncOperation op)
		{
			if (sceneName == null || !s_Builders.ContainsKey(sceneName))
				Debug.LogWarning("Scene '" + sceneName + "' has no builder registered; it loads empty.");
			s_Pending.Add(new Pending { name = sceneName, mode = mode, op = op, requestFrame = Time.frameCount });
		}

		// Called by PlayerLoop at the start of each frame: applies the loads requested before this frame.
		internal static void ProcessPending()
		{
			while (s_Pending.Count > 0)
			{
				Pending p = s_Pending[0];
				if (p.requestFrame >= Time.frameCount) return;
				if (p.op != null && !p.unload && !p.op.allowSceneActivation) { p.op.SetProgress(0.9f); return; }
				s_Pending.RemoveAt(0);
				if (p.unload) Unload(GetSceneByName(p.name));
				else Load(p.name, p.mode);
				if (p.op != null) p.op.Complete();
			}
		}

		static bool Unload(Scene scene)
		{
			SceneData d = Data(scene.m_Handle);
			if (d == null || !d.loaded || d.handle == s_DontDestroy) return false;
			foreach (GameObject go in scene.GetRootGameObjects()) go.DestroyNow();
			d.loaded = false;
			s_Scenes.Remove(d);
			sceneUnloaded?.Invoke(scene);
			if (s_Active == d.handle)
			{
				SceneData next = s_Scenes.Find(s => s.loaded && s.handle != s_DontDestroy);
				if (next == null) next = NewScene("Untitled", -1);
				s_Active = next.handle;
			}
			return true;
		}

		static void Load(string name, LoadSceneMode mode)
		{
			Scene old = GetActiveScene();
			if (mode == LoadSceneMode.Single)
			{
				foreach (SceneData d in s_Scenes.ToArray())
					if (d.handle != s_DontDestroy) Unload(new Scene(d.handle));
			}
			SceneData nd = NewScene(name, s_BuildList.IndexOf(name));
			if (mode == LoadSceneMode.Single)
			{
				foreach (SceneData d in s_Scenes.ToArray())
					if (d.handle != s_DontDestroy && d.handle != nd.handle && d.name == "Untitled") s_Scenes.Remove(d);
				s_Active = nd.handle;
			}
			Scene scene = new Scene(nd.handle);
			int prevCreation = s_Creation;
			s_Creation = nd.handle;
			PlayerLoop.BeginDefer();
			try
			{
				Action builder;
				if (name != null && s_Builders.TryGetValue(name, out builder) && builder != null) builder();
			}
			catch (Exception e) { Debug.LogException(e); }
			finally
			{
				s_Creation = prevCreation;
				PlayerLoop.EndDefer();
			}
			if (mode == LoadSceneMode.Single) Time.LevelLoaded();
			sceneLoaded?.Invoke(scene, mode);
			if (mode == LoadSceneMode.Single) activeSceneChanged?.Invoke(old, scene);
		}
	}
}
