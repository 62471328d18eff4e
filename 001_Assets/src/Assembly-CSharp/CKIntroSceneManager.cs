using System;
using UnityEngine;

//==============================================
// comment : 인트로 씬 (게임의 첫 씬)
//           타이틀 연출 후 서버에 테이블 버전을 요청한다. 응답(WebManager.OnResultXMLVersion)이 패치 씬으로 보낸다.
//==============================================
public class CKIntroSceneManager : MonoBehaviour
{
	public void Start()
	{
		Single.Scene.GetCurrentScene();		// 씬 매니저 생성 (현재 씬 : Intro)

		if (CKIntroSceneUIManager.IsExists && null != CKIntroSceneUIManager.Instance.m_pPanel && null != CKIntroSceneUIManager.Instance.m_pPanel.m_pTitle)
		{
			CKIntroSceneUIManager.Instance.TweenIntro(RequestVersion);
		}
		else
		{
			RequestVersion();
		}
	}

	private void RequestVersion()
	{
		Single.Web.RequestXMLVersion(null);
	}
}
