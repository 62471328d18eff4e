// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaProxy, AndroidJNI) and Handheld: plain, no Java; answers are defaults unless a run sets AndroidJavaObject.Responder.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		/// <summary>A run may answer Java calls: (class name, member, arguments) -> value; null gives the default.</summary>
		public static Func<string, string, object[], object> Responder;
		/// <summary>Every call made, as "class.member", for a run to inspect.</summary>
		public static readonly List<string> Calls = new List<string>();

		protected readonly string m_ClassName;
		readonly Dictionary<string, object> m_Fields = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }
		internal AndroidJavaObject(string className, bool isClass) { m_ClassName = className; }

		protected T Answer<T>(string member, object[] args)
		{
			Calls.Add(m_ClassName + "." + member);
			object r = Responder != null ? Responder(m_ClassName, member, args ?? new object[0]) : null;
			if (r is T t) return t;
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(m_ClassName + "." + member, false);
			if (typeof(T) == typeof(AndroidJavaClass)) return (T)(object)new AndroidJavaClass(m_ClassName + "." + member);
			return default(T);
		}

		public void Call(string methodName, params object[] args) { Answer<object>(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return Answer<T>(methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Answer<object>(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return Answer<T>(methodName, args); }
		public T Get<T>(string fieldName) { return m_Fields.TryGetValue(fieldName, out object v) && v is T t ? t : Answer<T>(fieldName, null); }
		public void Set<T>(string fieldName, T val) { m_Fields[fieldName] = val; }
		public T GetStatic<T>(string fieldName) { return Get<T>(fieldName); }
		public void SetStatic<T>(string fieldName, T val) { Set(fieldName, val); }
		public IntPtr GetRawObject() { return IntPtr.Zero; }
		public IntPtr GetRawClass() { return IntPtr.Zero; }
		public void Dispose() { }
		public override string ToString() { return m_ClassName; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true) { }
	}

	public class AndroidJavaProxy
	{
		public readonly AndroidJavaClass javaInterface;
		public AndroidJavaProxy(string javaInterface) { this.javaInterface = new AndroidJavaClass(javaInterface); }
		public AndroidJavaProxy(AndroidJavaClass javaInterface) { this.javaInterface = javaInterface; }
		public virtual AndroidJavaObject Invoke(string methodName, object[] args) { return null; }
		public virtual AndroidJavaObject Invoke(string methodName, AndroidJavaObject[] javaArgs) { return null; }
	}

	public class AndroidJavaException : Exception { public AndroidJavaException(string message) : base(message) { } }

	public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }
	public enum FullScreenMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }
	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

	public class Handheld
	{
		/// <summary>How many times the game asked to vibrate.</summary>
		public static int VibrateCount { get; private set; }
		public static bool use32BitDisplayBuffer { get; set; } = true;
		public static void Vibrate() { VibrateCount++; }
		public static bool PlayFullScreenMovie(string path) { return false; }
		public static bool PlayFullScreenMovie(string path, Color bgColor) { return false; }
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { return false; }
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) { return false; }
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static int GetActivityIndicatorStyle() { return -1; }
		public static void StartActivityIndicator() { }
		public static void StopActivityIndicator() { }
		public static void ClearShaderCache() { }
	}
}
