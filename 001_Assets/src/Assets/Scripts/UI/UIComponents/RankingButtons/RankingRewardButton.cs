/*
 * Defines the data for one ranking reward row, plus a button component that shows and claims it.
 * RankingRewardInfo carries the shared ranking fields. The rank subclass adds an inclusive rank
 * range and reward group, the point subclass adds a point threshold and chance group, and
 * m_Current_Reward_Type tells which one an object is. SetContent stores the object in the matching
 * field, and RefreshUI decides which of the claim button, preview button and completion mark
 * appear. Claiming waits until no web send is pending, sends the request, and on success records
 * the claim locally, applies the goods, and refreshes the row after the reward effect. Press
 * timing matches the ranking card: a release between 0.05 s and 1.0 s is a tap, and a hold past
 * 1.0 s is a long press.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;

[System.Serializable]
public class RankingRewardInfo
{
    /// <summary>
    /// Sent as the ranking identifier when either kind of reward is claimed.
    /// </summary>
    public ulong m_RandkingUniqueID;

    public RankingType m_RankingType;

    public RankingSizeType m_RankingSizeType;

    /// <summary>
    /// Start and end are DateTime tick counts. Point rewards need the start reached, while rank
    /// rewards need the end reached.
    /// </summary>
    public long m_StartDateTicks;

    public long m_EndDateTicks;

    /// <summary>
    /// Decides which subclass this object must be. SetContent casts on it, so a mismatch throws
    /// InvalidCastException.
    /// </summary>
    public RANKING_REWARD_TYPE m_Current_Reward_Type;

    /// <summary>
    /// Compared with the inclusive rank range of RankingRewardRankInfo.
    /// </summary>
    public int m_MyRanking;

    /// <summary>
    /// Compared with the point threshold, and reaching it exactly counts.
    /// </summary>
    public long m_MyPoint;

    public long m_TotalPoint;

    public long m_MaxPoint;

    /// <summary>
    /// Set to true locally after a successful rank claim, and it drives the completion mark.
    /// </summary>
    public bool m_IsReward;
}

[System.Serializable]
public class RankingRewardRankInfo : RankingRewardInfo
{
    public uint m_RewardID;

    /// <summary>
    /// m_MinimumRank and m_MaximumRank bound the range inclusively: with 1 and 10, ranks 1 through
    /// 10 qualify.
    /// </summary>
    public int m_MinimumRank;

    public int m_MaximumRank;

    /// <summary>
    /// Passed to the preview panel for rank rewards.
    /// </summary>
    public uint m_RewardGroupID;
}


[System.Serializable]
public class RankingRewardPointInfo : RankingRewardInfo
{
    /// <summary>
    /// Sent as the reward count id when claiming a point reward.
    /// </summary>
    public int m_ID;

    /// <summary>
    /// Threshold for the reward, and also the value recorded in RankingPanel.s_IsPointRewardList
    /// once claimed.
    /// </summary>
    public int m_Point;

    /// <summary>
    /// Selects the represented reward shown as the icon, and the group shown by the preview button.
    /// </summary>
    public int m_ChanceGroupId;
}

public class RankingRewardButton : BaseContent, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
    /// <summary>
    /// Chooses which of the two info fields is current; only the matching one is read.
    /// </summary>
    public RANKING_REWARD_TYPE m_RankingRewardType;
    public RankingRewardRankInfo m_RankingRewardRankInfo;
    public RankingRewardPointInfo m_RankingRewardPointInfo;


	float TimePressStarted;
	bool IsPointerDown;
	bool LongPressTriggered;
	Coroutine m_UpdateCoroutine;

    public BaseUIButton m_Button_Get_Reward;
    public Text m_Text_Get_Reward_Button_Label;
    
    public BaseUIButton m_Button_Show_Reward;
    public Text m_Text_Show_Reward_Button_Label;

    public Image m_Image_Complete_Mark;

    public Text m_Text_Rank_Label;
    public Text m_Text_Point_Label;

    public GameObject m_Icon_Object;
    public Image m_Image_Icon;
    public Text m_Text_Count;

	public override void Awake()
	{
		base.Awake();

        // Both buttons are wired and their labels set here, before any content arrives.
        Button buttonGetTemp = m_Button_Get_Reward.GetComponent(typeof(Button)) as Button;
        buttonGetTemp.onClick.AddListener(OnClick_GetReward);

        Button buttonTemp = m_Button_Show_Reward.GetComponent(typeof(Button)) as Button;
        buttonTemp.onClick.AddListener(OnClick_ShowReward);

        m_Text_Get_Reward_Button_Label.text = Single.Table.GetString(16010022u);
        m_Text_Show_Reward_Button_Label.text = Single.Table.GetString(16010023u);
    }

    public RankingRewardInfo GetRankingRewardInfo()
    {
        // Any type other than POINT returns the rank info.
        if (m_RankingRewardType == RANKING_REWARD_TYPE.POINT)
        {
            return m_RankingRewardPointInfo;
        }

        return m_RankingRewardRankInfo;
    }

	public void OnPointerDown(PointerEventData eventData)
	{
		// A second press while one is live is ignored, so only one timing coroutine runs.
		if (IsPointerDown)
		{
			return;
		}
		
		TimePressStarted = Time.time;
		IsPointerDown = true;
		LongPressTriggered = false;
		
		DispatchEvent(new ButtonEvent("button down", gameObject));
		
    	m_UpdateCoroutine = StartCoroutine(CoroutineUpdate());

		LeanTween.scale(gameObject, Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
		IsPointerDown = false;
		LongPressTriggered = false;
		
		DispatchEvent(new ButtonEvent("button exit", gameObject));
		if (m_UpdateCoroutine != null) StopCoroutine(m_UpdateCoroutine);

		LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		IsPointerDown = false;
		LongPressTriggered = false;

		DispatchEvent(new ButtonEvent("button up", gameObject));
		
		// A tap needs between 0.05 s and under 1.0 s. A release 0.40 s after pressing sends
		// "selected", while 0.02 s or 1.2 s does not.
		if (Time.time - TimePressStarted >= 0.05f && Time.time - TimePressStarted < 1.0f)
		{
			Single.UIGlobal.ShowLongPressSpineUI(false, Vector3.zero);
			DispatchEvent(new BaseEvent("selected", gameObject));
		}

		if (m_UpdateCoroutine != null) StopCoroutine(m_UpdateCoroutine);
		LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
	}
	
	public void OnPointerLongPress()
	{
		IsPointerDown = false;
		LongPressTriggered = false;
		// Zeroing the start time keeps the following pointer-up, once play is past its first
		// second, from also counting as a tap.
		TimePressStarted = 0;

		DispatchEvent(new ButtonEvent("button up", gameObject));
		DispatchEvent(new ButtonEvent("longpress", gameObject));
		
		if (m_UpdateCoroutine != null) StopCoroutine(m_UpdateCoroutine);
		LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
	}

	private IEnumerator CoroutineUpdate()
	{
		while(true)
    	{
    		if (IsPointerDown && LongPressTriggered == false)
    		{
    			// After 0.1 s the long-press animation is placed at this button every frame. At
    			// 1.0 s it is hidden and the long press fires, which stops this coroutine.
    			if (Time.time - TimePressStarted > 0.1f)
    			{
    				Single.UIGlobal.ShowLongPressSpineUI(true, transform.position);
    			}
    			
    			if (Time.time - TimePressStarted > 1.0f)
    			{
    				Single.UIGlobal.ShowLongPressSpineUI(false, Vector3.zero);
	    			 
	    			LongPressTriggered = true;
	    			OnPointerLongPress();
    			}
    		}
    		
    		yield return null;
    	}
	}

    public void SetContent(RankingRewardInfo _info)
    {
        m_RankingRewardType = _info.m_Current_Reward_Type;

        if (m_RankingRewardType == RANKING_REWARD_TYPE.RANK)
        {
            m_RankingRewardRankInfo = (RankingRewardRankInfo)_info;
        }
        else
        {
            m_RankingRewardPointInfo = (RankingRewardPointInfo)_info;
        }

        RefreshUI();
    }

    public void RefreshUI()
    {
        // The completion mark is hidden first and shown again only for a claimed rank reward.
        this.m_Image_Complete_Mark.gameObject.SetActive(false);

        if (this.m_RankingRewardType == RANKING_REWARD_TYPE.RANK)
        {
            m_Text_Rank_Label.gameObject.SetActive(true);

            // Both bounds fill the rank label template in order: minimum, then maximum.
            string[] rankTempString = new string[2] {
                    this.m_RankingRewardRankInfo.m_MinimumRank.ToString(),
                    this.m_RankingRewardRankInfo.m_MaximumRank.ToString()
                };
                
            this.m_Text_Rank_Label.text = StringUtility.ReplaceByParameter(Single.Table.GetString(16010021u), rankTempString);

            m_Text_Point_Label.gameObject.SetActive(false);

            m_Icon_Object.SetActive(false);

            
            DateTime endDate = new DateTime(m_RankingRewardRankInfo.m_EndDateTicks);
            // Rank rewards are judged only once the ranking has ended. With a range of 1 to 10 and
            // my ranking 4, the row shows the claim button, or the mark if already claimed.
            // Outside the range, neither button's visibility is set here.
            if (endDate <= ServerTime.Now)
            {
                if (m_RankingRewardRankInfo.m_MinimumRank <= m_RankingRewardRankInfo.m_MyRanking &&
                    m_RankingRewardRankInfo.m_MaximumRank >= m_RankingRewardRankInfo.m_MyRanking)
                {
                    if (m_RankingRewardRankInfo.m_IsReward == true)
                    {
                        this.m_Button_Get_Reward.SetVisible(false);

                        this.m_Button_Show_Reward.SetVisible(false);

                        this.m_Image_Complete_Mark.gameObject.SetActive(true);
                    }
                    else
                    {
                        this.m_Button_Get_Reward.SetVisible(true);

                        this.m_Button_Show_Reward.SetVisible(false);
                    }
                }
            }
            else
            {
                // While the ranking is still running, only the preview button is offered.
                this.m_Button_Get_Reward.SetVisible(false);

                this.m_Button_Show_Reward.SetVisible(true);
            }            
        }
        else
        {
            bool conditionComplete = false;

            uint point_label_id = 0;

            // Every type compares MyPoint with the threshold; for example, 1500 against 1000
            // completes it. Only the label differs: MaxSize and TotalSize share one id, and
            // Challenge and Delivery share another.
            switch(m_RankingRewardPointInfo.m_RankingType)
            {
                case RankingType.Sales:
                    {
                        point_label_id = 16010024u;
                        if (m_RankingRewardPointInfo.m_MyPoint >= m_RankingRewardPointInfo.m_Point)
                        {
                            conditionComplete = true;
                        }
                    }
                    break;
                case RankingType.Collection:
                    {
                        switch (m_RankingRewardPointInfo.m_RankingSizeType)
                        {
                            case RankingSizeType.Quantity:
                                {
                                    point_label_id = 16010025u;
                                    if (m_RankingRewardPointInfo.m_MyPoint >= m_RankingRewardPointInfo.m_Point)
                                    {
                                        conditionComplete = true;
                                    }
                                }
                                break;
                            case RankingSizeType.MaxSize:
                                {
                                    point_label_id = 16010026u;
                                    if (m_RankingRewardPointInfo.m_MyPoint >= m_RankingRewardPointInfo.m_Point)
                                    {
                                        conditionComplete = true;
                                    }
                                }
                                break;
                            case RankingSizeType.TotalSize:
                                {
                                    point_label_id = 16010026u;
                                    if (m_RankingRewardPointInfo.m_MyPoint >= m_RankingRewardPointInfo.m_Point)
                                    {
                                        conditionComplete = true;
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case RankingType.Challenge:
                    {
                        point_label_id = 16010027u;
                        if (m_RankingRewardPointInfo.m_MyPoint >= m_RankingRewardPointInfo.m_Point)
                        {
                            conditionComplete = true;
                        }
                    }
                    break;
                case RankingType.Delivery:
                    {
                        point_label_id = 16010027u;
                        if (m_RankingRewardPointInfo.m_MyPoint >= m_RankingRewardPointInfo.m_Point)
                        {
                            conditionComplete = true;
                        }
                    }
                    break;
            }

            this.m_Text_Rank_Label.gameObject.SetActive(false);

            m_Text_Point_Label.gameObject.SetActive(true);

            m_Text_Point_Label.text = StringUtility.ReplaceByParameter(Single.Table.GetString(point_label_id),
                    new string[1] {
                        this.m_RankingRewardPointInfo.m_Point.ToString()
                    }
                );

            // Only the first represented entry is used, then the loop stops. Empty, Character and
            // Material entries leave the icon and count as they were.
            List<ChanceGroupInfo> chanceList = Single.Table.GetChanceGroupInfo((uint)m_RankingRewardPointInfo.m_ChanceGroupId);
            for (int i = 0; i < chanceList.Count; i++)
            {
                if (chanceList[i].IsRepresent == true)
                {
                    switch (chanceList[i].Type)
                    {
                        case UnitType.Empty:
                            break;
                        case UnitType.Character:
                            break;
                        case UnitType.Material:
                            break;
                        case UnitType.CookObject:
                            {
                                ObjectInfo tempInfo = Single.Table.GetObjectInfo(chanceList[i].UnitID);
                                m_Text_Count.text = chanceList[i].Count.ToString();
                                m_Image_Icon.sprite = Single.Resource.GetSprite(tempInfo.ResourcePathByUI);
                            }
                            break;
                        case UnitType.Exp:
                            {
                                m_Text_Count.text = chanceList[i].Count.ToString();
                                m_Image_Icon.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_exp");
                            }
                            break;
                        case UnitType.ShopItem:
                            {
                                ShopItemInfo tempInfo = Single.Table.GetShopItemInfo(chanceList[i].UnitID);
                                m_Text_Count.text = chanceList[i].Count.ToString();
                                m_Image_Icon.sprite = Single.Resource.GetSprite(tempInfo.ResourcePath);
                            }
                            break;
                        case UnitType.Recipe:
                            {
                                RecipeData tempInfo = Single.Table.GetRecipeData((int)chanceList[i].UnitID);
                                m_Text_Count.text = chanceList[i].Count.ToString();
                                m_Image_Icon.sprite = Single.Resource.GetSprite(tempInfo.iconFile);
                            }
                            break;
                    }

                    break;
                }
            }

            m_Icon_Object.SetActive(true);

            this.m_Button_Get_Reward.SetEnable(true);

            DateTime startDate = new DateTime(m_RankingRewardPointInfo.m_StartDateTicks);
            // Point rewards check the start date, not the end, together with the threshold.
            if (conditionComplete == true && startDate <= ServerTime.Now)
            {
                bool alReady = false;
                // A point reward counts as claimed when any entry of the shared static list equals
                // its threshold, so rows with the same m_Point value share that state.
                for (int i = 0; i < RankingPanel.s_IsPointRewardList.Count; i++)
                {
                    if (this.m_RankingRewardPointInfo.m_Point == RankingPanel.s_IsPointRewardList[i])
                    {
                        alReady = true;
                        break;
                    }
                }
                if (alReady == true)
                {
                    this.m_Button_Get_Reward.SetEnable(false);
                }
                else
                {
                    this.m_Button_Get_Reward.SetEnable(true);
                }
                

                this.m_Button_Get_Reward.SetVisible(true);

                this.m_Button_Show_Reward.SetVisible(false);
            }
            else
            {
                // Until both the threshold and the start date are reached, only the preview is
                // offered.
                this.m_Button_Get_Reward.SetVisible(false);

                this.m_Button_Show_Reward.SetVisible(true);
            }
        } // end if
    }

    void OnClick_GetReward()
    {
        if (SelectServerSetting.m_ShowLog == true)
        { 
            UnityEngine.Debug.Log("OnClick_GetReward");
        }

        Single.GameScene.RequestServing(false);

        // The loading panel stays open until the completion handler closes it.
        Single.UIGlobal.OpenLoadingPanel();
        StartCoroutine(CheckRequestGetRankingReward());
    }


    IEnumerator CheckRequestGetRankingReward()
	{
		// Waits one frame at a time until the pending send count reaches zero.
		while(Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		
		if(Single.Web.GetServerSendCount() == 0)
		{
            // The listener is registered before the request is sent, so the completion event
            // cannot be missed; the handler removes it again.
            Single.Web.AddEventListener("common web complete", onCompleteGetRankingReward);

            ulong randking_unique_id=0;
            bool is_point_reward = false;
            uint reward_point_count_id=0;
            int reward_point = 0;

            // Rank claims send only the ranking id, leaving the point flag false and the point
            // fields zero.
            if (m_RankingRewardType == RANKING_REWARD_TYPE.RANK)
            {
                randking_unique_id = m_RankingRewardRankInfo.m_RandkingUniqueID;
            }
            else
            { 
                randking_unique_id = m_RankingRewardPointInfo.m_RandkingUniqueID;
                is_point_reward = true;
                reward_point_count_id = (uint)m_RankingRewardPointInfo.m_ID;
                reward_point = m_RankingRewardPointInfo.m_Point;
            }

            Single.Web.RequestGetRankingReward(Single.Web.GetProtocolSeq(), randking_unique_id, is_point_reward, reward_point_count_id, reward_point);

            if (SelectServerSetting.m_ShowLog == true)
            {
                UnityEngine.Debug.Log("** Single.Web.RequestGetRankingReward( " + Single.Web.GetProtocolSeq()
                                        + ", " + randking_unique_id
                                        + ", " + is_point_reward
                                        + ", " + reward_point_count_id
                                        + ", " + reward_point + " )");
            }
		}
	}

    /// <summary>
    /// Handles the web completion for the claim. On failure (a null parse, a nonzero result or
    /// empty data) it only removes the listener and returns, leaving the row unchanged. On success
    /// it removes the listener, records the claim locally, applies the goods in the result, and
    /// starts the reward effect, whose callback refreshes this row.
    /// </summary>
    void onCompleteGetRankingReward(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string resultData = Single.Web.GetStringResultData(PROTODEF.GetRankingReward);
        GameProtocol.Res_GetRankingReward tempResult = GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetRankingReward>(resultData);

        if (tempResult == null || tempResult.Result != 0 || string.IsNullOrEmpty(resultData))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteGetRankingReward);

            return;
        }


        Single.Web.RemoveEventListener("common web complete", onCompleteGetRankingReward);


        // These local records feed RefreshUI: the rank flag shows the completion mark, and the
        // point list disables the claim button.
        if (m_RankingRewardType == RANKING_REWARD_TYPE.RANK)
        {
            m_RankingRewardRankInfo.m_IsReward = true;
        }
        else
        {
            RankingPanel.s_IsPointRewardList.Add(this.m_RankingRewardPointInfo.m_Point);
        }

        CKGoodsUpdater updater = new CKGoodsUpdater();
        updater.Update(tempResult);

        // This close-loading listener only removes itself when it fires.
        Single.UIGlobal.AddEventListener("close loading", onCloseLoadingPanel);
        Single.UIGlobal.CloseLoadingPanel();

        // RewardEffectResult runs RefreshUI once the effect reports back.
        RankingPanel.PlayRewardEffect(tempResult, RewardEffectResult);
    }

    void onCloseLoadingPanel(BaseEvent _event)
    {
        Single.UIGlobal.RemoveEventListener("close loading", onCloseLoadingPanel);
    }

    void RewardEffectResult()
    {
        RefreshUI();
    }

    void OnClick_ShowReward()
    {
        if (SelectServerSetting.m_ShowLog == true)
        {
            UnityEngine.Debug.Log("OnClick_ShowReward");
        }

        // The preview panel receives one group: the reward group for rank rewards, or the chance
        // group for point rewards.
        List<uint> rewardGroupList = new List<uint>();

        if (m_RankingRewardType == RANKING_REWARD_TYPE.RANK)
        {
            rewardGroupList.Add(this.m_RankingRewardRankInfo.m_RewardGroupID);
        }
        else
        {
            rewardGroupList.Add((uint)this.m_RankingRewardPointInfo.m_ChanceGroupId);
        }

        RankingPanel.ShowChallengeRewardConfirmPanel(rewardGroupList);
    }
}
