using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// App-wide switches kept in static fields for the whole process. Only m_Billing is readonly, so it
/// is fixed at true and cannot be changed at runtime.
/// </summary>
public class SelectServerSetting
{
	public static bool m_isReleaseVersion;
	public static bool m_LogCallback;
	public static readonly bool m_Billing = true;	// 폰 빌드: 현금 상품은 스토어 결제(SelleDorManager.Purchase)로만 산다
	public static bool m_EnableOrca;
	public static bool m_DisableCaptureScreen;

	public static bool m_ShowGameInfo = true;

	// QA Setting
	public static bool m_SelectServer = true;
	/// <summary>
	/// Compared as plain strings, so the exact spelling and case matter to any code reading them.
	/// </summary>
	public static string m_ServiceMode = "QA";

	// App Version Setting
	public static bool m_SelectLanguage = true;
	public static string m_SelectLanguageType = "JP";

	// Scene Setting
	public static bool m_SkipTutorial = true;

	// Test Code
	public static bool m_isFirstConnect = true;

	// Log Setting
	public static bool m_ShowLog = true;
	public static bool m_Exception = true;

	// First Install Setting
	public static bool m_FirstInstall = true;

	// GA Setting
	public static bool m_ProcessGA = true;
	public static bool m_ApplyGA = true;

	// AssetBundle Setting	
	public static bool m_useAssetBundle = true;
}
