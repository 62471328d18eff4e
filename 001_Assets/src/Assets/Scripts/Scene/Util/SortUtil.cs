/*
 * Supplies IComparer implementations that order game lists such as recipes, shops, mail, challenge
 * supporters, food boxes, gacha tabs, challenges and friends, each keyed on one field. Each
 * Compare returns -1, 0 or 1 (or a CompareTo result) and gives 0 on equal keys, so equal items
 * have no guaranteed order under an unstable sort such as List.Sort. The recipe comparer reads the
 * passed objects only for their unique IDs; for every comparison it looks up the stored user
 * recipe record and its table row through the Single singletons. The friend comparer takes its key
 * and direction from a sort type fixed at construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameProtocol;
using Cook2;

namespace Sorter
{
    //レシピ情報の並び替え
    public class SortRecipeUserInfoByOrderASC : IComparer<CUserRecipeInfo>
    {
        /// <summary>
        /// Selected sort key. It is public, so it can be set after construction, including to CP,
        /// which the constructor never chooses.
        /// </summary>
        public CRecipeSortType m_Index;
        /// <summary>
        /// Maps 0 to STAR, 1 to REGISTERDAY, 2 to TASTE and 3 to TIME; any other value leaves
        /// m_Index at the enum's default.
        /// </summary>
        public SortRecipeUserInfoByOrderASC(int _index)
        {
            if (_index == 0)
            {
                m_Index = CRecipeSortType.STAR;
            }
            if (_index == 1)
            {
                m_Index = CRecipeSortType.REGISTERDAY;
            }
            if (_index == 2)
            {
                m_Index = CRecipeSortType.TASTE;
            }
            if (_index == 3)
            {
                m_Index = CRecipeSortType.TIME;
            }
        }

        public int Compare(CUserRecipeInfo _a, CUserRecipeInfo _b)
        {
            int result = 0;

            // Both records are looked up again by unique ID and then matched to their recipe table
            // rows, so each comparison costs four lookups and the keys come from stored data
            // rather than from the passed objects.
            CUserRecipeInfo a = Single.User.GetRecipeInfoByUniqueID(_a.m_ulRecipeUID);
            CUserRecipeInfo b = Single.User.GetRecipeInfoByUniqueID(_b.m_ulRecipeUID);
            RecipeData recipeA = Single.Table.GetRecipeData((int)a.m_uiRecipeID);
            RecipeData recipeB = Single.Table.GetRecipeData((int)b.m_uiRecipeID);

            switch (m_Index)
            {
                // Higher rareStar sorts first: rareStar 5 against 3 gives -1, so the 5-star recipe
                // comes before the 3-star one.
                case CRecipeSortType.STAR:
                    if (recipeA.rareStar < recipeB.rareStar)
                        result = 1;
                    else if (recipeA.rareStar > recipeB.rareStar)
                        result = -1;
                    break;
                // Larger recipe unique IDs sort first: UID 20 against UID 12 gives -1.
                case CRecipeSortType.REGISTERDAY:
                    if (a.m_ulRecipeUID > b.m_ulRecipeUID)
                        result = -1;
                    else if (a.m_ulRecipeUID < b.m_ulRecipeUID)
                        result = 1;
                    break;
                // The only ascending recipe case: lower vitalCost sorts first, so 10 against 30
                // gives -1.
                case CRecipeSortType.CP:
                    if (recipeA.vitalCost < recipeB.vitalCost)
                        result = -1;
                    else if (recipeA.vitalCost > recipeB.vitalCost)
                        result = 1;
                    break;
                // Higher GetFlavor values sort first; GetFlavor is called up to four times per
                // comparison.
                case CRecipeSortType.TASTE:
                    if (a.GetFlavor() < b.GetFlavor())
                        result = 1;
                    else if (a.GetFlavor() > b.GetFlavor())
                        result = -1;
                    break;
                // Longer cookTime sorts first: 120 against 60 gives -1.
                case CRecipeSortType.TIME:
                    if (recipeA.cookTime < recipeB.cookTime)
                        result = 1;
                    else if (recipeA.cookTime > recipeB.cookTime)
                        result = -1;
                    break;
            }

            // Zero both for equal keys and for an m_Index that matches no case.
            return result;
        }
    }

    //店情報の並び替え
    public class SortShopInfoByOrderASC : IComparer<ShopInfo>
    {
        public SortShopInfoByOrderASC()
        {
        }

        /// <summary>
        /// Ascending by Order: a shop with Order 1 comes before one with Order 4.
        /// </summary>
        public int Compare(ShopInfo _a, ShopInfo _b)
        {
            int result = 0;

            if (_a.Order < _b.Order)
            {
                result = -1;
            }
            else if (_b.Order < _a.Order)
            {
                result = 1;
            }
            return result;
        }
    }

    //メール情報の並び替え
    public class SortUserMailInfoByUniqueIDESC : IComparer<UserMailBoxInfo>
    {
        public SortUserMailInfoByUniqueIDESC()
        {
        }

        /// <summary>
        /// Smaller UniqueID sorts first: ID 7 against ID 9 gives -1.
        /// </summary>
        public int Compare(UserMailBoxInfo _a, UserMailBoxInfo _b)
        {
            int result = 0;

            if (_a.UniqueID < _b.UniqueID)
            {
                result = -1;
            }
            else if (_b.UniqueID < _a.UniqueID)
            {
                result = 1;
            }
            return result;
        }

    }

    //チャレンジ支援者の並び替え
    public class SortChallengeSupporterByRanking : IComparer<NChallengeSupporter>
    {
        public SortChallengeSupporterByRanking()
        {
        }

        /// <summary>
        /// Smaller ranking values sort first, so ranking 1 leads the list.
        /// </summary>
        public int Compare(NChallengeSupporter _a, NChallengeSupporter _b)
        {
            int result = 0;

            if (_a.ranking < _b.ranking)
            {
                result = -1;
            }
            else if (_b.ranking < _a.ranking)
            {
                result = 1;
            }
            return result;
        }

    }

    //未受取料理の並び替え
    public class SortUserFoodBoxInfoByRemainTimeDESC : IComparer<UserFoodBoxInfo>
    {
        public SortUserFoodBoxInfoByRemainTimeDESC()
        {
        }

        public int Compare(UserFoodBoxInfo _a, UserFoodBoxInfo _b)
        {
            int result = 0;

            // CompareTo gives ascending order on RemainTimePerSec, so the box with less remaining
            // time comes first.
            result = _a.RemainTimePerSec.CompareTo(_b.RemainTimePerSec);

            return result;
        }

    }

    // Gachaのタブ 
    public class SortGachaEggInfoListByOrder : IComparer<GachaEggInfo>
    {
        public SortGachaEggInfoListByOrder()
        {            
        }

        /// <summary>
        /// Ascending by Order, the same rule the shop comparer uses.
        /// </summary>
        public int Compare(GachaEggInfo _a, GachaEggInfo _b)
        {
            int result = 0;
            
            if (_a.Order < _b.Order)
            {
                result = -1;
            }
            else if (_b.Order < _a.Order)
            {
                result = 1;
            }
            return result;
        }
    }

    // チャレンジのランキング順
    public class SortChallengeListByRank : IComparer<CUserChallengeInfo>
    {
        public SortChallengeListByRank()
        {
        }

        /// <summary>
        /// Ascending by SortRanking: a lower value comes first.
        /// </summary>
        public int Compare(CUserChallengeInfo _a, CUserChallengeInfo _b)
        {
            int result = 0;

            if (_a.SortRanking < _b.SortRanking)
            {
                result = -1;
            }
            else if (_b.SortRanking < _a.SortRanking)
            {
                result = 1;
            }
            return result;
        }
    }

    // 基本のチャレンジの順
    public class SortBasicChallengeListByID : IComparer<CUserChallengeInfo>
    {
        public SortBasicChallengeListByID()
        {
        }

        /// <summary>
        /// Ascending by ChallengeSettingUniqueID: a lower ID comes first.
        /// </summary>
        public int Compare(CUserChallengeInfo _a, CUserChallengeInfo _b)
        {
            int result = 0;

            if (_a.ChallengeSettingUniqueID < _b.ChallengeSettingUniqueID)
            {
                result = -1;
            }
            else if (_b.ChallengeSettingUniqueID < _a.ChallengeSettingUniqueID)
            {
                result = 1;
            }
            return result;
        }
    }

    // ユーザーのフレンドリストの並び替え
    public class SortUserFriendInfoList : IComparer<CUserFriendInfo>
    {
        /// <summary>
        /// Fixed at construction; it selects both the compared field and the direction in Compare.
        /// </summary>
        private CFriendListSortType m_sortType;

        public SortUserFriendInfoList(CFriendListSortType _sortType)
        {
            m_sortType = _sortType;
        }

        public int Compare(CUserFriendInfo _a, CUserFriendInfo _b)
        {
            int result = 0;

            switch(m_sortType)
            {
                // RegistDateTime's own CompareTo supplies the order, and the DESC case below
                // reverses it by swapping the operands.
                case CFriendListSortType.SortByRegistDateASC:
                    result = _a.RegistDateTime.CompareTo(_b.RegistDateTime);
                break;
                case CFriendListSortType.SortByRegistDateDESC:
                    result = _b.RegistDateTime.CompareTo(_a.RegistDateTime);
                break;
                // This case puts the larger LatelyActiveTimePerMinute first: 30 against 5 gives -1
                // for the 30. The DESC case below puts the smaller value first.
                case CFriendListSortType.SortByLatelyActiveTimeASC:
                if (_a.LatelyActiveTimePerMinute < _b.LatelyActiveTimePerMinute)
                {
                    result = 1;
                }
                else if (_b.LatelyActiveTimePerMinute < _a.LatelyActiveTimePerMinute)
                {
                    result = -1;
                }
                break;
                case CFriendListSortType.SortByLatelyActiveTimeDESC:
                if (_a.LatelyActiveTimePerMinute < _b.LatelyActiveTimePerMinute)
                {
                    result = -1;
                }
                else if (_b.LatelyActiveTimePerMinute < _a.LatelyActiveTimePerMinute)
                {
                        result = 1;
                }
                break;
                // In the Level and LikeCount cases, ASC puts smaller values first and DESC puts
                // larger values first.
                case CFriendListSortType.SortByLevelASC:
                if (_a.Level < _b.Level)
                {
                    result = -1;
                }
                else if (_b.Level < _a.Level)
                {
                        result = 1;
                }
                break;
                case CFriendListSortType.SortByLevelDESC:
                if (_a.Level < _b.Level)
                {
                    result = 1;
                }
                else if (_b.Level < _a.Level)
                {
                        result = -1;
                }
                break;
                case CFriendListSortType.SortByLikeCountASC:
                if (_a.LikeCount < _b.LikeCount)
                {
                    result = -1;
                }
                else if (_b.LikeCount < _a.LikeCount)
                {
                        result = 1;
                }
                break;
                case CFriendListSortType.SortByLikeCountDESC:
                if (_a.LikeCount < _b.LikeCount)
                {
                    result = 1;
                }
                else if (_b.LikeCount < _a.LikeCount)
                {
                        result = -1;
                }
                break;
            }

            // A sort type with no case leaves result at 0, so every pair compares equal.
            return result;
        }
    }

}
