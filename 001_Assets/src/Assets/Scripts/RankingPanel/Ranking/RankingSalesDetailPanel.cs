/*
 * Shows the detail view of one sales or collection ranking. BringIn stores the ranking, then the
 * panel opens a loading panel and waits until no web request is pending. It then requests the
 * ranking detail and copies the reply into m_RankingDetailData and the shared
 * RankingPanel.s_IsPointRewardList. Only after the loading panel reports it has closed are the
 * widgets filled and the base bring-in started. From then on the countdown text redraws itself
 * about once a second, and the two buttons pass the loaded data on to RankingPanel.
 */
using Cook2Network;
using GameProtocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class RankingSalesDetailPanel : BasePanel
{
    /// <summary>
    /// Set by BringIn. Its RankingUniqueId selects the detail request, its RankingType chooses the
    /// layout, and its EndDateTicks drives the countdown.
    /// </summary>
    public RankingData m_RankingData;
    /// <summary>
    /// The reply is copied into this existing instance instead of replacing it, and its two lists
    /// are cleared before they are refilled.
    /// </summary>
    public RankingDetailData m_RankingDetailData;

    /// <summary>
    /// Index 0 is shown for sales rankings and index 1 for collection rankings. All of them are
    /// hidden first on every refresh.
    /// </summary>
    public Image[] m_Image_Title_Background_List;
    public Text m_Text_Title;
    public Button m_Button_Reward;

    public Text m_Text_Event_Title;
    public Text m_Text_Event_Name;

    /// <summary>
    /// Indexes used: 0 for sales, 1 for quantity, 2 for size rankings without a material, and 3 for
    /// a material, whose sprite goes into m_Image_Icon.
    /// </summary>
    public GameObject[] m_Icon_Object_List;
    public Image m_Image_Icon;
    public SkeletonGraphic m_Character_Object;
    public Text m_Text_Timer;
    public Text m_Text_My_Title;
    public Text m_Text_My_Rank;
    public Text m_Text_My_Name;
    public Text m_Text_My_Point;
    /// <summary>
    /// The three arrays are parallel, one entry per leaderboard row. When the list is non-empty
    /// RefreshUI indexes rows 0 to 4 directly, so each array needs at least five entries.
    /// </summary>
    public Text[] m_Text_User_Rank_List;
    public Text[] m_Text_User_Name_List;
    public Text[] m_Text_User_Point_List;
    public Button m_Button_Next;

    protected override void Initialize()
    {
        base.Initialize();
        m_Button_Reward.onClick.AddListener(OnClick_RewardButton);
        m_Button_Next.onClick.AddListener(OnClick_NextButton);

        m_Text_My_Title.text = Single.Table.GetString(16010012);
    }

    /// <summary>
    /// Use this overload instead of the base BringIn, because onStartBringIn reads m_RankingData to
    /// build the request.
    /// </summary>
    public void BringIn(RankingData _data)
    {
        m_RankingData = _data;
        base.BringIn(null);
    }

    /// <summary>
    /// The base onStartBringIn is not called here. It is deferred to onCloseLoadingPanel, so the
    /// panel only starts appearing once the detail data has arrived.
    /// </summary>
    protected override void onStartBringIn()
    {
        Single.UIGlobal.OpenLoadingPanel();
        StartCoroutine(CheckRequestGetRankingDetail());
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
    }

    /// <summary>
    /// The completion listener is attached to a shared event name, so the coroutine polls once per
    /// frame until no other request is in flight. The next completion raised should then belong to
    /// this request.
    /// </summary>
    private IEnumerator CheckRequestGetRankingDetail()
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteRequestGetRankingDetail);
            Single.Web.RequestGetRankingDetail(Single.Web.GetProtocolSeq(), m_RankingData.RankingUniqueId);
        }
    }

    private void onCompleteRequestGetRankingDetail(BaseEvent _event)
    {
        // The response string is looked up by the GetRankingDetail protocol id and then
        // deserialized. A null result counts as a failure.
        string rankingDetailPacket = Single.Web.GetStringResultData(PROTODEF.GetRankingDetail);
        GameProtocol.Res_GetRankingDetail result = GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetRankingDetail>(rankingDetailPacket);
        if (result != null)
        {
            // On success the listener is removed first, so later web completions do not re-enter
            // this handler. Both failure branches also remove it and close the loading panel, but
            // never reach base.onStartBringIn.
            if (result.Result == eResultCode.RESULT_OK && !string.IsNullOrEmpty(rankingDetailPacket))
            {
                Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetRankingDetail);

                m_RankingDetailData.HunterId = result.HunterId;
                m_RankingDetailData.Specialty = (PlantSpecialtyType)result.Specialty;
                m_RankingDetailData.SizeType = (RankingSizeType)result.SizeType;
                
                m_RankingDetailData.RankingDetailDataList.Clear();
                for (int i = 0; i < result.RankingDetailDataList.Count; i++)
                {
                    m_RankingDetailData.RankingDetailDataList.Add(result.RankingDetailDataList[i]);
                }
                m_RankingDetailData.DeliveryEventPartList.Clear();
                for (int i = 0; i < result.DeliveryEventPartList.Count; i++)
                {
                    m_RankingDetailData.DeliveryEventPartList.Add(result.DeliveryEventPartList[i]);
                }

                m_RankingDetailData.MyRanking = result.MyRanking;
                m_RankingDetailData.MyPoint = result.MyPoint;
                m_RankingDetailData.MyTeam = result.MyTeam;

                m_RankingDetailData.AchieveRewardPointId = result.AchieveRewardPointId;
                m_RankingDetailData.RewardRankId = result.RewardRankId;
                m_RankingDetailData.TeamRewardRankId = result.TeamRewardRankId;
                m_RankingDetailData.MaterialId = result.MaterialId;

                m_RankingDetailData.TotalPoint = result.TotalPoint;
                m_RankingDetailData.MaxPoint = result.MaxPoint;
                m_RankingDetailData.IsReward = result.IsReward;

                // This static list lives on RankingPanel and is shared with other code. It is
                // fully replaced on each successful load, and every value is cast to int.
                RankingPanel.s_IsPointRewardList.Clear();
                for (int i = 0; i < result.IsPointRewardList.Count; i++)
                {
                    RankingPanel.s_IsPointRewardList.Add((int)result.IsPointRewardList[i]);
                }

                // The listener is registered before the close call so that the resulting "close
                // loading" event triggers RefreshUI and the bring-in.
                Single.UIGlobal.AddEventListener("close loading", onCloseLoadingPanel);
                Single.UIGlobal.CloseLoadingPanel();
            }
            else
            {
                Single.UIGlobal.CloseLoadingPanel();
                Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetRankingDetail);
            }
        }
        else
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetRankingDetail);
        }
    }

    void onCloseLoadingPanel(BaseEvent _event)
    {
        // One-shot handler: it removes itself so a later loading panel close does not refresh this
        // panel again.
        Single.UIGlobal.RemoveEventListener("close loading", onCloseLoadingPanel);
        RefreshUI();
        base.onStartBringIn();
    }

    void RefreshUI()
    {
        for (int j = 0; j < m_Image_Title_Background_List.Length; j++)
        {
            m_Image_Title_Background_List[j].gameObject.SetActive(false);
        }
        for (int i = 0; i < m_Icon_Object_List.Length; i++)
        {
            m_Icon_Object_List[i].SetActive(false);
        }

        // Holds the string table id of the point format template. It is used for the own score and
        // for every row, and stays 0 if RankingType matches neither case.
        uint point_TextString = 0;
        switch (m_RankingData.RankingType)
        {
            case RankingType.Sales:
                m_Text_Title.text = Single.Table.GetString(16010000);
                m_Image_Title_Background_List[0].gameObject.SetActive(true);

                point_TextString = 16010014;
                m_Icon_Object_List[0].SetActive(true);

                List<Cook2.UserCharRetentionInfo> list = Single.User.GetCharacterInfoListByType(Cook2.CharacterType.Chef);
                // With no chef, the method returns here. The timer, own rank, own point and row
                // texts are then left as they were.
                if (list.Count == 0)
                {
                    if (SelectServerSetting.m_ShowLog)
                        Debug.Log("Error! - Chef List is 0");
                    return;
                }
                // The first chef in the user's list is shown, looping its walk animation on track
                // 0.
                CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(list[0].CharacterID);
                m_Character_Object.skeletonDataAsset = Single.Resource.GetSkeleton(characterInfo.ResourcePath);
                m_Character_Object.Initialize(true);
                m_Character_Object.gameObject.SetActive(true);
                m_Character_Object.AnimationState.SetAnimation(0, "fl_walk", true);
                break;
            case RankingType.Collection:
                uint text = 0;
                switch (m_RankingDetailData.SizeType)
                {
                    case RankingSizeType.Quantity:
                        text = 16010001;
                        point_TextString = 16010015;
                        m_Icon_Object_List[1].SetActive(true);
                        break;
                    case RankingSizeType.MaxSize:
                        text = 16010002;
                        point_TextString = 16010016;
                        // A positive MaterialId shows that material's sprite through icon slot 3.
                        // Otherwise the generic size icon in slot 2 is used.
                        if (m_RankingDetailData.MaterialId > 0)
                        {
                            m_Icon_Object_List[3].SetActive(true);
                            MaterialData materialData = Single.Table.GetMaterialData(m_RankingDetailData.MaterialId);
                            m_Image_Icon.sprite = Single.Resource.GetSprite(materialData.resourceName);
                        }
                        else
                        {
                            m_Icon_Object_List[2].SetActive(true);
                        }
                        break;
                    case RankingSizeType.TotalSize:
                        text = 16010003;
                        point_TextString = 16010016;
                        m_Icon_Object_List[2].SetActive(true);
                        break;
                }
                m_Text_Title.text = Single.Table.GetString(text);
                m_Image_Title_Background_List[1].gameObject.SetActive(true);
                break;
        }

        updateRemainedTime();
        // The same rank template formats the user's own rank and every row's rank.
        m_Text_My_Rank.text = StringUtility.ReplaceByParameter(Single.Table.GetString(16010013), m_RankingDetailData.MyRanking.ToString());
        m_Text_My_Name.text = Single.User.NickName;
        m_Text_My_Point.text = StringUtility.ReplaceByParameter(Single.Table.GetString(point_TextString), m_RankingDetailData.MyPoint.ToString());

        // At most five rows are shown. For example, with 3 entries rows 0 to 2 are filled and rows
        // 3 and 4 are hidden.
        if (m_RankingDetailData.RankingDetailDataList.Count > 0)
        {
            for (int i = 0; i < 5; i++)
            {
                if (i < m_RankingDetailData.RankingDetailDataList.Count)
                {
                    m_Text_User_Rank_List[i].gameObject.SetActive(true);
                    m_Text_User_Rank_List[i].text = StringUtility.ReplaceByParameter(Single.Table.GetString(16010013), string.Empty + m_RankingDetailData.RankingDetailDataList[i].Rank);
                    m_Text_User_Name_List[i].gameObject.SetActive(true);
                    m_Text_User_Name_List[i].text = m_RankingDetailData.RankingDetailDataList[i].Name;
                    m_Text_User_Point_List[i].gameObject.SetActive(true);
                    m_Text_User_Point_List[i].text = StringUtility.ReplaceByParameter(Single.Table.GetString(point_TextString), m_RankingDetailData.RankingDetailDataList[i].Point.ToString());
                }
                else
                {
                    m_Text_User_Rank_List[i].gameObject.SetActive(false);
                    m_Text_User_Name_List[i].gameObject.SetActive(false);
                    m_Text_User_Point_List[i].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // With no entries every row is hidden. All three loops take their bound from the rank
            // array's length.
            for (int i = 0; i < m_Text_User_Rank_List.Length; i++)
            {
                m_Text_User_Rank_List[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < m_Text_User_Rank_List.Length; i++)
            {
                m_Text_User_Name_List[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < m_Text_User_Rank_List.Length; i++)
            {
                m_Text_User_Point_List[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Computes the remaining time from EndDateTicks against ServerTime.Now. For example, 2 days 5
    /// hours 7 minutes left puts 2 into the days template followed by "5:7", with no zero padding.
    /// The event title switches between an ended text, a text for 24 days or fewer, and a text for
    /// longer.
    /// </summary>
    public void updateRemainedTime()
    {
        DateTime endDateTime = new DateTime(m_RankingData.EndDateTicks);
        if (endDateTime < ServerTime.Now)
        {
            m_Text_Timer.text = Single.Table.GetString(16010011);
            m_Text_Event_Title.text = Single.Table.GetString(16010008);
        }
        else
        {
            TimeSpan ts = endDateTime - ServerTime.Now;
            string remainDaysText = StringUtility.ReplaceByParameter(Single.Table.GetString(1010013), string.Empty + (int)ts.TotalDays);
            m_Text_Timer.text = remainDaysText + " " + ts.Hours + ":" + ts.Minutes;

            if (ts.TotalDays <= 24)
            {
                m_Text_Event_Title.text = Single.Table.GetString(16010007);
            }
            else
            {
                m_Text_Event_Title.text = Single.Table.GetString(16010006);
            }
        }
        // Reschedules itself by method name one second later, which keeps the countdown ticking
        // after RefreshUI first calls it.
        Invoke("updateRemainedTime", 1f);
    }

    private void OnClick_RewardButton()
    {
        RankingPanel.ShowRankDetail(m_RankingData, m_RankingDetailData);
    }

    /// <summary>
    /// Opens the full user list with the loaded leaderboard entries.
    /// </summary>
    private void OnClick_NextButton()
    {
        RankingPanel.ShowUserRankingList(m_RankingData, m_RankingDetailData.RankingDetailDataList);
    }
}
