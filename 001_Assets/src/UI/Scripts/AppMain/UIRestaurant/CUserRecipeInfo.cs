using System.Collections.Generic;
using Cook2;
using GameProtocol;
using UnityEngine;

/// <summary>
/// 유저가 가진 레시피 카드 하나: 서버 NRecipeInfo 값 + 테이블 RecipeData
/// </summary>
public partial class CUserRecipeInfo : Cook2.MVC.IModel
{
	public ulong		m_ulRecipeUID;				// 레시피 고유 ID
	public uint			m_uiRecipeID;				// 레시피 테이블 ID
	public RecipeData	m_pRecipeData;				// 테이블 정보
	public int			m_iFlavor;					// 맛 (레벨 맛 + 숨은 맛)
	public int			m_iLevel;
	public int			m_iMaxLevel;				// 한계 돌파 횟수
	public int			m_iExp;
	public int			m_iCookPoint;
	public long			m_pCoolTimeEndTick;			// 쿨타임 끝 (Ticks)
	public int			m_iRemainCoolTime;			// 남은 쿨타임 (초)
	public bool			m_bIsProtection;			// 보호
	public int			m_iAddedQuantity;			// 늘어난 수량
	public int			m_iAddedFlavor;				// 늘어난 맛
	public int			m_iImprovedFlavor;			// 개량 기본 맛
	public float		m_fHunterLike;				// 헌터 선호도
	public bool			m_bHunterLikeOn;
	public bool			m_bToggle;					// 선택 표시
	public int			m_synthesisQuantity;		// 합성 재료로 필요한 수
	public bool			m_bSelectedBookmark_Heart;
	public bool			m_bSelectedBookmark_Sun;
	public bool			m_bSelectedBookmark_Crescent;
	public Timer		m_pTimer = new Timer();		// 쿨타임 타이머

	public CUserRecipeInfo()
	{
	}

	// 테이블 정보만 있는 레시피 (합성 결과, 재료 표시)
	public CUserRecipeInfo(uint _recipeID) : this(_recipeID, 1)
	{
	}

	public CUserRecipeInfo(uint _recipeID, int _quantity)
	{
		SetRecipeData(_recipeID);
		m_synthesisQuantity = _quantity;
		if (m_pRecipeData != null)
			m_iFlavor = m_pRecipeData.flavor;
	}

