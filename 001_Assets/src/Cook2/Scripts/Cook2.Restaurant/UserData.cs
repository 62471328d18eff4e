/*
 * Holds the signed-in user's profile, currencies, timers and counters. It also keeps per category
 * expert experience for the user and for a friend, per recipe cook point values, and content
 * limits. Clear runs from the constructor, resets part of this state and seeds the six food
 * categories, which fixes the keys the expert setters will accept. Lookups for missing keys fall
 * back to zero. Limit checks scan m_LimitList for the content type and compare its end time and
 * level against the server clock and the user's level.
 */
using System.Collections.Generic;
using GameProtocol;

namespace Cook2.Restaurant
{
    public class UserData
    {
        public List<NMapInfo> mapInfo = new List<NMapInfo>();
        public int MonthPayTotal;
        public List<uint> requestHelpSocialUserIdList = new List<uint>();
        public Cook2Network.AlramType eventAlramType;
        public List<NLimitInfo> m_LimitList = new List<NLimitInfo>();
        public string m_UserComment = string.Empty;

        /// <summary>
        /// Field initializers run before this body, so the dictionaries exist when Clear fills
        /// them.
        /// </summary>
        public UserData()
        {
            Clear();
        }

        /// <summary>
        /// Its keys are only those seeded in Clear; setters ignore other categories and getters
        /// return 0 for them.
        /// </summary>
        private Dictionary<CRecipeFoodCategory, float> m_expertExpDic =
            new Dictionary<CRecipeFoodCategory, float>();

        private Dictionary<CRecipeFoodCategory, float> m_expertFriendExpDic =
            new Dictionary<CRecipeFoodCategory, float>();

        /// <summary>
        /// Keyed by recipe ID; unlike the expert dictionaries, it starts empty and accepts any key.
        /// </summary>
        private Dictionary<uint, int> m_recipeCookPointDataDic =
            new Dictionary<uint, int>();

        public int ID { get; set; }
        public string uniqueID { get; set; }
        public string authToken { get; set; }
        public string searchCode { get; set; }
        public int feverpoint { get; set; }
        public int feverChargeRemainedCount { get; set; }
        public int ChargeFeverRemainedTime { get; set; } // 충전 남은 시간
        public long MaxChargeCountFeverRemainedTime { get; set; }
        public long MaxFeverPointRemainedTime { get; set; }
        public long ChefFoodRemainedTime { get; set; }
        public int level { get; set; }
        public int exp { get; set; }
        public string nickname { get; set; }
        public int bodyPowerPoint { get; set; }
        public int maxBodyPowerPoint { get; set; }
        public long maxBodyPowerPointEndTime { get; set; }
        public int cookPoint { get; set; }
        public int maxCookPoint { get; set; }
        public long maxCookPointEndTime { get; set; }
        public int coin { get; set; }
        public int ruby { get; set; }
        public int freeruby { get; set; }
        public int gachaPoint { get; set; }
        public int piyoStamp { get; set; }
        public int magicPoint { get; set; }
        public int pecoriMedal { get; set; }
        public int gachaTicket { get; set; }
        public int blackgachaTicket { get; set; }
        public int friendfoodAlleatStick { get; set; }
        public int friendshefAllpalmStick { get; set; }
        public int makanaiTicket { get; set; }
        public int cpDrink { get; set; }
        public int bathTicket { get; set; }
        public int countRecipeInventory { get; set; }
        public int countRecipeStorage { get; set; }
        public Grid mapGridSize { get; set; }
        public float spawnTimePerSec { get; set; }
        public int reputationPoint { get; set; }
        public int mapSlotCount { get; set; }
        public int friendMaxSlot { get; set; }
        public int newbieMaxSlot { get; set; }
        public int teacherMaxSlot { get; set; }
        public long premiumRemainTimeTicks { get; set; }
        public bool isRewardNewbieGraduation { get; set; }
        public int remainedWaiterFoodCount { get; set; }
        public int waiterSlotCount { get; set; }
        public bool isHelpFriend { get; set; }
        public bool isHelpFriendExist { get; set; }
        public bool isNewQuest { get; set; }
        public bool isCompletePlantion { get; set; }
        public bool isLoginFinished { get; set; }
        public int gmIDCheck { get; set; }
        public int OfflineCoin { get; set; }

