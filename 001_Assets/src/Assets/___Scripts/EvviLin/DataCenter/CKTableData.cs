using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameProtocol;
using Cook2;

//==============================================
// comment : 테이블 매니저 (Single.Table, Single.Data.TableData)
//           모든 XML 테이블을 들고, 로딩씬에서 데이터 매니저를 통해 로드하며,
//           게임의 테이블 조회에 해당 테이블로 답한다.
//==============================================
public partial class CKTableData : CKBaseData
{
	//======================================================================================
	// 1. 테이블
	//=====================================================================================>>
	XMLStringInfoDB						m_pStringInfo				= new XMLStringInfoDB();
	XMLClientVersionInfoDB				m_pClientVersionInfo		= new XMLClientVersionInfoDB();
	CKResourcesTable					m_pResourcesInfo			= new CKResourcesTable();
	XMLAssetBundleInfoDB				m_pAssetBundleInfo			= new XMLAssetBundleInfoDB();
	XMLObjectInfoDB						m_pObjectInfo				= new XMLObjectInfoDB();
	XMLObjectOptionInfoDB				m_pObjectOptionInfo			= new XMLObjectOptionInfoDB();
	XMLLevelDataInfoDB					m_pLevelDataInfo			= new XMLLevelDataInfoDB();
	XMLRecipeInfoDB						m_pRecipeInfo				= new XMLRecipeInfoDB();
	XMLRecipeSlotInfoDB					m_pRecipeSlotInfo			= new XMLRecipeSlotInfoDB();
	XMLRecipeStorageInfoDB				m_pRecipeStorageInfo		= new XMLRecipeStorageInfoDB();
	XMLRecipeExpInfoDB					m_pRecipeExpInfo			= new XMLRecipeExpInfoDB();
	XMLRecipeFlavorInfoDB				m_pRecipeFlavorInfo			= new XMLRecipeFlavorInfoDB();
	XMLRecipeThemeInfoDB				m_pRecipeThemeInfo			= new XMLRecipeThemeInfoDB();
	XMLRecipeCompletionCostInfoDB		m_pRecipeCompletionCostInfo	= new XMLRecipeCompletionCostInfoDB();
	XMLExpertInfoDB						m_pExpertInfo				= new XMLExpertInfoDB();
	XMLSynthesisInfoDB					m_pSynthesisInfo			= new XMLSynthesisInfoDB();
	XMLEventSynthesisInfoDB				m_pEventSynthesisInfo		= new XMLEventSynthesisInfoDB();
	XMLPowderChanceInfoDB				m_pPowderChanceInfo			= new XMLPowderChanceInfoDB();
	XMLCharacterInfoDB					m_pCharacterInfo			= new XMLCharacterInfoDB();
	XMLChefInfoDB						m_pChefInfo					= new XMLChefInfoDB();
	XMLChefLevelInfoDB					m_pChefLevelInfo			= new XMLChefLevelInfoDB();
	XMLChefMealCostInfoDB				m_pChefMealCostInfo			= new XMLChefMealCostInfoDB();
	XMLChefPersonalityInfoDB			m_pChefPersonalityInfo		= new XMLChefPersonalityInfoDB();
	XMLChefTalentInfoDB					m_pChefTalentInfo			= new XMLChefTalentInfoDB();
	XMLShopInfoDB						m_pShopInfo					= new XMLShopInfoDB();
	XMLShopItemInfoDB					m_pShopItemInfo				= new XMLShopItemInfoDB();
	XMLMaterialInfoDB					m_pMaterialInfo				= new XMLMaterialInfoDB();
	XMLToolInfoDB						m_pToolInfo					= new XMLToolInfoDB();
	XMLToolStoreInfoDB					m_pToolStoreInfo			= new XMLToolStoreInfoDB();
	XMLPlantationInfoDB					m_pPlantationInfo			= new XMLPlantationInfoDB();
	XMLPlantTypeInfoDB					m_pPlantTypeInfo			= new XMLPlantTypeInfoDB();
	XMLValidTimeInfoDB					m_pValidTimeInfo			= new XMLValidTimeInfoDB();
	XMLHunterInfoDB						m_pHunterInfo				= new XMLHunterInfoDB();
	XMLBasicChallengeInfoDB				m_pBasicChallengeInfo		= new XMLBasicChallengeInfoDB();
	XMLChanceGroupInfoDB				m_pChanceGroupInfo			= new XMLChanceGroupInfoDB();
	XMLRewardRankInfoDB					m_pRewardRankInfo			= new XMLRewardRankInfoDB();
	XMLRewardPointInfoDB				m_pRewardPointInfo			= new XMLRewardPointInfoDB();
	XMLFriendRewardInfoDB				m_pFriendRewardInfo			= new XMLFriendRewardInfoDB();
	XMLLayoutStoreInfoDB				m_pLayoutStoreInfo			= new XMLLayoutStoreInfoDB();
	XMLThemeInfoDB						m_pThemeInfo				= new XMLThemeInfoDB();
	XMLFloorInfoDB						m_pFloorInfo				= new XMLFloorInfoDB();
	XMLHappyFeverPointInfoDB			m_pHappyFeverPointInfo		= new XMLHappyFeverPointInfoDB();
	XMLRestaurantExpInfoDB				m_pRestaurantExpInfo		= new XMLRestaurantExpInfoDB();
	XMLRestaurantReputationInfoDB		m_pRestaurantReputationInfo	= new XMLRestaurantReputationInfoDB();
	XMLCookPointInfoDB					m_pCookPointInfo			= new XMLCookPointInfoDB();
	XMLVisitTermSecInfoDB				m_pVisitTermSecInfo			= new XMLVisitTermSecInfoDB();
	XMLWaiterInfoDB						m_pWaiterInfo				= new XMLWaiterInfoDB();
	XMLWaiterSkillInfoDB				m_pWaiterSkillInfo			= new XMLWaiterSkillInfoDB();
	XMLWaiterFireInfoDB					m_pWaiterFireInfo			= new XMLWaiterFireInfoDB();
	XMLWaiterMarketInfoDB				m_pWaiterMarketInfo			= new XMLWaiterMarketInfoDB();
	XMLWaiterMealCostInfoDB				m_pWaiterMealCostInfo		= new XMLWaiterMealCostInfoDB();
	XMLWaiterMealMakeCostInfoDB			m_pWaiterMealMakeCostInfo	= new XMLWaiterMealMakeCostInfoDB();
	XMLWaiterSlotExtensionInfoDB		m_pWaiterSlotExtensionInfo	= new XMLWaiterSlotExtensionInfoDB();
	XMLRecommendCostInfoDB				m_pRecommendCostInfo		= new XMLRecommendCostInfoDB();
	XMLQuestInfoDB						m_pQuestInfo				= new XMLQuestInfoDB();
	XMLGuideQuestInfoDB					m_pGuideQuestInfo			= new XMLGuideQuestInfoDB();
	XMLGuideInfoDB						m_pGuideInfo				= new XMLGuideInfoDB();
	XMLGuideCategoryInfoDB				m_pGuideCategoryInfo		= new XMLGuideCategoryInfoDB();
	XMLPackageGroupInfoDB				m_pPackageGroupInfo			= new XMLPackageGroupInfoDB();
	XMLLoginBonusEventInfoDB			m_pLoginBonusEventInfo		= new XMLLoginBonusEventInfoDB();
	XMLReturnUserEventInfoDB			m_pReturnUserEventInfo		= new XMLReturnUserEventInfoDB();
	XMLUrlInfoDB						m_pUrlInfo					= new XMLUrlInfoDB();

