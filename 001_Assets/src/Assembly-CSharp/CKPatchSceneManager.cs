using System;
using UnityEngine;

//==============================================
// comment : 패치 씬 (Single.PatchScene)
//           각 데이터의 패치 목록을 받고(받을 것이 없으면 바로 완료) 로그인 씬으로 간다.
//==============================================
public class CKPatchSceneManager : CKSingleton<CKPatchSceneManager>
{
	private bool m_bPatching = false;

	public override void OnInitialize()
	{
	}

	public override void OnFinalize()
	{
	}

	public override void Start()
	{
		base.Start();

		if (Single.Scene.GetActiveScene() == eSceneType.Patch)
		{
			StartPatch();
		}
	}

	public void StartPatch()
	{
		if (m_bPatching)
			return;

		m_bPatching = true;

		EventHandler pComplete = OnEventToPatchComplete;
		EventHandler pPrograss = null;
		if (CKPatchSceneUIManager.IsExists)
		{
			pComplete = new EventHandler(CKPatchSceneUIManager.Instance.OnEventToComplate) + pComplete;
			pPrograss = new EventHandler(CKPatchSceneUIManager.Instance.OnEventToPrograss);
		}

		Single.Data.Patch(pComplete, pPrograss, OnEventToPatchError);
	}

	public bool IsPatching()
	{
		return m_bPatching;
	}

	private void OnEventToPatchComplete(object pSender, EventArgs vArgs)
	{
		m_bPatching = false;
		Single.Scene.GoTo(eSceneType.Login);
	}

	private void OnEventToPatchError(object pSender, EventArgs vArgs)
	{
		m_bPatching = false;
		Single.NetworkError.CheckNetworkError((int)NETWORK_ERROR.PATCH_ERROR);
	}
}
