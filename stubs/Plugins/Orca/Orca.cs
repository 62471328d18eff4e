// Stands in for the ORCA survey SDK (the static Orca bridge OrcaManager calls): plain, no native side; it keeps its session state and the last float icon asked for, for a run to inspect.
public static class Orca
{
	public static bool IsConfigured { get; private set; }
	public static bool IsFirstStart { get; private set; }
	public static bool IsPaused { get; private set; }
	public static string CallbackObjectName { get; private set; }
	/// <summary>The page of the float icon shown (empty when hidden).</summary>
	public static string FloatIconPageID { get; private set; } = string.Empty;

	public static void ConfigureFirstStart(string clientId, string appId)
	{
		IsFirstStart = true;
		IsConfigured = true;
	}

	public static void Configure(string clientId, string appId)
	{
		IsFirstStart = false;
		IsConfigured = true;
	}

	public static void SetCallbackObjectName(string name)
	{
		CallbackObjectName = name;
	}

	public static void Pause()
	{
		IsPaused = true;
	}

	public static void Resume()
	{
		IsPaused = false;
	}

	public static void ShowFloatIcon(string pageId, string param, string userId, string userName, string option1, string option2, int x = 0, int y = 0)
	{
		FloatIconPageID = pageId ?? string.Empty;
	}
}
