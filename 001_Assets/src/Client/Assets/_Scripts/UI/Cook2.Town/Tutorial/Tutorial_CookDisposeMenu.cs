using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Tutorial
{
	//==============================================
	// comment : 튜토리얼 조리대 메뉴 (조리 중 : 즉시 완성, 완성 : 배식대에 꺼내기)
	//           Open( 모델, 위치 ) : 조리 중인 레시피 메뉴,  Open( 위치 ) : 꺼내기 메뉴,  Close : 숨김
	//==============================================
	public class Tutorial_CookDisposeMenu : CKMonoBehaviour
	{
		public RectTransform Menu;
		public Text RecipeName;
		public Text ImmediatelyCost;
		public Button ImmediatelyButton;
		public Button DistributionButton;

		public void Initialize()
		{
			ImmediatelyButton.interactable = false;
			DistributionButton.interactable = false;
			gameObject.SetActive(false);
		}

		// 조리 중 : 즉시 완성 버튼
		public void Open(TutorialRecipeModel model, Vector2 position)
		{
			if(model != null && model.RecipeData != null)
			{
				RecipeName.text = model.RecipeData.name;
			}
			ImmediatelyCost.text = 1.ToString();

			ImmediatelyButton.gameObject.SetActive(true);
			DistributionButton.gameObject.SetActive(false);
			Show(position);
		}

		// 완성 : 꺼내기 버튼
		public void Open(Vector2 position)
		{
			ImmediatelyButton.gameObject.SetActive(false);
			DistributionButton.gameObject.SetActive(true);
			Show(position);
		}

		public void Close()
		{
			gameObject.SetActive(false);
		}

		private void Show(Vector2 position)
		{
			transform.SetAsLastSibling();
			Menu.anchoredPosition = position;
			gameObject.SetActive(true);
		}
	}
}