	// 로드 순서대로 (key : XML 파일 이름)
	Dictionary<string, CKBaseTable>		m_dicTable					= new Dictionary<string, CKBaseTable>();
	// 로드를 마친 테이블
	HashSet<string>						m_setLoaded					= new HashSet<string>();
	// 서버가 알려준 테이블 버전 (key : XML 파일 이름)
	Dictionary<string, int>				m_dicServerVersion			= new Dictionary<string, int>();

	public CKTableData()
	{
		AddTable(m_pStringInfo);
		AddTable(m_pClientVersionInfo);
		AddTable(m_pResourcesInfo);
		AddTable(m_pAssetBundleInfo);
		AddTable(m_pObjectInfo);
		AddTable(m_pObjectOptionInfo);
		AddTable(m_pLevelDataInfo);
		AddTable(m_pRecipeInfo);
		AddTable(m_pRecipeSlotInfo);
		AddTable(m_pRecipeStorageInfo);
		AddTable(m_pRecipeExpInfo);
		AddTable(m_pRecipeFlavorInfo);
		AddTable(m_pRecipeThemeInfo);
		AddTable(m_pRecipeCompletionCostInfo);
		AddTable(m_pExpertInfo);
		AddTable(m_pSynthesisInfo);
		AddTable(m_pEventSynthesisInfo);
		AddTable(m_pPowderChanceInfo);
		AddTable(m_pCharacterInfo);
		AddTable(m_pChefInfo);
		AddTable(m_pChefLevelInfo);
		AddTable(m_pChefMealCostInfo);
		AddTable(m_pChefPersonalityInfo);
		AddTable(m_pChefTalentInfo);
		AddTable(m_pShopInfo);
		AddTable(m_pShopItemInfo);
		AddTutorialTable();
		AddTable(m_pMaterialInfo);
		AddTable(m_pToolInfo);
		AddTable(m_pToolStoreInfo);
		AddTable(m_pPlantationInfo);
		AddTable(m_pPlantTypeInfo);
		AddTable(m_pValidTimeInfo);
		AddTable(m_pHunterInfo);
		AddTable(m_pBasicChallengeInfo);
		AddTable(m_pChanceGroupInfo);
		AddTable(m_pRewardRankInfo);
		AddTable(m_pRewardPointInfo);
		AddTable(m_pFriendRewardInfo);
		AddTable(m_pLayoutStoreInfo);
		AddTable(m_pThemeInfo);
		AddTable(m_pFloorInfo);
		AddTable(m_pHappyFeverPointInfo);
		AddTable(m_pRestaurantExpInfo);
		AddTable(m_pRestaurantReputationInfo);
		AddTable(m_pCookPointInfo);
		AddTable(m_pVisitTermSecInfo);
		AddTable(m_pWaiterInfo);
		AddTable(m_pWaiterSkillInfo);
		AddTable(m_pWaiterFireInfo);
		AddTable(m_pWaiterMarketInfo);
		AddTable(m_pWaiterMealCostInfo);
		AddTable(m_pWaiterMealMakeCostInfo);
		AddTable(m_pWaiterSlotExtensionInfo);
		AddTable(m_pRecommendCostInfo);
		AddTable(m_pQuestInfo);
		AddTable(m_pGuideQuestInfo);
		AddTable(m_pGuideInfo);
		AddTable(m_pGuideCategoryInfo);
		AddGachaTable();
		AddTable(m_pPackageGroupInfo);
		AddTable(m_pLoginBonusEventInfo);
		AddTable(m_pReturnUserEventInfo);
		AddTable(m_pUrlInfo);
	}

