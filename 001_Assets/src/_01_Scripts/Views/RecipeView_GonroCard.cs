using UnityEngine;
using Cook2.MVC;

/// <summary>
/// 조리대(コンロ)에서 요리를 고르는 레시피 패널의 카드 (RecipeController_GonroCard 가 다룬다)
/// </summary>
public class RecipeView_GonroCard : RecipeView_CommonCard
{
	/// <summary>
	/// 카드 생성
	/// </summary>
	public static RecipeView_GonroCard CreateGonroCard(CUserRecipeInfo recipe)
	{
		var card = Single.Resource.GetGameObject("RecipeView_GonroCard").GetComponent<RecipeView_GonroCard>();

		if (null != card)
		{
			card.Initialize();
			card.SetModel(recipe);
		}

		return card;
	}
}