        /// <summary>
        /// ID, the tokens, mapInfo, m_LimitList, the cook point dictionary and many counters are
        /// left untouched, so they survive a reset.
        /// </summary>
        public void Clear()
        {
            level = 0;
            exp = 0;
            nickname = string.Empty;
            bodyPowerPoint = 0;
            maxBodyPowerPoint = 1;
            maxBodyPowerPointEndTime = 0;
            cookPoint = 0;
            maxCookPoint = 1;
            maxCookPointEndTime = 0;
            coin = 0;
            ruby = 0;
            freeruby = 0;
            gachaPoint = 0;
            countRecipeInventory = 0;
            mapGridSize = new Grid(5, 5);
            spawnTimePerSec = 10f;
            reputationPoint = 0;
            mapSlotCount = 3;
            premiumRemainTimeTicks = 0L;
            // Assigning through the indexer adds missing keys, so after this the six categories
            // exist with 0 experience.
            m_expertExpDic[CRecipeFoodCategory.Appetizer] = 0;
            m_expertExpDic[CRecipeFoodCategory.Beverage] = 0;
            m_expertExpDic[CRecipeFoodCategory.Dessert] = 0;
            m_expertExpDic[CRecipeFoodCategory.Main_1] = 0;
            m_expertExpDic[CRecipeFoodCategory.Main_2] = 0;
            m_expertExpDic[CRecipeFoodCategory.Soup] = 0;
            requestHelpSocialUserIdList.Clear();
            eventAlramType = Cook2Network.AlramType.Empty;

            // Friend experience is reset along with the rest, while ClearFriendExp can also be
            // called alone to reset only the friend values.
            ClearFriendExp();
        }

        public void ClearFriendExp()
        {
            m_expertFriendExpDic[CRecipeFoodCategory.Appetizer] = 0f;
            m_expertFriendExpDic[CRecipeFoodCategory.Beverage] = 0f;
            m_expertFriendExpDic[CRecipeFoodCategory.Dessert] = 0f;
            m_expertFriendExpDic[CRecipeFoodCategory.Main_1] = 0f;
            m_expertFriendExpDic[CRecipeFoodCategory.Main_2] = 0f;
            m_expertFriendExpDic[CRecipeFoodCategory.Soup] = 0f;
        }

        public void SetRecipeExpertExp(CRecipeFoodCategory category, float exp)
        {
            // A category not seeded by Clear is ignored rather than added.
            if (!m_expertExpDic.ContainsKey(category)) return;

            m_expertExpDic[category] = exp;
        }

        public void SetRecipeExpertFriendExp(CRecipeFoodCategory category, float exp)
        {
            if (!m_expertFriendExpDic.ContainsKey(category))
            {
                return;
            }

            m_expertFriendExpDic[category] = exp;
        }

        public float GetRecipeExpertExp(CRecipeFoodCategory category)
        {
            if (!m_expertExpDic.ContainsKey(category)) return 0;

            return m_expertExpDic[category];
        }

        public float GetRecipeExpertFriendExp(CRecipeFoodCategory category)
        {
            if (!m_expertFriendExpDic.ContainsKey(category)) return 0f;

            return m_expertFriendExpDic[category];
        }

        /// <summary>
        /// Converts the friend's stored experience to a level through the table; an unseeded
        /// category is looked up as 0 experience.
        /// </summary>
        public int GetRecipeExpertFriendLevel(CRecipeFoodCategory category)
        {
            return Single.Table.GetRecipeExpertLevel(GetRecipeExpertFriendExp(category));
        }

        public void SetRecipeCookPointData(uint recipe_id, int cook_point)
        {
            // Inserts or overwrites, so the last value set for a recipe wins.
            if (!m_recipeCookPointDataDic.ContainsKey(recipe_id))
            {
                m_recipeCookPointDataDic.Add(recipe_id, cook_point);
            }
            else
            {
                m_recipeCookPointDataDic[recipe_id] = cook_point;
            }
        }

        public int GetRecipeCookPointData(uint recipe_id)
        {
            // An unknown recipe reads as 0, the same as a recipe stored with 0.
            if (!m_recipeCookPointDataDic.ContainsKey(recipe_id))
            {
                return 0;
            }

            return m_recipeCookPointDataDic[recipe_id];
        }

        public void ClearRecipeCookPointData()
        {
            m_recipeCookPointDataDic.Clear();
        }

        public NLimitInfo GetLimitContentInfo(Cook2Network.LimitType contentType)
        {
            // Returned only when no entry matches; IsPossibleContent counts a result as found only
            // when its ContentType equals the requested type.
            var limitInfo = new NLimitInfo();

            // If the list holds duplicates, the first entry with the matching type wins.
            for (int i = 0; i < m_LimitList.Count; i++)
            {
                if (m_LimitList[i].ContentType != (int) contentType)
                {
                    continue;
                }

                return m_LimitList[i];
            }

            return limitInfo;
        }

        public LimitContentReturn IsPossibleContent(Cook2Network.LimitType contentType)
        {
            NLimitInfo limitInfo = GetLimitContentInfo(contentType);

            // An entry of another type means no limit applies, and the check falls through to OK.
            if (limitInfo.ContentType == (int) contentType)
            {
                // The date check runs first, so an entry blocked by both time and level reports
                // LimitDate; with level 5, LimitLevel 10 and an end time already passed, the
                // result is LimitLevel.
                if (ServerTime.Now.Ticks < limitInfo.LimitEndTimeTicks)
                {
                    return LimitContentReturn.LimitDate;
                }

                if (level < limitInfo.LimitLevel)
                {
                    return LimitContentReturn.LimitLevel;
                }
            }

            return LimitContentReturn.OK;
        }
    }
}