	// 가챠 테이블 (CKTableData_Gacha.cs : 유저 레벨을 보므로 따로)
	partial void AddGachaTable();
	// 튜토리얼 대사 테이블 (CKTableData_Tutorial.cs : 대사를 문자열 테이블에서 찾으므로 따로)
	partial void AddTutorialTable();

	void AddTable(CKBaseTable pTable)
	{
		m_dicTable.Add(pTable.GetFileName(), pTable);
	}

	//======================================================================================
	// 2. 데이터 매니저 (로드, 패치)
	//=====================================================================================>>
	public override void OnFinalize()
	{
		foreach (CKBaseTable pTable in m_dicTable.Values)
			pTable.Initialize();
		m_setLoaded.Clear();
	}

	// 아직 로드하지 않은 테이블 (테이블은 씬에 상관없이 한 번 로드)
	public override Dictionary<string, CKLoadData> GetLoadList(eSceneType eType)
	{
		Dictionary<string, CKLoadData> pList = new Dictionary<string, CKLoadData>();
		foreach (KeyValuePair<string, CKBaseTable> kPair in m_dicTable)
		{
			if (m_setLoaded.Contains(kPair.Key))
				continue;
			pList.Add(kPair.Key, new CKLoadData(eDataType.LocalTable, kPair.Key, kPair.Value.GetByteFileName()));
		}
		return pList;
	}

