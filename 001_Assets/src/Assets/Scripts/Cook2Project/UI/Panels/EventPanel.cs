/*
 * Shows a ranking event panel built around four fixed slots: three collection rankings split by
 * size type, and one delivery ranking. The player can step between the slots. On bring-in it waits
 * until networking is idle, fetches the ranking list and fills each slot from
 * Single.User.m_pRankingData. If the current slot has a unique id, it then fetches that slot's
 * detail before drawing. The base bring-in runs only after RefreshUI has drawn the loaded data.
 * m_RankingDataList holds the slots and m_RankingDetailDataList caches fetched details by slot
 * index; RefreshUI, CheckPeriod and the button handlers all read both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using UnityEngine;
using UnityEngine.UI;
using GameProtocol;

public class EventPanel : BasePanel
{
    /// <summary>
    /// Set to this instance at the end of Initialize, so it stays null until a panel has
    /// initialized once.
    /// </summary>
    public static EventPanel s_EventPanel = null;

    /// <summary>
    /// Cleared and rebuilt with four slots on each successful list response, in the order of
    /// RankingTypeList and RankingSizeTypeList. Before the first response it is empty, so code that
    /// indexes it must run after that.
    /// </summary>
    public List<RankingData> m_RankingDataList = new List<RankingData>();
    /// <summary>
    /// Detail responses keyed by slot index, using m_Current_Index at the moment the response
    /// arrives. Each list response clears it, so details never outlive the slots they were fetched
    /// for.
    /// </summary>
    public Dictionary<int, RankingDetailData> m_RankingDetailDataList = new Dictionary<int, RankingDetailData>(); 

    public Button m_Button_Next;
    public Button m_Button_Prev;
    public Button m_Button_Ranking_Detail;
    public Button m_Button_Detail_Info_Panel;
    /// <summary>
    /// Slot index into m_RankingDataList, derived from m_Sort_Index through the list SetEventSort
    /// builds. onStartBringIn resets only m_Sort_Index, so this keeps whatever value it already
    /// had.
    /// </summary>
    public int m_Current_Index;
    /// <summary>
    /// Position in the SetEventSort order, kept between 0 and 3 by the navigation handlers and
    /// reset to 0 on each bring-in.
    /// </summary>
    public int m_Sort_Index;

    /// <summary>
    /// Five ranking rows. RefreshUI and CheckPeriod index entries 0 to 4 directly, so the array
    /// needs at least five.
    /// </summary>
    public RankInfo[] m_Rank_Info_List;
    public Text m_Text_My_Rank;
    public Text m_Text_My_Name;
    public Text m_Text_My_Point;

    /// <summary>
    /// Parallel with RankingSizeTypeList: slot i is the pair (RankingTypeList[i],
    /// RankingSizeTypeList[i]). The switches in onCompleteRequestGetRankingList and CheckPeriod map
    /// the same pairs back to the same slot numbers, so all three must change together.
    /// </summary>
    private RankingType[] RankingTypeList = new RankingType[4]
    {
        RankingType.Collection,
        RankingType.Collection,
        RankingType.Collection,
        RankingType.Delivery, 
    };

    /// <summary>
    /// The delivery slot uses Empty because only the collection slots are told apart by size type.
    /// CheckOrder ignores the size type for non-collection types.
    /// </summary>
    private RankingSizeType[] RankingSizeTypeList = new RankingSizeType[4]
    {
        RankingSizeType.Quantity,
        RankingSizeType.MaxSize,
        RankingSizeType.TotalSize,
        RankingSizeType.Empty, 
    };

    //―――――――――――――――――――――――
    //  表示イベント分岐
    //―――――――――――――――――――――――
    #region public.
    public Image m_Image_Event_Main_None;
    /// <summary>
    /// After DownLoadTexture, this image's active state decides whether RefreshUI shows the three
    /// placeholder images instead.
    /// </summary>
    public Image m_Image_Event_Main;
    public GameObject[] m_Event_Title_Back_List;
    public Text m_Text_Event_Title;
    /// <summary>
    /// Tag index 0 means more than 24 hours left, 1 means 24 hours or less, and 2 means not started
    /// or already ended, as chosen in updateRemainedTime.
    /// </summary>
    public GameObject[] m_Image_Tag_List;
    /// <summary>
    /// Timer index 1 is used for 24 hours or less left; index 0 is used otherwise, including
    /// outside the period.
    /// </summary>
    public GameObject[] m_Image_Timer_List;
    public Text m_Text_Timer;
    public Image m_Image_Event_Detail_Back_None;
    public Image m_Image_Event_Detail_Back;
    public GameObject[] m_Image_Event_Detail_Title_Back_List;
    /// <summary>
    /// Each message array is a pair: [0] shows when the slot has a ranking id, [1] when it does
    /// not.
    /// </summary>
    public Image[] m_Image_Event_Detail_Message1;
    public Image[] m_Image_Event_Detail_Message2;
    public Image[] m_Image_Event_Detail_Message3;
    /// <summary>
    /// Indexed 0 for sales, 1 for quantity, 3 for max size, 2 for total size and 4 for delivery, so
    /// five entries are needed.
    /// </summary>
    public GameObject[] m_Image_Event_Icon_List;
    public Image m_Image_Deco_None;
    public Image m_Image_Deco;
    /// <summary>
    /// Entry [1] is shown and [0] hidden only for a delivery slot with a ranking id; RefreshUI
    /// hides [1] at the start of every redraw.
    /// </summary>
    public GameObject[] m_Team_Info_List;
    public Text[] m_Text_Team_Name_List;
    public Text[] m_Text_Team_Point_List;
    public Text m_Text_My_Team_Rank_Point;
    public Text m_Text_My_Team_Rank_Text;
    /// <summary>
    /// Indexed by team number, so MyTeam in the detail data must be a valid index here.
    /// </summary>
    public GameObject[] m_Image_Team_Color_Icon_List;
    /// <summary>
    /// SetDeliveryGraph sets fillAmount on entries 0 to 2 and toggles every entry's visibility.
    /// </summary>
    public Image[] m_Image_Team_Color_Graph_List;
    public GameObject m_Pecori_Object;
    public Text m_Text_Pecori_Message;
    /// <summary>
    /// Entries [0] to [2] are used for ranks 1 to 3 and [3] for every other rank.
    /// </summary>
    public Sprite[] SpriteMedalList;

    /// <summary>
    /// Button listeners are added here rather than on each bring-in, so each is registered once per
    /// instance. The placeholder message is also set only once.
    /// </summary>
    protected override void Initialize()
    {
        base.Initialize();

        m_Button_Next.onClick.AddListener(OnClick_Next);
        m_Button_Prev.onClick.AddListener(OnClick_Prev);
        m_Button_Ranking_Detail.onClick.AddListener(OnClick_RankingDetail);
        m_Button_Detail_Info_Panel.onClick.AddListener(OnClick_DetailInfo);

        m_Text_Pecori_Message.text = Cook2.Single.Table.GetString(MessageId.EVENT_0008);

        s_EventPanel = this;
    }

    /// <summary>
    /// Does not call the base bring-in. onCloseLoadingPanel calls it after a successful response
    /// and RefreshUI, so the panel appears only once it has data. On a failed response the
    /// callbacks close the loading panel without calling it.
    /// </summary>
    protected override void onStartBringIn()
    {
        Single.UIGlobal.OpenLoadingPanel();

        m_Sort_Index = 0;

        StartCoroutine(this.CheckRequestGetEventList());
    }

    /// <summary>
    /// Clears the capture panel's Event close check while this panel is up; onStartDismiss sets it
    /// back to true. The pushed state is popped in onEndedDismiss.
    /// </summary>
    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = false;

        PleasureCapturePanel panel = Single.UIPanel.Get<PleasureCapturePanel>();
        panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Event, false);

        SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Res_EventPanel);
    }

    /// <summary>
    /// Removes this panel's listeners before dismissing the capture popup, so its Confirm or Update
    /// events no longer reach a closing panel. The close check is restored only when the popup was
    /// open.
    /// </summary>
    protected override void onStartDismiss()
    {
        PleasureCapturePanel panel = Single.UIPanel.Get<PleasureCapturePanel>();
        if (panel.IsOpened())
        {
            panel.RemoveEventListener(PleasureCapturePanel.EVENT_TYPE.Confirm, this.onEventPleasureCapture);
            panel.RemoveEventListener(PleasureCapturePanel.EVENT_TYPE.Update, this.onEventPleasureCapture);

            panel.Dismiss();

            panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Event, true);
        }
        
        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        Single.User.bClickMyRoomBtn = false;

        // Pairs with the PushState in onEndedBringIn, so each completed bring-in must be matched
        // by a completed dismiss.
        SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
    }

    #endregion
    /// <summary>
    /// Polls once per frame until no server send is pending, then adds the completion listener
    /// before sending, so the listener is in place when the response arrives.
    /// </summary>
    private IEnumerator CheckRequestGetEventList()
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener(startWebEvent.EVENT.COMMON_WEB_COMPLETE, this.onCompleteRequestGetRankingList);
            Single.Web.RequestGetRankingList(Single.Web.GetProtocolSeq(), false);
        }
    }
    //ランキング一覧取得
    void onCompleteRequestGetRankingList(BaseEvent _event)
    {
        // Handles the ranking list response. On failure it closes the loading panel and removes
        // its listener, leaving the panel not brought in. On success it rebuilds the four slots,
        // fills them from the user's ranking data, and then either fetches detail for the current
        // slot or draws straight away.
        var data = Single.Web.GetStringResultData(PROTODEF.GetRankingList);
        var reseivePacketData = Cook2Network.GameReceivePacket.ResponsePacketData<Res_GetRankingList>(data);

        // A null packet, a nonzero Result or an empty string each counts as failure.
        if (reseivePacketData == null || reseivePacketData.Result != 0 || string.IsNullOrEmpty(data))
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener(startWebEvent.EVENT.COMMON_WEB_COMPLETE, onCompleteRequestGetRankingList);
            return;
        }

        // The listener is removed on both paths, so a later COMMON_WEB_COMPLETE, such as the
        // detail request's, does not re-enter this handler.
        Single.Web.RemoveEventListener(startWebEvent.EVENT.COMMON_WEB_COMPLETE, onCompleteRequestGetRankingList);

        //一旦初期化
        m_RankingDataList.Clear();

        //並び順固定
        for (int i = 0; i < 4; i++ )
        {
            // Each slot starts with only its index and type pair. Other fields keep what
            // RankingData's constructor gives them until CheckOrder copies a ranking in.
            RankingData data1 = new RankingData();

            data1.List_Index = i;
            data1.RankingType = RankingTypeList[i];
            data1.RankingSizeType = RankingSizeTypeList[i];

            m_RankingDataList.Add(data1);
        }

        //差分更新対策
        m_RankingDetailDataList.Clear();


        // Marks slots that have already received an in-period entry; only indices 0 to 3 are used.
        // Once a flag is set, later past or future entries for that slot do not call CheckOrder.
        bool[] AnyUpdate = new bool[5] { false, false, false, false,false };

        //ランキング一覧情報を格納
        if (reseivePacketData.RankingDataList != null)
        {
            // Only the null check uses the response; the entries themselves are read from
            // Single.User.m_pRankingData.
            for (int m_count = 0; m_count < Single.User.m_pRankingData.Count; m_count++)
            {
                // Maps each entry to its slot using the same pairs as RankingTypeList. Sales
                // entries, and collection entries with any other size type, stay at -1 and are
                // skipped.
                int arry_index = -1;
                switch (Single.User.m_pRankingData[m_count].RankingType)
                {
                    case RankingType.Sales:
                        break;
                    case RankingType.Collection:
                        switch (Single.User.m_pRankingData[m_count].RankingSizeType)
                        {
                            case RankingSizeType.Quantity:
                                arry_index = 0;
                                break;
                            case RankingSizeType.MaxSize:
                                arry_index = 1;
                                break;
                            case RankingSizeType.TotalSize:
                                arry_index = 2;
                                break;
                        }
                        break;
                    case RankingType.Delivery:
                        arry_index = 3;
                        break;
                }

                if (arry_index > -1)
                {
                    long start = Single.User.m_pRankingData[m_count].StartDateTicks;
                    long end = Single.User.m_pRankingData[m_count].EndDateTicks;

                    //範囲内
                    if (ServerTime.Now.Ticks >= start && ServerTime.Now.Ticks <= end)
                    {
                        // In period means start <= now <= end, inclusive at both ends and compared
                        // in server-time ticks.
                        AnyUpdate[arry_index] = true;

                        //期間が重複している場合ユニークが大きい方を優先とする
                        CheckOrder(Single.User.m_pRankingData, m_RankingDataList[arry_index].RankingType, m_RankingDataList[arry_index].RankingSizeType, arry_index);
                        // CheckOrder chooses from every user entry of this slot's type, not just
                        // the current one, so the result does not depend on which entry triggered
                        // the call.
                        continue;
                    }
                    
                    // Reached only for entries outside their period. Example: an entry that ended
                    // 61.5 days ago gives TotalDays -61.5, truncated to -61, which clears the
                    // slot. One that ended 59.9 days ago truncates to -59 and is kept. Future
                    // entries give positive values and are kept.
                    var timeDiff = TimeSpan.FromTicks(end) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                    int diffFromNowDay = (int)timeDiff.TotalDays;
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("remain days = " + diffFromNowDay);
                    }
                    if (diffFromNowDay <= -60)
                    {
                        // CheckPeriod and updateRemainedTime read a zero EndDateTicks as no active
                        // event. A later entry for the same slot can still run CheckOrder and
                        // overwrite it.
                        m_RankingDataList[arry_index].EndDateTicks = 0;
                        continue;
                    }

                    //過去or未来
                    if (!AnyUpdate[arry_index])
                    {
                        //期間が重複している場合ユニークが大きい方を優先とする
                        CheckOrder(Single.User.m_pRankingData, m_RankingDataList[arry_index].RankingType, m_RankingDataList[arry_index].RankingSizeType, arry_index);
                    }
                }
            }
        }

        //ピックアップランキングのIDの有無で通信を行うか判定
        ulong RankingUniqueId = m_RankingDataList[m_Current_Index].RankingUniqueId;
        // Only the selected slot's detail is fetched here; OnClick_Next and OnClick_Prev fetch
        // other slots when they are first shown. Without an id, the loading panel closes and the
        // panel is drawn from list data alone.
        if (RankingUniqueId > 0)
        {
            StartCoroutine(this.CheckRequestGetRankingDetail());
        }
        else
        {
            Single.UIGlobal.CloseLoadingPanel();
            onCloseLoadingPanel();
        }
    }

    /// <summary>
    /// Picks one ranking for slot _index and copies its display fields into that slot. Candidates
    /// are entries of _type, and for Collection they must also match _sizetype. With two or more
    /// candidates, any that have not started are dropped. The copied entry is the last one left
    /// after sorting with SortRankDataByUniqueId and reversing. A single candidate is kept even if
    /// it has not started, and with no candidates the slot is left unchanged.
    /// </summary>
    private void CheckOrder(List<RankingData> _datalist,RankingType _type,RankingSizeType _sizetype, int _index)
    {
        List<RankingData> DataList = new List<RankingData>();

            //指定したランキングに所属しているランキングデータを取得
            for (int i = 0; i < _datalist.Count; i++)
            {
                // Non-collection types match on type alone. Collection entries must also match the
                // size type, because three slots share the Collection type.
                if (_type == _datalist[i].RankingType && _type != RankingType.Collection)
                {
                    DataList.Add(_datalist[i]);
                }
                if (_type == _datalist[i].RankingType &&
                    _type == RankingType.Collection &&
                    _datalist[i].RankingSizeType == _sizetype)
                {
                    DataList.Add(_datalist[i]);
                }
            }
            
            //ユニークID順でソート
            DataList.Sort(new Sorter.SortRankDataByUniqueId());

            //ユニークIDが大きい順でリスト化
            DataList.Reverse();


            if (DataList.Count > 1)
            {
                //ユニークIDが大きいランキングから見て現在範囲内以外で、未来のランキングを除外
                List<RankingData> RemoveDatalist = new List<RankingData>();
                // Only collects entries into RemoveDatalist here; removal happens in a second loop
                // so DataList's indices stay valid during the scan.
                for (int i = DataList.Count - 1; i >= 0; i--)
                {
                    long start = DataList[i].StartDateTicks;
                    long end = DataList[i].EndDateTicks;
                    //重複ランキングがあるので、ユニークIDが大きい「未来」は切る
                    if (ServerTime.Now.Ticks < start)
                    {
                        // Strictly before start counts as future, so an entry starting exactly now
                        // is kept.
                        RemoveDatalist.Add(DataList[i]);
                    }
                }

                //未来であると確定した情報を削除
                for (int i = 0; i < RemoveDatalist.Count; i++)
                {
                    DataList.Remove(RemoveDatalist[i]);
                }
            }

            //データのある中で一番ユニークIDが大きいデータを取得
            if (DataList.Count > 0)
            {
                // Copies field by field into the existing slot object, so its List_Index is
                // preserved.
                m_RankingDataList[_index].RankingUniqueId = DataList[DataList.Count - 1].RankingUniqueId;
                m_RankingDataList[_index].RankingType = DataList[DataList.Count - 1].RankingType;
                m_RankingDataList[_index].RankingSizeType = DataList[DataList.Count - 1].RankingSizeType;
                m_RankingDataList[_index].Specialty = DataList[DataList.Count - 1].Specialty;
                m_RankingDataList[_index].StartDateTicks = DataList[DataList.Count - 1].StartDateTicks;
                m_RankingDataList[_index].EndDateTicks = DataList[DataList.Count - 1].EndDateTicks;
                m_RankingDataList[_index].DelegateResourceName = DataList[DataList.Count - 1].DelegateResourceName;
                m_RankingDataList[_index].DescriptionResourceName = DataList[DataList.Count - 1].DescriptionResourceName;
                m_RankingDataList[_index].DecoResourceName = DataList[DataList.Count - 1].DecoResourceName;
                m_RankingDataList[_index].DescriptionURL = DataList[DataList.Count - 1].DescriptionURL;
                m_RankingDataList[_index].PointRewardURL = DataList[DataList.Count - 1].PointRewardURL;
                m_RankingDataList[_index].RankRewardURL = DataList[DataList.Count - 1].RankRewardURL;
            }

    }


    //ランキング情報取得
    private IEnumerator CheckRequestGetRankingDetail()
    {
        // Uses the same wait-then-send pattern as CheckRequestGetEventList. The id is read after
        // the wait, so it reflects m_Current_Index at send time.
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            ulong RankingUniqueId = m_RankingDataList[m_Current_Index].RankingUniqueId;

            Single.Web.AddEventListener(startWebEvent.EVENT.COMMON_WEB_COMPLETE, this.onCompleteRequestGetRankingDetail);
            Single.Web.RequestGetRankingDetail(Single.Web.GetProtocolSeq(), RankingUniqueId);
        }
    }

    //ランキング情報
    void onCompleteRequestGetRankingDetail(BaseEvent _event)
    {
        // Handles the detail response for the current slot. Failure only closes the loading panel.
        // Success caches a RankingDetailData under the slot, then closes the loading panel and
        // draws.
        var data = Single.Web.GetStringResultData(PROTODEF.GetRankingDetail);
        var reseivePacketData = Cook2Network.GameReceivePacket.ResponsePacketData<Res_GetRankingDetail>(data);

        if (reseivePacketData == null || reseivePacketData.Result != 0 || string.IsNullOrEmpty(data))
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener(startWebEvent.EVENT.COMMON_WEB_COMPLETE, onCompleteRequestGetRankingDetail);
            return;
        }

        Single.Web.RemoveEventListener(startWebEvent.EVENT.COMMON_WEB_COMPLETE, onCompleteRequestGetRankingDetail);

        RankingDetailData RankingDetailData = new RankingDetailData();

        RankingDetailData.HunterId = reseivePacketData.HunterId;
        RankingDetailData.Specialty = (PlantSpecialtyType)reseivePacketData.Specialty;
        RankingDetailData.SizeType = (RankingSizeType)reseivePacketData.SizeType;

        // Each list is cleared before copying, so the cached object holds exactly the response's
        // entries, in response order.
        RankingDetailData.RankingDetailDataList.Clear();
        for (int i = 0; i < reseivePacketData.RankingDetailDataList.Count; i++)
        {
            RankingDetailData.RankingDetailDataList.Add(reseivePacketData.RankingDetailDataList[i]);
        }

        RankingDetailData.DeliveryEventPartList.Clear();
        for (int i = 0; i < reseivePacketData.DeliveryEventPartList.Count; i++)
        {
            RankingDetailData.DeliveryEventPartList.Add(reseivePacketData.DeliveryEventPartList[i]);
        }

        RankingDetailData.MyRanking = reseivePacketData.MyRanking;
        RankingDetailData.MyPoint = reseivePacketData.MyPoint;
        RankingDetailData.MyTeam = reseivePacketData.MyTeam;
        RankingDetailData.AchieveRewardPointId = reseivePacketData.AchieveRewardPointId;
        RankingDetailData.RewardRankId = reseivePacketData.RewardRankId;
        RankingDetailData.TeamRewardRankId = reseivePacketData.TeamRewardRankId;
        RankingDetailData.MaterialId = reseivePacketData.MaterialId;
        RankingDetailData.TotalPoint = reseivePacketData.TotalPoint;
        RankingDetailData.MaxPoint = reseivePacketData.MaxPoint;
        RankingDetailData.IsReward = reseivePacketData.IsReward;

        RankingDetailData.m_IsPointRewardList.Clear();
        for (int i = 0; i < reseivePacketData.IsPointRewardList.Count; i++)
        {
            // Each reward flag is cast to int as it is copied.
            RankingDetailData.m_IsPointRewardList.Add((int)reseivePacketData.IsPointRewardList[i]);
        }


        // Stored under the slot selected when the response arrives. Dictionary.Add throws if that
        // key already exists; the list handler clears the dictionary, and the navigation handlers
        // only request when the key is absent.
        m_RankingDetailDataList.Add(m_Current_Index, RankingDetailData);

        Single.UIGlobal.CloseLoadingPanel();
        onCloseLoadingPanel();
    }


    /// <summary>
    /// Shows img with the downloaded texture for url, or leaves it hidden. The image is hidden
    /// first, so a null or empty url, or a texture that Single.Resource does not return, leaves it
    /// inactive. RefreshUI reads that state to choose the placeholders. A null img returns without
    /// any change.
    /// </summary>
    public void DownLoadTexture(Image img, string url)
    {
        if (null == img)
            return;

        img.gameObject.SetActive(false);

        if (url == null) return;
        if (url.Length <= 0) return;

        Texture2D tex = Single.Resource.GetDownloadTexture(url);
        if (null == tex)
        {
            return;
        }

        img.gameObject.SetActive(true);

        // Creates a new sprite covering the whole texture with a centred pivot on every call.
        // SetNativeSize then sizes the image to the texture's pixel dimensions.
        img.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        img.SetNativeSize();
    }
    
    #region Private methods.

    /// <summary>
    /// Draws the panel, then runs the base bring-in that onStartBringIn skipped. Called only after
    /// a successful list or detail response.
    /// </summary>
    private void onCloseLoadingPanel()
    {
        RefreshUI();

        base.onStartBringIn();
    }

    /// <summary>
    /// Redraws everything for m_Current_Index. It first hides all per-type elements, then shows
    /// those for the slot's type, then the timer, the ranking rows and the player's own row.
    /// CheckPeriod runs last and can hide what earlier steps showed. For a delivery slot with an
    /// id, m_RankingDetailDataList must hold the current slot, or the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public void RefreshUI()
    {
        DownLoadTexture(m_Image_Event_Main, m_RankingDataList[m_Current_Index].DelegateResourceName);

        DownLoadTexture(m_Image_Event_Detail_Back, m_RankingDataList[m_Current_Index].DescriptionResourceName);

        DownLoadTexture(m_Image_Deco, m_RankingDataList[m_Current_Index].DecoResourceName);

        // Resets everything the type switch turns on, so moving between slots does not leave the
        // previous slot's title, back or icon visible.
        for (int i = 0; i < m_Event_Title_Back_List.Length; i++)
        {
            m_Event_Title_Back_List[i].SetActive(false);
        }

        for (int i = 0; i < m_Image_Event_Detail_Title_Back_List.Length; i++)
        {
            m_Image_Event_Detail_Title_Back_List[i].SetActive(false);
        }

        for (int i = 0; i < m_Image_Event_Icon_List.Length ; i++ )
        {
            m_Image_Event_Icon_List[i].SetActive(false);
        }

        m_Text_My_Team_Rank_Point.text = "-";

        //チームイベントは
        {
            m_Team_Info_List[1].SetActive(false);

            for (int i = 0; i < m_Image_Team_Color_Icon_List.Length; i++)
            {
                m_Image_Team_Color_Icon_List[i].SetActive(false);
            }
        }

        // A slot with an id keeps the capture popup open and wires its Confirm and Update events
        // to onEventPleasureCapture. A slot without an id shows the placeholder character and
        // closes the popup. The popup is not reopened if already open, so repeated refreshes do
        // not add the listeners twice.
        if (m_RankingDataList[m_Current_Index].RankingUniqueId > 0)
        {
            m_Pecori_Object.SetActive(false);

            if (Cook2.Single.UIPanel.Get<PleasureCapturePanel>().IsOpened().Equals(false) && SelectServerSetting.m_DisableCaptureScreen.Equals(false))
            {
                Cook2.Single.UIPanel.OpenPopup<PleasureCapturePanel>(w =>
                    {
                        w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Event;
                        w.AddEventListener(PleasureCapturePanel.EVENT_TYPE.Confirm, this.onEventPleasureCapture);
                        w.AddEventListener(PleasureCapturePanel.EVENT_TYPE.Update, this.onEventPleasureCapture);
                    });
            }
        }
        else
        {
            m_Pecori_Object.SetActive(true);

            if (Single.UIPanel.Get<PleasureCapturePanel>().IsOpened())
            {
                Single.UIPanel.Get<PleasureCapturePanel>().Dismiss();
            }
        }

        //背景
        if (m_Image_Event_Main.gameObject.activeSelf == false)
        {
            // The placeholders follow only the main image: if it failed to load, all three show
            // even when the detail back or deco image loaded.
            m_Image_Event_Main_None.gameObject.SetActive(true);
            m_Image_Event_Detail_Back_None.gameObject.SetActive(true);
            m_Image_Deco_None.gameObject.SetActive(true);
        }
        else
        {
            m_Image_Event_Main_None.gameObject.SetActive(false);
            m_Image_Event_Detail_Back_None.gameObject.SetActive(false);
            m_Image_Deco_None.gameObject.SetActive(false);
        }

        // Each branch shows one title back, one detail title back and one icon. The branch's
        // message pair shows [0] when the slot has an id and [1] otherwise.
        switch (m_RankingDataList[m_Current_Index].RankingType)
        {
            case RankingType.Sales:
                {
                    m_Event_Title_Back_List[0].SetActive(true);

                    m_Image_Event_Detail_Title_Back_List[0].SetActive(true);

                    m_Image_Event_Icon_List[0].SetActive(true);
                    m_Text_Event_Title.text = Cook2.Single.Table.GetString(MessageId.EVENT_0000);

                    if (m_RankingDataList[m_Current_Index].RankingUniqueId > 0)
                    {
                        m_Image_Event_Detail_Message1[0].gameObject.SetActive(true);
                        m_Image_Event_Detail_Message1[1].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_Image_Event_Detail_Message1[0].gameObject.SetActive(false);
                        m_Image_Event_Detail_Message1[1].gameObject.SetActive(true);
                    }
                }
                break;
            case RankingType.Collection:
                {
                    m_Event_Title_Back_List[1].SetActive(true);

                    m_Image_Event_Detail_Title_Back_List[1].SetActive(true);

                    if (m_RankingDataList[m_Current_Index].RankingUniqueId > 0)
                    {
                        m_Image_Event_Detail_Message2[0].gameObject.SetActive(true);
                        m_Image_Event_Detail_Message2[1].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_Image_Event_Detail_Message2[0].gameObject.SetActive(false);
                        m_Image_Event_Detail_Message2[1].gameObject.SetActive(true);
                    }

                    // Icon indices do not follow size-type order: MaxSize uses 3 and TotalSize
                    // uses 2.
                    switch (m_RankingDataList[m_Current_Index].RankingSizeType)
                    {
                        case RankingSizeType.Quantity:
                            m_Text_Event_Title.text = Cook2.Single.Table.GetString(MessageId.EVENT_0001);
                            m_Image_Event_Icon_List[1].SetActive(true);
                            break;
                        case RankingSizeType.MaxSize:
                            m_Text_Event_Title.text = Cook2.Single.Table.GetString(MessageId.EVENT_0002);
                            m_Image_Event_Icon_List[3].SetActive(true);
                            break;
                        case RankingSizeType.TotalSize:
                            m_Text_Event_Title.text = Cook2.Single.Table.GetString(MessageId.EVENT_0003);
                            m_Image_Event_Icon_List[2].SetActive(true);
                            break;
                    }
                }
                break;
            case RankingType.Delivery:
                {
                    m_Event_Title_Back_List[2].SetActive(true);

                    m_Image_Event_Detail_Title_Back_List[2].SetActive(true);

                    if (m_RankingDataList[m_Current_Index].RankingUniqueId > 0)
                    {
                        m_Image_Event_Detail_Message3[0].gameObject.SetActive(true);
                        m_Image_Event_Detail_Message3[1].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_Image_Event_Detail_Message3[0].gameObject.SetActive(false);
                        m_Image_Event_Detail_Message3[1].gameObject.SetActive(true); 
                    }

                    m_Image_Event_Icon_List[4].SetActive(true);
                    m_Text_Event_Title.text = Cook2.Single.Table.GetString(MessageId.EVENT_0005);

                    // The team display reads the cached detail for this slot.
                    if (m_RankingDataList[m_Current_Index].RankingUniqueId > 0)
                    {
                        m_Image_Deco_None.gameObject.SetActive(false);

                        m_Team_Info_List[0].SetActive(false);
                        m_Team_Info_List[1].SetActive(true);

                        // Team names come from three fixed message ids in list order. Team
                        // percentages are placed by each part's TeamType.
                        uint[] MessageIdList = new uint[3] {MessageId.EVENT_0032 , MessageId.EVENT_0033 , MessageId.EVENT_0034};
                        //自分のチームを取得
                        for (int i = 0; i < m_RankingDetailDataList[m_Current_Index].DeliveryEventPartList.Count; i++)
                        {
                            // Finds the part whose TeamType equals MyTeam, and the icon is chosen
                            // by MyTeam itself. If no part matches, the icon stays hidden and the
                            // team rank stays at the '-' set earlier.
                            if (m_RankingDetailDataList[m_Current_Index].MyTeam == m_RankingDetailDataList[m_Current_Index].DeliveryEventPartList[i].TeamType)
                            {
                                m_Image_Team_Color_Icon_List[m_RankingDetailDataList[m_Current_Index].MyTeam].SetActive(true);

                                // The team's rank is shown only once the player has points.
                                if(m_RankingDetailDataList[m_Current_Index].MyPoint > 0)
                                {
                                    m_Text_My_Team_Rank_Point.text = StringUtility.ReplaceByParameter(Cook2.Single.Table.GetString(MessageId.EVENT_0013), m_RankingDetailDataList[m_Current_Index].DeliveryEventPartList[i].Ranking.ToString());                
                                }
                                else
                                {
                                    m_Text_My_Team_Rank_Point.text =  "-";                               
                                }
                                break;
                            }
                        }

                        // Percentages by team type, defaulting to 0, so a team missing from the
                        // response counts as 0 in the graph.
                        int[] TempPercent = new int[3]{0,0,0};

                        //まずクリア
                        for (int i = 0; i < TempPercent.Length; i++)
                        {
                            m_Text_Team_Point_List[i].text = "0%";                                
                        }

                        // Reads at most three parts. Example: parts [(TeamType 2, 40), (TeamType
                        // 0, 60)] write '40%' to team 2's text and '60%' to team 0's, and leave
                        // team 1 at '0%'. SetDeliveryGraph then receives 60, 0 and 40.
                        for (int i = 0; i < 3; i ++)
                        {
                            if (0 < m_RankingDetailDataList[m_Current_Index].DeliveryEventPartList.Count &&
                                i < m_RankingDetailDataList[m_Current_Index].DeliveryEventPartList.Count)
                            {
                                int teamType = m_RankingDetailDataList[m_Current_Index].DeliveryEventPartList[i].TeamType;
                                int percent = (int)m_RankingDetailDataList[m_Current_Index].DeliveryEventPartList[i].Percent;

                                m_Text_Team_Point_List[teamType].text =  percent.ToString() + "%";                                

                                TempPercent[teamType] = percent;
                            }

                            m_Text_Team_Name_List[i].text = Cook2.Single.Table.GetString(MessageIdList[i]);                       
                        }

                        //チームグラフ
                        SetDeliveryGraph(TempPercent[0],TempPercent[1],TempPercent[2]);
                    }
                }
                break;
        }

        // Cancels the pending one-second Invoke before calling updateRemainedTime, which schedules
        // the next one. Without the cancel, each refresh would start another timer chain.
        CancelInvoke("updateRemainedTime");
        //表示期間取得
        updateRemainedTime();

        //本来ならここでランキング情報を取得したいが いったん リストで用意する
        for (int index = 0; index < 5; index++)
        {
            // Rows come from the cached detail list in order, up to five. A row is hidden when no
            // detail is cached, the list has fewer entries, or the entry has zero points.
            if (m_RankingDetailDataList.ContainsKey(m_Current_Index) && index < m_RankingDetailDataList[m_Current_Index].RankingDetailDataList.Count)
            {
                if (m_RankingDetailDataList[m_Current_Index].RankingDetailDataList[index].Point == 0)
                {
                    m_Rank_Info_List[index].game_object.SetActive(false);
                }
                else
                {
                    m_Rank_Info_List[index].game_object.SetActive(true);

                    m_Rank_Info_List[index].text_number.text = m_RankingDetailDataList[m_Current_Index].RankingDetailDataList[index].Rank.ToString();
                    m_Rank_Info_List[index].user_name.text   = m_RankingDetailDataList[m_Current_Index].RankingDetailDataList[index].Name;
                    m_Rank_Info_List[index].user_point.text  = m_RankingDetailDataList[m_Current_Index].RankingDetailDataList[index].Point.ToString();
                    int rank = m_RankingDetailDataList[m_Current_Index].RankingDetailDataList[index].Rank;

                    // The medal and the colour of the rank number depend on the rank value, not
                    // the row position, so tied ranks get the same medal.
                    if (rank == 1)
                    {
                        m_Rank_Info_List[index].ImageMedal.sprite = SpriteMedalList[0];
                        // Wraps the number set above in a rich-text colour tag. The Text needs
                        // rich text enabled for the tag to render rather than show as text.
                        m_Rank_Info_List[index].text_number.text = string.Format("<color=#D87013FF>{0}</color>", m_Rank_Info_List[index].text_number.text);
                    }
                    else if (rank == 2)
                    {
                        m_Rank_Info_List[index].ImageMedal.sprite = SpriteMedalList[1];
                        m_Rank_Info_List[index].text_number.text = string.Format("<color=#4C689EFF>{0}</color>", m_Rank_Info_List[index].text_number.text);
                    }
                    else if (rank == 3)
                    {
                        m_Rank_Info_List[index].ImageMedal.sprite = SpriteMedalList[2];
                        m_Rank_Info_List[index].text_number.text = string.Format("<color=#8A5929FF>{0}</color>", m_Rank_Info_List[index].text_number.text);
                    }
                    else
                    {
                        m_Rank_Info_List[index].ImageMedal.sprite = SpriteMedalList[3];
                        m_Rank_Info_List[index].text_number.text = string.Format("<color=#686868FF>{0}</color>", m_Rank_Info_List[index].text_number.text);
                    }
                }
            }
            else
            {
                m_Rank_Info_List[index].game_object.SetActive(false);
            }
        }

        //自分のランキングデータ
        if (m_RankingDetailDataList.ContainsKey(m_Current_Index))
        {          
            // The player's own row is shown whenever the current slot's detail is cached, with the
            // nickname taken from Single.User.
            m_Text_My_Rank.gameObject.SetActive(true);
            m_Text_My_Name.gameObject.SetActive(true);
            m_Text_My_Name.text = Single.User.NickName;
            m_Text_My_Point.gameObject.SetActive(true);

            // Zero points shows '-' for both the point and the rank.
            if (m_RankingDetailDataList[m_Current_Index].MyPoint == 0)
            {
                m_Text_My_Point.text = "-";                 
                m_Text_My_Rank.text = StringUtility.ReplaceByParameter(Cook2.Single.Table.GetString(MessageId.EVENT_0013), "-");
                // RankingUniqueId is a ulong, so this only matches an id of exactly 0.
                if (m_RankingDataList[m_Current_Index].RankingUniqueId <= 0)
                {
                    m_Text_My_Team_Rank_Point.text = "-";
                    m_Rank_Info_List[0].game_object.SetActive(false);
                    m_Rank_Info_List[1].game_object.SetActive(false);
                    m_Rank_Info_List[2].game_object.SetActive(false);
                    m_Rank_Info_List[3].game_object.SetActive(false);
                    m_Rank_Info_List[4].game_object.SetActive(false);
                }
            }
            else
            {
                m_Text_My_Rank.text = StringUtility.ReplaceByParameter(Cook2.Single.Table.GetString(MessageId.EVENT_0013), m_RankingDetailDataList[m_Current_Index].MyRanking.ToString());
                m_Text_My_Point.text = m_RankingDetailDataList[m_Current_Index].MyPoint.ToString();                
            }
        }
        else
        {
            m_Text_My_Rank.gameObject.SetActive(false);
            m_Text_My_Name.gameObject.SetActive(false);
            m_Text_My_Point.gameObject.SetActive(false);
        }

        //ポイントカウントダウン
        CheckPeriod();
    }

    /// <summary>
    /// Handles both capture popup events. It first removes itself from the dispatcher for the
    /// event's type, so each registration fires at most once. Confirm disables this panel. Update
    /// opens the post panel when a capture exists, and otherwise re-enables this panel.
    /// </summary>
    private void onEventPleasureCapture(BaseEvent _event)
    {
        IEventDispatcher eventDispatcher = _event.GetTarget() as IEventDispatcher;
        if (eventDispatcher != null)
        {
            eventDispatcher.RemoveEventListener(_event.GetEventType(), this.onEventPleasureCapture);
        }

        string type = _event.GetEventType();
        if (type == null)
            return;

        if (type == PleasureCapturePanel.EVENT_TYPE.Confirm)
        {
            this.SetEnable(false);
        }
        else if (type == PleasureCapturePanel.EVENT_TYPE.Update)
        {
            if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
            {
                Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                // The post panel receives the popup's PleasureType, which RefreshUI set to Event,
                // before it opens.
                Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);

                // The close listener is added before opening, so onCloseTwitterPostPanel
                // re-enables both panels when the post panel closes.
                Single.UIPanel.Get<TwitterPostPanel>().AddEventListener(TwitterPostPanel.EVENT_TYPE.Close, this.onCloseTwitterPostPanel);
                Single.UIPanel.OpenPopup<TwitterPostPanel>();
            }
            else
            {
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.LogWarning("Captured failed from <" + this.name + ">");
                }
                this.SetEnable(true);
            }
        }
    }

    /// <summary>
    /// Removes its own listener first so each registration fires once, then re-enables the capture
    /// popup and this panel, undoing the disables made in onEventPleasureCapture.
    /// </summary>
    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener(TwitterPostPanel.EVENT_TYPE.Close, this.onCloseTwitterPostPanel);

        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        this.SetEnable(true);
    }

    /// <summary>
    /// Besides the base behaviour, sets each Button component's enabled flag; a disabled Button
    /// ignores clicks, so navigation and detail buttons are blocked while this panel is disabled.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        m_Button_Next.enabled = _enable;
        m_Button_Prev.enabled = _enable;
        m_Button_Ranking_Detail.enabled = _enable;
        m_Button_Detail_Info_Panel.enabled = _enable;
    }
    #endregion

    #region グラフ設定

    /// <summary>
    /// Turns the percentages of team types 0, 1 and 2 into fill amounts. A zero sum hides every
    /// graph image and returns before dividing. Otherwise [0] fills fully, [1] fills one minus
    /// red's share, and [2] fills blue's share. Example: red 30, green 50, blue 20 gives sum 100,
    /// [1] fill 0.7 and [2] fill 0.2.
    /// </summary>
    private void SetDeliveryGraph(int red , int green , int blue)
    {
        //合計
        float sum = red + green + blue;

        if (sum > 0f)
        {
            for (int i = 0; i < m_Image_Team_Color_Graph_List.Length; i++)
            {
                m_Image_Team_Color_Graph_List[i].gameObject.SetActive(true);
            }
        }
        else
        {
            //0.0で割るの防止
            for (int i = 0; i < m_Image_Team_Color_Graph_List.Length; i++)
            {
                m_Image_Team_Color_Graph_List[i].gameObject.SetActive(false);
            }

            return;
        }

        //割り合いの分のアマウントは赤とブルー
        //その差分が緑

        float f_red = (float)red / sum;
        float f_blue = (float)blue / sum;

        m_Image_Team_Color_Graph_List[0].fillAmount = 1f;

        m_Image_Team_Color_Graph_List[1].fillAmount = 1f - f_red;

        m_Image_Team_Color_Graph_List[2].fillAmount = f_blue;
    }

    #endregion

    /// <summary>
    /// Redraws the period tag and countdown for the current slot, then schedules itself again one
    /// second later with Invoke, so it repeats until cancelled. Outside the period it shows a fixed
    /// '--:--:--'.
    /// </summary>
    public void updateRemainedTime()
    {
        //一旦全非表示
        for (int i = 0; i < m_Image_Tag_List.Length; i++)
        {
            m_Image_Tag_List[i].SetActive(false);
        }
        //一旦全非表示
        for (int i = 0; i < m_Image_Timer_List.Length; i++)
        {
            m_Image_Timer_List[i].SetActive(false);
        }

        // An EndDateTicks of 0 gives DateTime.MinValue, which is before now, so such a slot always
        // takes the first branch.
        DateTime dt = new DateTime(m_RankingDataList[m_Current_Index].EndDateTicks);
        DateTime start = new DateTime(m_RankingDataList[m_Current_Index].StartDateTicks);

        //開始されてない
        if (start > ServerTime.Now || dt < ServerTime.Now)
        {
            m_Image_Tag_List[2].SetActive(true);
            m_Image_Timer_List[0].SetActive(true);

            m_Text_Timer.text = Cook2.Single.Table.GetString(MessageId.EVENT_0037) + " " + "--:--:--";
              
        }
        else
        {
            // Example: 1 day 3 hours 5 minutes left gives TotalDays 1, so a day prefix built from
            // 1 precedes '03:05'; TotalHours 27 is over 24, so tag 0 and timer 0 show. With 23
            // hours 59 minutes left there is no day prefix, the text is '23:59', and tag 1 and
            // timer 1 show. Seconds are never shown.
            TimeSpan timeDiff = dt - ServerTime.Now;
            string strDays = string.Empty;
            if ((int)timeDiff.TotalDays > 0)
            {
                strDays = StringUtility.ReplaceByParameter(Cook2.Single.Table.GetString(1010013u), string.Empty + (int)timeDiff.TotalDays) + " ";
            }
            else
            {
                strDays = string.Empty;
            }
            m_Text_Timer.text = Cook2.Single.Table.GetString(MessageId.EVENT_0037) + " " + strDays + string.Format("{0:00}", timeDiff.Hours) + ":" + string.Format("{0:00}", timeDiff.Minutes);

            // Exactly 24 hours left still counts as the last day.
            if (timeDiff.TotalHours <= 24)
            {
                m_Image_Tag_List[1].SetActive(true);
                m_Image_Timer_List[1].SetActive(true);
            }
            else
            {
                m_Image_Tag_List[0].SetActive(true);
                m_Image_Timer_List[0].SetActive(true);
            }
        }

        // The method name string must match this method for both this Invoke and the CancelInvoke
        // in RefreshUI.
        Invoke("updateRemainedTime" , 1f);
    }

       /// <summary>
       /// Casts the EVENT_TYPE at position index to int, and the callers use the result directly as
       /// a slot index. index must be within the list.
       /// </summary>
       private int SetRankingIndex(List<EVENT_TYPE> _list, int index)
       {
           int index_num = (int)_list[index];
           if (SelectServerSetting.m_ShowLog)
           {
               Debug.Log(index_num);
           }
           return index_num;
       }

       /// <summary>
       /// Builds the navigation order. It starts from the four slot types in default order and
       /// moves the types that have an in-period ranking to the front, in the order they occur in
       /// Single.User.m_pRankingData. Example: with only Delivery then MaxSize running, the result
       /// is Delivery, MaxSize, Quantity, TotalSize. Each match removes one entry and inserts one,
       /// so the list always has four entries.
       /// </summary>
       private List<EVENT_TYPE> SetEventSort()
       {
           List<EVENT_TYPE> eventList = new List<EVENT_TYPE>();
           eventList.Add(EVENT_TYPE.Collection_Quantity);
           eventList.Add(EVENT_TYPE.Collection_MaxSize);
           eventList.Add(EVENT_TYPE.Collection_TotalSize);
           eventList.Add(EVENT_TYPE.Delivery);

           List<EVENT_TYPE> eventNoList = new List<EVENT_TYPE>();

           // Entries outside their period are skipped before the type check, as are sales and
           // unlisted types.
           for(int i = 0 ; i < Single.User.m_pRankingData.Count ; i ++)
           {
                int arry_index = -1;
                long start = Single.User.m_pRankingData[i].StartDateTicks;
                long end = Single.User.m_pRankingData[i].EndDateTicks;
                    //範囲内
                if (ServerTime.Now.Ticks >= start && ServerTime.Now.Ticks <= end)
                {}
                else
                    continue;

                switch (Single.User.m_pRankingData[i].RankingType)
                {
                    case RankingType.Sales:
                        continue;
                    case RankingType.Collection:
                        switch (Single.User.m_pRankingData[i].RankingSizeType)
                        {
                            case RankingSizeType.Quantity:
                                arry_index = 0;
                                eventNoList.Add(EVENT_TYPE.Collection_Quantity);
                                break;
                            case RankingSizeType.MaxSize:
                                arry_index = 1;
                                eventNoList.Add(EVENT_TYPE.Collection_MaxSize);
                                break;
                            case RankingSizeType.TotalSize:
                                arry_index = 2;
                                eventNoList.Add(EVENT_TYPE.Collection_TotalSize);
                                break;
                        }
                        break;
                    case RankingType.Delivery:
                        arry_index = 3;
                        eventNoList.Add(EVENT_TYPE.Delivery);
                        break;
                    default:
                        continue;
                }                
           }
            for (int i = 0 ; i < eventNoList.Count ; i ++ )
            {
                for (int j = 0 ; j < eventList.Count ; j ++ )
                {
                    if (eventList[j] == eventNoList[i])
                    {
                        eventList.Remove(eventList[j]);
                        eventList.Insert(i, eventNoList[i]);
                        // Setting j to the count ends the inner search after the first match,
                        // since the list has just been modified.
                        j = eventList.Count;
                    }
                }
            }

           return eventList;
       }

       /// <summary>
       /// Moves one position back in the SetEventSort order, stopping at 0. The comparison uses the
       /// slot the old position maps to in the freshly built order. The panel is redrawn only if
       /// the slot changes. An uncached detail for a slot with an id is fetched first, behind the
       /// loading panel.
       /// </summary>
       private void OnClick_Prev()
       {
           List<EVENT_TYPE> eventList = SetEventSort();
           int _beforeIndex = SetRankingIndex(eventList,m_Sort_Index);
          
               m_Sort_Index--;
               if (m_Sort_Index < 0)
               {
                   m_Sort_Index = 0;
               }
           

           // Clamps the cast enum value into m_RankingDataList's range before it is used as an
           // index.
           m_Current_Index = SetRankingIndex(eventList, m_Sort_Index);
           if (m_Current_Index < 0)
           {
               m_Current_Index = 0;
           }
           else if (m_Current_Index >= m_RankingDataList.Count)
           {
               m_Current_Index = (m_RankingDataList.Count - 1);
           }

           if (_beforeIndex != m_Current_Index)
           {
               //ユニークIDが0で無いものは詳細情報がなければ通信
               if (m_RankingDataList[m_Current_Index].RankingUniqueId > 0 && !m_RankingDetailDataList.ContainsKey(m_Current_Index))
               {
                   //ランキングID=0の場合は表示情報のみなので LoadingPanel表示で行わない
                   Single.UIGlobal.OpenLoadingPanel();

                   StartCoroutine(CheckRequestGetRankingDetail());
               }
               else
               {
                   RefreshUI();
               }
           }

       }

       /// <summary>
       /// Moves one position forward in the SetEventSort order, capped at 3 because that list
       /// always has four entries. Otherwise it behaves like OnClick_Prev.
       /// </summary>
       private void OnClick_Next()
       {
           List<EVENT_TYPE> eventList = SetEventSort();
           int _beforeIndex = SetRankingIndex(eventList, m_Sort_Index);

           m_Sort_Index++;
           if (m_Sort_Index >= 4)
           {
               m_Sort_Index = 3;
           }

           m_Current_Index = SetRankingIndex(eventList, m_Sort_Index);
           if (m_Current_Index < 0)
           {
               m_Current_Index = 0;
           }
           else if (m_Current_Index >= m_RankingDataList.Count )
           {
               m_Current_Index = (m_RankingDataList.Count - 1);
           }

           if (_beforeIndex != m_Current_Index)
           {
               //ユニークIDが0で無いものは詳細情報がなければ通信
               if (m_RankingDataList[m_Current_Index].RankingUniqueId > 0 && !m_RankingDetailDataList.ContainsKey(m_Current_Index))
               {
                   //ランキングID=0の場合は表示情報のみなので LoadingPanel表示で行わない
                   Single.UIGlobal.OpenLoadingPanel();

                   StartCoroutine(CheckRequestGetRankingDetail());
               }
               else
               {
                   RefreshUI();
               }
           }
       }

    /// <summary>
    /// Opens the user list only when the current slot's detail is cached, passing the slot and its
    /// ranking rows.
    /// </summary>
    private void OnClick_RankingDetail()
    {
        //不正確な量には推移させない
        if(m_RankingDetailDataList.ContainsKey(m_Current_Index))
            Single.UIPanel.OpenPopup<RankingUserListPanel>(w => w.SetRankingDetailData(m_RankingDataList[m_Current_Index], m_RankingDetailDataList[m_Current_Index].RankingDetailDataList));
    }

    /// <summary>
    /// Opens the web view on the current slot's DescriptionURL. CheckPeriod hides this button for
    /// slots without a displayable event.
    /// </summary>
    private void OnClick_DetailInfo()
    {
        Single.UIPanel.OpenPopup<WebViewPanel>(w => w.URL = m_RankingDataList[m_Current_Index].DescriptionURL);
    }

    /// <summary>
    /// Gets a GameObject for strPrefabName from Single.Resource, takes its T component and places
    /// it under this panel at local origin with unit scale. Returns null if either lookup fails,
    /// logging only when m_ShowLog is set.
    /// </summary>
    private T Create<T>(string strPrefabName) where T : CKMonoBehaviour
    {
        GameObject pGameObject = Single.Resource.GetGameObject(strPrefabName) as GameObject;
        
        if (null == pGameObject)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("UI Panel - Create GameObject Failed!!!! - " + strPrefabName);
            }

            return null;
        }

        T pMonoComponent = CKGameObject.GetComponent<T>(pGameObject) as T;

        if (pMonoComponent == null)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("UI Panel - Get Component Failed!!!!");
            }

            return null;
        }

        // OnAwakeToExplicit is called before parenting and activation, so the component is
        // initialised before it is placed and shown.
        pMonoComponent.OnAwakeToExplicit();
        pMonoComponent.SetParent(this, false);
        pMonoComponent.SetActive(true);
        pMonoComponent.SetLocalPosition(UnityEngine.Vector3.zero);
        pMonoComponent.SetLocalScale(UnityEngine.Vector3.one);

        return pMonoComponent;
    }

    //見やすくする
    private void CheckPeriod()
    {
        // Runs last in RefreshUI and decides whether the slot has a displayable event. A zero
        // EndDateTicks, or an end 60 or more whole days ago, hides the tags, the detail title
        // backs, both info buttons, all five rows and the player's row, and shows the placeholder
        // character. Otherwise the buttons are shown.
        int index = -1;
        if (0 < m_RankingDataList[m_Current_Index].EndDateTicks)
        {
            //ダウンロードしていれば「イベント詳細情報ボタン」を表示
            m_Button_Detail_Info_Panel.SetVisible(true);
            m_Button_Ranking_Detail.SetVisible(true);
            switch (m_RankingDataList[m_Current_Index].RankingType)
            {
                case RankingType.Sales:
                    break;
                case RankingType.Collection:
                    switch (m_RankingDataList[m_Current_Index].RankingSizeType)
                    {
                        case RankingSizeType.Quantity:
                            index = 0;
                            break;
                        case RankingSizeType.MaxSize:
                            index = 1;
                            break;
                        case RankingSizeType.TotalSize:
                            index = 2;
                            break;
                    }
                    break;
                case RankingType.Delivery:
                    index = 3;
                    break;
            }

            // A slot whose type maps to no index keeps the buttons visible and leaves the
            // placeholder character as RefreshUI set it.
            if (index > -1)
            {
                long start = m_RankingDataList[m_Current_Index].StartDateTicks;
                long end = m_RankingDataList[m_Current_Index].EndDateTicks;

                var timeDiff = TimeSpan.FromTicks(end) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                int diffFromNowDay = (int)timeDiff.TotalDays;

                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.Log("remain days = " + diffFromNowDay);
                }

                // Uses the same truncated whole-day threshold as onCompleteRequestGetRankingList,
                // so an end 60.5 days ago gives -60 and hides the slot.
                if (diffFromNowDay <= -60)
                {
                    m_Pecori_Object.SetActive(true);
                    m_Image_Tag_List[0].SetActive(false);
                    m_Image_Tag_List[1].SetActive(false);
                    m_Image_Tag_List[2].SetActive(false);

                    m_Image_Event_Detail_Title_Back_List[0].SetActive(false);
                    m_Image_Event_Detail_Title_Back_List[1].SetActive(false);
                    m_Image_Event_Detail_Title_Back_List[2].SetActive(false);

                    m_Button_Detail_Info_Panel.SetVisible(false);
                    m_Button_Ranking_Detail.SetVisible(false);

                    m_Rank_Info_List[0].game_object.SetActive(false);
                    m_Rank_Info_List[1].game_object.SetActive(false);
                    m_Rank_Info_List[2].game_object.SetActive(false);
                    m_Rank_Info_List[3].game_object.SetActive(false);
                    m_Rank_Info_List[4].game_object.SetActive(false);

                    m_Text_My_Name.SetVisible(false);
                    m_Text_My_Point.SetVisible(false);
                    m_Text_My_Rank.SetVisible(false);
                }
                else
                {
                    m_Pecori_Object.SetActive(false);
                }
            }

        }
        else
        {
            m_Pecori_Object.SetActive(true);
            m_Image_Tag_List[0].SetActive(false);
            m_Image_Tag_List[1].SetActive(false);
            m_Image_Tag_List[2].SetActive(false);

            m_Image_Event_Detail_Title_Back_List[0].SetActive(false);
            m_Image_Event_Detail_Title_Back_List[1].SetActive(false);
            m_Image_Event_Detail_Title_Back_List[2].SetActive(false);

            m_Button_Detail_Info_Panel.SetVisible(false);
            m_Button_Ranking_Detail.SetVisible(false);

            m_Rank_Info_List[0].game_object.SetActive(false);
            m_Rank_Info_List[1].game_object.SetActive(false);
            m_Rank_Info_List[2].game_object.SetActive(false);
            m_Rank_Info_List[3].game_object.SetActive(false);
            m_Rank_Info_List[4].game_object.SetActive(false);

            m_Text_My_Name.SetVisible(false);
            m_Text_My_Point.SetVisible(false);
            m_Text_My_Rank.SetVisible(false);
        }
    }
}
