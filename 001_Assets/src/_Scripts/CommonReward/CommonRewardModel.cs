using System.Collections.Generic;
using Cook2.MVC;
using GameProtocol;

//==============================================
// comment : 공통 보상창(CommonView_RewardWindow)이 보여줄 보상
//           도전 보상, 우편 수령 결과를 한 형식으로 담는다. 문자열 ID 만 가진 모델은 그 문자열을 보여준다.
//==============================================
public class CommonRewardModel : IModel
{
	public List<NItemInfo>		NewItemList		= new List<NItemInfo>();
	public List<NToolInfo>		NewToolList		= new List<NToolInfo>();
	public List<NMaterialInfo>	NewMaterialList	= new List<NMaterialInfo>();
	public List<NWaiterInfo>	NewWaiterList	= new List<NWaiterInfo>();
	public List<NChefInfo>		NewChefList		= new List<NChefInfo>();
	public List<NCobjectInfo>	NewCobjectList	= new List<NCobjectInfo>();
	public List<NRecipeInfo>	NewRecipeList	= new List<NRecipeInfo>();
	public List<NTotalGoods>	NewGoodsList	= new List<NTotalGoods>();

	public int	ChallengeDescriptionExp;
	public long	PremiumEndTimeTicks;
	public int	NewPlayerExp;
	public uint	QuestId;

	// 보여줄 문자열 (문자열 ID 로 만든 모델)
	public uint	DescriptionStringId;

	public CommonRewardModel()
	{
	}

	public CommonRewardModel(uint descriptionStringId)
	{
		DescriptionStringId = descriptionStringId;
	}

	public CommonRewardModel(Res_RewardChallenge reward)
	{
		if (reward == null)
			return;

		Add(reward.NewGoodsList, reward.NewItemList, reward.NewCobjectList, reward.NewRecipeList, reward.NewMaterialList, reward.NewToolList, reward.NewChefList, reward.NewWaiterList);
		ChallengeDescriptionExp = reward.NewPlayerExp;
		PremiumEndTimeTicks = reward.PremiumEndTimeTicks;
	}

	public CommonRewardModel(Res_AllRewardChallenge reward)
	{
		if (reward == null)
			return;

		for (int i = 0; i < reward.ChallengeRewardDataList.Count; i++)
		{
			NChallengeRewardData data = reward.ChallengeRewardDataList[i];
			if (data == null)
				continue;

			Add(data.NewGoodsList, data.NewItemList, data.NewCobjectList, data.NewRecipeList, data.NewMaterialList, data.NewToolList, data.NewChefList, data.NewWaiterList);
			NewPlayerExp += data.NewPlayerExp;
			if (PremiumEndTimeTicks < data.PremiumEndTimeTicks)
				PremiumEndTimeTicks = data.PremiumEndTimeTicks;
		}
	}

	public CommonRewardModel(Res_SetRecipeMailOpen reward)
	{
		if (reward == null)
			return;

		if (reward.NewRecipe != null && reward.NewRecipe.RecipeId > 0)
			NewRecipeList.Add(reward.NewRecipe);
	}

	public CommonRewardModel(Res_SetRecipeMailOpenAll reward)
	{
		if (reward == null)
			return;

		Add(null, null, null, reward.NewRecipeList, null, null, null, null);
	}

	public CommonRewardModel(Res_SetMailOpen reward)
		: this(new GeneralMailRewardModel(reward).m_Reward)
	{
	}

	public CommonRewardModel(Res_SetMailOpenAll reward)
	{
		if (reward == null)
			return;

		Add(null, reward.NewItemList, reward.NewCobjectList, null, reward.NewMaterialList, reward.NewToolList, reward.NewChefList, reward.NewWaiterList);
		PremiumEndTimeTicks = reward.PremiumEndTimeTicks;
	}

	private void Add(List<NTotalGoods> goods, List<NItemInfo> items, List<NCobjectInfo> cobjects, List<NRecipeInfo> recipes,
		List<NMaterialInfo> materials, List<NToolInfo> tools, List<NChefInfo> chefs, List<NWaiterInfo> waiters)
	{
		if (goods != null)		NewGoodsList.AddRange(goods);
		if (items != null)		NewItemList.AddRange(items);
		if (cobjects != null)	NewCobjectList.AddRange(cobjects);
		if (recipes != null)	NewRecipeList.AddRange(recipes);
		if (materials != null)	NewMaterialList.AddRange(materials);
		if (tools != null)		NewToolList.AddRange(tools);
		if (chefs != null)		NewChefList.AddRange(chefs);
		if (waiters != null)	NewWaiterList.AddRange(waiters);
	}

	// 보여줄 보상이 남았는가
	public bool IsEmpty()
	{
		return NewItemList.Count + NewToolList.Count + NewMaterialList.Count + NewWaiterList.Count + NewChefList.Count
			+ NewCobjectList.Count + NewRecipeList.Count + NewGoodsList.Count <= 0
			&& ChallengeDescriptionExp <= 0 && PremiumEndTimeTicks <= 0 && NewPlayerExp <= 0 && DescriptionStringId == 0;
	}

	public void Clear()
	{
		NewItemList.Clear();
		NewToolList.Clear();
		NewMaterialList.Clear();
		NewWaiterList.Clear();
		NewChefList.Clear();
		NewCobjectList.Clear();
		NewRecipeList.Clear();
		NewGoodsList.Clear();
		ChallengeDescriptionExp = 0;
		PremiumEndTimeTicks = 0;
		NewPlayerExp = 0;
		QuestId = 0;
		DescriptionStringId = 0;
	}
}
