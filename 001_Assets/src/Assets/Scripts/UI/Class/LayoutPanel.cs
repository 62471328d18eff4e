/*
 * Runs the layout panel, where the player browses item cards and then buys, sells, places or
 * expands with them. The card list is built from category-index and theme-id lists that are kept
 * per floor (basement BFloor1 or not) and per tab. Picking a card in onSelectedItem checks
 * balances, possession limits and the stove cap. It then dispatches "selected", opens a message
 * box, or shows the warning panel. Warning-panel events start coroutines that wait for the web
 * send queue to empty before sending a buy, sell or expand request. The completion handlers update
 * goods and dismiss the warning panel, and its close event re-enables this panel or dispatches
 * "selected". Scroll positions are kept in four slots, saved on dismiss and on tab change, and
 * restored after bring-in.
 */
using Cook2;
using Cook2.MVC;
using Cook2Network;
using GameProtocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 레이어 UI
/// </summary>
public class LayoutPanel : BasePanel
{
	//! @test goodtype
	public static CGoodsType goodsType = CGoodsType.Cash_DOLLAR;

    #region 상수
    //재화 부족
    const uint STRING_INDEX_LACK_COIN = 1010007;    //코인 부족
	const uint STRING_INDEX_LACK_RUBY = 1010008;    //루비 부족
	const uint STRING_INDEX_LACK_GACHA_POINT	= 9070003;	// 가챠 포인트 부족
	const uint STRING_INDEX_LACK_PECORI_MEDAL	= 9070005;	// 페코리 메달 부족
	const uint STRING_INDEX_LACK_PIYO_STAMP 	= 9070004;	// 피요 스탬프 부족
	/// <summary>
	/// Template for the three non-currency shortages: the gacha point, Pecori medal and Piyo stamp
	/// strings are substituted into it with ReplaceByParameter, while the coin and ruby shortage
	/// strings are shown as they are.
	/// </summary>
	const uint STRING_INDEX_LACK_RESOURCE 		= 1010010;  // %1 부족합니다.

	//인벤토리 부족
	const uint STRING_NO_MORE_INTERIOR_TO_PLACE = 6010000;  //배치할 인테리어가 남아있지 않습니다.

    //첫 구매 인벤 0 개 상태
    const uint STRING_ZERO_INVEN_PURCHASE_APPLY = 6010004; //보유한 아이템이 없습니다. 구매하여 대체Ok.

    //첫 구매 인벤 1~2개 상태
    const uint STRING_INVEN_HAS_AND_APPLY = 6010005; //보유중인 아이템이 부족합니다. 판매후 배치Ok?

    //이미 소지개수 보유상태
    const uint STRING_ALREADY_TOO_MANY = 6010013; //최대 구입갯수에 도달하여 더이상 구입이 불가능합니다.

    //스토브 개수 초과
    const uint STRING_INDEX_MAX_COUNT_OF_DISPOSE_STOVE = 6010016; // 이미 레스토랑에 스토브가 최대 갯수만큼 설치되어 있습니다.
    /// <summary>
    /// Used only in onSelectedItem when a stove is picked in the Buy tab and the placed stove count
    /// has reached the level's MaxStoveCount; bPurchase chooses between this buy text and the
    /// dispose text above.
    /// </summary>
    const uint STRING_INDEX_MAX_COUNT_OF_BUY_STOVE = 6010017; // 이미 인벤토리에 스토브가 최대 갯수만큼 보유하고 있습니다.

    //확장 불가
    const uint STRING_IMPOSSIBLE_EXPAND_MAPSIZE = 6010036;
    /// <summary>
    /// These two ids go straight to the uint overload of OpenMessageBox when a Floor_Expansion card
    /// has IsPossibleSelect false; ExpandType.Floor picks the floor id and every other type picks
    /// the map-size id.
    /// </summary>
    const uint STRING_IMPOSSIBLE_EXPAND_FLOOR = 6010037;
    #endregion

    #region 프로퍼티
    /// <summary>
    /// Read-only views of the toggles flipped by OnClickArrangeOn and OnClickArrangeOff; the Myroom
    /// flag belongs to the basement floor and the Restaurant flag to every other floor.
    /// </summary>
    public bool ArrangeOnRestaurant { get { return m_ArrangeOnRestaurant; } }
    public bool ArrangeOnMyroom { get { return m_ArrangeOnMyroom; } }
	//! 아이템 상세정보 패널
	public ItemDescriptionPanel Panel_ItemDescription
	{
		get
		{
			// Created lazily through Create on first access and parented under this panel; if
			// Create returns null the field stays null and the next access tries again.
			if( null == m_Panel_ItemDescription )
			{
				m_Panel_ItemDescription = Create<ItemDescriptionPanel>("Panel_LayoutItemDescription");
			}
			return m_Panel_ItemDescription;
		}
	}

	//! 테마 선택 패널
	public ThemePanel Panel_Theme
	{
		get
		{
			if( null == m_Panel_Theme )
			{
				m_Panel_Theme = Create<ThemePanel>("Panel_LayoutTheme");
			}
			return m_Panel_Theme;
		}
	}

	/// <summary>
	/// The warning panel shared by the buy, sell, arrange and expand flows; its event listeners are
	/// added per display and removed again by the handlers, so each display handles one event.
	/// </summary>
	public LayoutWarningPanel Panel_Warning
	{
		get
		{
			// Same lazy creation as the other sub-panels; every caller dereferences the result
			// directly, so the prefab must resolve.
			if( null == m_Panel_Warning )
			{
				m_Panel_Warning = Create<LayoutWarningPanel>("Panel_LayoutWarning");
			}
			return m_Panel_Warning;
		}
	}

	public LayoutScrollRect ScrollRect_Layout;
    /// <summary>
    /// Indexed by (int)m_LayoutTabCategory in RefreshTabButton, so the button order in this array
    /// must follow the enum order.
    /// </summary>
    public LayoutTabButton[] m_LayoutTabButton;

    public UGUIScrollView m_ScrollRect;

    /// <summary>
    /// Set in onSelectedItem to true only when the chosen card has a non-zero LayoutStoreIndex;
    /// read from outside through IsPurchaseBySelectedItem after "selected" is dispatched.
    /// </summary>
    public bool bPurchase = false;
	/// <summary>
	/// Current tab; it picks which theme list is used (Arrange uses the plain lists, other tabs the
	/// "2" lists), which scroll slot is saved, and which balance and warning checks run.
	/// </summary>
	public LayoutTabCategory m_LayoutTabCategory;

    /// <summary>
    /// Text_Comment and m_Baloon are hidden at the start of each rebuild and shown only when
    /// ApplySearchResult ends with an empty list.
    /// </summary>
    public Text Text_Comment;
    public GameObject m_Baloon;

    public Sprite m_SpriteExtendArea;
    public Sprite m_SpriteCoin;
    public Sprite m_SpriteRuby;
    public Sprite m_SpriteGachaPoint;
    public Sprite m_SpritePiyoStamp;
    public Sprite m_SpritePecoriMedal;
    #endregion
    public GameObject m_Arrange;
    public Button m_ButtonArrangeOn;
    public Button m_ButtonArrangeOff;
    bool m_ArrangeOnRestaurant = true;
    bool m_ArrangeOnMyroom = true;
    /// <summary>
    /// Sort direction flags, one per floor kind: false sorts ascending with
    /// SortLayoutItemInfoByOrderASC and true uses the reverse sorter; both are written by
    /// updateScrollRect2.
    /// </summary>
    bool m_Order = false;
    bool m_OrderUnder = false;


    /// <summary>
    /// Scroll ratios keyed by slot: 0 is non-basement Arrange, 1 is non-basement Buy or Sell, 2 is
    /// basement Arrange and 3 is basement Buy or Sell.
    /// </summary>
    ScrollPosBuffer m_ScrollPos = new ScrollPosBuffer();
    public LayoutPanel()
    {
       
    }

    public override void Awake()
    {
        base.Awake();

        // All four slots are seeded with 1.0 so GetScrollValue has a value to return before any
        // SaveScrollPos has run.
        m_ScrollPos.Add(0, 1.0f);
        m_ScrollPos.Add(1, 1.0f);
        m_ScrollPos.Add(2, 1.0f);
        m_ScrollPos.Add(3, 1.0f);
    }

