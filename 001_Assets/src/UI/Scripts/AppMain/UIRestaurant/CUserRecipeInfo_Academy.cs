using UnityEngine;
using GameProtocol;

//==============================================
// comment : 아카데미(합성)에서 쓰는 레시피 정보
//           m_iLevel 이 m_iMaxLevel(지금의 한계 레벨)에 닿으면 IsMaxLevel,
//           한계 레벨이 테이블의 maxOverLevel 까지 올라갔으면 더 돌파할 수 없음(IsBreakthroughMaxLevel)
//           합성 비용 : 토스트 = 메인 레벨 x 100 x 서브 레시피 등급 합,  와플 = 메인 등급 x 1000
//==============================================
public partial class CUserRecipeInfo
{
	const int TOAST_PRICE_PER_LEVEL = 100;
	const int WAFFLE_PRICE_PER_STAR = 1000;

	// 서버가 준 레시피 정보로 갱신 (합성 결과)
	public void SetPacketData(NRecipeInfo _info)
	{
		if (_info == null)
			return;

		SetRecipeData(_info.RecipeId);
		m_ulRecipeUID = _info.RecipeUniqueId;
		m_iLevel = _info.Level;
		m_iMaxLevel = _info.MaxLevel;
		m_iExp = _info.Exp;
		m_iCookPoint = _info.CookPoint;
		m_iFlavor = Single.Table.GetRecipeFlavor(_info.Level, _info.RareStar) + _info.DeepFlavor;
		m_iAddedQuantity = _info.AddQuantity;
		m_iImprovedFlavor = _info.ImprovedDefault;
		m_bIsProtection = _info.IsProtection;
		SetCoolTime(_info.CoolTimeTicks);
	}

	// 한 번 요리할 때 나오는 수량 (기본 + 늘어난 수량)
	public int GetQuantity()
	{
		return ((m_pRecipeData != null) ? m_pRecipeData.cookQuantity : 0) + m_iAddedQuantity;
	}

	public bool IsMaxLevel()
	{
		return m_iLevel >= m_iMaxLevel;
	}

	public bool IsBreakthroughMaxLevel()
	{
		return m_pRecipeData == null || m_iMaxLevel >= m_pRecipeData.maxOverLevel;
	}

	public int GetMainPrice()
	{
		return Mathf.Max(1, m_iLevel) * TOAST_PRICE_PER_LEVEL;
	}

	public int GetSubPrice()
	{
		return Mathf.Max(1, GetRareStar());
	}

	public int GetWafflePrice()
	{
		return Mathf.Max(1, GetRareStar()) * WAFFLE_PRICE_PER_STAR;
	}

	// 한 메인 카테고리에 드는지 (RecipeData.HasCategory 의 비트 플래그 규칙 : All 은 모두에, All 탭은 모두를)
	public bool HasCategory(Cook2.CRecipeCategory _category)
	{
		if (_category == Cook2.CRecipeCategory.All)
			return m_pRecipeData != null;
		return HasCategory(1 << (int)_category);
	}

	// 카드 덮개 글 : 고른 카드, 고를 수 없는 카드, 보호(잠금)된 카드
	public string GetSelectedText()
	{
		return "選択中";
	}

	public string GetDisableText()
	{
		return "選択不可";
	}

	public string GetLockText()
	{
		return m_bIsProtection ? "保護中" : string.Empty;
	}
}
