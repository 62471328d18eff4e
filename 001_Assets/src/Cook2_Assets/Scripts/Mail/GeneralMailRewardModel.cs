using Cook2.MVC;
using GameProtocol;

//==============================================
// comment : 일반 우편 수령 결과 (하나 받기 Res_SetMailOpen 도 모두 받기 형식 Res_SetMailOpenAll 로 담는다)
//==============================================
public class GeneralMailRewardModel : IModel
{
	public Res_SetMailOpenAll m_Reward;

	public GeneralMailRewardModel(Res_SetMailOpenAll reward)
	{
		m_Reward = reward ?? new Res_SetMailOpenAll();
	}

	public GeneralMailRewardModel(Res_SetMailOpen reward)
	{
		m_Reward = new Res_SetMailOpenAll();
		if (reward == null)
			return;

		m_Reward.Result = reward.Result;
		m_Reward.ProtocolSeq = reward.ProtocolSeq;
		if (reward.DeleteUnique > 0)
			m_Reward.DeleteUniqueList.Add(reward.DeleteUnique);
		if (reward.NewItem != null && reward.NewItem.ItemId > 0)
			m_Reward.NewItemList.Add(reward.NewItem);
		if (reward.NewCobject != null && reward.NewCobject.CobjectId > 0)
			m_Reward.NewCobjectList.Add(reward.NewCobject);
		if (reward.NewChef != null && reward.NewChef.CharacterId > 0)
			m_Reward.NewChefList.Add(reward.NewChef);
		if (reward.NewWaiter != null && reward.NewWaiter.CharacterId > 0)
			m_Reward.NewWaiterList.Add(reward.NewWaiter);
		if (reward.NewMaterial != null && reward.NewMaterial.MaterialId > 0)
			m_Reward.NewMaterialList.Add(reward.NewMaterial);
		if (reward.NewTool != null && reward.NewTool.ToolId > 0)
			m_Reward.NewToolList.Add(reward.NewTool);
		if (reward.TotalGoods != null)
			m_Reward.TotalGoodsList.Add(reward.TotalGoods);
		m_Reward.PremiumEndTimeTicks = reward.PremiumEndTimeTicks;
		m_Reward.TotalPlayerLevel = reward.TotalPlayerLevel;
		m_Reward.TotalPlayerExp = (ulong)System.Math.Max(0, reward.TotalPlayerExp);
	}
}
