using Cook2;
using Cook2.Town;
using GameProtocol;

//==============================================
// comment : 재화 반영 조각 (마을 : 삐요 상점 레시피 구매, 도구 구매, 재료 판매)
//           서버가 보낸 결과를 유저 데이터에 반영 (Single.User)
//==============================================
public partial class CKGoodsUpdater
{
	/// <summary>
	/// 재화 합계 반영 (연출 하나로 모든 재화)
	/// </summary>
	/// <param name="pGoods">서버 재화 합계</param>
	/// <param name="addEffect">재화 연출</param>
	public int TotalGoods(NTotalGoods pGoods, bool addEffect)
	{
		return TotalGoods(pGoods, addEffect, addEffect, addEffect, addEffect);
	}

	/// <summary>
	/// 새로 받은 레시피 더하기
	/// </summary>
	/// <param name="pRecipe">서버 레시피 정보</param>
	/// <param name="addEffect">연출</param>
	public void NewRecipe(NRecipeInfo pRecipe, bool addEffect)
	{
		if (null == pRecipe)
			return;

		AddRecipes(new System.Collections.Generic.List<NRecipeInfo> { pRecipe });
	}

	/// <summary>
	/// 구매 후 서버가 보낸 도구 정보로 보유 개수를 맞춘다 (Qty 는 보유 합계)
	/// </summary>
	/// <param name="pTool">서버 도구 정보</param>
	/// <param name="addEffect">연출</param>
	public void NewTool(NToolInfo pTool, bool addEffect)
	{
		if (null == pTool)
			return;

		ToolModel pToolItem = Single.User.GetToolItem(pTool.ToolId);
		if (null == pToolItem)
		{
			pToolItem = new ToolModel(pTool.ToolId, pTool.Qty);
			Single.User.m_pToolInven.AddItem(pTool.ToolId, pToolItem);
			return;
		}

		pToolItem.SetQuantity(pTool.Qty);
	}

	/// <summary>
	/// 마을 데이터 (마을로 갈 때 서버가 보낸 것) : 창고의 재료, 도구, 농장의 상태
	/// 목록에 있는 농장은 열린 것 (심는 중이면 끝날 시간에 따라 심는 중 / 다 자람, 아니면 빈 밭), 없는 농장은 잠긴 것
	/// </summary>
	/// <param name="pTown">서버 마을 데이터</param>
	public void TownData(RES_LOADTOWN_DATA pTown)
	{
		if (null == pTown)
			return;

		for (int i = 0; i < pTown.MaterialList.Count; ++i)
			SetMaterial(pTown.MaterialList[i]);

		for (int i = 0; i < pTown.ToolList.Count; ++i)
			NewTool(pTown.ToolList[i], false);

		foreach (PlantationModel pPlantation in Single.User.m_pPlantationInven.ToList())
		{
			NPlantationInfo pInfo = pTown.PlantationList.Find(v => v.PlantationId == pPlantation.GetID());
			if (null == pInfo)
				pPlantation.SetUnCultivate();
			else if (false == pInfo.IsPlanting)
				pPlantation.SetCultivate();
			else if (pInfo.PlantingEndTimeTicks > ServerTime.Now.Ticks)
				pPlantation.SetPlantingState(pInfo.CharacterUniqueId, pInfo.ToolId, pInfo.PlantingEndTimeTicks);
			else
				pPlantation.SetCompleteState(pInfo.CharacterUniqueId, pInfo.ToolId);
		}
	}

	/// <summary>
	/// 판매 후 서버가 보낸 재료 정보로 창고의 보유 개수를 맞춘다 (Qty 는 보유 합계)
	/// </summary>
	/// <param name="pMaterial">서버 재료 정보</param>
	public void SetMaterial(NMaterialInfo pMaterial)
	{
		if (null == pMaterial)
			return;

		Single.User.m_pStorage.SetMaterial(new MaterialModel(pMaterial));
		Single.User.m_pStorage.UpdateAllMaterialsQuantity();
	}
}
