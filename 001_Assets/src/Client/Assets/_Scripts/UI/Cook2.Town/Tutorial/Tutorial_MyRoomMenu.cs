using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Tutorial
{
	//==============================================
	// comment : 튜토리얼 마이룸 메뉴 (레이아웃 버튼)
	//==============================================
	public class Tutorial_MyRoomMenu : CKMonoBehaviour
	{
		public Button LayoutButton;

		public void Initialize()
		{
			LayoutButton.interactable = false;
			SetVisible(false);
		}

		public void SetVisible(bool b)
		{
			gameObject.SetActive(b);
		}
	}
}
