using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

//==============================================
// comment : 씬 이동 (Single.Scene)
//           현재 씬(GetCurrentScene) : 게임이 있는 씬, 로딩 중에는 이동할 씬
//           활성 씬(GetActiveScene)  : 유니티에 실제로 로드된 씬 (로딩 중에는 Loading)
//           데이터가 필요한 씬(레스토랑, 타운, 튜토리얼)은 Loading 씬을 거쳐 데이터를 로딩한 뒤 이동한다.
//==============================================
public class CKSceneManager : CKSingleton<CKSceneManager>
{
	private eSceneType m_eCurrentScene = eSceneType.None;
	private eSceneType m_eBeforeScene = eSceneType.None;
	private bool m_bBackgroundLoading = false;
	private Action<eSceneType, eSceneType> m_pEventToChangeScene = null;

	public override void OnInitialize()
	{
		SetDontDestroy();
		m_eCurrentScene = GetActiveScene();
	}

	public override void OnFinalize()
	{
		m_pEventToChangeScene = null;
	}

	#region 씬 정보
	public eSceneType GetCurrentScene()
	{
		return m_eCurrentScene;
	}

	public eSceneType GetBeforeScene()
	{
		return m_eBeforeScene;
	}

	public eSceneType GetActiveScene()
	{
		// 로그인 씬에 겹쳐 로드한 Loading 이 데이터를 로딩 중이면 Loading (CKLoadingSceneManager.OnEventToLoadError 가 로그인 -> 레스토랑 로딩을 맡는다)
		if (m_bBackgroundLoading && false == Single.Data.Loader.IsDone())
			return eSceneType.Loading;

		return ToSceneType(SceneManager.GetActiveScene().name);
	}

	public bool IsCurrentScene(eSceneType eType)
	{
		return m_eCurrentScene == eType;
	}

	/// <summary>데이터 로딩(Loading 씬)이 필요한 씬인가</summary>
	public bool IsNeedLoading(eSceneType eType)
	{
		switch (eType)
		{
		case eSceneType.Restaurant:
		case eSceneType.Town:
		case eSceneType.Tutorial:
			return true;
		}

		return false;
	}

	/// <summary>로그인 씬에서 레스토랑으로 갈 데이터를 로딩 중인가 (Loading 씬을 겹쳐 로드)</summary>
	public bool IsLoadingToLoginFromRestaurant()
	{
		return eSceneType.Login == m_eCurrentScene && m_bBackgroundLoading;
	}

	/// <summary>튜토리얼 씬에서 레스토랑으로 갈 데이터를 로딩 중인가 (튜토리얼 끝의 재로그인 : 아직 Loading 씬 전)</summary>
	public bool IsLoadingToTutorialFromRestaurant()
	{
		return eSceneType.Tutorial == m_eCurrentScene;
	}

	public static eSceneType ToSceneType(string strSceneName)
	{
		eSceneType eType;
		if (false == string.IsNullOrEmpty(strSceneName) && Enum.TryParse<eSceneType>(strSceneName, out eType))
		{
			return eType;
		}

		return eSceneType.None;
	}
	#endregion

	#region 씬 이동
	/// <summary>씬 이동 (데이터가 필요하면 Loading 씬을 거친다)</summary>
	public void GoTo(eSceneType eType)
	{
		if (eSceneType.None == eType)
			return;

		ChangeScene(eType);

		if (IsNeedLoading(eType))
		{
			SceneManager.LoadScene(eSceneType.Loading.ToString());
		}
		else
		{
			SceneManager.LoadScene(eType.ToString());
		}
	}

	/// <summary>로그인 씬에서 데이터 로딩을 마치고 레스토랑으로</summary>
	public void FromLoginToRestaurant()
	{
		ChangeScene(eSceneType.Restaurant);

		// 커튼을 내린 뒤 이동 (레스토랑이 준비되면 커튼을 올리며 HUD 를 바꾼다)
		Single.UIGlobal.DownCurtainUI(() =>
		{
			if (Single.Data.Loader.IsDone())
			{
				LoadScene(eSceneType.Restaurant, null);
			}
			else
			{
				SceneManager.LoadScene(eSceneType.Loading.ToString());
			}
		});
	}

	/// <summary>씬을 겹쳐서 로드 (로그인 씬의 Loading)</summary>
	public AsyncOperation BackgroundLoading(eSceneType eType)
	{
		m_bBackgroundLoading = true;
		return SceneManager.LoadSceneAsync(eType.ToString(), LoadSceneMode.Additive);
	}

	/// <summary>씬 로드 (데이터는 로딩되어 있어야 한다)</summary>
	public void LoadScene(eSceneType eType, Action<bool> pComplete)
	{
		m_bBackgroundLoading = false;

		if (null != pComplete)
		{
			UnityEngine.Events.UnityAction<Scene, LoadSceneMode> pOnLoaded = null;
			pOnLoaded = (pScene, eMode) =>
			{
				SceneManager.sceneLoaded -= pOnLoaded;
				pComplete(ToSceneType(pScene.name) == eType);
			};
			SceneManager.sceneLoaded += pOnLoaded;
		}

		SceneManager.LoadScene(eType.ToString());
	}

	private void ChangeScene(eSceneType eType)
	{
		m_bBackgroundLoading = false;
		m_eBeforeScene = m_eCurrentScene;
		m_eCurrentScene = eType;

		Debug.LogFormat("Change Scene : {0} -> {1}", m_eBeforeScene, m_eCurrentScene);

		if (null != m_pEventToChangeScene)
			m_pEventToChangeScene(m_eBeforeScene, m_eCurrentScene);
	}
	#endregion

	#region 이벤트
	public void AddEventToChangeScene(Action<eSceneType, eSceneType> pEvent)
	{
		m_pEventToChangeScene -= pEvent;
		m_pEventToChangeScene += pEvent;
	}

	public void DelEventToChangeScene(Action<eSceneType, eSceneType> pEvent)
	{
		m_pEventToChangeScene -= pEvent;
	}
	#endregion
}