	// 서버 버전이 가진 버전보다 높은 테이블
	public override Dictionary<string, CKLoadData> GetPatchList()
	{
		Dictionary<string, CKLoadData> pList = new Dictionary<string, CKLoadData>();
		foreach (KeyValuePair<string, int> kPair in m_dicServerVersion)
		{
			CKBaseTable pTable;
			if (false == m_dicTable.TryGetValue(kPair.Key, out pTable))
				continue;
			if (kPair.Value <= GetTableVersion(pTable))
				continue;
			pList.Add(kPair.Key, new CKLoadData(eDataType.LocalTable, kPair.Key, pTable.GetByteFileName()));
		}
		return pList;
	}

	// 패치 : 테이블을 다시 읽는다 (클라이언트에 들어 있는 파일)
	public override void Patch(CKLoadData pInfo, Action<string, CKLoadStartInfo> pStart, Action<string, CKLoadEndInfo> pDone)
	{
		m_setLoaded.Remove(pInfo.m_strName);
		Load(pInfo, pStart, pDone);
	}

	public override void Load(CKLoadData pInfo, Action<string, CKLoadStartInfo> pStart, Action<string, CKLoadEndInfo> pDone)
	{
		if (null != pStart)
			pStart(pInfo.m_strName, new CKLoadStartInfo(pInfo));

		CKLoadEndInfo pResult = LoadTable(pInfo);

		if (false == pResult.IsSuccess)
			Debug.LogError(string.Format("테이블 로드 실패!!! ({0} : {1})", pInfo.m_strName, pResult.m_strError));

		if (null != pDone)
			pDone(pInfo.m_strName, pResult);
	}

	CKLoadEndInfo LoadTable(CKLoadData pInfo)
	{
		CKBaseTable pTable;
		if (false == m_dicTable.TryGetValue(pInfo.m_strName, out pTable))
			return new CKLoadEndInfo(pInfo, eLoadErrorCode.Common_NotFound, "no table " + pInfo.m_strName);

		pTable.Initialize();
		if (false == pTable.LoadBytes(pTable.GetByteFileName()))
		{
			if (null == Resources.Load<TextAsset>(CKBaseTable.TABLE_PATH + pTable.GetFileName())
				&& null == Resources.Load<TextAsset>(CKBaseTable.TABLE_PATH + pTable.GetByteFileName()))
				return new CKLoadEndInfo(pInfo, eLoadErrorCode.Common_NotFound, "no file " + pInfo.m_strName);
			return new CKLoadEndInfo(pInfo, eLoadErrorCode.Common_Parse, "load failed " + pInfo.m_strName);
		}

		m_setLoaded.Add(pInfo.m_strName);
		return new CKLoadEndInfo(pInfo);
	}

	// 모든 테이블을 로드했는가
	public bool IsAllLoad()
	{
		return m_setLoaded.Count == m_dicTable.Count;
	}

	public CKBaseTable GetTable(string strFileName)
	{
		CKBaseTable pTable;
		m_dicTable.TryGetValue(strFileName, out pTable);
		return pTable;
	}

	//======================================================================================
	// 3. 버전
	//=====================================================================================>>
	public void SetServerVersion(IEnumerable<NXMLVersionInfo> pVersionList)
	{
		m_dicServerVersion.Clear();
		if (null == pVersionList)
			return;
		foreach (NXMLVersionInfo pVersion in pVersionList)
		{
			if (null == pVersion || string.IsNullOrEmpty(pVersion.XmlName))
				continue;
			m_dicServerVersion[pVersion.XmlName] = pVersion.XmlVersion;
		}
	}

	public int GetServerVersion(string strFileName)
	{
		int iVersion;
		return m_dicServerVersion.TryGetValue(strFileName, out iVersion) ? iVersion : 0;
	}

	int GetTableVersion(CKBaseTable pTable)
	{
		if (false == m_setLoaded.Contains(pTable.GetFileName()))
			pTable.LoadBytes(pTable.GetByteFileName());
		int iVersion;
		return int.TryParse(pTable.GetTableVersion(), out iVersion) ? iVersion : 0;
	}

	public string GetClientVersion()			{ return m_pClientVersionInfo.GetInfo().ClientVersion; }
	public int GetBuildStamp()					{ return m_pClientVersionInfo.GetInfo().BuildStamp; }
	public string GetClientServiceMode()		{ return m_pClientVersionInfo.GetInfo().ServiceMode; }
	public int GetShowNoticeLevel()				{ return m_pClientVersionInfo.GetInfo().ShowNoticeLevel; }

