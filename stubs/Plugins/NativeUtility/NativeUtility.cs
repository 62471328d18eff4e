// Stands in for the native utility plug-in (NativeUtility): device checks answer from settable values; the device
// has no LINE app unless a run sets HasLineApp.
using System;

public class NativeUtility
{
	static NativeUtility s_instance;

	public static NativeUtility Instance
	{
		get { return s_instance ?? (s_instance = new NativeUtility()); }
	}

	public bool HasLineApp { get; set; }

	public void CheckHasLineApp(Action<bool> callback)
	{
		if (callback != null) callback(HasLineApp);
	}
}
