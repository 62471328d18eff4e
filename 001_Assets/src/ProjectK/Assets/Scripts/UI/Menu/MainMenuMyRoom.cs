/*
 * Drives the my-room side menu: a column of ranking-event buttons, a button that enters layout
 * mode and a button that moves up a floor. Every click handler shares one gate. It rejects
 * multi-touch and any click while Single.User.bClickMyRoomBtn is set, then sets that flag, and
 * nothing here clears it. EnableBtns asks SetEventSort for the rankings running at the current
 * server time and stacks their buttons top to bottom in a fixed order. Each ranking handler then
 * opens the panel for its button's slot. The up button registers a web-complete listener, and
 * onCompleteChangeFloor removes it when the floor data answer arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Cook2;
using Cook2Network;


public class MainMenuMyRoom : BaseUIObject
{
    //----------------------------------------------------------------------
    public BaseUIButton[]	m_RankingButtons;
    public BaseUIButton		m_LayoutBtn;
    public BaseUIButton		m_UpBtn;

    /// <summary>
    /// Overlay over the layout button while layout mode is locked. CheckLimitContent sets it and
    /// its label, and OnEnable hides it.
    /// </summary>
    public GameObject m_LayoutDisable;
    public Text       m_TextLayoutDisable;

    /// <summary>
    /// Set when the up button starts a floor move so the web listener is registered only once. It
    /// is cleared when the floor answer fails or this object is disabled, so after a success it
    /// stays set until OnDisable.
    /// </summary>
    private bool m_ClickedUpButton;

    //----------------------------------------------------------------------
    public override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Enters layout mode for Floor1. It shows the loading panel, requests that floor's objects and
    /// closes the sound and trophy menus. It then switches the restaurant UI, the HUD and the
    /// ground effect into layout state.
    /// </summary>
    public void OnClickLayout()
    {
        if (Input.touchCount > 1 || Single.User.bClickMyRoomBtn)
            return;

        Single.User.bClickMyRoomBtn = true;

        Single.UIGlobal.OpenLoadingPanel();

        Single.Web.RequestOtherFloorObject(CobjectLocation.Floor1);
        Single.UIRestaurant.CloseObjectSoundMenu();
        Single.UIRestaurant.CloseTrophyInfoMenu();
        Single.UIRestaurant.GoToLayoutMode();
        Single.UIRestaurant.IsLayoutMode = true;

        // Each link of the chain is checked, so a missing global UI, canvas or HUD just skips the
        // HUD state change instead of throwing.
        if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)    
            Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Layout;

        LayerManager.Instance.ShowLayoutGroundEffect(true);

        if (SelectServerSetting.m_ApplyGA)
        {
            if (GAManager.Instance != null)
            {
                GAManager.Instance.LogScreen("Restaurant : Enter Layout");
            }
        }
    }

    public void OnClickUp()
    {
        if (Input.touchCount > 1 || Single.User.bClickMyRoomBtn)
            return;

        Single.User.bClickMyRoomBtn = true;
        Single.User.bBackFromMyRoom = true;
        // Multi-touch is switched off for the floor move, and nothing in this menu turns it back
        // on.
        Input.multiTouchEnabled = false;

        // Guards the listener separately from bClickMyRoomBtn. Even if that flag is cleared,
        // onCompleteChangeFloor is added and the move to Floor1 is requested only once until
        // m_ClickedUpButton resets.
        if (!m_ClickedUpButton)
        {
            m_ClickedUpButton = true;
            Single.UIRestaurant.CloseObjectSoundMenu();
            Single.UIRestaurant.CloseTrophyInfoMenu();
            // The listener is added before the move request so it is already in place when the
            // request completes.
            Single.Web.AddEventListener("common web complete", onCompleteChangeFloor);
            LayerManager.Instance.RequestMoveFloor(CobjectLocation.Floor1);
        }
    }

  
    /// <summary>
    /// Each ranking handler pairs a ranking type with an EventPanel tab index: 0 is Sales on tab 0,
    /// 1–3 are Collection on tabs 0–2, and 5 is Delivery on tab 3. Handler 4 opens ChallengePanel
    /// instead and leaves the index untouched. The index is written before OpenPanel is called.
    /// </summary>
    public void OnClickRanking0()
    {
        if (Input.touchCount > 1 || Single.User.bClickMyRoomBtn)
            return;

        Single.User.bClickMyRoomBtn = true;
        Single.UIPanel.Get<EventPanel>().m_Current_Index = 0;
        Single.UIRestaurant.SetRankingType(RankingType.Sales);
        Single.UIPanel.OpenLoadingPanel();
        Single.UIPanel.OpenPanel<EventPanel>();
    }

    public void OnClickRanking1()
    {
        if (Input.touchCount > 1 || Single.User.bClickMyRoomBtn)
            return;

        Single.User.bClickMyRoomBtn = true;
        Single.UIPanel.Get<EventPanel>().m_Current_Index = 0;
        Single.UIRestaurant.SetRankingType(RankingType.Collection);
        Single.UIPanel.OpenLoadingPanel();
        Single.UIPanel.OpenPanel<EventPanel>();
    }

    public void OnClickRanking2()
    {
        if (Input.touchCount > 1 || Single.User.bClickMyRoomBtn)
            return;

        Single.User.bClickMyRoomBtn = true;
        Single.UIPanel.Get<EventPanel>().m_Current_Index = 1;
        Single.UIRestaurant.SetRankingType(RankingType.Collection);
        Single.UIPanel.OpenLoadingPanel();
        Single.UIPanel.OpenPanel<EventPanel>();
    }

    public void OnClickRanking3()
    {
        if (Input.touchCount > 1 || Single.User.bClickMyRoomBtn)
            return;

        Single.User.bClickMyRoomBtn = true;
        Single.UIPanel.Get<EventPanel>().m_Current_Index = 2;
        Single.UIRestaurant.SetRankingType(RankingType.Collection);
        Single.UIPanel.OpenLoadingPanel();
        Single.UIPanel.OpenPanel<EventPanel>();
    }

    public void OnClickRanking4()
    {
        if (Input.touchCount > 1 || Single.User.bClickMyRoomBtn)
            return;

        Single.User.bClickMyRoomBtn = true;
        Single.UIRestaurant.SetRankingType(RankingType.Challenge);
        Single.UIPanel.OpenLoadingPanel();
        Single.UIPanel.OpenPanel<ChallengePanel>();
    }

    public void OnClickRanking5()
    {
        if (Input.touchCount > 1 || Single.User.bClickMyRoomBtn)
            return;

        Single.User.bClickMyRoomBtn = true;
        Single.UIPanel.Get<EventPanel>().m_Current_Index = 3;
        Single.UIRestaurant.SetRankingType(RankingType.Delivery);
        Single.UIPanel.OpenLoadingPanel();
        Single.UIPanel.OpenPanel<EventPanel>();
    }

    //--------------------------------------------------
    public override bool IsIntersect(Vector2 _touchPosByCanvas)
    {
        // Only active buttons count, checked in order: ranking buttons, then layout, then up. A
        // touch on a hidden button falls through to false.
        for (int i = 0; i < m_RankingButtons.Length; ++i)
        {
            if (m_RankingButtons[i].gameObject.activeSelf
                && m_RankingButtons[i].IsIntersect(_touchPosByCanvas))
            {
                return true;
            }
        }

        if (m_LayoutBtn.gameObject.activeSelf &&
            m_LayoutBtn.IsIntersect(_touchPosByCanvas))
            return true;

        if (m_UpBtn.gameObject.activeSelf &&
            m_UpBtn.IsIntersect(_touchPosByCanvas))
            return true;

        return false;
    }


    /// <summary>
    /// Reads the GetDisposeList answer after each "common web complete" event. On a null packet, a
    /// nonzero Result or an empty string it also clears m_ClickedUpButton, so the up button can
    /// start a new move. On success the flag stays set. In both cases the listener removes itself,
    /// so it handles one completion per request.
    /// </summary>
    private void onCompleteChangeFloor(BaseEvent _event)
    {
        string strResult = Single.Web.GetStringResultData(PROTODEF.GetDisposeList);

        var pResultData = GameReceivePacket.ResponsePacketData<GameProtocol.RES_GETDISPOSELIST>(strResult);
        if (pResultData == null || pResultData.Result != 0 || string.IsNullOrEmpty(strResult))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteChangeFloor);
            m_ClickedUpButton = false;
            return;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteChangeFloor);
    }

    private void OnEnable()
    {
        // The overlay is hidden each time the menu is enabled. A call to CheckLimitContent made
        // before enabling is therefore undone, and it has to run again afterwards.
        m_LayoutDisable.SetActive(false);
    }

    void OnDisable()
    {
        m_ClickedUpButton = false;
    }


	/// <summary>
	/// Locks the layout button according to the LayoutMode limit. Enable hides the overlay, and any
	/// other result shows it with a label. LimitDate shows a table string. Otherwise the limit info
	/// is read: a ContentType of 7 shows the required level (LimitLevel 15 gives "LV 15"), and any
	/// other type leaves the label empty.
	/// </summary>
	public void CheckLimitContent()
    {
        LimitContentReturn _return =  Single.User.IsPossibleContent ( LimitType.LayoutMode );
        if ( _return == LimitContentReturn.Enable )
        {
            m_LayoutDisable.SetActive ( false );
        }
        else
        {
            m_LayoutDisable.SetActive ( true );

            if ( _return == LimitContentReturn.LimitDate)
            {
                m_TextLayoutDisable.text = Single.Table.GetString ( 1010144u );
            }
            else
            {
                GameProtocol.NLimitInfo _NLimitInfo = Single.User.GetLimitContentInfo ( LimitType.LayoutMode );

                if (_NLimitInfo.ContentType == 7)
                {
                    m_TextLayoutDisable.text = string.Format ( "LV {0}" ,_NLimitInfo.LimitLevel );
                }
                else
                {
                    m_TextLayoutDisable.text = string.Empty;
                }
            }



        }
    }

    public void EnableBtns()
    {
        //레이아웃 모드, 업그레이드 모드 때 다른 버튼은 꺼지도록 해준다.
        for (int i  = 0; i < m_RankingButtons.Length; ++i)
        {
            // All ranking buttons are hidden first, so a ranking that has ended since the last
            // call loses its button.
            m_RankingButtons[i].gameObject.SetActive(false);
        }

        
        List<EVENT_TYPE_MYROOM> activityRankings = SetEventSort();

        if (activityRankings == null)
            return;

        //각 랭킹 이벤트가 가능할때마다 열 위치를 정해서 보여준다.
        if (activityRankings.Count > 0)
        {
            // Slots are 110 units apart, starting 110 below 360. After the offset loop adds 640
            // and 360, slot 0 sits at (1203, 610) and slot 5 at (1203, 60). SetEventSort returns
            // at most six entries, one per slot.
            Vector3[] rankingPos = new Vector3[]
                                   {
                                       new Vector3(563.0f, 360 - 110, 0),
                                       new Vector3(563.0f, 360 - 220, 0),
                                       new Vector3(563.0f, 360 - 330, 0),
                                       new Vector3(563.0f, 360 - 440, 0),
                                       new Vector3(563.0f, 360 - 550, 0),
                                       new Vector3(563.0f, 360 - 660, 0),
                                   };
            //버튼이 모두 중앙에 있으니 오프셋으로 넣어준다.
            for ( int i = 0; i < rankingPos.Length; ++i )
                rankingPos[i] = rankingPos[i] - new Vector3 ( -640, -360, 0 );

            // Entry i moves its own button into slot i, so active buttons stack with no gaps. For
            // example, if only Collection_MaxSize and Delivery are active, button 2 goes to slot 0
            // and button 5 to slot 1.
            for(int i = 0; i < activityRankings.Count; ++i)
            {
                if (activityRankings[i] == EVENT_TYPE_MYROOM.Sales)
                {
                    m_RankingButtons[0].transform.localPosition = rankingPos[i];
                    m_RankingButtons[0].gameObject.SetActive(true);
                }
                else if (activityRankings[i] == EVENT_TYPE_MYROOM.Collection_Quantity)
                {
                    m_RankingButtons[1].transform.localPosition = rankingPos[i];
                    m_RankingButtons[1].gameObject.SetActive(true);
                }
                else if (activityRankings[i] == EVENT_TYPE_MYROOM.Collection_MaxSize)
                {
                    m_RankingButtons[2].transform.localPosition = rankingPos[i];
                    m_RankingButtons[2].gameObject.SetActive(true);
                }
                else if (activityRankings[i] == EVENT_TYPE_MYROOM.Collection_TotalSize)
                {
                    m_RankingButtons[3].transform.localPosition = rankingPos[i];
                    m_RankingButtons[3].gameObject.SetActive(true);
                }
                else if (activityRankings[i] == EVENT_TYPE_MYROOM.SuperHunter)
                {
                    m_RankingButtons[4].transform.localPosition = rankingPos[i];
                    m_RankingButtons[4].gameObject.SetActive(true);
                }
                else if (activityRankings[i] == EVENT_TYPE_MYROOM.Delivery)
                {
                    m_RankingButtons[5].transform.localPosition = rankingPos[i];
                    m_RankingButtons[5].gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// 현재 유저가 가진 랭킹들을 기본 랭킹 순서에 맞게 리턴한다.
    /// </summary>
    public List<EVENT_TYPE_MYROOM> SetEventSort()
    {
        //이벤트가 id로 보낸다
        //기본 리스트를 만들어 잡고, 기본 리스트에 맞춰서 id리턴
        //scroll의 정렬 array를 만든다.
        List<EVENT_TYPE_MYROOM> fixRankingSort = new List<EVENT_TYPE_MYROOM>();
        // This fixed list sets the display order. Entries are later removed from it but never
        // reordered.
        fixRankingSort.Add(EVENT_TYPE_MYROOM.Sales);
        fixRankingSort.Add(EVENT_TYPE_MYROOM.Collection_Quantity);
        fixRankingSort.Add(EVENT_TYPE_MYROOM.Collection_MaxSize);
        fixRankingSort.Add(EVENT_TYPE_MYROOM.Collection_TotalSize);
        fixRankingSort.Add(EVENT_TYPE_MYROOM.SuperHunter);
        fixRankingSort.Add(EVENT_TYPE_MYROOM.Delivery);

        List<EVENT_TYPE_MYROOM> rankingsList = new List<EVENT_TYPE_MYROOM>();
        // A ranking counts only while server time lies in its inclusive StartDateTicks to
        // EndDateTicks range. Ranking types other than Sales, Collection and Delivery add nothing,
        // and neither do Collection size types outside the three listed.
        for (int i = 0; i < Single.User.m_pRankingData.Count; i++)
        {
            long startTicks = Single.User.m_pRankingData[i].StartDateTicks;
            long endTicks = Single.User.m_pRankingData[i].EndDateTicks;
            
            if (ServerTime.Now.Ticks >= startTicks && ServerTime.Now.Ticks <= endTicks)
            {
                // 조건문의 문제가 없으면 pass
            }
            else
            {
                continue;
            }

            switch (Single.User.m_pRankingData[i].RankingType)
            {
                case Cook2Network.RankingType.Sales:
                {
                    rankingsList.Add(EVENT_TYPE_MYROOM.Sales);
                    continue;
                }
                case Cook2Network.RankingType.Collection:
                {
                    switch (Single.User.m_pRankingData[i].RankingSizeType)
                    {
                        case Cook2Network.RankingSizeType.Quantity:
                            rankingsList.Add(EVENT_TYPE_MYROOM.Collection_Quantity);

                            break;
                        case Cook2Network.RankingSizeType.MaxSize:
                            rankingsList.Add(EVENT_TYPE_MYROOM.Collection_MaxSize);

                            break;
                        case Cook2Network.RankingSizeType.TotalSize:
                            rankingsList.Add(EVENT_TYPE_MYROOM.Collection_TotalSize);

                            break;
                    }
                    continue;
                }
                case Cook2Network.RankingType.Delivery:
                {
                    rankingsList.Add(EVENT_TYPE_MYROOM.Delivery);

                    continue;
                }
            }

        }

        List<Cook2.CUserChallengeInfo> challengeInfos = Single.User.GetChallengeInfoList();
        // SuperHunter is added at most once, for the first Event challenge found in the Running
        // state.
        for (int i = 0; i < challengeInfos.Count; i++)
        {
            if (challengeInfos[i].Type == Cook2Network.ChallengeType.Event)
            {
                if (challengeInfos[i].State == Cook2Network.ChallengeState.Running)
                {
                    rankingsList.Add(EVENT_TYPE_MYROOM.SuperHunter);
                    break;
                }
            }
        }

        // The walk goes backward so removing entry i does not shift the entries still to be
        // checked. Any fixed entry missing from rankingsList is dropped, so duplicates collapse
        // and the fixed order holds. For example, live Delivery and Sales rankings plus a running
        // event challenge give Sales, SuperHunter, Delivery.
        for (int i = fixRankingSort.Count-1; i >= 0; i--)
        {
            bool bRemove = true;
            for (int j = 0; j < rankingsList.Count; j++)
            {
                if (fixRankingSort[i] == rankingsList[j])
                {
                    bRemove = false;
                }
            }
            if (bRemove)
            {
                fixRankingSort.Remove(fixRankingSort[i]);
            }
        }

        return fixRankingSort;
    }
}