	//======================================================================================
	// 4. 리소스
	//=====================================================================================>>
	public CKResourcesTableInfo GetResourcesInfo(string strName)
	{
		return m_pResourcesInfo.GetInfo(strName);
	}

	public List<string> GetPreLoadResourcesList(eSceneType eType)
	{
		return m_pResourcesInfo.GetPreLoadList(eType);
	}

	public bool IsLoadedBundlResInfo()
	{
		return m_setLoaded.Contains(m_pAssetBundleInfo.GetFileName());
	}

	public AssetBundleInfo GetBundleInfoToResourceName(string strResourceName)
	{
		return m_pAssetBundleInfo.GetInfoToResourceName(strResourceName);
	}

	//======================================================================================
	// 5. 조회
	//=====================================================================================>>
	// 문자열
	public string GetString(uint iKey)			{ return m_pStringInfo.GetInfo(iKey); }
	public string GetString(int iKey)			{ return m_pStringInfo.GetInfo((uint)iKey); }

	// 오브젝트
	public ObjectInfo GetObjectInfo(uint iKey)	{ return m_pObjectInfo.GetInfo(iKey); }
	public bool IsContainObjectInfo(uint iKey)	{ return m_pObjectInfo.GetContainer().ContainsKey(iKey); }
	public ObjectOptionInfo GetObjectOptionInfo(uint iKey)	{ return m_pObjectOptionInfo.GetInfo(iKey); }
	public bool IsContainObjectOptionInfo(uint iKey)		{ return m_pObjectOptionInfo.GetContainer().ContainsKey(iKey); }

	// 오브젝트가 테마에 속하는가
	public bool IsVaildObjectIDByThemeID(uint iObjectID, int iThemeID)
	{
		if (false == IsContainObjectInfo(iObjectID))
			return false;
		return GetObjectInfo(iObjectID).Theme == iThemeID;
	}

	// 레벨
	public LevelDataInfo GetLevelDataInfo(uint iLevel)		{ return m_pLevelDataInfo.GetInfo(iLevel); }

	// 레시피
	public RecipeData GetRecipeData(int iKey)				{ return m_pRecipeInfo.GetInfo(iKey); }
	public bool IsContainRecipeData(int iKey)				{ return m_pRecipeInfo.GetContainer().ContainsKey(iKey); }
	public Dictionary<int, RecipeData> GetRecipeDatas()		{ return m_pRecipeInfo.GetContainer(); }

	public bool IsVaildRecipeIDByRecipeCategory(int iRecipeID, CRecipeCategory eCategory)
	{
		if (false == IsContainRecipeData(iRecipeID))
			return false;
		return GetRecipeData(iRecipeID).mainCategory == eCategory;
	}

	public int GetFirstRecipeSlotInfo()						{ return m_pRecipeSlotInfo.GetFirstRecipeSlot(); }
	public int GetFirstRecipeStorageSlotInfo()				{ return m_pRecipeSlotInfo.GetFirstRecipeStorageSlot(); }
	public RecipeStorageInfo GetRecipeStorageInfo()			{ return m_pRecipeStorageInfo.GetInfo(); }
	public RecipeExperienceData GetRecipeExpInfo(int iLevel){ return m_pRecipeExpInfo.GetInfo(iLevel); }

	// 레벨, 레어 별 기본 맛
	public int GetRecipeFlavor(int iLevel, int iRareStar)
	{
		RecipeFlavorData pData = m_pRecipeFlavorInfo.GetInfo(iLevel);
		if (null == pData || null == pData.flavors || iRareStar < 1 || iRareStar > pData.flavors.Length)
			return 0;
		return pData.flavors[iRareStar - 1];
	}

	public List<RecipeThemeData> GetRecipeThemeList()		{ return m_pRecipeThemeInfo.GetContainer().Values.ToList(); }
	public List<uint> GetRecipeThemeKeys()					{ return m_pRecipeThemeInfo.GetContainer().Keys.ToList(); }
	public RecipeThemeData GetRecipeThemeData(uint iKey)	{ return m_pRecipeThemeInfo.GetInfo(iKey); }