    /// <summary>
    /// ScrollPos 세이브
    /// </summary>
    public void SaveScrollPos()
    {
        //현재 층 타입 판단
        CobjectLocation floorType = Single.User.m_eCurFloor;

        // The slot choice must mirror GetScrollValue exactly; Buy and Sell share one slot per
        // floor, so switching between them keeps the same saved position.
        if(floorType == CobjectLocation.BFloor1)
        {
            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                m_ScrollPos.SaveScrollPos(2, this.m_ScrollRect);
            }
            else
            {
                m_ScrollPos.SaveScrollPos(3, this.m_ScrollRect);
            }
        }
        else
        {
            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                m_ScrollPos.SaveScrollPos(0, this.m_ScrollRect);
            }
            else
            {
                m_ScrollPos.SaveScrollPos(1, this.m_ScrollRect);
            }
        }
    }

    /// <summary>
    /// 현재 카테고리 스크롤 위치값 가져오기
    /// </summary>
    /// <returns></returns>
    public float GetScrollValue()
    {
        // The 0.0 start value is always replaced, because each of the four branches below assigns
        // a slot value.
        float ret = 0.0f;

        //현재 층 타입
        CobjectLocation floorType = Single.User.m_eCurFloor;

        if(floorType == CobjectLocation.BFloor1)
        {
            //언더층
            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                ret = m_ScrollPos.GetValue(2);
            }
            else
            {
                ret = m_ScrollPos.GetValue(3);
            }
        }
        else {
            if(m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                ret = m_ScrollPos.GetValue(0);
            }
            else
            {
                ret = m_ScrollPos.GetValue(1);
            }
        }

        return ret;
    }

    /// <summary>
    /// bring in 시 스크롤영역의 위치 이동
    /// </summary>
    public void MoveScrollPos()
    {
        // Restores the position saved for the current floor and tab; SaveScrollPos must have run
        // for that slot earlier, or the seeded 1.0 is used.
        this.m_ScrollRect.MoveScrollRatio(GetScrollValue());
    }

    /// <summary>
    /// One-shot guard: OnAwakeToExplicit returns early after its first run, so the state lists are
    /// built once per panel instance and later search edits survive re-opening.
    /// </summary>
    bool m_bIsInitialize = false;

    //선반
    public List<int> m_lstStateIndex = new List<int>();
    //언더층
    public List<int> m_lstStateUnderIndex = new List<int>();

	/// <summary>
	/// Theme ids used for the Arrange tab (plain list) and for the Buy tab (the "2" list) on
	/// non-basement floors; the Under lists below play the same roles on the basement floor.
	/// </summary>
	public List<int> m_lstStateThemeIndex = new List<int>();
	public List<int> m_lstStateThemeIndex2 = new List<int>();

	//선반
	public List<int> m_lstStateThemeUnderIndex = new List<int>();
	public List<int> m_lstStateThemeUnderIndex2 = new List<int>();

    public List<int> m_lstStateThemeIndexTemp = new List<int>();


    /// <summary>
    /// Fills the default filter lists; onStartBringIn calls it on every bring-in, and Create calls
    /// it on child components, but the guard makes only the first call do work.
    /// </summary>
    public override void OnAwakeToExplicit()
    {
		if( m_bIsInitialize == true )
		{
			return;
		}
		m_bIsInitialize = true;

		bPurchase = false;
		LayerManager.Instance.SetLayoutCategoryTab(m_LayoutTabCategory);

		m_lstStateIndex.Clear();
		// Twelve indices, 0 to 11, cover every switch case in ApplySearchResult for non-basement
		// floors.
		for(int i = 0; i < 12; i++)
		{
			m_lstStateIndex.Add(i);
		}

		//언더층
		m_lstStateUnderIndex.Clear();
		// The basement starts with only indices 0 to 8, so its cases 9 to 11 are off by default.
		for(int i = 0; i < 9; i++)
		{
			m_lstStateUnderIndex.Add(i);
		}

		m_lstStateThemeIndex.Clear();
		m_lstStateThemeUnderIndex.Clear();
		m_lstStateThemeIndex2.Clear();
		m_lstStateThemeUnderIndex2.Clear();
		// Every theme key from the table goes into all four theme lists, so by default each tab
		// and floor queries every theme.
		List<uint> list = Single.Table.GetThemeInfoToKey();

		for (int i = 0; i < list.Count; i++)
		{
			m_lstStateThemeIndex.Add((int)list[i]);
			m_lstStateThemeUnderIndex.Add((int)list[i]);

			m_lstStateThemeIndex2.Add((int)list[i]);
			m_lstStateThemeUnderIndex2.Add((int)list[i]);

            m_lstStateThemeIndexTemp.Add((int)list[i]);
		}

		// A trailing 0 is added after the table keys, so theme id 0 is queried as well; for
		// example, keys {3, 5} give the list [3, 5, 0].
		m_lstStateThemeIndex.Add(0);
		m_lstStateThemeUnderIndex.Add(0);

		m_lstStateThemeIndex2.Add(0);
		m_lstStateThemeUnderIndex2.Add(0);

        m_lstStateThemeIndexTemp.Add(0);
    }
    

    /// <summary>
    /// 패널 상태 설정
    /// </summary>
    /// <param name="_enable"></param>
    public override void SetEnable(bool _enable)
    {
        // Only defers to the base class; the warning and message-box flows disable this panel
        // while a dialog is open and re-enable it from their callbacks.
        base.SetEnable(_enable);
    }

    public LayoutItemInfo GetSelectedItemInfo()
    {
		// Last card passed to onSelectedItem; the warning handlers, the buy completion and outside
		// listeners of "selected" all read it.
		return m_SelectedInfo;
    }

    public bool IsPurchaseBySelectedItem()
    {
        return bPurchase;
    }

    LayoutItemInfo m_SelectedInfo;

    ItemDescriptionPanel	m_Panel_ItemDescription = null;
    ThemePanel				m_Panel_Theme = null;
    LayoutWarningPanel		m_Panel_Warning = null;

	/// <summary>
	/// 레이아웃 패널 초기화.
	/// </summary>
	protected override void Initialize()
	{
		base.Initialize();
	}

	/// <summary>
	/// Starts a bring-in: it builds the filter copies, then defers the list build and
	/// base.onStartBringIn by one frame through updateScrollRect2 with openFirst set.
	/// </summary>
	protected override void onStartBringIn()
	{
        OnAwakeToExplicit();
		// The net-loading overlay opened here is closed at the end of ApplySearchResult, once the
		// list has been built.
		Single.UIGlobal.OpenNetLoading(null);
        
        m_Baloon.SetActive(false);
        Text_Comment.gameObject.SetActive(false);

        
        // Fresh copies are needed because ApplySearchResult clears the state lists and then
        // refills them from its arguments; if it were given the state lists themselves, they would
        // already be empty when it read them.
        List<int> stateIndexTemp = new List<int>();
        List<int> stateIndexThemeTemp = new List<int>();

        ///< 선반, 언더 체크
        if(Single.User.m_eCurFloor != CobjectLocation.BFloor1)
        {
            for (int i = 0; i < m_lstStateIndex.Count; i++)
            {
                stateIndexTemp.Add(m_lstStateIndex[i]);
            }

            // In the Sell tab stateIndexThemeTemp stays empty, but updateScrollRect2 builds
            // nothing for Sell anyway.
            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                for (int i = 0; i < m_lstStateThemeIndex.Count; i++)
                {
                    stateIndexThemeTemp.Add(m_lstStateThemeIndex[i]);
                }
            }
            else if(m_LayoutTabCategory == LayoutTabCategory.Buy)
            {
                for (int i = 0; i < m_lstStateThemeIndex2.Count; i++)
                {
                    stateIndexThemeTemp.Add(m_lstStateThemeIndex2[i]);
                }
            }
        }
        else
        {
            for (int i = 0; i < m_lstStateUnderIndex.Count; i++)
            {
                stateIndexTemp.Add(m_lstStateUnderIndex[i]);
            }

            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                for (int i = 0; i < m_lstStateThemeUnderIndex.Count; i++)
                {
                    stateIndexThemeTemp.Add(m_lstStateThemeUnderIndex[i]);
                }
            }
            else if (m_LayoutTabCategory == LayoutTabCategory.Buy)
            {
                for (int i = 0; i < m_lstStateThemeUnderIndex2.Count; i++)
                {
                    stateIndexThemeTemp.Add(m_lstStateThemeUnderIndex2[i]);
                }
            }
        }

        LayerManager.Instance.SetLayoutCategoryTab(m_LayoutTabCategory);

        // The saved sort direction of the current floor is passed back in, so re-opening keeps the
        // previous ascending or reverse order.
        bool ordertype = false;

        if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
        {
            ordertype = m_Order;
        }
        else
        {
            ordertype = m_OrderUnder;
        }
        
		if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
		{
			GAManager.Instance.LogScreen( "Layout Tab : " + m_LayoutTabCategory.ToString() );
		}
        // Hidden until onEndedBringIn has moved to the saved scroll position, so the list does not
        // appear at one position and then jump.
        m_ScrollRect.SetVisible(false);
        updateScrollRect2(stateIndexTemp, stateIndexThemeTemp, ordertype, true);
		RefreshTabButton();

		Single.UIRestaurant.SetLayoutIndicatorVisible( true );
	}

    

    /// <summary>
    /// Finishes a bring-in; the state pushed here must be matched by the PopState in
    /// onEndedDismiss.
    /// </summary>
    protected override void onEndedBringIn()
	{
		base.onEndedBringIn();

		setEnableScrollViewEvent( true );

		Single.UIRestaurant.Indicator_LayoutUI.SetEnable( true );
		
		//! 키 이벤트가 씬 계층 전체에 반영되도록 수정
		Cook2StateManager.Instance.PushState( Cook2State.Res_LayoutPanel );

        //스크롤 위치이동
        this.MoveScrollPos();

        // Shown only after MoveScrollPos, which pairs with the SetVisible(false) in
        // onStartBringIn.
        this.m_ScrollRect.SetVisible(true);

        // Syncs the arrange on/off buttons with the flag of whichever floor is current at
        // bring-in.
        RefreshArrangeButton();
    }
    
    protected override void onStartDismiss()
    {
        base.onStartDismiss();
        // The position is saved at the start of dismissal, while m_LayoutTabCategory and the
        // current floor still point to the slot in use.
        this.SaveScrollPos();
    }

    /// <summary>
    /// One-shot capture handler: it removes itself, wraps the captured texture in a sprite with a
    /// bottom-left pivot and 0.01 pixels per unit, and attaches it to a new Image parented under
    /// this panel.
    /// </summary>
    void onCompleteCapture(BaseEvent _event)
	{
		ScreenCaptureTool.Instance.RemoveEventListener( "complete", onCompleteCapture );

		Texture2D texture		= ScreenCaptureTool.Instance.CapturedTexture2D;
		Sprite thumbnailSprite	= Sprite.Create( texture, new Rect( 0, 0, texture.width, texture.height ), new Vector2( 0, 0 ), 0.01f );

		Image img				= new GameObject().AddComponent<Image>();
		img.transform.parent	= this.m_transform;
		img.sprite				= thumbnailSprite;
	}

	/// <summary>
	/// Tears down in reverse of bring-in: it hides the indicator, dismisses the base, and pops the
	/// state pushed in onEndedBringIn before collecting garbage and unloading unused assets.
	/// </summary>
	protected override void onEndedDismiss()
	{
		setEnableScrollViewEvent( false );

		Single.UIRestaurant.SetLayoutIndicatorVisible( false );

		base.onEndedDismiss();

		Cook2StateManager.Instance.PopState();

		//! 리소스가 많이 걸리는 현상을 수정합니다.
		GC.Collect();
		Resources.UnloadUnusedAssets();
	}

	void setEnableScrollViewEvent( bool _enable )
	{
	}

    /// <summary>
    /// 카테고리별 아이템정보 리스트를 만들어 주는 함수
    /// </summary>
    /// <param name="_largeIndex"></param>
    /// <param name="_smallIndex"></param>
    /// <returns></returns>
    List<LayoutItemInfo> createItemListByCategoryIndex(int _largeIndex, int _smallIndex)
	{
		List<LayoutItemInfo> _list = new List<LayoutItemInfo>();

        LayoutCategory layoutCategory = Converter.ConvertIndicesToLayoutCategory( _largeIndex, _smallIndex );

		List<LayoutItemInfo> _list0 = null;
		if( m_LayoutTabCategory == LayoutTabCategory.Arrange )
		{
			_list0 = Single.User.GetLayoutItemInfoListAll();
		}
		else if( m_LayoutTabCategory == LayoutTabCategory.Buy )
		{
			_list0 = Single.User.GetLayoutItemInfoListToBuy();
		}
		else if( m_LayoutTabCategory == LayoutTabCategory.Sell )
		{
			_list0 = Single.User.GetLayoutItemInfoListToSell();
		}

        //바닥 확장형은 따로 리스트에 넣어준다.
		for( int i = 0; i < _list0.Count; i++ )
		{
            if(_list0[i].LayoutCategory != LayoutCategory.Floor_Expansion)
            {
                _list.Add(_list0[i]);
            }
		}

		// Sorting happens before the expansion items are appended, so they stay out of the sort.
		_list.Sort( new Sorter.SortLayoutItemInfoByOrderASC() );

        for(int i = 0; i < _list0.Count; i++)
        {
            if (_list0[i].LayoutCategory == LayoutCategory.Floor_Expansion)
            {
                _list.Add(_list0[i]);
            }
        }

        _list0.Clear();

        return _list;
    }

	/// <summary>
	/// Copies the user's items for one theme id and sorts them ascending; the list returned by the
	/// user getter is cleared after the copy.
	/// </summary>
	public List<LayoutItemInfo> createItemListByTheme(int _themeid)
	{
		List<LayoutItemInfo> _list = new List<LayoutItemInfo>();

		List<LayoutItemInfo> _list0 = Single.User.GetLayoutItemInfoListByThemeId(_themeid);
		
        for(int i = 0; i < _list0.Count; i++)
        {
            _list.Add(_list0[i]);
        }

        _list0.Clear();
		
		_list.Sort( new Sorter.SortLayoutItemInfoByOrderASC() );

        return _list;
	}

    /// <summary>
    /// Disables this panel while the theme panel is open; the theme panel's "close" event reaches
    /// onCloseInnerPanel, which removes that listener and re-enables this panel.
    /// </summary>
    void onSelectedTheme( BaseEvent _event )
	{
		SetEnable( false );

		Panel_Theme.AddEventListener( "selected", onSelectedThemeButton );
		Panel_Theme.AddEventListener( "close", onCloseInnerPanel );
		Panel_Theme.BringIn();
	}

    void onSelectedThemeButton( BaseEvent _event )
	{
        
	}

    public void onSelectedItems( BaseEvent _event )
    {
        
    }

    /// <summary>
    /// Entry point for a card tap, bound to each card's controller in SetLayoutItemList. It routes
    /// by item kind: expansion items, interior categories and other objects each follow their own
    /// checks before a dialog opens or "selected" is dispatched.
    /// </summary>
    public void onSelectedItem( LayoutItemInfo info )
    {
        // Brings the close button back, since OpenWarningOk hides it.
        Panel_Warning.Button_Close.SetVisible( true );

		LayoutItemInfo identifier = info;
		// Stored before any checks so every later callback and dispatch works on this card.
		m_SelectedInfo = info;

		// 확장형 아이템
        if (identifier.LayoutCategory == LayoutCategory.Floor_Expansion && identifier.IsPossibleSelect == true)
        {
            MapExpansionData data = Single.Table.GetFloorInfo(identifier.ObjectID);

            var str = data.Size.ToString();
            // Writes the size text into the shared WarningPanel's message label before the message
            // box opens.
            Single.UIPanel.Get<WarningPanel>().Text_Message.text = str;

            string keyStr = str;

            int addPrice = 0;

            // Only coin and ruby are priced here; any other PriceType leaves addPrice at 0 and
            // skips the balance check. For example, with PriceCoin 500 and 300 coins the shortage
            // box opens and the method returns before the expansion target is stored.
            if (identifier.PriceType == (int)CGoodsType.Coin)
            {
                addPrice = data.PriceCoin;

                if (Single.User.Coin < addPrice)
                {
                    //코인이 부족합니다.
                    string _message = Single.Table.GetString( STRING_INDEX_LACK_COIN );
                    Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, onEventWarningPanelForLackCoin);
                    return;
                }
            }
            else if (identifier.PriceType == (int)CGoodsType.Ruby)
            {
                addPrice = data.PriceRuby;

                if (Single.User.Ruby < addPrice)
                {
                    //루비가 부족합니다.
                    string _message = Single.Table.GetString( STRING_INDEX_LACK_RUBY );
                    Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, onEventWarningPanelForLackRuby);
                    return;
                }
            }

            // Stored on LayerManager so onCompleteExpandMap can tell whether the current floor
            // grew (scene reload) or a different floor was added (map info update).
            LayerManager.Instance.m_LocationToExpand = (CobjectLocation)identifier.Location;
            
            Single.UIRestaurant.m_WarningMessage = WarningMessageText.EXPAND_MAP;
			// Size, price type and price are kept on UIRestaurant and read back through
			// GetExpansionPriceType, GetExpansionSize and GetExpansionPrice when the player
			// confirms.
			Single.UIRestaurant.SetExpansionMapInfo(data.Size, 
                identifier.PriceType, addPrice);

            // Same location as the current floor means the current map grows, confirmed through
            // onEventWarningPanelExpandMap; otherwise the other floor is expanded through
            // onEventWarningPanelExpandFloor.
            if (LayerManager.Instance.m_LocationToExpand == Single.User.m_eCurFloor)
            {
                Panel_Warning.SetWarningState(LayoutWarningPanel.LayoutWarningState.YesOrNoWithoutSell);

                string _message2 = Single.Table.GetString(6010006); //정말 확장하시겠습니까?
                // On the basement the same-floor confirm uses the text id that the other-floor
                // branch below also uses.
                if(Single.User.m_eCurFloor == CobjectLocation.BFloor1)
                {
                    _message2 = Single.Table.GetString(6010032);
                }

                string[] _param = new string[] { keyStr, keyStr };


                string _message = StringUtility.ReplaceByParameter(_message2, 
					_param
				);
                Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, onEventWarningPanelExpandMap);

            }
            else
            {
                //층확장할까요?
                Panel_Warning.SetWarningState(LayoutWarningPanel.LayoutWarningState.YesOrNoWithoutSell);

                

                string _message2 = Single.Table.GetString(6010032); //층확장할까요?

                string[] _param = new string[] { keyStr, keyStr };

                string _message = StringUtility.ReplaceByParameter(_message2, _param);

                Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, onEventWarningPanelExpandFloor);


            }

            return;
        }
        else if (identifier.LayoutCategory == LayoutCategory.Floor_Expansion && identifier.IsPossibleSelect == false)
        {
            if(identifier.ExpandType == ExpandType.Floor)
            {
                // Only an OK box with no callback opens here, and this panel is not disabled for
                // it.
                Single.UIRestaurant.OpenMessageBox(STRING_IMPOSSIBLE_EXPAND_FLOOR, MESSAGE_BOX_TYPE.OK, null);
            }
            else
            {
                Single.UIRestaurant.OpenMessageBox(STRING_IMPOSSIBLE_EXPAND_MAPSIZE, MESSAGE_BOX_TYPE.OK, null);
            }
            return;
        }

		ObjectInfo objectInfo1 = Single.Table.GetObjectInfo( identifier.ObjectID );

        //인테리어 여부 판단
		bool bInterior = false;

		// These categories follow the interior path, which checks inventory and store price; any
		// other category goes to the non-interior path below.
		switch( objectInfo1.Category )
        {
            case ObjectCategory.Table:
            case ObjectCategory.Chair:
            case ObjectCategory.Distribution:
            case ObjectCategory.Stove:
            case ObjectCategory.Saving:
            case ObjectCategory.Partition:
            case ObjectCategory.Matt:
            case ObjectCategory.Door:
            case ObjectCategory.Wall:
			case ObjectCategory.Signboard:
			case ObjectCategory.Interior:
			case ObjectCategory.Trophy:
                bInterior = true;
                break;

            default:
                bInterior = false;
                break;
        }

		//선반에서 구매시 문 배치는 없습니다.

		if( objectInfo1.Category == ObjectCategory.Door && m_LayoutTabCategory == LayoutTabCategory.Sell) {
			bInterior = false;
		}


        //인벤 카운트 체크
        int _dispose_count = Single.User.GetDisposeObjectCountByID(identifier.ObjectID);
        int _invencount = Single.User.GetObjectInventoryCountByID(identifier.ObjectID);

        if (bInterior == true)
        {
			//! 인테리어인 경우
			//! 보유한 개수 <= 사용해야 하는 개수
			//! - 인벤토리에 배치할 수 있는 아이템이 더 존재하지 않습니다.
			//! 보유한 개수 > 사용해야 하는 개수
            if (_invencount == 0 && identifier.LayoutStoreIndex.Equals(0u))
            {
                SetEnable(false);

                Single.UIRestaurant.OpenMessageBox(STRING_NO_MORE_INTERIOR_TO_PLACE, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });
                return;
            }
            else
            {
                // From here every outcome either dispatches "selected" or opens a box whose
                // callback re-enables the panel or opens the shop.
                SetEnable(false);

                LayoutStoreInfo layoutStoreInfo = Single.Table.GetLayoutStoreInfo( identifier.LayoutStoreIndex );

                bool _enoughCash = true;
                string errorMessage = string.Empty;

                // Each known goods type compares the balance with the store price and prepares the
                // matching shortage text; a type not listed here counts as affordable.
                switch (layoutStoreInfo.Type)
                {
                    case CGoodsType.Coin:
                        {
                            if (Single.User.Coin < layoutStoreInfo.Price)
                            {
                                _enoughCash = false;
                                errorMessage = Single.Table.GetString( STRING_INDEX_LACK_COIN );
                            }
                        }
                        break;
                    case CGoodsType.Ruby:
                        {
                            if (Single.User.Ruby < layoutStoreInfo.Price)
                            {
                                _enoughCash = false;
                                errorMessage = Single.Table.GetString( STRING_INDEX_LACK_RUBY );
                            }
                        }
                        break;

					case CGoodsType.GachaPoint:
						{
							if (Single.User.GachaPoint < layoutStoreInfo.Price)
							{
								_enoughCash = false;
                                errorMessage = StringUtility.ReplaceByParameter( Single.Table.GetString( STRING_INDEX_LACK_RESOURCE ), Single.Table.GetString( STRING_INDEX_LACK_GACHA_POINT ) );
							}
						}
						break;

					case CGoodsType.PekoriMedal:
						{
							if (Single.User.PecoriMedal < layoutStoreInfo.Price)
							{
								_enoughCash = false;
                                errorMessage = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_LACK_RESOURCE), Single.Table.GetString(STRING_INDEX_LACK_PECORI_MEDAL));
							}
						}
						break;

					case CGoodsType.PiyoStamp:
						{
							if (Single.User.PiyoStamp < layoutStoreInfo.Price)
							{
								_enoughCash = false;
                                errorMessage = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_LACK_RESOURCE), Single.Table.GetString(STRING_INDEX_LACK_PIYO_STAMP));
							}
						}
						break;
                }

				if (_enoughCash)
				{
					bPurchase = false;
					// Marks the selection as a purchase whenever the card has a store entry, even
					// if the player already owns copies.
					if( 0 < identifier.LayoutStoreIndex )
					{
						bPurchase = true;
					}

                    //! 스토브인 경우
                    bool isStove = objectInfo1.Category.Equals(ObjectCategory.Stove);

                    //! 스토브에 한해서 배치가 가능한 개수 체크
                    if (isStove && Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxStoveCount <=
                        Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Stove).Count &&
                        LayoutTabCategory.Buy == m_LayoutTabCategory)
                    {
                        SetEnable(false);

                        if (bPurchase)
                        {
                            errorMessage = Single.Table.GetString(STRING_INDEX_MAX_COUNT_OF_BUY_STOVE);
                        }
                        else
                        {
                            errorMessage = Single.Table.GetString(STRING_INDEX_MAX_COUNT_OF_DISPOSE_STOVE);
                        }

                        Single.UIRestaurant.OpenMessageBox(errorMessage, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });
                    }
                    else
                    {
                        // Hands the selection to this panel's outside listener, which reads
                        // GetSelectedItemInfo and IsPurchaseBySelectedItem.
                        DispatchEvent(new BaseEvent("selected", gameObject));
                    }
				}
				else
				{
					// Coin and ruby shortages offer the shop through an OK/CANCEL box, while
					// gacha, medal and stamp shortages only show an OK box that re-enables the
					// panel.
					switch (layoutStoreInfo.Type)
					{
						case CGoodsType.Coin:
                        {
                            Single.UIRestaurant.OpenMessageBox(errorMessage, MESSAGE_BOX_TYPE.OK_CANCEL, onEventWarningPanelForLackCoin);
                        }
                            break;
                        case CGoodsType.Ruby:
                        {
                            Single.UIRestaurant.OpenMessageBox(errorMessage, MESSAGE_BOX_TYPE.OK_CANCEL, onEventWarningPanelForLackRuby);
                        }
                            break;
                    
						case CGoodsType.GachaPoint:
							{
                                Single.UIRestaurant.OpenMessageBox(errorMessage, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });
							}
							break;

						case CGoodsType.PekoriMedal:
							{
                                Single.UIRestaurant.OpenMessageBox(errorMessage, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });

							}
							break;

						case CGoodsType.PiyoStamp:
							{
                                Single.UIRestaurant.OpenMessageBox(errorMessage, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });

							}
							break;
					}

				}
            }
        }
		else if( m_LayoutTabCategory != LayoutTabCategory.Sell )
		{
			SetEnable( false );


			LayoutWarningPanel.LayoutWarningState warningType = LayoutWarningPanel.LayoutWarningState.OK;

			LayoutStoreInfo layoutStoreInfo = Single.Table.GetLayoutStoreInfo( identifier.LayoutStoreIndex );

			bool _enoughCash = true;
			string _message = string.Empty;
			// Balances are checked only in the Buy tab; in Arrange _enoughCash stays true and the
			// flow goes to the inventory checks.
			if( m_LayoutTabCategory == LayoutTabCategory.Buy )  //! 0 == _tabIndex 이면서 Inven 의 Count 가 하나 이상일 때
			{
				switch( layoutStoreInfo.Type )
				{
					case CGoodsType.Coin:
						{
							if( Single.User.Coin < layoutStoreInfo.Price )
							{
								_enoughCash = false;
								_message = Single.Table.GetString( STRING_INDEX_LACK_COIN );
							}
						}
						break;
					case CGoodsType.Ruby:
						{
							if( Single.User.Ruby < layoutStoreInfo.Price )
							{
								_enoughCash = false;
                                _message = Single.Table.GetString(STRING_INDEX_LACK_RUBY);
							}
						}
						break;

					case CGoodsType.GachaPoint:
						{
							if (Single.User.GachaPoint < layoutStoreInfo.Price)
							{
								_enoughCash = false;
                                _message = StringUtility.ReplaceByParameter( Single.Table.GetString( STRING_INDEX_LACK_RESOURCE ), Single.Table.GetString( STRING_INDEX_LACK_GACHA_POINT ) );
							}
						}
						break;

					case CGoodsType.PekoriMedal:
						{
							if (Single.User.PecoriMedal < layoutStoreInfo.Price)
							{
								_enoughCash = false;
                                _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_LACK_RESOURCE), Single.Table.GetString(STRING_INDEX_LACK_PECORI_MEDAL));
							}
						}
						break;

					case CGoodsType.PiyoStamp:
						{
							if (Single.User.PiyoStamp < layoutStoreInfo.Price)
							{
								_enoughCash = false;
                                _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_LACK_RESOURCE), Single.Table.GetString(STRING_INDEX_LACK_PIYO_STAMP));
							}
						}
						break;
				}

			}
			if( _enoughCash == true )
			{
				if( m_LayoutTabCategory == LayoutTabCategory.Buy )  //! 0 == _tabIndex 이면서 Inven 의 Count 가 하나 이상일 때
				{
					int check = objectInfo1.PossessionLimit;       //! 최대 보유 개체 
					// Possession limit counts inventory plus placed copies; for example, with
					// PossessionLimit 3, one copy in inventory and two placed, 3 <= 3 holds and
					// the too-many box opens.
					if(0 < identifier.LayoutStoreIndex && check <= _invencount + _dispose_count)
					{
						// 최대 보유 개체수만큼 보유하고 있을때
                        _message = Single.Table.GetString(STRING_ALREADY_TOO_MANY);

                        Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });
                        return;
					}
					else if( (0 < identifier.LayoutStoreIndex && 
                       _invencount.Equals(0) && 
                       _dispose_count.Equals(0)) || 
                                 objectInfo1.Category == ObjectCategory.Floor )
					{
						//! 보유한 아이템이 없습니다.
						//! 구입하여 대체하시겠습니까?

						warningType = LayoutWarningPanel.LayoutWarningState.YesOrNoWithoutSell;
						_message = Single.Table.GetString( STRING_ZERO_INVEN_PURCHASE_APPLY );

						Panel_Warning.AddEventListener( "confirm", onEventWarningPanel );
						Panel_Warning.AddEventListener( "cancel", onEventWarningPanel );
						Panel_Warning.AddEventListener( "change", onEventWarningPanel );
						Panel_Warning.AddEventListener( "close", onEventWarningPanel );

						//구입 분기 실행.
						Panel_Warning.SetWarningState( warningType );
						Panel_Warning.SetMessage( _message );

						TradeObjectInfo tradeObject = new TradeObjectInfo();
						tradeObject.m_SelectObject = null;
						tradeObject.m_ObjectInfo = objectInfo1;
						tradeObject.m_TradeKind = TradePanel.TRADE_KIND.BUY;
						tradeObject.m_Count = 1;
						// The unit price is read again from the store table by the same index;
						// with m_Count 1 the total equals the unit price.
						tradeObject.m_Price = (int)Single.Table.GetLayoutStoreInfo( identifier.LayoutStoreIndex ).Price;
						tradeObject.m_TotalPrice = tradeObject.m_Price;
						Panel_Warning.SetItemInfo( tradeObject );
						Panel_Warning.BringIn();
						return;
					}
				}
				else if( m_LayoutTabCategory == LayoutTabCategory.Arrange )  //! 1 == _tabIndex && Inven 의 Count 가 한개 이상일 때
				{
					// Arrange: copies in inventory and none placed open the sell-and-place offer;
					// for example, two in inventory and none placed open the warning, while none
					// in inventory or one already placed open the no-more box.
					if( 0 < _invencount && _dispose_count.Equals(0) )
					{
						//! 보유중인 아이템이 부족합니다.
						//! 판매후 배치하시겠습니까?
						warningType = LayoutWarningPanel.LayoutWarningState.YesOrNoWithSell;
						_message = Single.Table.GetString( STRING_INVEN_HAS_AND_APPLY );
					}
					else
					{
						//! 배치할 인테리어가 남아있지 않습니다
                        _message = Single.Table.GetString(STRING_NO_MORE_INTERIOR_TO_PLACE);

                        Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });

                        return;
					}

					// Listeners for every event the warning panel may raise; onEventWarningPanel
					// removes all four when the first one arrives.
					Panel_Warning.AddEventListener( "confirm", onEventWarningPanel );
					Panel_Warning.AddEventListener( "cancel", onEventWarningPanel );
					Panel_Warning.AddEventListener( "change", onEventWarningPanel );
					Panel_Warning.AddEventListener( "close", onEventWarningPanel );
				}
			}
			else
			{
				// Buy tab without enough goods, using the shortage text prepared above; coin and
				// ruby shortages lead to the shop, the others to an OK box.
				warningType = LayoutWarningPanel.LayoutWarningState.YesOrNoWithoutSell;

				switch( layoutStoreInfo.Type )
				{
					case CGoodsType.Coin:
						{
							Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, onEventWarningPanelForLackCoin);
						}
						break;
					case CGoodsType.Ruby:
						{
							Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, onEventWarningPanelForLackRuby);

						}
						break;

					case CGoodsType.GachaPoint:
						{
                            Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });

						}
						break;

					case CGoodsType.PekoriMedal:
						{
                            Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });

						}
						break;

					case CGoodsType.PiyoStamp:
						{
                            Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK, (bool result) => { SetEnable(true); });

						}
						break;
				}
				return;
			}

			// State and message must be set before BringIn so the panel opens with the right
			// buttons and text.
			Panel_Warning.SetWarningState( warningType );
			Panel_Warning.SetMessage( _message );
			Panel_Warning.BringIn();
		}
    }

    /// <summary>
    /// One-shot handler for the trade-check confirm: it removes itself and dismisses this layout
    /// panel.
    /// </summary>
    public void OnCompeteSellObject(BaseEvent _event)
    {
		Single.UIPanel.Get<TradeCheckPanel>().RemoveEventListener( "confirm", OnCompeteSellObject );

        Dismiss();
    }

    /// <summary>
    /// Sets the OK state before branching; the max-item case shows only a message box and returns,
    /// while any other value brings in the warning panel with its close button hidden.
    /// </summary>
    public void OpenWarningOk(WarningMessageText text)
    {
        Panel_Warning.SetWarningState(LayoutWarningPanel.LayoutWarningState.OK);

        string _message = string.Empty;
        switch (text)
        {
			case WarningMessageText.AlreadyHasMaxItem:
				{
                    _message = Single.Table.GetString(STRING_ALREADY_TOO_MANY);

                    Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK, null);
                    return;
                }
        }

		Panel_Warning.AddEventListener( "confirm", onEventWarningPanel );
		Panel_Warning.AddEventListener( "close", onEventWarningPanel );
        Panel_Warning.Button_Close.SetVisible(false);

		Panel_Warning.BringIn();
    }

    void onSelectedUserInfoButton(BaseEvent _event)
    {
        DispatcherObject _dispatchObject = (_event.GetTarget() as UnityEngine.GameObject).GetComponent<DispatcherObject>();

        if (_dispatchObject != null)
        {
            string selectedItemName = string.Empty;
            if (string.Empty.Equals(selectedItemName) == false)
            {
                DispatchEvent(new BaseEvent(selectedItemName, this)); //코인인지 루비인지 보내준다.
            }
        }
    }

    /// <summary>
    /// Removes itself from whatever dispatched the event, whether the target is a GameObject or a
    /// BasePanel, so each registration fires once, then re-enables this panel.
    /// </summary>
    void onCloseInnerPanel(BaseEvent _event)
    {
        if (_event.GetTarget() != null)
        {
            if (_event.GetTarget() is GameObject)
            {
                DispatcherObject dispatchObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

                if (dispatchObject != null)
                    dispatchObject.RemoveEventListener(_event.GetEventType(), onCloseInnerPanel);
            }
            else if (_event.GetTarget() is BasePanel)
            {
                DispatcherObject dispatchObject = (_event.GetTarget() as BasePanel).gameObject.GetComponent<DispatcherObject>();

                if (dispatchObject != null)
                    dispatchObject.RemoveEventListener(_event.GetEventType(), onCloseInnerPanel);
            }
        }

        SetEnable(true);
    }

	/// <summary>
	/// OK opens the coin shop tab and leaves this panel disabled; cancel re-enables it.
	/// </summary>
	public void onEventWarningPanelForLackCoin( bool result )
	{
        if (result == true)
        {
            Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin);
        }
        else
        {
            SetEnable(true);
        }
	}

	public void onEventWarningPanelForLackRuby( bool result )
	{
        if (result == true)
        {
            Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);
        }
        else
        {
            SetEnable(true);
        }
	}

    /// <summary>
    /// One-shot: it removes itself from the warning panel's close event, then dismisses this panel.
    /// </summary>
    void onCloseWarningPanelToShopPanel( BaseEvent _event )
    {
		Panel_Warning.RemoveEventListener( "close", onCloseWarningPanelToShopPanel );

        Dismiss();
    }

    /// <summary>
    /// Central warning-panel handler: it removes all four listeners first, so the next display must
    /// register them again, then acts on the warning state and the event type.
    /// </summary>
    void onEventWarningPanel( BaseEvent _event )
    {
        Panel_Warning.RemoveEventListener( "confirm", onEventWarningPanel );
		Panel_Warning.RemoveEventListener( "cancel", onEventWarningPanel );
		Panel_Warning.RemoveEventListener( "change", onEventWarningPanel );
		Panel_Warning.RemoveEventListener( "close", onEventWarningPanel );

        string eventType = _event.GetEventType();

		if( eventType.Equals( string.Empty ) == false )
		{
			// Closing from the panel's own button only re-enables this panel, with no request
			// sent.
			if( eventType.Equals( "close" ) == true )
			{
				SetEnable( true );
				return;
			}

			LayoutWarningPanel.LayoutWarningState warningState = Panel_Warning.GetWarningState();

			switch( warningState )
			{
				case LayoutWarningPanel.LayoutWarningState.OK:
					{
						// The close raised by this Dismiss reaches onCloseInnerPanel, which
						// re-enables this panel.
						Panel_Warning.AddEventListener( "close", onCloseInnerPanel );
						Panel_Warning.Dismiss();
					}
					break;

				case LayoutWarningPanel.LayoutWarningState.YesOrNoWithoutSell:
					{
						switch( eventType )
						{
							case "confirm":
								{
									LayoutItemInfo item = m_SelectedInfo;
									LayoutStoreInfo storeInfo1 = Single.Table.GetLayoutStoreInfo( item.LayoutStoreIndex );
									ObjectInfo objectInfo = Single.Table.GetObjectInfo( item.ObjectID );
									if( objectInfo.Category == ObjectCategory.Door)
									{
										//! 문을 선택한 경우 돈이 없으면 바로 크래시가 나는 현상 처리
										//! 문은 배치할 필요가 없으므로 그대로 넘어간다.
										SetEnable(false);
										DispatchEvent( new BaseEvent( "selected", gameObject ) );
									}
									else
									{
										// Serving is paused before the buy request, which goes out
										// once the send queue is empty; its completion dismisses
										// the warning panel, and the close then dispatches
										// "selected".
										Single.GameScene.RequestServing(false);
										StartCoroutine(CheckRequestBuyCobject(1, (int)storeInfo1.Type, item.ObjectID, (int)storeInfo1.Price));
									}
								}
								break;

							case "cancel":
								{
									Panel_Warning.AddEventListener( "close", onCloseInnerPanel );
									Panel_Warning.Dismiss();
								}
								break;
						}
					}
					break;

				case LayoutWarningPanel.LayoutWarningState.YesOrNoWithSell:
					{
						switch( eventType )
						{
							case "confirm":
								{
									// Place with what is already owned: dismissing raises close,
									// and onCloseWarningPanelBySelected then dispatches
									// "selected".
									Panel_Warning.AddEventListener( "close", onCloseWarningPanelBySelected );
									Panel_Warning.Dismiss();
								}
								break;

							case "cancel":
								{
									Panel_Warning.AddEventListener( "close", onCloseInnerPanel );
									Panel_Warning.Dismiss();
								}
								break;

							case "change":
								{
									LayoutItemInfo item = m_SelectedInfo;
									ObjectInfo objectInfo = Single.Table.GetObjectInfo( item.ObjectID );

									// The first inventory copy is removed locally before the sell
									// request is sent, and its unique id is the one sold for the
									// object's ReturnType and ReturnPrice.
									ulong uniqueID = Single.User.RemoveObjectInventoryByObjectIDAtFirst(item.ObjectID); //가장 처음 인벤 오브젝트.

									if (SelectServerSetting.m_ShowLog == true)
									{
										Debug.Log( item.ToString() + " / " + uniqueID + " / " + objectInfo.ToString() );
									}

									Single.GameScene.RequestServing(false);
									List<ulong> uniqueList = new List<ulong>();
									uniqueList.Add(uniqueID);
									StartCoroutine(CheckRequestSellCobject((int)objectInfo.ReturnType, uniqueList, objectInfo.ReturnPrice));
								}
								break;
						}
					}
					break;
			}
		}
	}

	/// <summary>
	/// All the request coroutines share one pattern: wait one frame at a time until nothing is
	/// pending, then register the completion listener and send the request with the next protocol
	/// sequence.
	/// </summary>
	private IEnumerator CheckRequestDisposeItem(ulong _newuniqueid, short _direct, short _x, short _y, ulong _existuniqueid)
	{
		while (Single.Web.GetServerSendCount() > 0) yield return null;

		//전송 카운트가 해소되면 요청을 보낸다
		if (Single.Web.GetServerSendCount() == 0)
		{
			// The listener is added just before sending, so the shared "common web complete" event
			// for this request reaches onCompleteDisposeItem.
			Single.Web.AddEventListener("common web complete", onCompleteDisposeItem);
			Single.Web.RequestDisposeCobject(_newuniqueid, _direct, _x, _y, _existuniqueid, Single.Web.GetProtocolSeq());

		}
	}

	private IEnumerator CheckRequestBuyCobject(int _count, int _type, uint _objectid, int _price)
	{
		while (Single.Web.GetServerSendCount() > 0) yield return null;

		//전송 카운트가 해소되면 요청을 보낸다
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteBuyCobject);
			Single.Web.RequestBuyCobject(_count, _type, _objectid, _price, Single.Web.GetProtocolSeq());
		}
	}


	private IEnumerator CheckRequestSellCobject(int _type, List<ulong> _uniqueid, int _price)
	{
		while (Single.Web.GetServerSendCount() > 0) yield return null;

		//전송 카운트가 해소되면 요청을 보낸다
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteSellCobject);
			Single.Web.RequestSellCobject(_type, _uniqueid, _price, Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// Every completion handler removes its listener on both failure and success; on a null packet,
	/// a non-zero Result or empty data it returns without changing goods or panels.
	/// </summary>
	private void onCompleteSellCobject(BaseEvent _event)
	{
		//Json 데이터 파싱
		string data = Single.Web.GetStringResultData(PROTODEF.SellCobject);
		var sellobject = GameReceivePacket.ResponsePacketData<RES_SELLCOBJECT>(data);

		if (sellobject == null || sellobject.Result != 0 || string.IsNullOrEmpty(data))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteSellCobject);
			return;
		}

		Single.Web.RemoveEventListener("common web complete", onCompleteSellCobject);

		//에러가 없다면, 데이터 산출
		CKGoodsUpdater _goodsupdate = new CKGoodsUpdater();
		// Applies the server's goods totals returned with the sale.
		_goodsupdate.TotalGoods(sellobject.TotalGoods, false, false, false, false);

        // The close raised by this Dismiss goes to onCloseInnerPanel, which re-enables the panel
        // without dispatching "selected".
        Panel_Warning.AddEventListener( "close", onCloseInnerPanel );
		Panel_Warning.Dismiss();
    }

	private void onCompleteBuyCobject(BaseEvent _event)
	{
		//Json 데이터 파싱
		string data = Single.Web.GetStringResultData(PROTODEF.BuyCobject);
		var cobjectbuy = Cook2Network.GameReceivePacket.ResponsePacketData<RES_BUYCOBJECT>(data);

		if (cobjectbuy == null || cobjectbuy.Result != 0 || string.IsNullOrEmpty(data))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteBuyCobject);
			return;
		}

		Single.Web.RemoveEventListener("common web complete", onCompleteBuyCobject);

		// A single returned id is added with the selected object id and the warning panel is
		// dismissed at once; with several ids, each one is added to the inventory under the same
		// object id.
		if (cobjectbuy.CobjectUniqueIdList.Count <= 1) {
			LayoutItemInfo obj = m_SelectedInfo ;
			Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo(cobjectbuy.CobjectUniqueIdList [0], obj.ObjectID));
			Panel_Warning.AddEventListener ("close", onCloseWarningPanelBySelected);
			Panel_Warning.Dismiss ();
		} else {
			for (int i = 0; i < cobjectbuy.CobjectUniqueIdList.Count; i++) {
				LayoutItemInfo obj = m_SelectedInfo ;
				Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo(cobjectbuy.CobjectUniqueIdList [i], obj.ObjectID));
			}
		}

		//에러가 없다면, 데이터 산출
		CKGoodsUpdater _goodsupdater = new CKGoodsUpdater();
		_goodsupdater.TotalGoods(cobjectbuy.TotalGoods, false, false, false, false);

		// Dismissing closes the warning panel, and onCloseWarningPanelBySelected then dispatches
		// "selected" for the bought item.
		Panel_Warning.AddEventListener( "close", onCloseWarningPanelBySelected );
		Panel_Warning.Dismiss();
	}

    private void onCompleteDisposeItem( BaseEvent _event )
	{
		//Json 데이터 파싱
		string data = Single.Web.GetStringResultData(PROTODEF.DisposeCobject);
		var cobjectdispose = Cook2Network.GameReceivePacket.ResponsePacketData<RES_DISPOSECOBJECT>(data);

		if (cobjectdispose == null || cobjectdispose.Result != 0 || string.IsNullOrEmpty(data))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteDisposeItem);
			return;
		}

		Single.Web.RemoveEventListener("common web complete", onCompleteDisposeItem);

		// A successful dispose ends like a buy: the warning panel closes and the selection is
		// dispatched.
		Panel_Warning.AddEventListener( "close", onCloseWarningPanelBySelected );
		Panel_Warning.Dismiss();
    }

	/// <summary>
	/// One-shot: it disables this panel and dispatches "selected", so the outside listener can act
	/// on m_SelectedInfo.
	/// </summary>
	void onCloseWarningPanelBySelected( BaseEvent _event )
	{
		Panel_Warning.RemoveEventListener( "close", onCloseWarningPanelBySelected );
		SetEnable( false );
		DispatchEvent( new BaseEvent( "selected", gameObject ) );
	}
    
	/// <summary>
	/// Switches tabs and rebuilds the list at once; passing checkArrange true rebuilds even when
	/// the tab is unchanged, as the arrange toggles do.
	/// </summary>
	public void SetTabCategory( LayoutTabCategory category, bool checkArrange = false)
    {
        if (checkArrange == false && m_LayoutTabCategory == category)
        {
            return;
        }

        // Must run before m_LayoutTabCategory changes, so the position is stored in the old tab's
        // slot.
        SaveScrollPos();
        
        Single.Audio.PlayFX( "ef_ui_01", false, string.Empty );

		m_LayoutTabCategory = category;

		LayerManager.Instance.SetLayoutCategoryTab( m_LayoutTabCategory );

		if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
		{
			GAManager.Instance.LogScreen( "Layout Tab : " + m_LayoutTabCategory.ToString() );
		}

        //! 리스트 생성 로직
        List<int> stateIndexTemp = new List<int>();

        if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
        {
           for(int i = 0; i < m_lstStateIndex.Count; i++)
            {
                stateIndexTemp.Add(m_lstStateIndex[i]);
            }
        }
        else
        {
            for(int i = 0; i < m_lstStateUnderIndex.Count; i++)
            {
                stateIndexTemp.Add(m_lstStateUnderIndex[i]);
            }
        }
        
        List<int> stateIndexThemeTemp = new List<int>();
        

        if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
        {
            if(m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                for (int i = 0; i < m_lstStateThemeIndex.Count; i++)
                {
                    stateIndexThemeTemp.Add(m_lstStateThemeIndex[i]);
                }
            }
            else if (LayoutTabCategory.Buy == m_LayoutTabCategory)
            {
                for(int i = 0; i < m_lstStateThemeIndex2.Count; i++)
                {
                    stateIndexThemeTemp.Add(m_lstStateThemeIndex2[i]);
                }
            }

          
            
        }
        else
        {
            if(m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                for (int i = 0; i < m_lstStateThemeUnderIndex.Count; i++)
                {
                    stateIndexThemeTemp.Add(m_lstStateThemeUnderIndex[i]);
                }
            }
            else if (LayoutTabCategory.Buy == m_LayoutTabCategory)
            {
                for (int i = 0; i < m_lstStateThemeUnderIndex2.Count; i++)
                {
                    stateIndexThemeTemp.Add(m_lstStateThemeUnderIndex2[i]);
                }
            }
        }

        bool ordertype = false;

        if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
        {
            ordertype = m_Order;
        }
        else
        {
            ordertype = m_OrderUnder;
        }

        // openFirst stays false, so the list is rebuilt in this frame without a second
        // base.onStartBringIn.
        updateScrollRect2(stateIndexTemp, stateIndexThemeTemp, ordertype);
        RefreshTabButton();
    }

    /// <summary>
    /// Saves the scroll first, then opens the search panel for the current floor; the Sell tab has
    /// no search and returns after the sound.
    /// </summary>
    public void OpenSearchPanel()
    {
        SaveScrollPos();
        Single.Audio.PlayFX("ef_ui_01", false, string.Empty);


        if (m_LayoutTabCategory == LayoutTabCategory.Sell)
        {
            return;
        }
        if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
        {
            m_PanelSearch.SetActive(true);
        }
        else
        {
            m_PanelSearchUnder.SetActive(true);
        }
    }

    LayoutSearch PanelSearch;
    public LayoutSearch m_PanelSearch
    {
        get
        {
            if (null == PanelSearch)
            {
                PanelSearch = Create<LayoutSearch>("Panel_LayoutSearch");
            }
            return PanelSearch;
        }
    }

    LayoutSearch PanelSearchUnder;
    public LayoutSearch m_PanelSearchUnder
    {
        get
        {
            if (null == PanelSearchUnder)
            {
                PanelSearchUnder = Create<LayoutSearch>("Panel_LayoutSearchUnder");
            }
            return PanelSearchUnder;
        }
    }

    /// <summary>
    /// Stores the sort flag for the current floor before the build, because ApplySearchResult reads
    /// m_Order or m_OrderUnder to pick the sorter; nothing is rebuilt for the Sell tab.
    /// </summary>
    public void updateScrollRect2(List<int> lstIndex, List<int> lstIndexTheme, bool order = false, bool openFirst = false)
    {
        if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
        {
            m_Order = order;
        }
        else
        {
            m_OrderUnder = order;
        }

		if( openFirst == false )
		{
			if( GetLayoutTabCategory() != LayoutTabCategory.Sell )
			{
				SetLayoutItemList(lstIndex, lstIndexTheme);
			}
		}
		else
		{
			if (GetLayoutTabCategory() != LayoutTabCategory.Sell)
			{
				// The first build waits one frame in CreateItemList, which then runs
				// base.onStartBringIn after the list is set.
				StartCoroutine(CreateItemList(lstIndex, lstIndexTheme));
			}
		}
    }

    IEnumerator SetItemIDList(List<int> lstIndex, List<int> lstIndexTheme)
    {
        yield return null;
    }


	/// <summary>
	/// Saves the given filters as the current floor's state (the plain theme list for Arrange, the
	/// "2" list for other tabs). It then queries items for every pair of theme and category, sorts
	/// them, places expansion items for Buy, and sets the empty-list hint.
	/// </summary>
	public List<LayoutItemInfo> ApplySearchResult(List<int> lstIndex, List<int> lstIndexTheme)
    {
		List<LayoutItemInfo> sortinglist = new List<LayoutItemInfo>();

        if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
        {
            m_lstStateIndex.Clear();

            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                m_lstStateThemeIndex.Clear();
            }
            else
            {
                m_lstStateThemeIndex2.Clear();
            }

            // The state lists were cleared above and are refilled here, which is why callers pass
            // copies rather than the state lists themselves.
            for (int i = 0; i < lstIndex.Count; i++)
            {
                m_lstStateIndex.Add(lstIndex[i]);
            }

            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                for (int i = 0; i < lstIndexTheme.Count; i++)
                {
                    m_lstStateThemeIndex.Add(lstIndexTheme[i]);
                }
            }
            else
            {
                for (int i = 0; i < lstIndexTheme.Count; i++)
                {
                    m_lstStateThemeIndex2.Add(lstIndexTheme[i]);
                }
            }  

            //! 벽지 검색을 추가하면서 벽지 검색만 검색결과에 나오지 않는 현상이 생김.
            if (lstIndexTheme.IndexOf(0) == -1 && lstIndexTheme.IndexOf(10) != -1 )
            {
                lstIndexTheme.Insert(0, 0);
            }

            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                // The same insertion is applied to the stored list, so the saved state also
                // carries theme 0.
                if (m_lstStateThemeIndex.IndexOf(0) == -1 && m_lstStateThemeIndex.IndexOf(10) != -1)
                {
                    m_lstStateThemeIndex.Insert(0, 0);
                }
            }
            else
            {
                if (m_lstStateThemeIndex2.IndexOf(0) == -1 && m_lstStateThemeIndex2.IndexOf(10) != -1)
                {
                    m_lstStateThemeIndex2.Insert(0, 0);
                }
            }  
        }
        else
        {

            m_lstStateUnderIndex.Clear();

            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                m_lstStateThemeUnderIndex.Clear();
            }
            else
            {
                m_lstStateThemeUnderIndex2.Clear();
            }

            for (int i = 0; i < lstIndex.Count; i++)
            {
                m_lstStateUnderIndex.Add(lstIndex[i]);
            }

            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                for (int i = 0; i < lstIndexTheme.Count; i++)
                {
                    m_lstStateThemeUnderIndex.Add(lstIndexTheme[i]);
                }
            }
            else
            {
                for (int i = 0; i < lstIndexTheme.Count; i++)
                {
                    m_lstStateThemeUnderIndex2.Add(lstIndexTheme[i]);
                }
            }

            //! 벽지 검색을 추가하면서 벽지 검색만 검색결과에 나오지 않는 현상이 생김.
            if (lstIndexTheme.IndexOf(0) == -1 && lstIndexTheme.IndexOf(10) != -1)
            {
                lstIndexTheme.Insert(0, 0);
            }

            if (m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                if (m_lstStateThemeUnderIndex.IndexOf(0) == -1 && m_lstStateThemeUnderIndex.IndexOf(10) != -1)
                {
                    m_lstStateThemeUnderIndex.Insert(0, 0);
                }
            }
            else
            {
                if (m_lstStateThemeUnderIndex2.IndexOf(0) == -1 && m_lstStateThemeUnderIndex2.IndexOf(10) != -1)
                {
                    m_lstStateThemeUnderIndex2.Insert(0, 0);
                }
            }
        }
              

		// Set when Floor_Pattern and Floor_Expansion were queried (case 2 on the basement, case 3
		// elsewhere); only then does the Buy tab insert the expansion items below.
		bool isExtendIncl = false;

		// The outer loop runs over themes and the inner over categories, so matches are grouped by
		// theme until the sort below reorders them; two themes and three categories make six
		// queries.
		for (int themeCount = 0; themeCount < lstIndexTheme.Count; themeCount++)
		{
			for (int i = 0; i < lstIndex.Count; i++)
			{
				switch (lstIndex[i])
				{
					case 0:
						{
							List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Cooking_Chair, m_LayoutTabCategory, lstIndexTheme[themeCount]);

							for (int k = 0; k < _list.Count; k++)
							{
								sortinglist.Add(_list[k]);
							}
							break;
						}
					case 1:
						{
							List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Cooking_Table, m_LayoutTabCategory, lstIndexTheme[themeCount]);

							for (int k = 0; k < _list.Count; k++)
							{
								sortinglist.Add(_list[k]);
							}
							break;
						}
					case 2:
						{
                            //! 삽지 miscellaneous

                            if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
                            {
                                List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Cooking_Stove, m_LayoutTabCategory, lstIndexTheme[themeCount]);

                                for (int k = 0; k < _list.Count; k++)
                                {
                                    sortinglist.Add(_list[k]);
                                }

                                _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Cooking_Distribution, m_LayoutTabCategory, lstIndexTheme[themeCount]);

                                for (int k = 0; k < _list.Count; k++)
                                {
                                    sortinglist.Add(_list[k]);
                                }
                            }
                            else
                            {
                                List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Floor_Pattern, m_LayoutTabCategory, lstIndexTheme[themeCount]);

                                for (int k = 0; k < _list.Count; k++)
                                {
                                    sortinglist.Add(_list[k]);
                                }

                                _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Floor_Expansion, m_LayoutTabCategory, lstIndexTheme[themeCount]);

                                for (int k = 0; k < _list.Count; k++)
                                {
                                    sortinglist.Add(_list[k]);
                                }

                                isExtendIncl = true;
                            }
							break;
						}
					case 3:
						{
                            //! 바닥재 floor
							if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
							{
								List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Floor_Pattern, m_LayoutTabCategory, lstIndexTheme[themeCount]);

                                for (int k = 0; k < _list.Count; k++)
                                {
                                    sortinglist.Add(_list[k]);
                                }

                                _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Floor_Expansion, m_LayoutTabCategory, lstIndexTheme[themeCount]);

                                for (int k = 0; k < _list.Count; k++)
                                {
                                    sortinglist.Add(_list[k]);
                                }

                                isExtendIncl = true;
							}
							else
							{
								List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Wall, m_LayoutTabCategory, lstIndexTheme[themeCount]);

								for (int k = 0; k < _list.Count; k++)
								{
									sortinglist.Add(_list[k]);
								}
							}
							break;
						}
					case 4:
						{
							List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Fixing_Sky, m_LayoutTabCategory, lstIndexTheme[themeCount]);

							for (int k = 0; k < _list.Count; k++)
							{
								sortinglist.Add(_list[k]);
							}

							_list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Fixing_Island, m_LayoutTabCategory, lstIndexTheme[themeCount]);

							for (int k = 0; k < _list.Count; k++)
							{
								sortinglist.Add(_list[k]);
							}

                            
                            break;
						}
					case 5:
						{

                            // Index 5 queries doors above the basement and interior decorations on
                            // the basement.
                            if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
                            {
                                List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Fixing_Door, m_LayoutTabCategory, lstIndexTheme[themeCount]);

                                for (int k = 0; k < _list.Count; k++)
                                {
                                    sortinglist.Add(_list[k]);
                                }
                            }
                            else
                            {
								List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Decoration_Interior, m_LayoutTabCategory, lstIndexTheme[themeCount]);

								for (int k = 0; k < _list.Count; k++)
                                {
										sortinglist.Add(_list[k]);
                                }
                            }
                        } 
							break; //! 문삽지

						case 6:
						{

							// Index 6 queries interior decorations above the basement and trophies
							// on the basement.
							if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
							{
								List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Decoration_Interior, 
									m_LayoutTabCategory, lstIndexTheme[themeCount]);

								for (int k = 0; k < _list.Count; k++)
								{
									sortinglist.Add(_list[k]);
								}
							}
							else
							{
								List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Trophy,
									m_LayoutTabCategory, lstIndexTheme[themeCount]);

								for (int k = 0; k < _list.Count; k++)
								{
									sortinglist.Add(_list[k]);
								}
							}
						}
							break; //! - 인테리어

						case 7:
						{
							List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Floor_Matt,
                                    m_LayoutTabCategory, lstIndexTheme[themeCount]);

								for (int k = 0; k < _list.Count; k++)
								{
										sortinglist.Add(_list[k]);
								}
						} 
						break; //! 매트

						case 8:
						{
							List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Decoration_Partition, m_LayoutTabCategory, lstIndexTheme[themeCount]);

							for (int k = 0; k < _list.Count; k++)
							{
									sortinglist.Add(_list[k]);
							}
                        } 
						break; //! 파티션

                        case 9: //현재 사용되지 않음.
						{
						} 
						break; //! 간판
						
						case 10:
						{
                            // Index 10 adds Decoration_Signboard items only above the basement; on
                            // the basement it adds nothing.
                            if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
                            {
                                List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Decoration_Signboard, m_LayoutTabCategory, lstIndexTheme[themeCount]);

                                for (int k = 0; k < _list.Count; k++)
                                {
                                    sortinglist.Add(_list[k]);
                                }
                            }
                        }
						break; //! 벽지

						case 11:
						{
                            if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
                            {
                                List<LayoutItemInfo> _list = Single.User.GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory.Fixing_Saving, m_LayoutTabCategory, lstIndexTheme[themeCount]);

                                for (int k = 0; k < _list.Count; k++)
                                {
                                    sortinglist.Add(_list[k]);
                                }
                            }
						} 
						break; //! 금고
				}
			}
		}

		Text_Comment.gameObject.SetActive(false);
        m_Baloon.SetActive(false);

        // Each floor kind uses its own direction flag: false sorts ascending, true sorts with the
        // reverse sorter.
        if ((Single.User.m_eCurFloor != CobjectLocation.BFloor1 && !m_Order) ||
            (Single.User.m_eCurFloor == CobjectLocation.BFloor1 && !m_OrderUnder))
        {
            sortinglist.Sort(new Sorter.SortLayoutItemInfoByOrderASC());
        }
        else
        {
            sortinglist.Sort(new Sorter.SortLayoutItemInfoByReverseOrderASC());
        }
        if (m_LayoutTabCategory == LayoutTabCategory.Buy)
        {
			if (isExtendIncl == true)
			{
                //! 바닥 확장을 수입할 수 있는 경우에는 추가가 되도록 한다
				int itemcount = -1;
				// Finds the first Floor_Pattern entry after sorting; if none exists, no expansion
				// items are inserted.
				for (int i = 0; i < sortinglist.Count; i++)
				{
					if (sortinglist[i].LayoutCategory == LayoutCategory.Floor_Pattern)
					{
						itemcount = i;
						break;
					}
				}

				if (itemcount != -1)
                {
                    List<LayoutItemInfo> flooritem = Single.User.GetLayoutItemFloorExpansion();

                    for (int i = 0; i < flooritem.Count; i++)
                    {
                        if (flooritem[i].LayoutCategory == LayoutCategory.Floor_Expansion)
                        {
                            // Each insert uses the same position, so later inserts land in front
                            // of earlier ones; with the pattern at 5 and floor items F1, F2
                            // followed by map item M1, the list reads M1, F2, F1 and then the
                            // pattern.
                            sortinglist.Insert(itemcount, flooritem[i]);
                        }
                    }

                    List<LayoutItemInfo> mapitem = Single.User.GetLayoutItemMapExpansion();

                    for (int i = 0; i < mapitem.Count; i++)
                    {
                        if (mapitem[i].LayoutCategory == LayoutCategory.Floor_Expansion)
                        {
                            sortinglist.Insert(itemcount, mapitem[i]);
                        }
                    }
                }
            }

            //! 시각적 필터 : 배치해야 하는 개수와 보유 개수 표시.
			if (sortinglist.Count <= 0)
			{
				Text_Comment.gameObject.SetActive(true);
				Text_Comment.text = Single.Table.GetString(1010035);
                m_Baloon.SetActive(true);
            }
        }
        else if (m_LayoutTabCategory == LayoutTabCategory.Sell)
        {
            //! 시각적 필터 : 보유한 아이템이 없습니다. 구매하여 대체하시겠습니까?

			if (sortinglist.Count <= 0)
			{
                Text_Comment.gameObject.SetActive(true);
                Text_Comment.text = Single.Table.GetString(STRING_ZERO_INVEN_PURCHASE_APPLY);
                m_Baloon.SetActive(true);
            }
        }
		else if( m_LayoutTabCategory == LayoutTabCategory.Arrange )
		{
			if( sortinglist.Count <= 0 )
			{
                Text_Comment.gameObject.SetActive(true);
                Text_Comment.text = Single.Table.GetString(1010035);
                m_Baloon.SetActive(true);
            }
		}

		// Closes the net-loading overlay opened in onStartBringIn; tab switches and searches call
		// it as well, even without a matching open.
		Single.UIGlobal.CloseNetLoading(null);
        return sortinglist;
    }

    /// <summary>
    /// Waits one frame, builds and binds the list, and only then starts the base bring-in, so the
    /// base transition begins with data in place.
    /// </summary>
    IEnumerator CreateItemList(List<int> lstIndex, List<int> lstIndexTheme)
    {
        yield return null;

        SetLayoutItemList(lstIndex, lstIndexTheme);

        base.onStartBringIn();
    }

    /// <summary>
    /// Clears every tab button, then selects the one at the enum's index; the arrange toggle group
    /// is shown only in the Arrange tab.
    /// </summary>
    public void RefreshTabButton()
    {
		for (int i = 0; i < m_LayoutTabButton.Length; i++)
		{
			m_LayoutTabButton[i].SetSelectedState(false);
		}
		m_LayoutTabButton[(int)m_LayoutTabCategory].SetSelectedState(true);
        if(m_Arrange != null)
        {
            if(m_LayoutTabCategory == LayoutTabCategory.Arrange)
            {
                m_Arrange.SetActive(true);
            }
            else
            {
                m_Arrange.SetActive(false);
            }
        }
    }

    public LayoutTabCategory GetLayoutTabCategory()
    {
        return m_LayoutTabCategory;
    }
    
    /// <summary>
    /// Other-floor expansion: it resets the warning panel's complete flag, pauses serving and sends
    /// the stored type, size and price once the send queue is empty.
    /// </summary>
    public void onEventWarningPanelExpandFloor( bool result)
    {
		if( result == true )
		{
            Panel_Warning.SetExpandComplete(false);
            //한번에 가로만 1개씩 확장.
            int maxWidth = Single.User.MapGridSize.X + 1;
            Single.GameScene.RequestServing(false);
            StartCoroutine(CheckRequestExpandMap(Single.UIRestaurant.GetExpansionPriceType(),
                Single.UIRestaurant.GetExpansionSize(), Single.UIRestaurant.GetExpansionPrice()));
        }
    }

	/// <summary>
	/// Same-floor expansion: the same request as the floor case, but a loading panel is opened
	/// first; onCompleteExpandMap closes it.
	/// </summary>
	public void onEventWarningPanelExpandMap( bool result )
	{
        if (result == true)
        {
            Single.UIGlobal.OpenLoadingPanel();
            Panel_Warning.SetExpandComplete(false);
            //한번에 가로만 1개씩 확장.
            int maxWidth = Single.User.MapGridSize.X + 1;
            Single.GameScene.RequestServing(false);
            StartCoroutine(CheckRequestExpandMap(Single.UIRestaurant.GetExpansionPriceType(),
                Single.UIRestaurant.GetExpansionSize(), Single.UIRestaurant.GetExpansionPrice()));

       

        }
    }

    /// <summary>
    /// Type and size are cached in fields because the completion handler gets only the event and
    /// needs them for the analytics event.
    /// </summary>
    private IEnumerator CheckRequestExpandMap(int _goodtype, int _mapsize, int _price)
    {
        _tempgoodtype = _goodtype;
        _tempmapsize = _mapsize;

        while (Single.Web.GetServerSendCount() > 0) yield return null;

        //전송 카운트가 해소되면 요청을 보낸다
        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteExpandMap);
            Single.Web.RequestExpandMap(_goodtype, _mapsize, _price, Single.Web.GetProtocolSeq());
        }
    }

    int _tempgoodtype;
    int _tempmapsize;
    private void onCompleteExpandMap(BaseEvent _event)
    {
        // Closed before the result check, so the loading panel also goes away when the request
        // fails.
        Single.UIGlobal.CloseLoadingPanel();
        //Json 데이터 파싱
        string data = Single.Web.GetStringResultData(PROTODEF.ExpandMap);
        var expendmaprecv = Cook2Network.GameReceivePacket.ResponsePacketData<Res_ExpandMap>(data);

        if (expendmaprecv == null || expendmaprecv.Result != 0 || string.IsNullOrEmpty(data))
        {
			if( SelectServerSetting.m_ShowLog == true )
			{
				Debug.Log( "floor expand failed!!!!!" );
			}

			Single.Web.RemoveEventListener("common web complete", onCompleteExpandMap);
            return;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteExpandMap);

        // The cached goods type picks the analytics event name: 2 logs the coin event and 1 the
        // ruby event, each with the map size; other values log nothing.
        if(_tempgoodtype == 2)
        {
            Dictionary<string, string> eventValueCoin = new Dictionary<string, string>();
            eventValueCoin.Add("mapsize", _tempmapsize.ToString());
            AppsFlyer.trackRichEvent("af_total_shop_coin", eventValueCoin);
        }
        if (_tempgoodtype == 1)
        {
            Dictionary<string, string> eventValueCoin = new Dictionary<string, string>();
            eventValueCoin.Add("mapsize", _tempmapsize.ToString());
            AppsFlyer.trackRichEvent("af_total_shop_ruby", eventValueCoin);
        }

        Panel_Warning.SetExpandComplete(true);

        CKGoodsUpdater _goodsupdater = new CKGoodsUpdater();
        _goodsupdater.TotalGoods(expendmaprecv.TotalGoods, false, false, false, false);

        // If the expanded location is the current floor, the scene reloads for the expansion;
        // otherwise map info for that location is written with fixed size and slot values, and the
        // Deco layer's warp is shown.
        if (LayerManager.Instance.m_LocationToExpand == Single.User.m_eCurFloor)
        {
            Single.UIRestaurant.OpenSceneLoadingForExpansion();

        }
        else
        {
            NMapInfo mapInfo = new NMapInfo();
            mapInfo.Location = (int)LayerManager.Instance.m_LocationToExpand;
            mapInfo.MapSize = 6;
            mapInfo.MapSlotCount = 2;

            Single.User.ModifyMapInfo(mapInfo);

            (LayerManager.Instance.getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetWarpVisible(true);
        }
    }

	/// <summary>
	/// Dismisses the warning panel and then this panel together.
	/// </summary>
	public void ProcessAfterExpand()
	{
        Panel_Warning.Dismiss();
        Dismiss();
	}

	/// <summary>
	/// Loads a prefab by name, takes component T from it, runs its OnAwakeToExplicit and parents it
	/// under this panel at zero local position and unit scale; it returns null, logging only when
	/// m_ShowLog is set, if either lookup fails.
	/// </summary>
	T Create<T>( string strPrefabName ) where T : CKMonoBehaviour
	{
		GameObject resource = Single.Resource.GetGameObject( strPrefabName );
		if( null == resource )
		{
			if( SelectServerSetting.m_ShowLog == true )
			{
				Debug.LogError( "UI Panel - Create GameObject Failed!!!! - " + strPrefabName );
			}

			return null;
		}
		T component = CKGameObject.GetComponent<T>( resource );
		if( null == component )
		{
			if( SelectServerSetting.m_ShowLog == true )
			{
				Debug.LogError( "UI Panel - Get Component Failed!!!!" );
			}

			return null;
		}

		component.OnAwakeToExplicit();
		component.SetParent( this, false );
		component.SetActive( true );
		component.SetLocalPosition( Vector3.zero );
		component.SetLocalScale( Vector3.one );

		return component;
	}

    /// <summary>
    /// Rebuilds the cards from the filters and then restores the saved scroll position for the
    /// current floor and tab.
    /// </summary>
    public void SetLayoutItemList(List<int> lstIndex, List<int> lstIndexTheme)
    {

        // 검색 결과에서 아이템 정리. 
		List<LayoutItemInfo> layoutInfos = ApplySearchResult( lstIndex, lstIndexTheme );

		if( m_ScrollRect != null )
		{
            // The first callback binds a new card to its item with a controller that routes taps
            // to onSelectedItem; the second only swaps the model on an existing card and notifies
            // its controller.
            m_ScrollRect.Initialize<LayoutItemInfo>(this.GetScrollValue(), layoutInfos, (card, data) =>
            {
                if (card != null && data != null)
                {
                    var cardView = card.GetComponent<LayoutView_Card>();
                    if (cardView != null)
                    {
                        cardView.Initialize(data as LayoutItemInfo, new LayoutController_Card(onSelectedItem));
                        cardView.controller.Notify();
                    }
                }
            }, (card, data) =>
            {
                if (card != null && data != null)
                {
                    var cardView = card.GetComponent<LayoutView_Card>();
                    if (cardView != null)
                    {
                        cardView.SetModel(data as LayoutItemInfo);
                        cardView.controller.Notify();
                    }
                }
            });
        }

        MoveScrollPos();
    }

    /// <summary>
    /// Switches placement off for the current floor's flag, swaps the two buttons, and forces a
    /// rebuild of the same tab through checkArrange.
    /// </summary>
    public void OnClickArrangeOn()
    {
        if (Single.User.m_eCurFloor == CobjectLocation.BFloor1)
        {
            m_ArrangeOnMyroom = false;
            m_ButtonArrangeOn.gameObject.SetActive(false);
            m_ButtonArrangeOff.gameObject.SetActive(true);
        }
        else
        {
            m_ArrangeOnRestaurant = false;
            m_ButtonArrangeOn.gameObject.SetActive(false);
            m_ButtonArrangeOff.gameObject.SetActive(true);
        }

        SetTabCategory(m_LayoutTabCategory, true);
    }

    /// <summary>
    /// The mirror of OnClickArrangeOn: it switches the current floor's flag back on, swaps the
    /// buttons back and forces the same rebuild.
    /// </summary>
    public void OnClickArrangeOff()
    {
        if (Single.User.m_eCurFloor == CobjectLocation.BFloor1)
        {
            m_ArrangeOnMyroom = true;
            m_ButtonArrangeOn.gameObject.SetActive(true);
            m_ButtonArrangeOff.gameObject.SetActive(false);
        }
        else
        {
            m_ArrangeOnRestaurant = true;
            m_ButtonArrangeOn.gameObject.SetActive(true);
            m_ButtonArrangeOff.gameObject.SetActive(false);
        }

        SetTabCategory(m_LayoutTabCategory, true);
    }

    /// <summary>
    /// Shows exactly one of the two buttons, chosen by the flag of the current floor kind.
    /// </summary>
    public void RefreshArrangeButton()
    {
        if (Single.User.m_eCurFloor == CobjectLocation.BFloor1)
        {
            if (m_ArrangeOnMyroom)
            {
                m_ButtonArrangeOn.gameObject.SetActive(true);
                m_ButtonArrangeOff.gameObject.SetActive(false);
            }
            else
            {
                m_ButtonArrangeOn.gameObject.SetActive(false);
                m_ButtonArrangeOff.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_ArrangeOnRestaurant)
            {
                m_ButtonArrangeOn.gameObject.SetActive(true);
                m_ButtonArrangeOff.gameObject.SetActive(false);
            }
            else
            {
                m_ButtonArrangeOn.gameObject.SetActive(false);
                m_ButtonArrangeOff.gameObject.SetActive(true);
            }
        }
    }
}
