// Stands in for the iOS keychain plug-in (KeyChainBinding): the keychain entry is kept in memory for the run.
public static class KeyChainBinding
{
	static string s_service = string.Empty;
	static string s_account = string.Empty;

	public static void GetKeyChainData(out string service, out string account)
	{
		service = s_service;
		account = s_account;
	}

	public static void SetKeyChainData(string service, string account)
	{
		s_service = service ?? string.Empty;
		s_account = account ?? string.Empty;
	}

	public static void DeleteKeyChainData()
	{
		s_service = string.Empty;
		s_account = string.Empty;
	}
}