	// 남은 조리 시간(초)의 즉시 완료 비용 : 남은 시간 이상인 가장 짧은 구간, 없으면 가장 긴 구간
	public int GetRecipeCompletionCost(float fRemainTime)
	{
		RecipeCompletionInfo pFound = null;
		RecipeCompletionInfo pLongest = null;
		foreach (RecipeCompletionInfo pInfo in m_pRecipeCompletionCostInfo.GetContainer().Values)
		{
			if (null == pLongest || pLongest.CookTime < pInfo.CookTime)
				pLongest = pInfo;
			if (pInfo.CookTime >= fRemainTime && (null == pFound || pInfo.CookTime < pFound.CookTime))
				pFound = pInfo;
		}
		if (null == pFound)
			pFound = pLongest;
		return (null == pFound) ? 0 : pFound.Cost;
	}

	// 전문가
	public RecipeExpertData GetRecipeExpertData(int iLevel)	{ return m_pExpertInfo.GetInfo(iLevel); }

	// 전문가 경험치의 레벨 : 필요 경험치를 채운 레벨 수
	public int GetRecipeExpertLevel(float fExp)
	{
		int iLevel = 0;
		foreach (RecipeExpertData pData in m_pExpertInfo.GetContainer().Values)
		{
			if (fExp >= pData.exp && pData.level > iLevel)
				iLevel = pData.level;
		}
		return iLevel;
	}

	// 합성
	public List<RecipeSynthesisData> GetRecipeSynthesisDatas()		{ return m_pSynthesisInfo.GetContainer().Values.ToList(); }
	public List<RecipeSynthesisData> GetEventRecipeSynthesisDatas()	{ return m_pEventSynthesisInfo.GetContainer().Values.ToList(); }
	public RecipeSynthesisData GetEventRecipeSynthesisData(uint iKey)	{ return m_pEventSynthesisInfo.GetInfo(iKey); }
	public List<PowderChanceInfo> GetPowderChanceInfo(uint iRecipeID)	{ return m_pPowderChanceInfo.GetInfo(iRecipeID); }

	// 캐릭터, 셰프
	public CCharacterInfo GetCharacterInfo(uint iKey)						{ return m_pCharacterInfo.GetInfo(iKey); }
	public List<CCharacterInfo> GetCharacterInfoToType(CharacterType eType)	{ return m_pCharacterInfo.GetInfoToType(eType); }
	public ChefAbilityData GetChefAbilityData(uint iKey)					{ return m_pChefInfo.GetInfo(iKey); }
	public ChefLevelData GetChefLevelData(int iLevel)						{ return m_pChefLevelInfo.GetInfo(iLevel); }
	public int GetChefMealCost()											{ return m_pChefMealCostInfo.GetChefMealCost(); }
	public ChefPersonalityData GetChefPersonalityData(uint iKey)			{ return m_pChefPersonalityInfo.GetInfo(iKey); }
	public ChefTalentData GetChefTalentData(uint iKey)						{ return m_pChefTalentInfo.GetInfo(iKey); }

	// 상점
	public ShopInfo GetShopInfo(uint iKey)					{ return m_pShopInfo.GetInfo(iKey); }
	public List<ShopInfo> GetShopInfos()					{ return m_pShopInfo.GetContainer().Values.ToList(); }
	public ShopItemInfo GetShopItemInfo(uint iKey)			{ return m_pShopItemInfo.GetInfo(iKey); }

	// 결제 코드와 마켓의 상점 ID (없으면 0)
	public uint GetShopInfoByChargeCodeAndPlatform(string strChargeCode, MarketType eMarket)
	{
		foreach (ShopInfo pInfo in m_pShopInfo.GetContainer().Values)
		{
			if (pInfo.Market == eMarket && pInfo.ChargeCode == strChargeCode)
				return pInfo.ShopID;
		}
		return 0;
	}

	// 탭과 마켓의 활성 상품 (순서대로)
	public List<ShopInfo> GetShopInfoListByMenuTabAndMarket(CShopMenuTabType eMenuTab, MarketType eMarket)
	{
		return m_pShopInfo.GetContainer().Values
			.Where(v => v.IsActive && v.MenuTab == eMenuTab && v.Market == eMarket)
			.OrderBy(v => v.Order)
			.ToList();
	}

