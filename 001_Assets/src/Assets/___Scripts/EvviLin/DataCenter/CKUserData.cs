/*
 * Holds the signed-in user's client-side state: profile values, inventories, recipes, friends,
 * quests, mail, town models and many UI flags. Most profile properties read and write the shared
 * m_pUserBasicInfo object, and many setters then raise eventDataChange so listeners can refresh.
 * OnInitialize stores the next local midnight tick counts and registers collection listeners, and
 * OnFinalize unregisters them and releases the plantation inventory. Raising Level recomputes the
 * vital and cook maximums from the level table, pushes boost values, refills both point pools,
 * resets their charge schedules and rechecks quests. RestaurantExp turns an experience total into
 * a level through the table and raises Level before it stores the experience.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2.Town;
using Cook2.Tutorial;
using GameProtocol;
using Cook2.Restaurant;
using Cook2Network;
using JsonFx.Json;
using System.Linq;
using UnityEngine.Events;

public partial class CKUserData : CKBaseData
{
    private const int UPDATE_LIMIT_TIME_PER_SEC = 1;
    private const int PREMIUM_VITAL_POINT = 5;
    private const int PREMIUM_COOK_POINT = 5;
    private const int RECIPE_REWARD_UNIT = 10;
    private const int CHEF_REWARD_UNIT = 5;

    /// <summary>
    /// Six fixed colours in a public static array, so every instance shares it and any writer
    /// changes it for all readers.
    /// </summary>
    public static Color[] RECIPE_FOOD_CATEGORY_COLOR_LIST =
    {
        new Color32(130, 240, 75, 255),
        new Color32(255, 220, 55, 255),
        new Color32(255, 93, 93, 255),
        new Color32(102, 174, 255, 255),
        new Color32(255, 143, 204, 255),
        new Color32(101, 229, 255, 255)
    };


    //==========================================================================
    // 1. 멤버 데이터
    //=========================================================================>>
    public Cook2.Restaurant.UserData m_pUserBasicInfo = new Cook2.Restaurant.UserData();                            // 유저 정보
    public Dictionary<ulong, UserObjectInvenInfo> m_dicObjectInfo = new Dictionary<ulong, UserObjectInvenInfo>();   // 코브젝 인벤토리 관련 정보
    public CKEvent m_pEventRecipeAdd = new CKEvent();
    public Dictionary<ulong, CUserRecipeInfo> m_dicRecipeInfo = new Dictionary<ulong, CUserRecipeInfo>();          // 기록 제조법 관련 정보
    public Cook2.Restaurant.RecipeInventory m_pRecipeStorage = new Cook2.Restaurant.RecipeInventory();              // 제조법 인벤토리
    /// <summary>
    /// Clear empties both of these dictionaries, and it also empties m_dicObjectInfo and
    /// m_dicRecipeInfo.
    /// </summary>
    private Dictionary<uint, int> m_dicPurchasedItem = new Dictionary<uint, int>();                                 // 코브젝 뽑기 관련 정보
    private Dictionary<uint, int> m_dicLimitedItem = new Dictionary<uint, int>();
    public Dictionary<uint, ChanceGroupInfo> m_dicChanceGroupSelected = new Dictionary<uint, ChanceGroupInfo>();

    private uint m_iSelectedRecipeID;

    // 코브젝 뽑기 관련 처리
    public Cook2.CRecipeShowType m_eRecipeShowType;
    public Cook2.BookMarkShape m_eBookMarkShape;

    // 구조가 변경 되었거나 삭제 된 제조법 정보
    public List<ulong> m_pDeleteToRecipeID = new List<ulong>();

    public List<GameProtocol.NLikeRecipeData> m_pLikeRecipe = new List<GameProtocol.NLikeRecipeData>();

    public CKEvent m_pEventChefAdd = new CKEvent();
    private Dictionary<ulong, Cook2.UserCharRetentionInfo> m_dicCharacterInfo = new Dictionary<ulong, Cook2.UserCharRetentionInfo>();
    private Dictionary<ulong, Cook2.UserFoodBoxInfo> m_dicFoodBoxInfo = new Dictionary<ulong, Cook2.UserFoodBoxInfo>();
    private List<ulong> m_pStoringFood = new List<ulong>();
    private Dictionary<uint, GameProtocol.NQuestData> m_dicQuestInfo = new Dictionary<uint, GameProtocol.NQuestData>();
    /// <summary>
    /// Clear does not touch the three dispose dictionaries or their per-kind count maps, so their
    /// contents outlive a Clear call.
    /// </summary>
    public Dictionary<ulong, Cook2.UserObjectDisposeInfo> m_dicDisposeInfo = new Dictionary<ulong, Cook2.UserObjectDisposeInfo>();
    public Dictionary<ulong, Cook2.UserObjectDisposeInfo> m_dicOtherDisposeInfo = new Dictionary<ulong, Cook2.UserObjectDisposeInfo>();
    public Dictionary<ulong, Cook2.UserObjectDisposeInfo> m_dicCacheDisposeInfo = new Dictionary<ulong, Cook2.UserObjectDisposeInfo>();

    public Dictionary<ulong, ulong> m_dicValidTableUID = new Dictionary<ulong, ulong>();

    public List<GameProtocol.NCobjectOptionCobjectTheme> m_pCobjectThemeOption = new List<GameProtocol.NCobjectOptionCobjectTheme>();
    public List<GameProtocol.NCobjectOption> m_pCobjectOption = new List<GameProtocol.NCobjectOption>();
    public List<GameProtocol.NCobjectOptionRecipeCategory> m_pCobjectRecipeCategory = new List<GameProtocol.NCobjectOptionRecipeCategory>();
    public List<GameProtocol.NCobjectOptionRecipeFoodCategory> m_pCobjectRecipeFoodCategory = new List<GameProtocol.NCobjectOptionRecipeFoodCategory>();
    public string m_strWaiterNameToFriend = string.Empty;
    public int m_iWaiterLevelToFriend = 0;
    public ulong m_ulFavoriteWaiterUID = 0;
    public Dictionary<ulong, GameProtocol.NWaiterInfo> m_dicWaiterInfo = new Dictionary<ulong, GameProtocol.NWaiterInfo>();
    public long m_iDeliveryStartDateTicks;      // 총 배달 실행 시간
    public long m_iDeliveryEndDateTicks;        // 배달 완료 시간
    public long m_iNextMidnightDateTimeTicks;
    private int m_FriendFeverPoint = 0;
    private int m_FriendUserId;
    private int m_FriendGameOption;
    public bool m_bIsVisitFriend = false;
    public Cook2.FriendVisitInfo m_pFriendVisitInfo = new Cook2.FriendVisitInfo(0, 0, string.Empty, 0, 10.0f, 0);
    private Dictionary<ulong, Cook2.CUserFriendInfo> m_dicFriendInfo = new Dictionary<ulong, Cook2.CUserFriendInfo>();
    private List<int> m_pFriendSlotReward = new List<int>();
    private Cook2.CUserFriendInfo m_pSelectedFriendInfo;
    private Cook2.CUserFriendInfo m_pPreviousFriendInfo;
    public List<Cook2.CUserFriendInfo> m_pFriendAppliyChecked = new List<Cook2.CUserFriendInfo>();
    private List<uint> m_iFriendRecipeIdList = new List<uint>();
    private List<uint> m_iFriendMainIdList = new List<uint>();
    private List<uint> m_iFriendFoodIdList = new List<uint>();
    private List<uint> m_iFriendThemeIdList = new List<uint>();
    private bool m_bFriendAllCategory = false;
    private bool m_bShowMyRoom = false;
    private List<NMapInfo> m_pFriendMapInfoList = new List<NMapInfo>();
    private string m_FriendUserComment = string.Empty;
    private List<uint> m_pTeacherReward = new List<uint>();
    /// <summary>
    /// Both the user's own map and a visited friend's map start on Floor1.
    /// </summary>
    public Cook2Network.CobjectLocation m_eCurFloor = Cook2Network.CobjectLocation.Floor1;
    public Cook2Network.CobjectLocation m_eCurFriendFloor = Cook2Network.CobjectLocation.Floor1;
    private List<int> m_pWorldSizeUnit = new List<int>();
    public Dictionary<int, NMapScreenShot> m_dicMapScreenShot = new Dictionary<int, NMapScreenShot>();
    private Dictionary<ulong, float> m_dicHunterLikeRecipe = new Dictionary<ulong, float>();
    private Dictionary<ulong, float> m_dicHunterLikeTheme = new Dictionary<ulong, float>();
    private List<NLikeFoodCategoryData> m_pHunterLikeFoodCategory = new List<NLikeFoodCategoryData>();
    private List<NLikeMainCategoryData> m_pHunterLikeMainCategory = new List<NLikeMainCategoryData>();

    // Town 인벤토리
    public ToolInventory m_pToolInven = new ToolInventory();
    public StorageModel m_pStorage = new StorageModel();
    public PiyoShopModel m_pPiyoShop = new PiyoShopModel();
    public ShopModel m_pTownShop = new ShopModel();
    public AcademyModel m_pAcademy = new AcademyModel();
    public CobjectInvenModel m_pTownCobjectInven = new CobjectInvenModel();
    public PlantationInventory m_pPlantationInven = new PlantationInventory();
    public ChefInventory m_pTownChefInven = new ChefInventory();
    public SynthesisInvenModel m_pSynthesisInven = new SynthesisInvenModel();

    public List<RankingData> m_pRankingData = new List<RankingData>();
    public Dictionary<ulong, RankingPecoriData> m_pRankingPecoriData = new Dictionary<ulong, RankingPecoriData>();
    public Dictionary<Cook2.PecoriWords, bool> m_pPecoriWordsShow = new Dictionary<Cook2.PecoriWords, bool>();
    public Dictionary<Cook2.PecoriWords, uint> m_pPecoriWordsString = new Dictionary<Cook2.PecoriWords, uint>();
    public Dictionary<Cook2.PecoriWords, string> m_pPecoriWordsUrl = new Dictionary<Cook2.PecoriWords, string>();
    
    public List<NClearCountReward> RewardList = new List<NClearCountReward>();
    public List<int> m_RewardPremiumList = new List<int>();
    

    public TutorialChapter m_eCurrentTutorialChapter = TutorialChapter.None;

    // 푸드가 나가는 양 늘려주기
    public bool m_bIsFeverMode;
    public ChefEffect m_eChefEffect = ChefEffect.None;
    // 갯수 확인용
    public Dictionary<uint, List<ulong>> m_InvenInfoForCount = new Dictionary<uint, List<ulong>>();
    // 게시판 정산 음식 코브젝 종류별 갯수
    public Dictionary<uint, List<ulong>> m_DisposeInfoForCount = new Dictionary<uint, List<ulong>>();
    // 다른 사람 게시판 정산 음식, 코브젝 종류별 갯수
    public Dictionary<uint, List<ulong>> m_OtherDisposeInfoForCount = new Dictionary<uint, List<ulong>>();

    public List<uint> ThemeList = new List<uint>();

    public bool bFirstTime = true;
    public bool m_HideMoveData = true;
    public List<int> m_FriendHelpList = new List<int>();
    public bool m_ComputeFood = false;
    public System.DateTime m_ComputeStartTime;
    public System.DateTime m_ComputeEndTime;

    public bool bRequestChef;
    public bool bRequestHelpFriend;
    public bool bOpenMailPanel = false;
    public bool bOpenShopPanel = false;
    public ulong TempUserFriendUID = 0;
    // 셰프초대창 한번만 떠야함.
    public bool bCheckChefOnce = true;
    public bool bClickMyRoomBtn = false;

    public bool bLayoutPrevent = false;
    public bool bTownSignPrevent = false;
    public bool bWarpPrevent = false;
    public bool bChefModePrevent = false;
    // 보드에서 레시피를 선택했을 떄, active 상태에 있는 uniqueid 를 담아놓는 변수
    public ulong TempObjectUniuqeId = 0;
    
    // Town 씬 빠져나왔다가 들어왔을 경우..
    public bool bBackFromMyRoom;

    public bool m_TouchedObbemex = false;
    public bool m_SpawnedObbemex = false;
    public float m_CurrentObbemexTime = 0f;
    public long m_ObbemexVisitTime = 0;

    public bool bMoveData;
    
    public bool bPecoriEvent = false;

    public int CoinLack = 0;
    public bool bCoinLackAdd = true;
    public bool bApplyFriendbyCode = false;
    public bool bOpenFinish_MenuBottom = false;
    
    public bool bApplyFriend = false;
    
    public long m_iFoodNextMidnightDateTimeTicks;
    public bool m_ShowFoodStatePopup = true;

    public bool ShowNotice = true;

    /// <summary>
    /// Runs each listener with the user data. Listeners are copied to an array first, so a listener
    /// that subscribes or unsubscribes during the call does not disturb the loop.
    /// </summary>
    public class DataChangeEvent : CKEvent
    {
        public void Invoke(CKUserData param)
        {
            var pList = m_vecListener.ToArray();

            for(int i = 0; i < pList.Length; ++i)
            {
                // Only Action<CKUserData> and UnityAction<CKUserData> listeners are called. A
                // listener of any other delegate type is skipped without an error.
                if (pList[i] is Action<CKUserData> pListener)
                {
                    pListener(param);
                    continue;
                }
                else if (pList[i] is UnityAction<CKUserData> pUnityListener)
                {
                    pUnityListener(param);
                }
            }
        }
    }

    /// <summary>
    /// Three separate channels: general data changes, friend slot limit changes and CP drink
    /// changes. A listener only hears the channel it subscribed to.
    /// </summary>
    public DataChangeEvent eventDataChange = new DataChangeEvent();
    public DataChangeEvent eventFriendMaxSlot = new DataChangeEvent();
    public DataChangeEvent eventCPDrink = new DataChangeEvent();

    // 퀘스트에서 new가 있는지 체크
    public Dictionary<uint, bool> m_QuestNewDic = new Dictionary<uint, bool>();

    // 알람들
    public List<AlramInfo> m_AlramInfoList = new List<AlramInfo>();

    public bool bComeBackToRestaurant = false;

    public Dictionary<uint, int> QuestIdList_Day = new Dictionary<uint, int>();
    public Dictionary<uint, int> QuestIdList_General = new Dictionary<uint, int>();
    public Dictionary<uint, int> QuestIdList_Perori = new Dictionary<uint, int>();

    // 시간순서대로 샀다
    public Dictionary<ulong, Queue<int>> FoodSalesDic = new Dictionary<ulong, Queue<int>>();

    // 웨이터 스킬
    public Dictionary<ulong, Queue<WaiterSkill>> WaiterSkillDic = new Dictionary<ulong, Queue<WaiterSkill>>();
    
    // 보석 체크를 한 번 더 한다.
    public bool FreeRubyZero = false;

    bool bFisrtQuestCheck = true;
    /// <summary>
    /// Starts at RECIPE_REWARD_UNIT, so it begins at 10. It only reuses that constant's value.
    /// </summary>
    int QuestDelayCount = RECIPE_REWARD_UNIT;

    // 게임 접속 후 메뉴북 처음 오픈시, 화살표 바우스 한 번만.
    public bool bFirstGuideArrowShow = true;

    // 레벨업 때.
    public UnityEvent onLevelUpEvent = new UnityEvent();

    public bool m_CheckPremium = false;
    public bool m_ShowTutorialSkipPopup = false;

    int _premiumAddBodyPoint = 0;
    int _premiumAddCookPoint = 0;

    public Dictionary<ulong, CUserChallengeInfo> m_dicChallengeInfo = new Dictionary<ulong, CUserChallengeInfo>();
    public List<ulong> m_pDeleteChallengeID = new List<ulong>();
    public List<GameProtocol.NChallengeSupporter> m_pChallengeSupporter = new List<NChallengeSupporter>();
    public CUserChallengeInfo m_pCompleteChallengeInfo;
    public bool bCompleteEventHunter = false;

    public Dictionary<uint, CCharacterInfo> CollectionChefs = new Dictionary<uint, CCharacterInfo>();
    public Dictionary<uint, RecipeData> CollectionRecipes = new Dictionary<uint, RecipeData>();
    public Dictionary<uint, RecipeData> CollectionSynthesisRecipes = new Dictionary<uint, RecipeData>();
    public List<int> CollectionRecipeRewardHistory = new List<int>();
    public List<int> CollectionChefRewardHistory = new List<int>();
    
    public List<Cook2.UserCharRetentionInfo> friendCharacterRetentionInfoList = new List<UserCharRetentionInfo>();
    public List<Cook2.CUserFoodInfo> friendDisposedFoodInfoList = new List<CUserFoodInfo>();
    public string FriendToDelete = string.Empty;
    
    public Dictionary<ulong, GeneralMailModel> GeneralMailContainer = new();
    public Dictionary<ulong, RecipeMailModel> RecipeMailContainer = new();
    public Dictionary<ulong, FoodMailModel> FoodMailContainer = new();    
    public bool HasGeneralMail = false;
    public bool HasRecipeMail = false;
    public bool HasFoodMail = false;
    public bool bComeBackFromTown = true;
    
    public List<NSetQuestData> QuestDataList = new List<NSetQuestData>();

    // 코브젝 탭에서 플래그가 오픈된 Vector 정보들.
    public Dictionary<Vector2, QuestIconInfo> m_DicQuestIconPos = new Dictionary<Vector2, QuestIconInfo>();
    //======================================================================================
    // 2. 라이브러리 함수
    //=====================================================================================>>
    public override void OnInitialize()
    {
        // The world size units are set up first, then both midnight tick values are computed, then
        // collection listeners are registered. OnFinalize undoes the registration.
        InitiToWorldSizeUnit();
        // 다음 하루(00:00)까지 시간 저장
        SetNextMidnightTime();
        // The food deadline gets its own copy of the next local midnight, kept in
        // m_iFoodNextMidnightDateTimeTicks.
        SetNextMidnightTimeFood();
        RegistCollectionEventListener();
    }

    public override void OnFinalize()
    {
        // Unregisters the listeners that OnInitialize added, then releases the plantation
        // inventory.
        UnRegistCollectionEventListener();
        m_pPlantationInven.Release();
    }

    public override void FrameMove()
    {
    }

    /// <summary>
    /// Empties the per-account containers, reinitialises the town models and zeroes the ticket and
    /// drink counters. Quests, friends, mail, waiters and the dispose dictionaries keep their
    /// values.
    /// </summary>
    public void Clear()
    {
        m_pUserBasicInfo.Clear();
        m_dicObjectInfo.Clear();
        m_dicRecipeInfo.Clear();
        m_pRecipeStorage.ClearItems();
        m_dicPurchasedItem.Clear();
        m_dicLimitedItem.Clear();
        m_dicCharacterInfo.Clear();
        m_dicFoodBoxInfo.Clear();
        m_pStoringFood.Clear();
        m_pToolInven.Initialize();
        m_pStorage.Initialize();
        m_pPiyoShop.Initialize();
        m_pTownShop.Initialize();
        m_pTownCobjectInven.Clear();
        m_pPlantationInven.Initialize();
        m_pSynthesisInven.Initialize();
        m_pTownChefInven.Clear();

        CollectionClear();

        BlackGachaTicket = 0;
        GachaTicket = 0;
        FriendFoodAllEatStick = 0;
        FriendChefAllPalmStick = 0;
        MakanaiTicket = 0;
        CPDrink = 0;
        BathTicket = 0;
    }

    public override Dictionary<string, CKLoadData> GetLoadList(eSceneType eType)
    {
        // An empty list means this data source has nothing to load for any scene.
        return new Dictionary<string, CKLoadData>();
    }

    public override Dictionary<string, CKLoadData> GetPatchList()
    {
        return new Dictionary<string, CKLoadData>();
    }

    /// <summary>
    /// Load and Patch have empty bodies, so neither pStart nor pDone is ever called.
    /// </summary>
    public override void Load(CKLoadData pInfo, System.Action<string, CKLoadStartInfo> pStart, System.Action<string/*strLoadData*/, CKLoadEndInfo/*pResult*/> pDone)
    {
    }

    public override void Patch(CKLoadData pInfo, System.Action<string, CKLoadStartInfo> pStart, System.Action<string/*strLoadData*/, CKLoadEndInfo/*pResult*/> pDone)
    {
    }

    public void SetNextMidnightTimeFood()
    {
        // DateTime.Today.AddDays(1) is 00:00 local time of the next day. Called at 15:00, it gives
        // the tick count of the coming midnight.
        long lCurrentTicks = DateTime.Today.AddDays(1).Ticks;
        // Wrapping the value in a TimeSpan and reading Ticks back returns the same number. The
        // stored value is a DateTime tick count and is fixed until this method runs again.
        TimeSpan Midnight = new TimeSpan(lCurrentTicks);

        m_iFoodNextMidnightDateTimeTicks = Midnight.Ticks;
    }

    public void AddPremiumList(int premiumTime)
    {
        m_RewardPremiumList.Add(premiumTime);
    }

    /// <summary>
    /// Only empties m_RewardPremiumList. It adds nothing.
    /// </summary>
    public void PremiumList()
    {
        m_RewardPremiumList.Clear();
    }

    /// <summary>
    /// ID, UniqueID, AuthToken and SearchCode pass straight through to m_pUserBasicInfo and raise
    /// no change event.
    /// </summary>
    public int ID
    {
        get { return m_pUserBasicInfo.ID; }
        set { m_pUserBasicInfo.ID = value; }
    }

    public string UniqueID
    {
        get { return m_pUserBasicInfo.uniqueID; }
        set { m_pUserBasicInfo.uniqueID = value; }
    }

    public string AuthToken
    {
        get { return m_pUserBasicInfo.authToken; }
        set { m_pUserBasicInfo.authToken = value; }
    }

    public string SearchCode
    {
        get { return m_pUserBasicInfo.searchCode; }
        set { m_pUserBasicInfo.searchCode = value;  }
    }

    public int Feverpoint
    {
        get { return m_pUserBasicInfo.feverpoint; }
        // This setter and the fever and timer setters below store the value and then raise
        // eventDataChange. Every assignment notifies all listeners, even one that writes the same
        // value again.
        set { m_pUserBasicInfo.feverpoint = value; eventDataChange.Invoke(this); }
    }

    public int FeverChargeRemainedCount
    {
        get { return m_pUserBasicInfo.feverChargeRemainedCount; }
        set { m_pUserBasicInfo.feverChargeRemainedCount = value; eventDataChange.Invoke(this); }
    }

    public int ChargeFeverRemainedTime
    {
        get { return m_pUserBasicInfo.ChargeFeverRemainedTime; }
        set { m_pUserBasicInfo.ChargeFeverRemainedTime = value; eventDataChange.Invoke(this); }
    }

    public long MaxChargeCountFeverRemainedTime
    {
        get { return m_pUserBasicInfo.MaxChargeCountFeverRemainedTime; }
        set { m_pUserBasicInfo.MaxChargeCountFeverRemainedTime = value; eventDataChange.Invoke(this); }
    }

    public long MaxFeverPointRemainedTime
    {
        get { return m_pUserBasicInfo.MaxFeverPointRemainedTime; }
        set { m_pUserBasicInfo.MaxFeverPointRemainedTime = value; eventDataChange.Invoke(this); }
    }

    public long ChefFoodRemainedTime
    {
        get { return m_pUserBasicInfo.ChefFoodRemainedTime; }
        set { m_pUserBasicInfo.ChefFoodRemainedTime = value; eventDataChange.Invoke(this); }
    }

    public int MonthPayTotal
    {
        get { return  m_pUserBasicInfo.MonthPayTotal; }
        // Unlike the fever setters, MonthPayTotal raises no event.
        set { m_pUserBasicInfo.MonthPayTotal = value; }
    }

    /// <summary>
    /// An auto-property stored on this object, not in m_pUserBasicInfo.
    /// </summary>
    public PurchaseRestrictionsAgeType CurrentPurchaseAge { get; set; }

    public int Level
    {
        // Clamped to at least 1, so a stored level of 0, as set by InitUserLevel, reads as 1.
        get { return Mathf.Max(1, m_pUserBasicInfo.level); }
        set
        {
            // Only increases do anything. Assigning the same level or a lower one is ignored
            // completely.
            if (m_pUserBasicInfo.level < value)
            {
                // The analytics event sends the level being left. Going from 4 to 5 sends "4".
                // Going up from level 0 sends nothing.
                if (m_pUserBasicInfo.level > 0)
                {
                    var param = new System.Collections.Generic.Dictionary<string, string>();
                    param.Add("level", m_pUserBasicInfo.level.ToString());
                    AppsFlyer.trackRichEvent("af_shop_level_up", param);
                }
                
                // 튜토리얼 진행중 amazon프로모션으로 인한 레벨업-> 모든 서버통신 삭제
                if (Single.Scene.GetCurrentScene() == eSceneType.Tutorial)
                {
                    // In the Tutorial scene only the stored level changes. There is no boost, no
                    // refill, no schedule reset, no event and no quest check.
                    m_pUserBasicInfo.level = value;
                    return;
                }

                // If the old level is 0, the new level is used for both lookups. Both differences
                // are then 0, so no boost is pushed. For example, going from 0 to 3 reads level 3
                // twice.
                LevelDataInfo pOldInfo = Single.Table.GetLevelDataInfo((uint)(m_pUserBasicInfo.level != 0 ? m_pUserBasicInfo.level : value));
                LevelDataInfo pNewInfo = Single.Table.GetLevelDataInfo((uint)value);

                m_pUserBasicInfo.level = value;

                int iDiffVital = pNewInfo.MaxVital - pOldInfo.MaxVital;
                if (0 < iDiffVital)
                {
                    // The boost is the current maximum plus the level gain minus the premium
                    // share. A maximum of 50, a gain of 5 and a premium of 5 gives 50.
                    double fBoostVitalPoint = MaxBodyPowerPoint + iDiffVital - PremiumBoostBodyPoint;
                    // 패킷으로 처리.
                    Single.User.SetBoostValueAtOptionListByBoostType(BoostType.BoostVitalPoint, fBoostVitalPoint);
                }

                // The vital points are refilled to the maximum on every level increase, even when
                // the maximum did not change. This happens after the boost update.
                BodyPowerPoint = MaxBodyPowerPoint;
                
                // With the points full, any pending vital recharge schedule and its countdown are
                // dropped. The scheduler can be absent, so it is null-checked.
                if (TimeScheduler.Instance != null && TimeScheduler.Instance.HasTimeScheduleInfoByType(TimeScheduleType.Charge_Vital))
                {
                    TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Charge_Vital);
                    TimeScheduler.Instance.ClearNextVitalPointLeftTime();
                }                    
                
                // The vital schedule event is sent even when no scheduler instance exists.
                Single.Data.DispatchEvent(new TimeScheduleEvent(TimeScheduleType.Charge_Vital.ToString(), this));

                // This repeats the vital steps for cook points: a boost only when the maximum
                // rose, then a refill, a schedule reset and an event.
                int iDiffCook = pNewInfo.MaxCooking - pOldInfo.MaxCooking;
                if (0 < iDiffCook)
                {
                    // 패킷으로 처리.
                    double fBoostCookPoint = MaxCookPoint + iDiffCook - PremiumBoostCookPoint;
                    Single.User.SetBoostValueAtOptionListByBoostType(BoostType.BoostCookPoint, fBoostCookPoint);
                }

                CookPoint = MaxCookPoint;
                
                if (TimeScheduler.Instance != null && TimeScheduler.Instance.HasTimeScheduleInfoByType(TimeScheduleType.Charge_CookPoint))
                {
                    TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Charge_CookPoint);
                    TimeScheduler.Instance.ClearNextCookPointLeftTime();
                }
                
                Single.Data.DispatchEvent(new TimeScheduleEvent(TimeScheduleType.Charge_CookPoint.ToString(), this));

                // A single data change event is sent after both point pools and schedules are
                // updated.
                eventDataChange.Invoke(this);

                // The level-up UI event fires only when the UI manager exists and the current
                // scene is the restaurant.
                if (CKSingleton<UIManager>.IsExists && Single.Scene.GetCurrentScene() == eSceneType.Restaurant && m_pUserBasicInfo.level > 0)
                {
                    onLevelUpEvent.Invoke();
                }

                // New-quest flags are cleared and then rebuilt, so quests unlocked by the new
                // level can show as new.
                m_QuestNewDic.Clear();
                CheckNewQuest(0, true, QuestKind.Empty);
            }
        }
    }

    /// <summary>
    /// Writes the field directly and skips the setter, so no events or refills run. The next
    /// positive Level assignment then counts as an increase from 0.
    /// </summary>
    public void InitUserLevel()
    {
        m_pUserBasicInfo.level = 0;
    }

    public int RestaurantExp
    {
        get { return m_pUserBasicInfo.exp; }
        set
        {
            // Zero or negative totals are ignored. The experience, the level and the event all
            // stay unchanged.
            if ( value <= 0 ) return;

            int iRestaurantLevel = Single.Table.GetRestaurantLevel(value);
            // The level is raised before the experience is stored, so the full level-up logic and
            // its event run first. If the table maps 1200 to level 6 while Level is 5, Level
            // becomes 6 and then 1200 is stored.
            if (Level < iRestaurantLevel)
            {
                Level = iRestaurantLevel;
            }

            m_pUserBasicInfo.exp = value;
            eventDataChange.Invoke(this);
        }
    }

    public int RestaurantMaxExp
    {
        // Looks up the experience row for the current Level, which is never below 1 because of the
        // clamp in the getter.
        get { return Single.Table.GetRestaurantExpData(Level).exp; }
    }

    public string NickName
    {
        get { return m_pUserBasicInfo.nickname; }
        // A nickname change notifies eventDataChange listeners just like the fever values do.
        set { m_pUserBasicInfo.nickname = value; eventDataChange.Invoke(this); }
    }
}
