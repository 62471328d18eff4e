/*
 * Runs a horizontal reward strip that reuses a fixed pool of ChallengePileItemButton slots for a
 * longer reward list. SetRewardList works out, for each reward, the running total of ClearCount
 * over the rewards before it. SetRewardInfo sizes the content and builds the m_detectList
 * thresholds, then initializeContents fills the slots in order and leaves the rewards that did not
 * fit in m_nextIDList. As the content is dragged or coasts, updateContents compares its offset
 * with the centre slot's threshold and moves the slot at one edge to the other, trading its reward
 * between m_nextIDList and m_prevIDList. Selection events from the slots are re-dispatched from
 * this object as "selected".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GameProtocol;
using Cook2;
using Cook2.Framework.UI;

public class ChallengePileRewardScrollRect : BaseScrollRect 
{
    /// <summary>
    /// target contents object list. childs of content object.
    /// </summary>
    [SerializeField]
    public ChallengePileItemButton[] List_ChallengeContents;

    /// <summary>
    /// Set when a drag ends so Update keeps reusing slots while inertia moves the content, and
    /// cleared once the x velocity truncates to zero.
    /// </summary>
    private bool m_hasVelocity;

    /// <summary>
    /// use to memorize current selected item.
    /// content's child number.
    /// </summary>
    private int m_currentCenterIndex;


    /// <summary>
    /// current active contents list total width.
    /// </summary>
    private float m_currentContentTotalWidth;

    /// <summary>
    /// contents using id list (task no)
    /// </summary>
    private List<NClearCountReward> m_prevIDList = new List<NClearCountReward>();
    /// <summary>
    /// m_prevIDList holds rewards that scrolled off the left, with the last entry nearest.
    /// m_nextIDList holds rewards not yet shown on the right, with the first entry nearest.
    /// </summary>
    private List<NClearCountReward> m_nextIDList = new List<NClearCountReward>();

    /// <summary>
    /// key: index, value: width.
    /// </summary>
    private Dictionary<int, float> m_detectList = new Dictionary<int, float>();

	public List<NClearCountReward> rewardlist = new List<NClearCountReward>();
    /// <summary>
    /// Keyed by ShopItemId; the value is the sum of ClearCount over all earlier rewards, filled by
    /// SetRewardList and read when updateContents reassigns a slot.
    /// </summary>
    public Dictionary<uint, int> rewardcountDic = new Dictionary<uint, int>();
    public List<int> m_TrophyRewardList = new List<int>();
    public Dictionary<uint, int> m_dicTrophyRewardList = new Dictionary<uint, int>();
    public RectTransform m_ScrollViewRectTransform
    {
        get
        {
            if (null == ScrollViewRectTransform)
                ScrollViewRectTransform = gameObject.GetComponent<RectTransform>();

            return ScrollViewRectTransform;
        }
    }

    RectTransform ScrollViewRectTransform;

    public Vector2 OriginDelta;

    public Vector3 OriginPos;

    public CChallengePanelToggleKind m_ToggleKind;

    public NClearCountReward Selected_Info;

    public QuestPanel m_QuestPanel;
    public override void Awake()
    {
        base.Awake();

		m_hasVelocity = false;

        /// <summary>
        /// use to memorize current selected item.
        /// content's child number.
        /// </summary>
        this.m_currentCenterIndex = -1;

        /// <summary>
        /// current active contents list total width.
        /// </summary>
        this.m_currentContentTotalWidth = 0f;

		// Records the rect's size and local position as they are at Awake.
		OriginDelta = m_ScrollViewRectTransform.sizeDelta;
		OriginPos = m_ScrollViewRectTransform.localPosition;
    }

    public void SetRewardList(List<NClearCountReward> _list)
    {
		this.rewardlist.Clear ();
        rewardcountDic.Clear();
        rewardlist = _list;
        int triggerid = 0;
        // ClearCount values of 5, 3 and 7 give trigger values of 0, 5 and 8.
        for (int i = 0; i < rewardlist.Count; i++)
        {
            if (i - 1 >= 0)
            {
                 triggerid += rewardlist[i - 1].ClearCount;
            }
            // Dictionary.Add throws ArgumentException if two rewards share a ShopItemId.
            rewardcountDic.Add(rewardlist[i].ShopItemId, triggerid);

        }
    }

    public void SetSelectedButton( NClearCountReward _selected )
    {
        Selected_Info = _selected;
    }

    public NClearCountReward GetSelectedRewardInfo()
    {
        return Selected_Info;
    }

	void Update()
	{
        if ( m_hasVelocity )
        {
            // Rounds the x velocity down to hundredths. 0.009 gives 0 and stops the updates, while
            // -0.004 gives -0.01 and keeps them running.
            float _value = Mathf.FloorToInt( m_scrollRect.velocity.x * 100f ) * 0.01f;

            if (_value.Equals(0f))
            {
                m_hasVelocity = false;
            }
            else
            {
                updateContents();
            }
        }
	}
	
	/// <summary>
	/// The enabled state also goes to every slot and to the ScrollRect itself, so a disabled strip
	/// can neither scroll nor select.
	/// </summary>
	public override void SetEnable( bool _enable )
	{
		base.SetEnable( _enable );
		
		for( int i=0; i<List_ChallengeContents.Length; ++i )
		{
			List_ChallengeContents[ i ].SetEnable( _enable );
		}
		
		m_scrollRect.enabled = _enable;
	}
	
	public override void OnDrag( PointerEventData _data )
	{
		base.OnDrag ( _data );
		
        updateContents();
	}
	
	public override void OnBeginDrag( PointerEventData _data )
	{
		base.OnBeginDrag( _data );
		
		// Selection listeners are removed for the length of a drag and added back when it ends, so
		// a drag does not select a slot.
		enableContentsEvent( false );
        m_hasVelocity = false;
    }
	
	public override void OnEndDrag( PointerEventData _data )
	{
		base.OnEndDrag( _data );
		
		enableContentsEvent( true );
        m_hasVelocity = true;
    }
	
    public void SetRewardInfo( List<NClearCountReward> _rewardlist )
    {
        int _idx = 0;
        int _cnt = 0;
        int _cntListLimit = 0;
        m_detectList = new Dictionary<int, float>();
        enableContentsEvent( false );
		
        if (null != _rewardlist)
        {
            _cntListLimit = _rewardlist.Count;
        }
		
        m_currentContentTotalWidth = 0f;
		
        while (_cntListLimit > _cnt)
        {
            // Each threshold is the width accumulated before this slot minus this slot's own
            // width, with slot widths cycling through the pool.
            m_detectList.Add( _idx++, m_currentContentTotalWidth - List_ChallengeContents[ _cnt ].GetSize().x );
			
            m_currentContentTotalWidth += List_ChallengeContents[ _cnt ].GetSize().x;
			
            int _workingCnt = 1;
			
            if (_cntListLimit < _workingCnt)
            {
                _workingCnt = _cntListLimit;
            }
			
            // Both _cntListLimit and _cnt move by one each pass, so the loop stops when they
            // cross. With a pool of at least three slots, 5 rewards give 3 entries and 4 rewards
            // give 2.
            _cntListLimit -= _workingCnt;
            _cnt++;
			
            if (List_ChallengeContents.Length <= _cnt)
            {
                _cnt = 0;
            }
        }

        if (null != _rewardlist)
        {
            // The scroll extent is the third-from-last threshold, or 0 when there are fewer than
            // three entries or no list.
            if (0 > (m_detectList.Count - 3))
            {
                m_currentContentTotalWidth = 0f;
            }
            else
            {
                m_currentContentTotalWidth = m_detectList[ m_detectList.Count - 3 ];
            }
        }
        else
        {
            m_currentContentTotalWidth = 0f;
        }

		Vector2 _con = m_scrollRect.content.sizeDelta;
		// The content width is that extent plus 1.25 times slot 0's width.
		_con.x = m_currentContentTotalWidth + List_ChallengeContents[ 0 ].GetSize().x * 1.25f;
		m_scrollRect.content.sizeDelta = _con;
		
        initializeContents( _rewardlist );

		// Once the content is rebuilt, the strip scrolls back to its left end.
		m_scrollRect.horizontalNormalizedPosition = 0f;
    }
	
	private void initializeContents( List< NClearCountReward > _rewardlist )
    {
        // _list refers to the caller's list, so the rewards taken off below are removed from that
        // list too.
        List<NClearCountReward> _list = _rewardlist;
        List<int> _timelist = new List<int>();
        if (null != _list)
        {
            // Holds the ClearCount of every reward except the last. Each slot after the first
            // consumes one, so with 5, 3, 7 the slots get 0, 5 and 8, matching SetRewardList.
            for (int i = 0; i < _list.Count-1; i++)
            {
                _timelist.Add(_list[i].ClearCount);
            }
        }

        // The centre starts at half the pool, rounded down, so a 5-slot pool starts at slot 2.
        m_currentCenterIndex = (int)Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);

		// A null or empty list hides every slot and leaves the lists and the centre index as they
		// were.
		if (null == _rewardlist || ( null != _rewardlist && 0 == _rewardlist.Count ) )
        {
            for (int i = 0; i < List_ChallengeContents.Length; i++)
            {
                List_ChallengeContents[i].gameObject.SetActive(false);
            }
            return;
        }

        for (int i = 0; i < List_ChallengeContents.Length; i++)
        {
            List_ChallengeContents[i].gameObject.SetActive(true);
        }

        int tempid = 0;
        // initialize contents
        { // initialize contents
            for (int i = 0; i < List_ChallengeContents.Length; i++)
            {
                bool _maxComp = false;
                Vector3 _pos = List_ChallengeContents[i].GetLocalPos();
                if (0 == i)
                {
                    _maxComp = true;
                    Vector2 _static_size = List_ChallengeContents[i].GetSize();
                    // Slot 0 sits at 0.6 of its own width; each later slot starts where the
                    // previous one ends.
                    _pos.x = _static_size.x * 0.6f;
                }
                else
                {
                    _maxComp = true;

                    float _prevWidth = List_ChallengeContents[i - 1].GetSize().x;
                    Vector3 _prevPos = List_ChallengeContents[i - 1].GetLocalPos();
                    float _calPos = _prevPos.x + _prevWidth;

                    // A slot whose start falls below minus the scroll extent stays hidden and gets
                    // no reward. A positive centre index then becomes -1, which turns off
                    // recycling in updateContents.
                    if (_calPos < m_currentContentTotalWidth * -1f)
                    {
                        _maxComp = false;

                        // 연속 등장을 방지하여 앞부분을 등장 가능하게 하는 코드.
                        // Event panel center focus code.
                        if (0 < m_currentCenterIndex)
                        {
                            m_currentCenterIndex = -1;
                        }
                    }

                    _pos.x = _calPos;
                }

                if (_maxComp)
                {
                    NClearCountReward _data = new NClearCountReward();

                    int _workingCnt1 = 1;
                    // Takes the next reward from the front of _list; once the list runs out, the
                    // slot gets a new empty NClearCountReward.
                    if (_list.Count < _workingCnt1)
                    {
                        _workingCnt1 = _list.Count;
                    }
                    if (0 < _workingCnt1)
                    {
                        NClearCountReward _info = _list[0];
                        _list.Remove(_info);

                        _data = _info;
                    }

					if (0 < i && 0 < _timelist.Count)
                    {
                        tempid += _timelist[0];
                        _timelist.RemoveAt(0);

                    }

                    List_ChallengeContents[i].SetItemInfoList(_data, tempid);

                    List_ChallengeContents[i].m_QuestPanel = m_QuestPanel;
                   
                  
                    
                }

                List_ChallengeContents[i].SetLocalPos(_pos);
                List_ChallengeContents[i].SetVisible(_maxComp);

                enableContentsEvent(true);
            }

            // The slots are filled by now, so the rewards left in _list become the pending list on
            // the right, and nothing is in the previous list yet.
            ProcessCountObject();

            m_prevIDList.Clear();
            m_nextIDList.Clear();

			m_nextIDList = _list;
        }
    }

    /// <summary>
    /// Adds or removes the "selected" listener on every slot in the pool.
    /// </summary>
    private void enableContentsEvent( bool _enable )
    {
        for( int i=0; i<List_ChallengeContents.Length; ++i )
        {
            if( _enable )
            {
                List_ChallengeContents[ i ].AddEventListener( "selected", onSelectedItem );
            }
            else
            {
                List_ChallengeContents[ i ].RemoveEventListener( "selected", onSelectedItem );
            }
        }
    }

    // check scroll position and if needed update contents
    private void updateContents()
    {
        // A centre index of -1 means no recycling; only the count object is refreshed.
        if( Equals( m_currentCenterIndex, -1 ) )
        {
            ProcessCountObject();
            return;
        }

        // With one threshold or none, the centre is forced to 0.
        if( m_detectList.Count <= 1 )
        {
            m_currentCenterIndex = 0;
        }

        // The centre index can grow past the pool size; taking it modulo the pool size maps it to
        // a slot, so centre 7 in a 5-slot pool is slot 2.
        int _current_centerIndex = m_currentCenterIndex % List_ChallengeContents.Length;

        // calculate current center position
        float _current_centerItemWidth = List_ChallengeContents[ _current_centerIndex ].GetSize().x;
        float _current_offset = m_scrollRect.content.anchoredPosition.x;

        float _detectLimit = 0f;

        // get detectLimit value.
        if( ( m_currentCenterIndex >= m_detectList.Count ) && ( 0 < m_detectList.Count ) )
        {
            _detectLimit = m_detectList[ (int)( m_detectList.Count * 0.5f ) ];
        }
        else
        {
            if( 0 < m_detectList.Count )
            {
                _detectLimit = m_detectList[ m_currentCenterIndex ];
            }
        }

        // 이전 목록이 있으면 역방향에서 등장한다.
        if( _current_centerItemWidth - _detectLimit < _current_offset && 0 < m_prevIDList.Count)
        {
            // The content moved right past the threshold while earlier rewards are waiting. The
            // slot half a pool right of centre moves to just left of the slot half a pool left of
            // centre; in a 5-slot pool with centre 1, slot 3 moves left of slot 4.
            int _workingIdx = _current_centerIndex + Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
            if( List_ChallengeContents.Length <= _workingIdx )
            {
                _workingIdx -= List_ChallengeContents.Length;
            }

            int _workingIdx2 = _current_centerIndex - Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
            if( _workingIdx2 < 0 )
            {
                _workingIdx2 += List_ChallengeContents.Length;
            }

            NClearCountReward _nextIDData = List_ChallengeContents[ _workingIdx ].GetItemInfo();
            // The moved slot's current reward goes back to the front of the pending list before
            // the slot takes the most recent previous reward.
            m_nextIDList.Insert( 0, _nextIDData );

            int _workingCnt1 = 1;
            if (m_prevIDList.Count < _workingCnt1)
            {
                _workingCnt1 = m_prevIDList.Count;
            }

            NClearCountReward _prevIDInfos = m_prevIDList[ m_prevIDList.Count - 1 ];
            m_prevIDList.Remove( _prevIDInfos );

            NClearCountReward _prevIDInfo = (NClearCountReward) _prevIDInfos;

            // The lookup throws KeyNotFoundException if the reward's ShopItemId was not registered
            // by SetRewardList.
            List_ChallengeContents[ _workingIdx ].SetItemInfoList( _prevIDInfo, rewardcountDic[_prevIDInfo.ShopItemId] );
			

            // set item position.
            Vector3 _prevPos = List_ChallengeContents[ _workingIdx ].GetLocalPos();
            Vector3 _pos = List_ChallengeContents[ _workingIdx2 ].GetLocalPos();

            // The new x is the left-edge slot's x minus that slot's width.
            _prevPos.x = _pos.x - List_ChallengeContents[ _workingIdx2 ].GetSize().x;
            List_ChallengeContents[ _workingIdx ].SetLocalPos( _prevPos );

            m_currentCenterIndex--;
        }
        else if( _current_centerItemWidth - _detectLimit > ( ( _current_offset + _current_centerItemWidth ) ) && 0 < m_nextIDList.Count )
        {

            // The content moved left far enough while pending rewards remain. The slot half a pool
            // left of centre is moved after the slot half a pool right of it; with 5 slots and
            // centre 4, slot 2 moves after slot 1.
            int _workingIdx = _current_centerIndex - Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
            if( _workingIdx < 0 )
            {
                _workingIdx += List_ChallengeContents.Length;
            }

            int _workingIdx2 = _current_centerIndex + Mathf.FloorToInt(List_ChallengeContents.Length * 0.5f);
            if( List_ChallengeContents.Length <= _workingIdx2 )
            {
                _workingIdx2 -= List_ChallengeContents.Length;
            }

            NClearCountReward _prevIDData = List_ChallengeContents[ _workingIdx ].GetItemInfo();
            // The outgoing reward is appended to m_prevIDList, so scrolling back takes it off the
            // end.
            m_prevIDList.Add( _prevIDData );

            int _workingCnt = 1;
            if (m_nextIDList.Count < _workingCnt)
            {
                _workingCnt = m_nextIDList.Count;
            }

            NClearCountReward _nextIDInfos = m_nextIDList[ 0 ];
            m_nextIDList.Remove( _nextIDInfos );

            NClearCountReward _nextIDInfo = (NClearCountReward) _nextIDInfos;

            List_ChallengeContents[ _workingIdx ].SetItemInfoList( _nextIDInfo, rewardcountDic[_nextIDInfo.ShopItemId] );

            // set item position.
            Vector3 _prevPos = List_ChallengeContents[ _workingIdx ].GetLocalPos();
            Vector3 _pos = List_ChallengeContents[ _workingIdx2 ].GetLocalPos();

            // The new x is the right-edge slot's x plus the width of the slot being moved.
            _prevPos.x = _pos.x + List_ChallengeContents[ _workingIdx ].GetSize().x;
            List_ChallengeContents[ _workingIdx ].SetLocalPos( _prevPos );

            m_currentCenterIndex++;
        }

        // Runs on every update, even when no slot moved.
        ProcessCountObject();
    }
	
#region event

    private void onSelectedItem( BaseEvent _event )
    {
        if (SelectServerSetting.m_ShowLog) Debug.Log("onselecteditem");

		// A disabled strip ignores selections.
		if( IsEnable() == false )
			return;
		// The selection is re-dispatched only when the target carries a
		// ChallengeRewardConfirmItemButton that matches a pool entry by Equals; listeners then see
		// this strip as the target, not the slot.
		ChallengeRewardConfirmItemButton _button = (_event.GetTarget() as GameObject).GetComponent<ChallengeRewardConfirmItemButton>();
        if( null != _button )
        {
            int _index = -1;

            for( int i = 0; i < List_ChallengeContents.Length; ++i )
            {
                if( List_ChallengeContents[ i ].Equals( _button ) )
                {
                    _index = i;
                    break;
                }
            }

            if( 0 <= _index )
            {
                if (SelectServerSetting.m_ShowLog) Debug.Log("SELECTED");
                DispatchEvent( new BaseEvent( "selected", gameObject ) );
            }   
        }
    }
	
#endregion

	#region CHALLENGE PILE

	/// <summary>
	/// Leaves UserObj active only on the first slot where it is already active and turns it off on
	/// every other slot. If none is active, slot 0 is left untouched and the rest are turned off.
	/// </summary>
	public void ProcessCountObject()
	{
		int _currentIDX = 0;
		for( int i = 0 ; i < List_ChallengeContents.Length ; i++ )
		{
			if( List_ChallengeContents[i].UserObj.activeSelf == true )
			{
				_currentIDX = i;
				break;
			}
		}

		for( int i = 0 ; i < List_ChallengeContents.Length ; i++ )
		{
			if( i != _currentIDX )
				List_ChallengeContents[i].UserObj.SetActive(false);
		}
	}

	#endregion
	
}
