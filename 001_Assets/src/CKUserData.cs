/*
 * Wraps the user's basic info record in properties for stamina, cook points, currencies, tickets,
 * slot limits and map data, rejecting or clamping negative values on write and raising
 * eventDataChange on most writes so listeners can refresh. Outside the tutorial, the stamina and
 * cook point maximums come from boost values in the option list. Dropping down from a full stamina
 * or cook point value dispatches a recharge schedule event, and stamina changes also set or clear
 * a local push. The remaining methods read recipe expertise levels and exp through the table,
 * treat stored premium ticks as an absolute end time and format what is left of it, test and
 * assign money by goods type, and delete quest keys from PlayerPrefs either in one pass or in
 * per-frame batches.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Cook2;
using Cook2.Town;
using Cook2Network;
using GameProtocol;
using UnityEngine;

#endregion

#pragma warning disable 660,661

/// <summary>
/// 유저 정보
/// </summary>
public partial class CKUserData : CKBaseData
{
    #region [ Property ]

    /// <summary>
    /// 체력
    /// </summary>
    public int BodyPowerPoint
    {
        // Reads are capped at the current maximum, so a stored value above it shows as the
        // maximum; for example, stored 35 with a maximum of 30 reads as 30.
        get { return Mathf.Min(this.m_pUserBasicInfo.bodyPowerPoint, MaxBodyPowerPoint); }
        set
        {
            // Negative values and values equal to the stored one are ignored, so they raise no
            // event and leave the push schedule as it was.
            if (0 > value)
            {
                return;
            }

            if (this.m_pUserBasicInfo.bodyPowerPoint == value)
            {
                return;
            }

            // The Charge_Vital schedule event is dispatched before the new value is stored. It
            // compares the raw stored value with the maximum, so it fires only when the stored
            // value is exactly the maximum and the new value is lower.
            if (this.m_pUserBasicInfo.bodyPowerPoint.Equals(MaxBodyPowerPoint) &&
                this.m_pUserBasicInfo.bodyPowerPoint > value)
            {
                Single.Data.DispatchEvent(new TimeScheduleEvent(Cook2.TimeScheduleType.Charge_Vital.ToString(), this));
            }

            this.m_pUserBasicInfo.bodyPowerPoint = value;

            eventDataChange.Invoke(this);

            // In the tutorial the change event still fires, but the local push below is neither
            // set nor cleared.
            if (Single.Scene.GetCurrentScene() == eSceneType.Tutorial)
            {
                return;
            }

            // 최대값 보다 낮을 때만 스케줄 다시 설정.
            if (this.m_pUserBasicInfo.bodyPowerPoint < MaxBodyPowerPoint)
            {
                // The push delay is 180 seconds per missing point: with a maximum of 30 and a new
                // value of 27, 3 points are missing and the delay is 540 seconds. The push is set
                // only when the nickname is not empty, because it is filled into the message text,
                // and only when OptionManager.m_Recovery is on.
                int nextVitalCount = MaxBodyPowerPoint - this.m_pUserBasicInfo.bodyPowerPoint;

                if (nextVitalCount > 0 && false == string.IsNullOrEmpty(Single.User.NickName))
                {
                    int sec = nextVitalCount * 180;
                    string strBody = StringUtility.ReplaceByParameter(Single.Table.GetString(15030016), Single.User.NickName);
                    if (OptionManager.m_Recovery)
                    {
                        SelleDorManager.Instance.SetLocalPush(3, sec, strBody, 0, LOCAL_PUSH_TYPE.NONE);
                    }
                }
            }
            else
            {
                // At or above the maximum, the pending push is removed by the same id 3 that the
                // branch above uses when it sets it.
                SelleDorManager.Instance.DeleteLocalPush(3);
            }

        }
    }

    public int MaxBodyPowerPoint
    {
        get
        {
            // The getter reads the stored maximum only in the tutorial. Everywhere else it returns
            // the BoostVitalPoint value from the option list, truncated by the int cast, so the
            // setter below affects reads only in the tutorial scene.
            if (Single.Scene.GetCurrentScene() == eSceneType.Tutorial)
            {
                return this.m_pUserBasicInfo.maxBodyPowerPoint;
            }

            return (int) GetBoostValueAtOptionListByBoostType(BoostType.BoostVitalPoint);
        }
        set
        {
            // Zero and negative maximums are ignored and raise no event.
            if (0 >= value)
            {
                return;
            }

            this.m_pUserBasicInfo.maxBodyPowerPoint = value;
            eventDataChange.Invoke(this);
        }
    }

    public long MaxBodyPowerPointEndTime
    {
        get { return this.m_pUserBasicInfo.maxBodyPowerPointEndTime; }
        set
        {
            this.m_pUserBasicInfo.maxBodyPowerPointEndTime = value;
            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// 체력회복 까지 남은 초
    /// </summary>
    public long BodyPowerPointRemainSeconds
    {
        get
        {
            // Returns 0 when the value is already full or when the stored end time has passed.
            if (BodyPowerPoint >= MaxBodyPowerPoint || ServerTime.Now.Ticks >= MaxBodyPowerPointEndTime)
            {
                return 0;
            }

            TimeSpan diff =
                TimeSpan.FromTicks(MaxBodyPowerPointEndTime) - TimeSpan.FromTicks(ServerTime.Now.Ticks);

            // The second count is cast to long before the integer division by 180. So 1000 seconds
            // left yields 5, and 179 seconds left yields 0.
            long remainSec = (long) diff.TotalSeconds/180;

            return remainSec;
        }
    }

    public string UserComment
    {
        get { return this.m_pUserBasicInfo.m_UserComment; }
        set { this.m_pUserBasicInfo.m_UserComment = value; }
    }

    /// <summary>
    /// CP
    /// </summary>
    public int CookPoint
    {
        get { return Mathf.Min(this.m_pUserBasicInfo.cookPoint, MaxCookPoint); }
        set
        {
            // Follows the same rules as BodyPowerPoint, with negative and unchanged values
            // ignored, but it sets no local push.
            if (0 > value)
            {
                return;
            }

            if (this.m_pUserBasicInfo.cookPoint == value)
            {
                return;
            }

            // Dispatches Charge_CookPoint, before the value is stored, only when the raw stored
            // value equals the maximum exactly and the new value is lower.
            if (this.m_pUserBasicInfo.cookPoint.Equals(MaxCookPoint) &&
                this.m_pUserBasicInfo.cookPoint > value)
            {
                Single.Data.DispatchEvent(new TimeScheduleEvent(Cook2.TimeScheduleType.Charge_CookPoint.ToString(), this));
            }

            this.m_pUserBasicInfo.cookPoint = value;

            eventDataChange.Invoke(this);
        }
    }

    public int MaxCookPoint
    {
        get
        {
            // Outside the tutorial the BoostCookPoint boost value replaces the stored maximum, so
            // the stored maximum is read only in the tutorial.
            if (Single.Scene.GetCurrentScene() == eSceneType.Tutorial)
            {
                return this.m_pUserBasicInfo.maxCookPoint;
            }

            return (int)GetBoostValueAtOptionListByBoostType(BoostType.BoostCookPoint);
        }
        set
        {
            if (0 >= value)
            {
                return;
            }

            this.m_pUserBasicInfo.maxCookPoint = value;
            eventDataChange.Invoke(this);
        }
    }

    public long MaxCookPointEndTime
    {
        get { return this.m_pUserBasicInfo.maxCookPointEndTime; }
        set
        {
            this.m_pUserBasicInfo.maxCookPointEndTime = value;
            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// CP 회복 까지 남은 초
    /// </summary>
    public long CookPointRemainSeconds
    {
        get
        {
            if (CookPoint >= MaxCookPoint || ServerTime.Now.Ticks >= MaxCookPointEndTime)
            {
                return 0;
            }

            TimeSpan diff = TimeSpan.FromTicks(MaxCookPointEndTime) - TimeSpan.FromTicks(ServerTime.Now.Ticks);

            // Divides by 60 rather than 180: 1000 seconds left yields 16.
            long remainSec = (long) diff.TotalSeconds/60;

            return remainSec;
        }
    }

    /// <summary>
    /// 코인
    /// </summary>
    public int Coin
    {
        get { return this.m_pUserBasicInfo.coin; }
        set
        {
            // A clamp that uses the value as its own upper bound only lifts negatives to 0. So -5
            // stores 0, and 12 stores 12; the same pattern is used by the currency setters below.
            this.m_pUserBasicInfo.coin = Mathf.Clamp(value, 0, value);
            // When CoinLack is positive and bCoinLackAdd is set, CoinLack is subtracted after the
            // clamp. For example, assigning 100 with CoinLack 30 stores 70, and Coin then reads
            // back 70.
            if (CoinLack > 0)
            {
                if (bCoinLackAdd)
                    this.m_pUserBasicInfo.coin -= CoinLack;
            }

            // 이벤트 발생시킴.
            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// 루비
    /// </summary>
    public int Ruby
    {
        get { return this.m_pUserBasicInfo.ruby; }
        set
        {
            this.m_pUserBasicInfo.ruby = Mathf.Clamp(value, 0, value);

            // 이벤트 발생시킴.
            eventDataChange.Invoke(this);
        }
    }

    public int FreeRuby
    {
        get { return this.m_pUserBasicInfo.freeruby; }
        set
        {
            // Unlike Ruby, the value is stored without a clamp, so a negative FreeRuby is kept as
            // given.
            this.m_pUserBasicInfo.freeruby = value;

            // 이벤트 발생시킴.
            eventDataChange.Invoke(this);
        }
    }

    public int GachaPoint
    {
        get { return this.m_pUserBasicInfo.gachaPoint; }
        set
        {
            this.m_pUserBasicInfo.gachaPoint = Mathf.Clamp(value, 0, value);

            // 이벤트 발생시킴.
            eventDataChange.Invoke(this);
        }
    }

    public int PecoriMedal
    {
        get { return this.m_pUserBasicInfo.pecoriMedal; }
        set
        {
            this.m_pUserBasicInfo.pecoriMedal = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    public int MagicPoint
    {
        get { return this.m_pUserBasicInfo.magicPoint; }
        set
        {
            this.m_pUserBasicInfo.magicPoint = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    public int PiyoStamp
    {
        get { return this.m_pUserBasicInfo.piyoStamp; }
        set
        {
            this.m_pUserBasicInfo.piyoStamp = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    public int GachaTicket
    {
        get { return this.m_pUserBasicInfo.gachaTicket; }
        set
        {
            this.m_pUserBasicInfo.gachaTicket = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    public int BlackGachaTicket
    {
        get { return this.m_pUserBasicInfo.blackgachaTicket; }
        set
        {
            this.m_pUserBasicInfo.blackgachaTicket = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    public int FriendFoodAllEatStick
    {
        get { return this.m_pUserBasicInfo.friendfoodAlleatStick; }
        set
        {
            this.m_pUserBasicInfo.friendfoodAlleatStick = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    public int FriendChefAllPalmStick
    {
        get { return this.m_pUserBasicInfo.friendshefAllpalmStick; }
        set
        {
            this.m_pUserBasicInfo.friendshefAllpalmStick = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    public int MakanaiTicket
    {
        get { return this.m_pUserBasicInfo.makanaiTicket; }
        set
        {
            this.m_pUserBasicInfo.makanaiTicket = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    public int CPDrink
    {
        get { return this.m_pUserBasicInfo.cpDrink; }
        set
        {
            this.m_pUserBasicInfo.cpDrink = Mathf.Clamp(value, 0, value);
            eventDataChange.Invoke(this);
            // CPDrink raises eventCPDrink after the general change event, so listeners of either
            // event see the new value.
            eventCPDrink.Invoke(this);
        }
    }

    public int BathTicket
    {
        get { return this.m_pUserBasicInfo.bathTicket; }
        set
        {
            this.m_pUserBasicInfo.bathTicket = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// 레시피 가방 큐브 수
    /// </summary>
    public int CountRecipeInventory
    {
        get { return this.m_pUserBasicInfo.countRecipeInventory; }
        set
        {
            // After the clamp, any open recipe views update their capacity display, and the change
            // event is raised last.
            this.m_pUserBasicInfo.countRecipeInventory = Mathf.Clamp(value, 0, value);

            // The recipe panel is looked up only when the UIManager singleton exists and both
            // UIRestaurant and UIPanel are non-null, and Get may still return no panel.
            if (CKSingleton<UIManager>.IsExists && Single.UIRestaurant != null && Single.UIPanel != null)
            {
                RecipePanel panel = Single.UIPanel.Get<RecipePanel>();
                if (panel != null)
                {
                    panel.UpdateRecipeInvenMaxCount();
                }
            }

            // Each of the three academy windows is found by a scene-wide FindObjectOfType search
            // on every assignment. Only the first active instance of each type is refreshed, and a
            // window that is not present is skipped.
            AcademyView_MainRecipeWindow window = UnityEngine.Object.FindObjectOfType(typeof (AcademyView_MainRecipeWindow)) as AcademyView_MainRecipeWindow;
            if(window != null)
            {
                window.UpdateCapacityLabel();
            }

            AcademyView_SubRecipeWindow subwindow = UnityEngine.Object.FindObjectOfType(typeof (AcademyView_SubRecipeWindow)) as AcademyView_SubRecipeWindow;
            if(subwindow != null)
            {
                subwindow.UpdateCapacityLabel();
            }

            AcademyView_PowderRecipeWindow powwindow = UnityEngine.Object.FindObjectOfType(typeof (AcademyView_PowderRecipeWindow)) as AcademyView_PowderRecipeWindow;
            if(powwindow != null)
            {
                powwindow.UpdateCapacityLabel();
            }

            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// 레시피 창고 큐브 수
    /// </summary>
    public int CountRecipeStorage
    {
        get { return this.m_pUserBasicInfo.countRecipeStorage; }
        set
        {
            this.m_pUserBasicInfo.countRecipeStorage = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// 맵 크기
    /// </summary>
    public Grid MapGridSize
    {
        get
        {
            // While visiting a friend, the getter builds a square grid from the map size of the
            // friend floor in m_eCurFriendFloor; for example, MapSize 8 gives an 8 by 8 grid.
            if (IsVisitFriend())
            {
                NMapInfo mapInfo = Single.User.GetFriendMapInfo(Single.User.m_eCurFriendFloor);

                var grid = new Grid(mapInfo.MapSize, mapInfo.MapSize);

                return grid;
            }
            else
            {
                return this.m_pUserBasicInfo.mapGridSize;
            }
        }
        set
        {
            // The setter always writes the user's own grid, even during a visit, so the value read
            // back can differ from the value assigned.
            this.m_pUserBasicInfo.mapGridSize = value;

            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// 지능석이 1초에 생기는 양
    /// </summary>
    public float SpawnTimePerSec
    {
        get { return this.m_pUserBasicInfo.spawnTimePerSec; }
        set
        {
            // The float clamp works the same way, so -0.5 stores 0.
            this.m_pUserBasicInfo.spawnTimePerSec = Mathf.Clamp(value, 0f, value);

            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// 식당의 명성
    /// </summary>
    public int ReputationPoint
    {
        get {
            // The result adds the BoostReputation boost, truncated to int, to the stored base. For
            // example, base 100 with a boost of 20.7 gives 120.
            int point = this.m_pUserBasicInfo.reputationPoint + (int)GetBoostValueAtOptionListByBoostType (BoostType.BoostReputation);

            // Character skill reputation is added only in the Restaurant scene and only when a
            // CharacterManager instance exists.
            if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && CharacterManager.Instance != null)
                point += (int)CharacterManager.Instance.ReputationSkillPoint ();

            return point;
        }
        set {
            // Only the base is stored, so assigning 100 with a boost of 20 reads back 120, and
            // writing a read value back adds the bonuses a second time.
            this.m_pUserBasicInfo.reputationPoint = Mathf.Clamp(value, 0, Int32.MaxValue);

            // This is the one setter in the file that checks the event for null before invoking
            // it.
            if (eventDataChange != null)
                eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// 내식당 슬롯 최대 수.
    /// </summary>
    public int MapSlotCount
    {
        get { return this.m_pUserBasicInfo.mapSlotCount; }
        set
        {
            // Negative and unchanged counts are ignored, so repeated assignments raise no event.
            if (0 > value)
                return;

            if (this.m_pUserBasicInfo.mapSlotCount.Equals(value))
                return;

            this.m_pUserBasicInfo.mapSlotCount = value;

            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// 친구 최대 슬롯.
    /// </summary>
    public int FriendMaxSlot
    {
        get { return this.m_pUserBasicInfo.friendMaxSlot; }
        set
        {
            if (0 > value)
                return;

            if (this.m_pUserBasicInfo.friendMaxSlot.Equals(value))
                return;

            this.m_pUserBasicInfo.friendMaxSlot = value;

            eventDataChange.Invoke(this);
            // eventFriendMaxSlot fires only after a real change, and after the general change
            // event.
            eventFriendMaxSlot.Invoke(this);
        }
    }

    /// <summary>
    /// 수강생 최대 슬롯.
    /// </summary>
    public int NewbieMaxSlot
    {
        get { return this.m_pUserBasicInfo.newbieMaxSlot; }
        set {
            this.m_pUserBasicInfo.newbieMaxSlot = Mathf.Clamp(value, 0, value);

            eventDataChange.Invoke(this);
        }
    }

    public int TeacherMaxSlot
    {
        get { return this.m_pUserBasicInfo.teacherMaxSlot; }
        set {
            // Negatives are ignored, but unlike MapSlotCount an unchanged value still raises the
            // change event.
            if (0 > value)
            {
                return;
            }

            this.m_pUserBasicInfo.teacherMaxSlot = value;
            eventDataChange.Invoke(this);
        }
    }

    public bool IsRewardNewbieGraduation
    {
        get { return this.m_pUserBasicInfo.isRewardNewbieGraduation; }
        set { 
            this.m_pUserBasicInfo.isRewardNewbieGraduation = value;
            eventDataChange.Invoke(this);
        }
    }

    public List<NMapInfo> MapInfo
    {
        get { return this.m_pUserBasicInfo.mapInfo; }
        set
        {
            // A null list is rejected. Otherwise the given list instance itself is stored, so
            // later edits to it show through without an event.
            if (null == value)
            {
                return;
            }

            this.m_pUserBasicInfo.mapInfo = value;
            eventDataChange.Invoke(this);
        }
    }

    /// <summary>
    /// These pass-through properties, and UserComment above, store values as given and raise no
    /// change event.
    /// </summary>
    public int RemainedWaiterFoodCount
    {
        get { return this.m_pUserBasicInfo.remainedWaiterFoodCount; }
        set { this.m_pUserBasicInfo.remainedWaiterFoodCount = value; }
    }

    public int WaiterSlotCount
    {
        get { return this.m_pUserBasicInfo.waiterSlotCount; }
        set { this.m_pUserBasicInfo.waiterSlotCount = value; }
    }

    public int OfflineCoin
    {
        get { return this.m_pUserBasicInfo.OfflineCoin; }
        set { this.m_pUserBasicInfo.OfflineCoin = value; }
    }

    public bool IsHelpFriend
    {
        get { return this.m_pUserBasicInfo.isHelpFriend; }
        set { this.m_pUserBasicInfo.isHelpFriend = value; }
    }

    public bool IsHelpFriendExist
    {
        get { return this.m_pUserBasicInfo.isHelpFriendExist; }
        set { this.m_pUserBasicInfo.isHelpFriendExist = value; }
    }

    public bool IsNewQuest
    {
        get { return this.m_pUserBasicInfo.isNewQuest; }
        set { this.m_pUserBasicInfo.isNewQuest = value; }
    }

    public int GmIDCheck
    {
        get { return this.m_pUserBasicInfo.gmIDCheck; }
        set { this.m_pUserBasicInfo.gmIDCheck = value; }
    }

    /// <summary>
    /// IsCompletePlantation is kept on this object rather than in the basic info record.
    /// </summary>
    public bool IsCompletePlantation { get; set; }

    public AlramType EventAlramType
    {
        get { return this.m_pUserBasicInfo.eventAlramType; }
        set { this.m_pUserBasicInfo.eventAlramType = value; }
    }

    #endregion

    #region [ 도움을 받은 소셜 유저 목록 ]

    public void SetRequestHelpSocialUserId(uint user_id)
    {
        // A user id already in the list is not added a second time.
        if (this.m_pUserBasicInfo.requestHelpSocialUserIdList.Contains(user_id) == false)
        {
            this.m_pUserBasicInfo.requestHelpSocialUserIdList.Add(user_id);
        }
    }

    public List<uint> GetRequestHelpSocialUserIdList()
    {
        // The stored list itself is returned, so additions made through it bypass the duplicate
        // check above.
        return this.m_pUserBasicInfo.requestHelpSocialUserIdList;
    }

    public void ClearRequestHelpSocialUserIdList()
    {
        this.m_pUserBasicInfo.requestHelpSocialUserIdList.Clear();
    }

    #endregion

    #region [ 식당 점수 ]

    public float GetRestaurantStarCount()
    {
        // The star count is looked up from the full ReputationPoint, which includes the boost and
        // any skill bonus.
        return Single.Table.GetRestaurantReputeStar(this.ReputationPoint);
    }

    #endregion

    #region [ Recipe Expert Exp ]

    public void SetRecipeExpertExp(CRecipeFoodCategory category, float exp)
    {
        // Only the user's own exp raises the change event; the friend exp setter and
        // ClearFriendExp below raise none.
        this.m_pUserBasicInfo.SetRecipeExpertExp(category, exp);

        eventDataChange.Invoke(this);
    }

    public void ClearFriendExp()
    {
        this.m_pUserBasicInfo.ClearFriendExp();
    }

    public void SetRecipeExpertFriendExp(CRecipeFoodCategory category, float exp)
    {
        this.m_pUserBasicInfo.SetRecipeExpertFriendExp(category, exp);
    }

    /// <summary>
    /// 0 레벨이면 테이블에 값이 없기 때문.. 얻어올 때 체크 해야함.
    /// </summary>
    /// <param name="category"> </param>
    /// <returns> </returns>
    public int GetRecipeExpertLevel(CRecipeFoodCategory category)
    {
        // The All category returns level 0 without a table lookup.
        if (category == CRecipeFoodCategory.All)
        {
            return 0;
        }
        else
        {
            return Single.Table.GetRecipeExpertLevel(this.m_pUserBasicInfo.GetRecipeExpertExp(category));
        }
    }

    public int GetRecipeExpertFriendLevel(CRecipeFoodCategory category)
    {
        return Single.Table.GetRecipeExpertLevel(this.m_pUserBasicInfo.GetRecipeExpertFriendExp(category));
    }

    /// <summary>
    /// 레시피 셰프 단위의 Cuttent EXP
    /// </summary>
    /// <returns> </returns>
    public float GetRecipeExpertCurrentExp(CRecipeFoodCategory category)
    {
        float totalExp = this.m_pUserBasicInfo.GetRecipeExpertExp(category);

        // The row for level minus one holds the cumulative exp already passed. With a total of 250
        // at level 3 and an exp of 200 in row 2, the result is 50; if that row is null, the total
        // is returned.
        RecipeExpertData curData = Single.Table.GetRecipeExpertData(GetRecipeExpertLevel(category) - 1);

        return (curData != null) ? totalExp - curData.exp : totalExp;
    }

    public float GetRecipeExpertCurrentFriendExp(CRecipeFoodCategory category)
    {
        float totalExp = this.m_pUserBasicInfo.GetRecipeExpertFriendExp(category);

        RecipeExpertData curData = Single.Table.GetRecipeExpertData(GetRecipeExpertFriendLevel(category) - 1);

        return (curData != null) ? totalExp - curData.exp : totalExp;
    }

    /// <summary>
    /// 레시피 셰프 단위의 Max EXP Return 0 If CKUserData's Maximum Reputation Level
    /// </summary>
    /// <returns> </returns>
    public float GetRecipeExpertMaxExp(CRecipeFoodCategory category)
    {
        int totalLv = GetRecipeExpertLevel(category);

        // At level 0 the exp of row 0 is returned as is.
        if (totalLv == 0)
        {
            return Single.Table.GetRecipeExpertData(totalLv).exp;    
        }
        else if (Single.Table.GetRecipeExpertData(totalLv).exp == 0f)
        {
            return 0f;
        }

        // The exp span of the current level: 500 in the level's row minus 200 in the row below
        // gives 300.
        return Single.Table.GetRecipeExpertData(totalLv).exp - Single.Table.GetRecipeExpertData(totalLv - 1).exp;
    }

    public float GetRecipeExpertFriendMaxExp(CRecipeFoodCategory category)
    {
        int totalLv = GetRecipeExpertFriendLevel(category);

        if (totalLv == 0)
        {
            return Single.Table.GetRecipeExpertData(totalLv).exp;    
        }

        // Uses friend exp with the same row differences; at level 0 it returns the exp of row 0.
        return Single.Table.GetRecipeExpertData(totalLv).exp - Single.Table.GetRecipeExpertData(totalLv - 1).exp;
    }

    #endregion

    #region [ Recipe Cook Point ]

    public void SetRecipeCookPointData(uint recipe_id, int cook_point)
    {
        // Setting a value raises the change event; ClearRecipeCookPointData below raises none.
        this.m_pUserBasicInfo.SetRecipeCookPointData(recipe_id, cook_point);

        eventDataChange.Invoke(this);
    }

    public int GetRecipeCookPointData(uint recipe_id)
    {
        return this.m_pUserBasicInfo.GetRecipeCookPointData(recipe_id);
    }

    public void ClearRecipeCookPointData()
    {
        this.m_pUserBasicInfo.ClearRecipeCookPointData();
    }

    #endregion

    #region [ Timer Time Correction (Completion + Offset) ]
    public void ResetTimerRecipeList()
    {
        // Each recipe timer is completed first, and ResetTimeToRecipeInfo then runs on the
        // completed timers.
        Dictionary<ulong, CUserRecipeInfo>.ValueCollection recipes = this.m_dicRecipeInfo.Values;
        foreach(CUserRecipeInfo recipe in recipes)
        {
            recipe.m_pTimer.Complete();    
        }

        ResetTimeToRecipeInfo();
    }
    #endregion
    
    #region [ Premiume Ruby Service ]
    public void SetPremiumRemainTimeTicks(long _remainTimeTicks)
    {
        // The stored tick count is read as an absolute DateTime end time by
        // GetPremiumRemainTimeForSec.
        m_pUserBasicInfo.premiumRemainTimeTicks = _remainTimeTicks;
    }
    public long GetPremiumRemainTimeTicks()
    {
        return m_pUserBasicInfo.premiumRemainTimeTicks;
    }
    /// <summary>
    /// 프리미엄 루비 이용권 남은 초 전용 얻어오기.
    /// 남은 시간만 체크 한다.
    /// </summary>
    public uint GetPremiumRemainTimeForSec()
    {
        // Zero or negative ticks mean no premium time and return 0 without building a DateTime.
        if (m_pUserBasicInfo.premiumRemainTimeTicks <= 0)
        {
            return 0;
        }

        DateTime endTimeAtTicks = new DateTime( m_pUserBasicInfo.premiumRemainTimeTicks );

        if (endTimeAtTicks <= ServerTime.Now)
        {
            return 0;
        }

        TimeSpan diff = endTimeAtTicks - ServerTime.Now;
        
        // The uint cast drops fractional seconds, so 59.9 seconds left returns 59.
        return (uint)diff.TotalSeconds;
    }
    public long GetPremiumTotalRemainTicks(long _newticks)
    {
        // If the new end time is already past, the result is 0 and any remaining current time is
        // not carried over.
        DateTime endTimeAtTicks = new DateTime(_newticks);
        if (endTimeAtTicks <= ServerTime.Now)
        {
            return 0;
        }

        TimeSpan diff = endTimeAtTicks - ServerTime.Now;
        // The remaining current time is added to the new span. With the new end one hour away
        // (3600 seconds) and 600 seconds left, the result is now plus 4200 seconds, in ticks.
        long remainst = (long)diff.TotalSeconds + GetPremiumRemainTimeForSec();
        return ServerTime.Now.AddSeconds(remainst).Ticks;
    }
    /// <summary>
    /// 프리미엄 루비 이용권 남은 타임 String 얻기.
    /// </summary>
    public string GetPremiumRemainTimeString(bool is_show_sec)
    {
        // Day:  시:  분: 
        string str_res_string = string.Empty;
        uint n_remain_time_for_sec = GetPremiumRemainTimeForSec();

        if (0 < n_remain_time_for_sec)
        {
            int nDay = 0;
            int nHour = 0;
            int nMin = 0;

            // Example: 90061 seconds gives 1 day; the 3661 seconds left give 1 hour; the 61
            // seconds left give 1 minute.
            if (86400 <= n_remain_time_for_sec) // 24시간 * 60분 * 60초
            {
                nDay = Mathf.FloorToInt((n_remain_time_for_sec) / 86400);
            }

            if (3600 <= n_remain_time_for_sec - (nDay * 86400)) // 60분 * 60초
            {
                nHour = Mathf.FloorToInt((n_remain_time_for_sec - (nDay * 86400)) / 3600);
            }

            if (60 <= n_remain_time_for_sec - (nDay * 86400) - (nHour * 3600))
            {
                nMin = Mathf.FloorToInt((n_remain_time_for_sec - (nDay * 86400) - (nHour * 3600)) / 60);
            }

            StringBuilder strRes = new StringBuilder();
            // The text is a table label, then the day count text filled in only when days are
            // positive, then hours and minutes as two digits each.
            strRes.Append(Single.Table.GetString(1010017));
            strRes.Append(" ");

            if (0 < nDay)
            {
                strRes.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(1 + 1010012), nDay.ToString()));
                strRes.Append(" ");
            }

            strRes.Append(string.Format("{0:00}", nHour));

            if (is_show_sec)
            {
                strRes.Append(":");
            }
            else
            {
                strRes.Append(":");
            }

            strRes.Append(string.Format("{0:00}", nMin));
            
            // Seconds are appended only when the total is under a minute. Then hours and minutes
            // are both 0, so 45 seconds reads "00:00:45".
            if (n_remain_time_for_sec < 60)
            {
                strRes.Append(":");
                strRes.Append(string.Format("{0:00}", n_remain_time_for_sec));
            }

            str_res_string = strRes.ToString();
        }
        else
        {
            // With no time left, a fixed table string is returned instead of a countdown.
            string stinite = Single.Table.GetString(9070000);
            str_res_string = stinite;
        }

        return str_res_string;
    }
    #endregion
    
    #region [ Etc ]

    public bool HasLevel(int level)
    {
        return (Level >= level);
    }

    public bool HasCoin(int coin)
    {
        return (Coin >= coin);
    }

    public bool HasRuby(int ruby)
    {
        return (Ruby >= ruby);
    }

    public bool HasMoney(Cook2.Town.MONEY money)
    {
        // Unpacks the goods tag and amount and checks them with the overload below.
        return HasMoney(money.GetTag(), money.GetValue());
    }

    public bool HasMoney(CGoodsType tag, int value)
    {
        switch (tag)
        {
            case CGoodsType.Coin:
                return (Coin >= value);
            case CGoodsType.Ruby:
                return (Ruby >= value);
            case CGoodsType.PekoriMedal:
                return PecoriMedal >= value;
            case CGoodsType.PiyoStamp:
                return PiyoStamp >= value;
            case CGoodsType.GachaPoint:
                return GachaPoint >= value;
            // Goods types not listed always pass the check.
            default:
                return true;
        }
    }

    public void SetMoney(Cook2.Town.MONEY money)
    {
        // Assigning through the properties applies their clamps and change events; Notify runs
        // afterward, also for goods types that are not listed.
        switch (money.GetTag())
        {
            case CGoodsType.Coin:
                Coin = money.GetValue();
                break;
            case CGoodsType.Ruby:
                Ruby = money.GetValue();
                break;
            case CGoodsType.PekoriMedal:
                PecoriMedal = money.GetValue();
                break;
            case CGoodsType.PiyoStamp:
                PiyoStamp = money.GetValue();
                break;
            case CGoodsType.GachaPoint:
                GachaPoint = money.GetValue();
                break;
            default:
                break;
        }

        Notify();
    }

    #endregion

    /// <summary>
    /// Run as a Unity coroutine, this deletes the four reward keys at once, then the "QUEST" plus
    /// id key of each quest in batches of QuestDelayCount, yielding one frame after each batch.
    /// </summary>
    public IEnumerator ClearPlayerPrefsQuestGradually()
    {
        int index = 0;
        Dictionary<uint, CQuestData> _dic = Single.Table.GetQuestDatas();
        // The quest values are copied into a list so they can be walked by index across frames.
        List<CQuestData> _list = new List<CQuestData>(_dic.Values);
        PlayerPrefs.DeleteKey("QUESTIsQuestKind1Reward");
        PlayerPrefs.DeleteKey("QUESTIsQuestKind2Reward");
        PlayerPrefs.DeleteKey("QUESTIsQuestKind3Reward");
        PlayerPrefs.DeleteKey("QUESTIsQuestKind4Reward");

        while(index < _list.Count)
        {
            // QuestDelayCount must be positive, or index never advances. With 25 quests and a
            // batch size of 10, the batches delete 10, 10 and 5 keys over three frames; an empty
            // quest table ends without yielding.
            for(int i = 0 ; i < QuestDelayCount ; i++)
            {
                string strKey = "QUEST";
                CQuestData data = _list[index];

                PlayerPrefs.DeleteKey(strKey + data.Id.ToString() );
                ++index;
                if(index >= _list.Count)
                    break;
            }
            // The yield also follows the last batch, so the coroutine finishes one frame after its
            // final deletions.
            yield return null;
        }
    }

    public void ClearPlayerPrefsQuest()
    {
        Dictionary<uint, CQuestData> _dic = Single.Table.GetQuestDatas();
        List<CQuestData> _list = new List<CQuestData>(_dic.Values);
        PlayerPrefs.DeleteKey("QUESTIsQuestKind1Reward");
        PlayerPrefs.DeleteKey("QUESTIsQuestKind2Reward");
        PlayerPrefs.DeleteKey("QUESTIsQuestKind3Reward");
        PlayerPrefs.DeleteKey("QUESTIsQuestKind4Reward");

        // Deletes the same keys as the gradual version, but in one frame with no batching.
        for(int i = 0 ; i < _list.Count ; ++i)
        {
            string strKey = "QUEST";
            CQuestData data = _list[i];

            PlayerPrefs.DeleteKey(strKey + data.Id.ToString() );
        }
    }
}