	public List<PackageGroupInfo> GetPackageGroupInfo(uint iKey)	{ return m_pPackageGroupInfo.GetInfo(iKey); }

	// 농장
	public MaterialData GetMaterialData(uint iKey)			{ return m_pMaterialInfo.GetInfo(iKey); }
	public MaterialData GetMaterialData(int iKey)			{ return m_pMaterialInfo.GetInfo((uint)iKey); }
	public ToolData GetToolData(uint iKey)					{ return m_pToolInfo.GetInfo(iKey); }
	public List<ToolData> GetToolDataList()					{ return m_pToolInfo.GetContainer().Values.ToList(); }
	public ToolStoreData GetToolStoreData(uint iKey)		{ return m_pToolStoreInfo.GetInfo(iKey); }
	public PlantationData GetPlantationData(uint iKey)		{ return m_pPlantationInfo.GetInfo(iKey); }
	public List<PlantationData> GetPlantationList()			{ return m_pPlantationInfo.GetContainer().Values.ToList(); }
	public PlantTypeInfo GetPlantationTypeInfo(uint iKey)	{ return m_pPlantTypeInfo.GetInfo(iKey); }
	public FishingValidTimeInfo GetFishingValidTimeInfo()	{ return m_pValidTimeInfo.GetInfo(); }

	// 챌린지
	public HunterInfo GetHunterInfo(uint iKey)						{ return m_pHunterInfo.GetInfo(iKey); }
	public BasicChallengeInfo GetBasicChallengeInfo(uint iKey)		{ return m_pBasicChallengeInfo.GetInfo(iKey); }
	public List<BasicChallengeInfo> GetBasicChallengeInfos()		{ return m_pBasicChallengeInfo.GetContainer().Values.ToList(); }
	public List<ChanceGroupInfo> GetChanceGroupInfo(uint iKey)		{ return m_pChanceGroupInfo.GetInfo(iKey); }
	public List<FriendRewardInfo> GetFriendRewardList()				{ return m_pFriendRewardInfo.GetContainer().Values.ToList(); }

	public List<RewardRankInfo> GetRewardRankInfoByRewardID(uint iRewardID)
	{
		return m_pRewardRankInfo.GetContainer().Where(v => v.RewardID == iRewardID).ToList();
	}

	public List<RewardPointInfo> GetRewardPointInfoByRewardID(uint iRewardID)
	{
		return m_pRewardPointInfo.GetContainer().Where(v => v.Id == (int)iRewardID).ToList();
	}

	// 인테리어
	public LayoutStoreInfo GetLayoutStoreInfo(uint iKey)					{ return m_pLayoutStoreInfo.GetInfo(iKey); }
	public Dictionary<uint, LayoutStoreInfo> GetLayoutStoreInfos()			{ return m_pLayoutStoreInfo.GetContainer(); }
	public ThemeInfo GetThemeInfo(uint iKey)								{ return m_pThemeInfo.GetInfo(iKey); }
	public List<ThemeInfo> GetThemeInfoToValue()							{ return m_pThemeInfo.GetContainer().Values.ToList(); }
	public List<uint> GetThemeInfoToKey()									{ return m_pThemeInfo.GetContainer().Keys.ToList(); }
	public MapExpansionData GetFloorInfo(uint iKey)							{ return m_pFloorInfo.GetInfo(iKey); }
	public Dictionary<uint, MapExpansionData> GetFloorInfos()				{ return m_pFloorInfo.GetContainer(); }

	// 층과 크기의 확장 정보
	public MapExpansionData GetFindFloorInfo(int iFloor, int iSize)
	{
		foreach (MapExpansionData pData in m_pFloorInfo.GetContainer().Values)
		{
			if (pData.Floor == iFloor && pData.Size == iSize)
				return pData;
		}
		return null;
	}

	// 레스토랑
	public HappyFeverPointInfo GetHappyFeverPointInfo()				{ return m_pHappyFeverPointInfo.GetInfo(); }
	public RestaurantExperienceData GetRestaurantExpData(int iLevel)	{ return m_pRestaurantExpInfo.GetInfo(iLevel); }