	public CUserRecipeInfo(NRecipeInfo _info)
	{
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

	public CUserRecipeInfo(ulong _uid, uint _recipeID, int _flavor, int _level, int _maxLevel, int _exp, int _cookPoint,
		bool _isProtection, bool _hunterLikeOn, bool _toggle, long _coolTimeEndTick, int _addedQuantity)
	{
		SetRecipeData(_recipeID);
		m_ulRecipeUID = _uid;
		m_iFlavor = _flavor;
		m_iLevel = _level;
		m_iMaxLevel = _maxLevel;
		m_iExp = _exp;
		m_iCookPoint = _cookPoint;
		m_bIsProtection = _isProtection;
		m_bHunterLikeOn = _hunterLikeOn;
		m_bToggle = _toggle;
		m_iAddedQuantity = _addedQuantity;
		SetCoolTime(_coolTimeEndTick);
	}

	public static CUserRecipeInfo Create(RecipeData _data, ulong _uid, int _flavor, int _level, int _maxLevel, int _exp,
		int _cookPoint, long _coolTimeEndTick, bool _isProtection)
	{
		CUserRecipeInfo info = new CUserRecipeInfo();
		info.m_pRecipeData = _data;
		info.m_uiRecipeID = (_data != null) ? (uint)_data.id : 0;
		info.m_ulRecipeUID = _uid;
		info.m_iFlavor = _flavor;
		info.m_iLevel = _level;
		info.m_iMaxLevel = _maxLevel;
		info.m_iExp = _exp;
		info.m_iCookPoint = _cookPoint;
		info.m_bIsProtection = _isProtection;
		info.SetCoolTime(_coolTimeEndTick);
		return info;
	}

	private void SetRecipeData(uint _recipeID)
	{
		m_uiRecipeID = _recipeID;
		m_pRecipeData = (_recipeID != 0) ? Single.Table.GetRecipeData((int)_recipeID) : null;
	}

	private void SetCoolTime(long _endTick)
	{
		m_pCoolTimeEndTick = _endTick;
		long remain = _endTick - ServerTime.Now.Ticks;
		m_iRemainCoolTime = (remain > 0) ? (int)(remain / System.TimeSpan.TicksPerSecond) : 0;
	}

	// 쿨타임 시작: m_pCoolTimeEndTick 까지 (끝나면 남은 시간 0)
	public void StartCooltime()
	{
		SetCoolTime(m_pCoolTimeEndTick);
		m_pTimer.onComplete.RemoveListener(OnCompleteCoolTime);
		m_pTimer.onComplete.AddListener(OnCompleteCoolTime);
		m_pTimer.Start(m_pCoolTimeEndTick);
	}

	private void OnCompleteCoolTime(Timer _timer)
	{
		m_iRemainCoolTime = 0;
	}

	public uint GetRecipeID()				{ return m_uiRecipeID; }
	public string GetName()					{ return (m_pRecipeData != null) ? m_pRecipeData.name : string.Empty; }
	public int GetRareStar()				{ return (m_pRecipeData != null) ? m_pRecipeData.rareStar : 0; }
	public bool GetPurpleCard()				{ return m_pRecipeData != null && m_pRecipeData.isPurpleCard; }
	public RecipeUseType GetRecipeType()	{ return (m_pRecipeData != null) ? m_pRecipeData.useType : default(RecipeUseType); }
	public CRecipeCategory GetMainCategory()			{ return (m_pRecipeData != null) ? m_pRecipeData.mainCategory : default(CRecipeCategory); }
	public CRecipeFoodCategory GetFoodCategory()		{ return (m_pRecipeData != null) ? m_pRecipeData.foodCategory : default(CRecipeFoodCategory); }
	public int GetVitalPoint()				{ return (m_pRecipeData != null) ? m_pRecipeData.vitalCost : 0; }
	public int GetCookCost()				{ return (m_pRecipeData != null) ? m_pRecipeData.cookCost : 0; }
	public int GetCookPrice()				{ return (m_pRecipeData != null) ? m_pRecipeData.cookPrice : 0; }
	public float GetCookTime()				{ return (m_pRecipeData != null) ? m_pRecipeData.cookTime : 0f; }
	public int GetMaxCookPoint()			{ return (m_pRecipeData != null) ? m_pRecipeData.maxCookPoint : 0; }
	public int GetMaxDeepFlavor()			{ return (m_pRecipeData != null) ? m_pRecipeData.maxDeepFlavor : 0; }
	public string GetResourcePath()			{ return (m_pRecipeData != null) ? m_pRecipeData.resourcePath : string.Empty; }
	public int GetFlavor()					{ return m_iFlavor; }

	// 테마 ID (0 은 기본 테마 10: RecipeData.HasTheme 와 같은 규칙)
	public uint GetThemeID()
	{
		int theme = (m_pRecipeData != null) ? m_pRecipeData.themeID : 0;
		return (uint)((theme != 0) ? theme : 10);
	}

	// 카드 바탕: 레어도(별 수)마다 UI/Image/card1 ~ card5
	public Sprite GetCardSprite()
	{
		int rare = Mathf.Clamp(GetRareStar(), 1, 5);
		return Single.Resource.GetSprite("UI/Image/card" + rare);
	}

	// 레벨 테이블의 경험치는 그 레벨을 마치는 누적값: 현재 레벨 안에서 쌓은 경험치
	public int GetCurrentExp()
	{
		return m_iExp - getLevelExp(m_iLevel - 1);
	}

	// 현재 레벨을 마치는 데 필요한 경험치 (0 이 되지 않게)
	public int GetCurrentMaxExp()
	{
		return Mathf.Max(1, getLevelExp(m_iLevel) - getLevelExp(m_iLevel - 1));
	}

	private int getLevelExp(int _level)
	{
		if (_level <= 0)
			return 0;
		RecipeExperienceData data = Single.Table.GetRecipeExpInfo(_level);
		int rare = GetRareStar();
		if (data == null || data.exp == null || rare < 1 || data.exp.Length < rare)
			return 0;
		return data.exp[rare - 1];
	}

	public Sprite GetRecipeSprite()
	{
		return (m_pRecipeData != null) ? Single.Resource.GetSprite(m_pRecipeData.iconFile) : null;
	}

	// 레벨에 따른 맛을 뺀 숨은 맛
	public int GetDeepFlavor()
	{
		return m_iFlavor - Single.Table.GetRecipeFlavor(m_iLevel, GetRareStar());
	}

	public bool IsMaxFlavor()
	{
		return GetDeepFlavor() >= GetMaxDeepFlavor();
	}

	// 테이블의 최대 수량 (레벨·전문가 보정을 더한 수량이 이것을 넘으면 최대)
	public int MaxQuantity()
	{
		return (m_pRecipeData != null) ? m_pRecipeData.maxQuantity : 0;
	}

	public bool IsMaxQuantity()
	{
		return m_pRecipeData != null && m_pRecipeData.cookQuantity + m_iAddedQuantity >= m_pRecipeData.maxQuantity;
	}

	// 레벨이 한계 돌파 최대치까지 올랐다
	public bool IsMaster()
	{
		return m_pRecipeData != null && m_pRecipeData.maxOverLevel > 0 && m_iLevel >= m_pRecipeData.maxOverLevel;
	}

	// 한계 돌파 레시피는 테이블의 대상 레시피에만 쓸 수 있다
	public bool IsTargetRecipe(CUserRecipeInfo _target)
	{
		if (m_pRecipeData == null || _target == null)
			return false;
		if (m_pRecipeData.targetRecipeID == 0)
			return true;
		return m_pRecipeData.targetRecipeID == _target.m_uiRecipeID;
	}

	public bool HasCategory(int _categoryFlag)				{ return m_pRecipeData != null && m_pRecipeData.HasCategory(_categoryFlag); }
	public bool HasFoodCategory(int _foodCategoryFlag)		{ return m_pRecipeData != null && m_pRecipeData.HasFoodCategory(_foodCategoryFlag); }
	public bool HasTheme(List<uint> _themeIDs)				{ return m_pRecipeData != null && m_pRecipeData.HasTheme(_themeIDs); }
	public bool HasSynthesisFoodCategory(int _foodCategoryFlag)	{ return HasFoodCategory(_foodCategoryFlag); }
	public bool HasSynthesisTheme(List<uint> _themeIDs)		{ return HasTheme(_themeIDs); }

	public bool HasMainCategory(CRecipeCategory _category)
	{
		return _category == CRecipeCategory.All || GetMainCategory() == CRecipeCategory.All || GetMainCategory() == _category;
	}

	public bool HasFoodCategory(CRecipeFoodCategory _category)
	{
		return _category == CRecipeFoodCategory.All || GetFoodCategory() == CRecipeFoodCategory.All || GetFoodCategory() == _category;
	}

	public bool HasBookmark(BookMarkShape _shape)
	{
		switch (_shape)
		{
			case BookMarkShape.HEART:		return m_bSelectedBookmark_Heart;
			case BookMarkShape.SUN:			return m_bSelectedBookmark_Sun;
			case BookMarkShape.CRESCENT:	return m_bSelectedBookmark_Crescent;
		}
		return false;
	}

	public void SetBookmark(BookMarkShape _shape)
	{
		SetBookmark(_shape, true);
	}

	public void RemoveBookmark(BookMarkShape _shape)
	{
		SetBookmark(_shape, false);
	}

	private void SetBookmark(BookMarkShape _shape, bool _on)
	{
		switch (_shape)
		{
			case BookMarkShape.HEART:		m_bSelectedBookmark_Heart = _on;		break;
			case BookMarkShape.SUN:			m_bSelectedBookmark_Sun = _on;			break;
			case BookMarkShape.CRESCENT:	m_bSelectedBookmark_Crescent = _on;		break;
		}
	}
}
