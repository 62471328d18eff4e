using Cook2.MVC;
using GameProtocol;

//==============================================
// comment : 레시피 우편 수령 결과 (하나 받기 Res_SetRecipeMailOpen 도 모두 받기 형식 Res_SetRecipeMailOpenAll 로 담는다)
//==============================================
public class RecipeMailRewardModel : IModel
{
	public Res_SetRecipeMailOpenAll m_Reward;

	public RecipeMailRewardModel(Res_SetRecipeMailOpenAll reward)
	{
		m_Reward = reward ?? new Res_SetRecipeMailOpenAll();
	}

	public RecipeMailRewardModel(Res_SetRecipeMailOpen reward)
	{
		m_Reward = new Res_SetRecipeMailOpenAll();
		if (reward == null)
			return;

		m_Reward.Result = reward.Result;
		m_Reward.ProtocolSeq = reward.ProtocolSeq;
		if (reward.NewRecipe != null && reward.NewRecipe.RecipeId > 0)
			m_Reward.NewRecipeList.Add(reward.NewRecipe);
		if (reward.DeleteUnique > 0)
			m_Reward.DeleteUniqueList.Add(reward.DeleteUnique);
	}
}