	// 경험치의 레스토랑 레벨 : 레벨 L 의 exp 는 L+1 이 되는 누적 경험치
	public int GetRestaurantLevel(int iExp)
	{
		int iLevel = 1;
		foreach (RestaurantExperienceData pData in m_pRestaurantExpInfo.GetContainer().Values)
		{
			if (pData.level >= 1 && 0 < pData.exp && iExp >= pData.exp && pData.level + 1 > iLevel)
				iLevel = pData.level + 1;
		}
		return Mathf.Min(iLevel, Mathf.Max(1, m_pRestaurantExpInfo.GetContainer().Count));
	}

	// 평판 포인트 이하에서 가장 가까운 평판 정보
	public RestaurantReputationData GetReputationInfoByCloseReputationPoint(int iPoint)
	{
		RestaurantReputationData pFound = null;
		RestaurantReputationData pLowest = null;
		foreach (RestaurantReputationData pData in m_pRestaurantReputationInfo.GetContainer().Values)
		{
			if (null == pLowest || pData.point < pLowest.point)
				pLowest = pData;
			if (pData.point <= iPoint && (null == pFound || pData.point > pFound.point))
				pFound = pData;
		}
		return pFound ?? pLowest ?? new RestaurantReputationData();
	}

	public float GetRestaurantReputeStar(int iPoint)
	{
		return GetReputationInfoByCloseReputationPoint(iPoint).starCount;
	}

	public CookPointInfo GetCookPointInfo()				{ return m_pCookPointInfo.GetInfo(); }
	public CVisitTermSecData GetVisitTermSecInfo()		{ return m_pVisitTermSecInfo.GetFirstTimeInfo(); }

	// 웨이터
	public WaiterData GetWaiterData(uint iKey)					{ return m_pWaiterInfo.GetInfo(iKey); }
	public WaiterSkillData GetWaiterSkillData(uint iKey)		{ return m_pWaiterSkillInfo.GetInfo(iKey); }
	public bool IsContainWaiterSkillData(uint iKey)				{ return m_pWaiterSkillInfo.GetContainer().ContainsKey(iKey); }
	public WaiterFireInfo GetWaiterFireData(uint iKey)			{ return m_pWaiterFireInfo.GetInfo(iKey); }
	public WaiterMealCostInfo GetWaiterGiveFood(int iLevel)		{ return m_pWaiterMealCostInfo.GetInfo((uint)iLevel); }
	public uint GetWaiterMealMakeCost()							{ return m_pWaiterMealMakeCostInfo.GetCost(); }
	public WaiterSlotExtensionInfo GetWaiterSlotExtensionInfo()	{ return m_pWaiterSlotExtensionInfo.GetFirstWaiterSlotExtensionInfo(); }
	public uint GetRecommendCost()								{ return m_pRecommendCostInfo.GetCost(); }

	public List<WaiterMarketData> GetWaiterMarketListToPromote()
	{
		return m_pWaiterMarketInfo.GetContainer().Values.Where(v => v.Promote).ToList();
	}

	// 퀘스트, 가이드
	public CQuestData GetQuestData(uint iKey)									{ return m_pQuestInfo.GetInfo(iKey); }
	public Dictionary<uint, CQuestData> GetQuestDatas()							{ return m_pQuestInfo.GetContainer(); }
	public bool HasGuideQuestInfoByQuestID(uint iQuestID)						{ return m_pGuideQuestInfo.HasInfosByQuestID(iQuestID); }
	public List<GuideQuestInfo> GetGuideQuestInfoListByQuestID(uint iQuestID)	{ return m_pGuideQuestInfo.GetInfoListByQuestID(iQuestID); }
	public OrcaTable GetOrcaTableData(uint iKey)								{ return m_pGuideInfo.GetData(iKey); }
	public Dictionary<int, GuideCategory> GetGuideTable()						{ return m_pGuideCategoryInfo.GetContainer(); }

	// 이벤트
	public EventLoginBonusData GetLoginBonusEventInfo(uint iKey)					{ return m_pLoginBonusEventInfo.GetInfo(iKey); }
	public ReturnUserEventLoginBonusData GetReturnUserLoginBonusEventInfo(uint iKey)	{ return m_pReturnUserEventInfo.GetInfo(iKey); }

	// 주소
	public URLInfo GetURLInfo()							{ return m_pUrlInfo.GetInfo(); }
}
