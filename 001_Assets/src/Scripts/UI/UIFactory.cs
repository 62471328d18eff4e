using UnityEngine;

namespace Cook2
{
	/// <summary>
	/// 입력 창 만들기 : 프리팹을 복제해 UI 캔버스 맨 위에 두고, 열 때 초기화하고 닫히면 풀고 지운다
	/// (식당 UI 용 Cook2.Restaurant.UIFactory 와는 다른 것)
	/// </summary>
	public static class UIFactory
	{
		public const string PREFAB_INPUT_WINDOW = "InputWindow";
		public const string PREFAB_USER_COMMENT_WINDOW = "UserCommentWindow";

		// 이름 바꾸기 등 한 줄 입력 창
		public static InputWindow CreateInputWindow()
		{
			return CreateWindow<InputWindow>(PREFAB_INPUT_WINDOW);
		}

		// 식당 한마디 입력 창
		public static InputWindow CreateUserCommentWindow()
		{
			return CreateWindow<InputWindow>(PREFAB_USER_COMMENT_WINDOW);
		}

		private static T CreateWindow<T>(string strPrefabName) where T : UGUIWindow
		{
			T window = Single.Resource.GetObjectComponent<T>(strPrefabName);
			if (null == window)
			{
				if (SelectServerSetting.m_ShowLog)
				{
					Debug.LogError("UIFactory - Create Window Failed!!!! - " + strPrefabName);
				}
				return null;
			}

			Canvas canvas = (null != Single.UIPanel) ? Single.UIPanel.GetCanvas() : null;
			if (null != canvas)
			{
				window.transform.SetParent(canvas.transform, false);
			}
			window.transform.localPosition = Vector3.zero;
			window.transform.localScale = Vector3.one;
			window.transform.SetAsLastSibling();

			window.initializeOnOpen = true;
			window.releaseOnClose = true;
			window.onCloseEnded.AddListener(w => Object.Destroy(w.gameObject));

			return window;
		}
	}
}
