using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Tutorial
{
	//==============================================
	// comment : 튜토리얼 오브젝트 배치 메뉴 (레이아웃에서 고른 오브젝트 옆의 배치 버튼)
	//==============================================
	public class Tutorial_ObjectDispose : CKMonoBehaviour
	{
		public RectTransform Menu;
		public Button _placementButton;

		public void Initialize()
		{
			_placementButton.interactable = false;
			SetVisible(false);
		}

		public void SetVisible(bool b)
		{
			if(b)
			{
				transform.SetAsLastSibling();
			}
			gameObject.SetActive(b);
		}

		public void SetPosition(Vector2 position)
		{
			Menu.anchoredPosition = position;
		}
	}
}
