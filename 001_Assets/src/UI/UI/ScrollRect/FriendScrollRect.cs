/*
 * Keeps the friend list's sort settings chosen in the UI, sorts a friend list by them, and stores
 * the selected friend's info for other code to read back. SortKind sorts the passed list in place
 * and then moves the entry whose FriendUID equals Constants.FRIEND_GM_ROOM_ID to the front, so
 * that entry stays first whatever sort is chosen. The overridden Awake, SetEnable and drag
 * handlers have empty bodies and do not call the base class.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using Cook2;

public class FriendScrollRect : BaseScrollRect
{
    public FriendPanelItemButton[] ItemButton;
    public Vector3[] ItemButton_OriginPos;

    bool m_hasVelocity;

    #region SetList
    List<CUserFriendInfo> m_prevIDList = new List<CUserFriendInfo>();
    List<CUserFriendInfo> m_nextIDList = new List<CUserFriendInfo>();
    Dictionary<int, float> m_detectList = new Dictionary<int, float>();

    int m_currentCenterIndex;
    float m_currentContentTotalWidth; 
    #endregion

    /// <summary>눌려진 버튼</summary>
    FriendPanelItemButton Button_Selected;
    public Vector3 OriginPos;
    public Vector2 OriginDelta;
    public RectTransform ScrollViewRectTransform;

    public CFriendToggleType m_FriendToggleType;
    /// <summary> ID검색 버튼 눌림 상태 체크 </summary>
    public bool bSearchButtonPressed = false;

    // 현재 필터 세팅 상태 체크
    public TOGGLE_SORT m_ToggleSort = TOGGLE_SORT.FRIEND_REGISTRATION;
    public TOGGLE_UP_AND_DOWN m_ToggleUpAndDown = TOGGLE_UP_AND_DOWN.UP;

    /// <summary>
    /// Holds whatever SetFriendInfo last stored; it starts as the type's default value.
    /// </summary>
    CUserFriendInfo m_selectedItemInfo = default(CUserFriendInfo);

    /// <summary>
    /// Picks the sort key in SortKind, together with TOGGLE_UP_AND_DOWN.
    /// </summary>
    public enum TOGGLE_SORT : int
    {
        FRIEND_REGISTRATION     = 0,
        POPULAR                 = 1,
        LEVEL                   = 2,
        LAST_CONNECTION         = 3,
    }

    /// <summary>
    /// UP picks the descending comparers in SortKind and DOWN picks the ascending ones.
    /// </summary>
    public enum TOGGLE_UP_AND_DOWN : int
    {
        UP      = 0,
        DOWN    = 1,
    }

    public ScrollRect m_ScrollRect;

    /// <summary>
    /// Falls back to this object's own RectTransform when none was assigned, and caches it in the
    /// public field.
    /// </summary>
    public RectTransform m_ScrollViewRectTransform
    {
        get
        {
            if (null == ScrollViewRectTransform)
            {
                ScrollViewRectTransform = gameObject.GetComponent<RectTransform>();
            }

            return ScrollViewRectTransform;
        }
    }

    float UP_POS_Y_ISLAND = -162.0f;
    float DOWN_POS_Y_ISLAND = -338.0f;

    /// <summary>
    /// 가장 처음으로 실행되는 이벤트
    /// </summary>
    public override void Awake()
    {
      
    }

    private void SetOriginPosOfButtons()
    {

    }

    public void ResetOriginPosOfButtons()
    {
      
    }

    public void SetSelectedButton(FriendPanelItemButton _selected)
    {
       
    }

    /// <summary>눌려진 버튼 반환</summary>
    public FriendPanelItemButton GetSelectedButton()
    {
        return Button_Selected;
    }

    public override void SetEnable(bool _enable)
    {
       
    }

    public override void OnDrag(PointerEventData _data)
    {
       
    }

    public override void OnBeginDrag(PointerEventData _data)
    {
        
    }

    public override void OnEndDrag(PointerEventData _data)
    {
       
    }

    public void SetItemList(List<CUserFriendInfo> _itemlist, CFriendToggleType _friendtoggle = CFriendToggleType.FRIEND, bool _searchOn = false)
    {
        
    }

    /// <summary>UI에서 전달받은 스크롤리스트 타입에 따라 리스트 정렬.  ex) UI/Panel-Friend/Tabs/FilterTabs/SortFilter-TouchableArea/Filter_SortType_Value/ValueText_SortType" 디버그 참조</summary>
    public void SortKind(List<CUserFriendInfo> _itemlist)
    {
        // Null or empty input is left as it is, and nothing is logged.
        if (_itemlist == null || _itemlist.Count <= 0)
            return;

        // A value outside the listed enum members leaves the order unchanged, but the GM room is
        // still moved to the front.
        switch (m_ToggleUpAndDown)
        {
            case TOGGLE_UP_AND_DOWN.UP:
                {
                    switch (m_ToggleSort)
                    {
                        case TOGGLE_SORT.FRIEND_REGISTRATION:
                            {
                                // List.Sort is not stable, so friends that compare equal may
                                // change places between calls.
                                _itemlist.Sort(new Sorter.SortUserFriendInfoList(CFriendListSortType.SortByRegistDateDESC));
                            }
                            break;
                        case TOGGLE_SORT.LAST_CONNECTION:
                            {
                                _itemlist.Sort(new Sorter.SortUserFriendInfoList(CFriendListSortType.SortByLatelyActiveTimeDESC));
                            }
                            break;
                        case TOGGLE_SORT.LEVEL:
                            {
                                _itemlist.Sort(new Sorter.SortUserFriendInfoList(CFriendListSortType.SortByLevelDESC));
                            }
                            break;
                        case TOGGLE_SORT.POPULAR:
                            {
                                _itemlist.Sort(new Sorter.SortUserFriendInfoList(CFriendListSortType.SortByLikeCountDESC));
                            }
                            break;
                    }
                }
                break;
            case TOGGLE_UP_AND_DOWN.DOWN:
                {
                    switch (m_ToggleSort)
                    {
                        case TOGGLE_SORT.FRIEND_REGISTRATION:
                            {
                                _itemlist.Sort(new Sorter.SortUserFriendInfoList(CFriendListSortType.SortByRegistDateASC));
                            }
                            break;
                        case TOGGLE_SORT.LAST_CONNECTION:
                            {
                                _itemlist.Sort(new Sorter.SortUserFriendInfoList(CFriendListSortType.SortByLatelyActiveTimeASC));
                            }
                            break;
                        case TOGGLE_SORT.LEVEL:
                            {
                                _itemlist.Sort(new Sorter.SortUserFriendInfoList(CFriendListSortType.SortByLevelASC));
                            }
                            break;
                        case TOGGLE_SORT.POPULAR:
                            {
                                _itemlist.Sort(new Sorter.SortUserFriendInfoList(CFriendListSortType.SortByLikeCountASC));
                            }
                            break;
                    }
                }
                break;
            default:
                break;
        }

        if (SelectServerSetting.m_ShowLog == true)
        {
            Debug.Log("GM SORT BEFORE");
        }

        // 운영자 룸이 리스트에 있는지 체크 하고 리스트 첫번째로 넣기
        for (int i = 0; i < _itemlist.Count; ++i)
        {
            // Only the first matching entry is moved; the break ends the loop right after the list
            // changes, so the shifted indices are never read.
            if (_itemlist[i].FriendUID == Constants.FRIEND_GM_ROOM_ID)
            {
                // 운영자 룸이 있다면 해당 정보 변수에 저장 
                CUserFriendInfo GM_Room = _itemlist[i];
                //      운영자 룸을 리스트에서 제거 
                _itemlist.Remove(GM_Room);
                //      운영자 룸을 리스트 최상단으로 옮김 
                _itemlist.Insert(0, GM_Room);
                break;
            }
        }

        if (SelectServerSetting.m_ShowLog == true)
        {
            Debug.Log("GM SORT AFTER");
        }
    }

    private void initializeContents(List<CUserFriendInfo> _itemlist, CFriendToggleType _friendtoggle = CFriendToggleType.FRIEND, bool _searchOn = false)
    {

    }

    private void enableContentsEvent(bool _enable)
    {
        if (_enable)
        {
        }
    }

    private void onKickEvent(BaseEvent _event)
    {

    }

    private void updateContents(bool _bsearch = false)
    {
      
    }

    private void onSelectedItem(BaseEvent _event)
    {
        

    }


    /// <summary>스크롤 리스트에서 선택된 방 정보(FriendInfo)를 SetList입력값 매개변수로 보냄</summary>
    public void SetFriendInfo(CUserFriendInfo _info)
    {
        // Stored as given; GetSelectedFriendInfo returns the same value.
        m_selectedItemInfo = _info;
    }

    /// <summary>SetFriendInfo으로 정보 불러올 때 SetList입력값 매개변수로 보낼 정보(FriendInfo)를 반환함</summary>
    public CUserFriendInfo GetSelectedFriendInfo()
    {
        return m_selectedItemInfo;
    }
}
