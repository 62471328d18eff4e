using UnityEngine;

//==============================================
// comment : 가이드 퀘스트 진행 로그 (IsShow 일 때, 로그 설정이 켜져 있으면 콘솔로)
//==============================================
public static class DorsarioDebugger
{
	public static bool IsShow = false;

	public static void Log(string _message)
	{
		if (IsShow && SelectServerSetting.m_ShowLog)
		{
			Debug.Log("[Guide] " + _message);
		}
	}
}
