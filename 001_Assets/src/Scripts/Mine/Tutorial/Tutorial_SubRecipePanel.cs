using UnityEngine;
using UnityEngine.UI;
using Cook2.Town;

namespace Cook2.Tutorial
{
	//==============================================
	// comment : 튜토리얼 합성 - 보조 레시피 고르기 창 (아카데미 AcademyView_SubRecipeWindow 의 튜토리얼판)
	//           모두 보기 -> 레시피 카드 -> 합성하기 (RestaurantSynthesisChapter 가 순서대로 연다)
	//==============================================
	public class Tutorial_SubRecipePanel : IWindowView
	{
		public Tutorial_RecipePanel.UIRecipeCard Card;
		public Text selectedCountLabel;
		public GameObject noSelectObject;

		public Button showAllButton;
		public GameObject showOnImage;
		public GameObject showOffImage;

		public Button confirmButton;

		protected override void OnInitialize()
		{
			base.OnInitialize();

			showAllButton.interactable = false;
			confirmButton.interactable = false;
			Card.button.interactable = false;
		}

		protected override void OnOpen()
		{
			base.OnOpen();

			PressShowAllButton(false);
			noSelectObject.SetActive(true);
			Card.go.SetActive(false);
		}

		// 선택한 보조 레시피 수 / 최대 수
		public void SetSelectCountLabel(int count, int max)
		{
			selectedCountLabel.text = string.Format("{0}/{1}", count, max);
		}

		// 모두 보기 켜기/끄기
		public void PressShowAllButton(bool on)
		{
			showOnImage.SetActive(on);
			showOffImage.SetActive(!on);
		}

		// 레시피 카드 선택
		public void PressCard()
		{
			if(Card.toggle != null)
			{
				Card.toggle.isOn = true;
			}
		}
	}
}
