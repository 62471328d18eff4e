/***************************************************************************************************/
/**
	layout warning panel. (LayoutWarningPanel.cs)
	
	목적 : LayoutWarningPanel을 정의. [Layout] 시 발생되는 경고(주의) 메시지창.
*/
/***************************************************************************************************/

using UnityEngine;
using UnityEngine.UI;
using Cook2;

/// <summary>
/// layout warning panel.
/// </summary>
public class LayoutWarningPanel : BasePanel
{
	#region Enum

	/// <summary>
    /// layout warning state.
    /// </summary>
    public enum LayoutWarningState
    {
        /// <summary>
        /// [OK] button enable state.
        /// </summary>
        OK,

        /// <summary>
        /// [YES][NO] enable state.
        /// </summary>
        YesOrNoWithoutSell,

        /// <summary>
        /// [GO][SELL][CANCEL] enable state.
        /// </summary>
        YesOrNoWithSell


    }//public enum LayoutWarningState

	#endregion

	#region Define

	// [YES][NO]상태 시 [YES] 버튼의 x 위치
    private const float POS_X_YES_AND_NO_WITHOUT_SELL = 140f;

    // [YES][NO][SELL]상태 시 [YES] 버튼의 x 위치
    private const float POS_X_YES_AND_NO_WITH_SELL = 210f;

	#endregion

	#region GamePlayVariables

	/// <summary>
    /// [YES] button.
    /// </summary>
    public BaseUIButton Button_Confirm;

    /// <summary>
    /// [NO] button.
    /// </summary>
    public BaseUIButton Button_Cancel;

    /// <summary>
    /// [SELL] button.
    /// </summary>
    public BaseUIButton Button_Sell;

    /// <summary>
    /// message text.
    /// </summary>
    public Text Text_Message;

    /// <summary>
    /// confirm "normal" state image.
    /// </summary>
    public Sprite Image_ButtonConfirmNormal;	

	/// <summary>
    /// confirm "selected" state image.
    /// </summary>
    public Sprite Image_ButtonConfirmSelected;


    /// <summary>
    /// confirm "normal" red state image.
    /// </summary>
    public Sprite Image_ButtonConfirmRedNormal;

    /// <summary>
    /// confirm "selected" red state image.
    /// </summary>
    public Sprite Image_ButtonConfirmRedSelected;

    
	[Tooltip("[OK] 버튼 오브젝트")]
	public GameObject m_ObjOK;

	[Tooltip("메시지 오브젝트")]
	public GameObject m_MessageObject;

	[Tooltip("아이템 구입 및 판매 오브젝트")]
	public GameObject m_TradeObject;

	[Tooltip("아이템 판매 타이틀 이미지")]
	public Image m_TitleSell;

	[Tooltip("아이템 구입 타이틀 이미지")]
	public Image m_TitleBuy;

	[Tooltip("구매 아이템 이미지")]
	public Image Image_Item;

	/// <summary>
	/// 구매 오브젝트 스파인 오브젝트
	/// </summary>
	public SkeletonGraphic m_SkeletonGraphic;

	public SkeletonGraphic m_SkeletonGraphic2;

	/// <summary>
	/// 구매 아이템 이름
	/// </summary>
	public Text m_TextItemName;

	/// <summary>
	/// 구매에 관한 메시지.
	/// </summary>
	public Text m_TextItemDesc;


    /// <summary>
    /// warning state.
    /// </summary>
    private LayoutWarningState m_warningState;

	#endregion

	#region SystemVariables

	/// <summary>
    /// 확장 완료 여부.
    /// </summary>
    private bool m_isCompleteExpansion;

	/// <summary>
    /// 구매 오브젝트
    /// </summary>
    private BaseObject m_SelectedObj;

	/// <summary>
	/// 구매 오브젝트 정보.
	/// </summary>
    private ObjectInfo m_ObjectInfo;

	/// <summary>
	/// 구매 종류.
	/// </summary>
	private TradePanel.TRADE_KIND m_Trade_Kind;

	/// <summary>
	/// 아이템 수량.
	/// </summary>
	private int m_Quantity = 1;

	/// <summary>
	/// 총 가격.
	/// </summary>
	private int m_TotalPrice;

	/// <summary>
	/// 단일 가격.
	/// </summary>
	private int m_Price;

	#endregion

    #region MonoBehaviour

    /// <summary>
    /// awake event.
    /// </summary>
    public override void Awake()
	{
		base.Awake();

		// The trade layout starts hidden. SetItemInfo shows it and onEndedDismiss hides it again.
		if(m_TradeObject != null)
		{
			m_TradeObject.SetActive(false);
		}

	} // function Awake

	#endregion

    #region CookAppProperty

	/// <summary>
    /// enable property setting.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        // The buttons follow the panel enable state, so none can be pressed while the panel is
        // disabled.
        base.SetEnable(_enable);
        this.Button_Cancel.SetEnable(_enable);
        this.Button_Confirm.SetEnable(_enable);
        this.Button_Sell.SetEnable(_enable);
    }

    #endregion

    #region CookApp GamePlayFunction

    /// <summary>
    /// warning state set with enable buttons.
    /// </summary>
    public void SetWarningState(LayoutWarningState _state)
    {
        bool b_active_confirm = false;
        bool b_active_cancel = false;
        bool b_active_sell = false;
        // Starts from the current positions so only x changes and y and z are kept.
        Vector3 pos_confirm = this.Button_Confirm.transform.localPosition;
        Vector3 pos_cancel = this.Button_Cancel.transform.localPosition;

        this.m_warningState = _state;

		SpriteState sprite_state;

        switch (this.m_warningState)
        {
            case LayoutWarningState.OK:
                b_active_confirm = true;

                // The lone confirm button is centred. The cancel position is left as is because
                // that button is hidden.
                pos_confirm.x = 0f;

                this.m_ObjOK.SetActive(false);

				sprite_state = new SpriteState ();
				sprite_state.disabledSprite = this.Image_ButtonConfirmNormal;
				sprite_state.pressedSprite = this.Image_ButtonConfirmSelected;
				sprite_state.highlightedSprite = this.Image_ButtonConfirmNormal;
				// Both the transition sprites and the base sprite are set, so the new look shows
				// at once.
				this.Button_Confirm.GetComponent<Button> ().spriteState = sprite_state;
				this.Button_Confirm.GetComponent<Image> ().sprite = this.Image_ButtonConfirmNormal;

                break;

            case LayoutWarningState.YesOrNoWithoutSell:
            case LayoutWarningState.YesOrNoWithSell:
                b_active_confirm = true;
                b_active_cancel = true;
                // Sell shows only in YesOrNoWithSell. Confirm then moves from x 140 to 210 to make
                // room, and cancel stays at -140.
                b_active_sell = (this.m_warningState == LayoutWarningState.YesOrNoWithSell);

                pos_confirm.x = b_active_sell ? POS_X_YES_AND_NO_WITH_SELL : POS_X_YES_AND_NO_WITHOUT_SELL;
                pos_cancel.x = -140f;

				this.m_ObjOK.SetActive(true);

				sprite_state = new SpriteState ();
				sprite_state.disabledSprite = this.Image_ButtonConfirmRedNormal;
				sprite_state.pressedSprite = this.Image_ButtonConfirmRedSelected;
				sprite_state.highlightedSprite = this.Image_ButtonConfirmRedNormal;
				this.Button_Confirm.GetComponent<Button> ().spriteState = sprite_state;
				this.Button_Confirm.GetComponent<Image> ().sprite = this.Image_ButtonConfirmRedNormal;

				
                break;
        
		} // switch

		// [OK] button setting.
		if (!this.Button_Confirm.gameObject.activeInHierarchy.Equals(b_active_confirm))
        {
            this.Button_Confirm.gameObject.SetActive(b_active_confirm);
        }

		if (this.Button_Confirm.gameObject.transform.localPosition.Equals(pos_confirm) == false)
        {
            this.Button_Confirm.gameObject.transform.localPosition = pos_confirm;
        }
        
		// [CANCEL] button setting.
		if (!this.Button_Cancel.gameObject.activeInHierarchy.Equals(b_active_cancel))
        {
            this.Button_Cancel.gameObject.SetActive(b_active_cancel);
        }

        if (this.Button_Cancel.gameObject.transform.localPosition.Equals(pos_cancel) == false)
        {
            this.Button_Cancel.gameObject.transform.localPosition = pos_cancel;
        }

		// [SELL] button setting.
		if (!this.Button_Sell.gameObject.activeInHierarchy.Equals(b_active_sell))
        {
            this.Button_Sell.gameObject.SetActive(b_active_sell);
        }

		// [CLOSE] button setting. (like empty)
		this.Button_Close.gameObject.SetActive(false);


	} // function SetWarningState
    
    /// <summary>
	/// layout warning state get function.
	/// </summary>
	/// <returns>[LayoutWarningState] return warning state.</returns>
	public LayoutWarningState GetWarningState()
    {
        return this.m_warningState;
    
	} // function GetWarningState
    
	/// <summary>
    /// set message.
    /// </summary>
    public void SetMessage(string _msg)
    {
        // Assigns only on change, which avoids rebuilding the same text.
        if (this.Text_Message.text.Equals(_msg) == false)
        {
            this.Text_Message.text = _msg;
        }
    
	} // function SetMessage

	/// <summary>
	/// 문자열 반환 기능.
	/// </summary>
	/// <returns>문자열</returns>
	public string GetMessage()
	{
		return this.Text_Message.text;
	}

	/// <summary>
    /// on ended to except bring in state event.
    /// </summary>
    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        // Add event handler for button selected action.
        this.Button_Confirm.AddEventListener("selected", this.onSelectedButtons);
		// Listeners are added on each bring-in and removed in onStartDismiss. The two must stay
		// paired or handlers stack up.
		this.Button_Confirm.SoundMute = true;

        this.Button_Cancel.AddEventListener("selected", this.onSelectedButtons);
		this.Button_Cancel.SoundMute = true;

        this.Button_Sell.AddEventListener("selected", this.onSelectedButtons);
		this.Button_Sell.SoundMute = true;

		// 메시지창에 닫기 버튼 기능이 필요 없으므로 비활성화
        this.Button_Close.AddEventListener("selected", this.onSelectedButtons);

		// [CLOSE] button setting. (like empty)
		this.Button_Close.gameObject.SetActive(false);
    
	} // function onEndedBringIn

    /// <summary>
    /// on start to except bring in state event.
    /// </summary>
    protected override void onStartDismiss()
    {
        // Remove event handler for button selected action.
        this.Button_Confirm.RemoveEventListener("selected", this.onSelectedButtons);
        this.Button_Cancel.RemoveEventListener("selected", this.onSelectedButtons);
		this.Button_Sell.RemoveEventListener("selected", this.onSelectedButtons);

        this.Button_Close.RemoveEventListener("selected", this.onSelectedButtons);

        // Listeners are removed before the base dismiss, so clicks during the closing animation
        // send nothing.
        base.onStartDismiss();

	} // function onStartDismiss

    /// <summary>
	/// on ended to except dismiss state event.
	/// </summary>
	protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

		// Restores the plain message layout for the next use of the panel.
		this.m_MessageObject.SetActive(true);

		this.m_TradeObject.SetActive(false);

	} // function onEndedDismiss

    #endregion

    #region Listener

    /// <summary>
    /// message box button click event.
    /// </summary>
    private void onSelectedButtons(BaseEvent _event)
    {
        DispatcherObject dispatcher_obj = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        
		if (dispatcher_obj != null)
        {
            // Confirm, or any unlisted DispatcherObject, sends "confirm". Cancel and close send
            // "cancel", and sell sends "change".
            string event_type = "confirm";

            if (dispatcher_obj.Equals(this.Button_Confirm))
            {
                if (this.m_state.Equals(LayoutWarningState.OK) == false)
                {
                    event_type = "confirm";
                }
            
			}
			else if (dispatcher_obj.Equals(this.Button_Cancel))
            {
                event_type = "cancel";
            
			}
			else if (dispatcher_obj.Equals(this.Button_Sell))
            {
                event_type = "change";
            
			}
			else if (dispatcher_obj.Equals(this.Button_Close))
            {
                event_type = "cancel";
            }

            if (event_type.Equals(string.Empty) == false)
            {
                this.DispatchEvent(new BaseEvent(event_type, this.gameObject)); // broadcast message.
            
			}
        
		} // if
    
	} // function onSelectedButtons
    
    #endregion

	/// <summary>
	/// 확장 완료 여부를 설정한다.
	/// </summary>
	/// <param name="expandComplete">확장이 완료 되었는지?</param>
	public void SetExpandComplete( bool expandComplete )
	{
		this.m_isCompleteExpansion = expandComplete;
	} // func SetExpandComplete

	/// <summary>
	/// 확장 완료 여부를 반환한다.
	/// </summary>
	public bool GetExpandComplete()
	{
		return this.m_isCompleteExpansion;
	} // func GetExpandComplete

	/// <summary>
	/// 필요한 아이템 정보를 설정한다.
	/// </summary>
	/// <param name="tradeObjectInfo">구입 정보</param>
	public void SetItemInfo( TradeObjectInfo tradeObjectInfo )
	{
		this.m_MessageObject.SetActive(false);
		
		this.m_TradeObject.SetActive(true);

		string message = null;

		this.m_SelectedObj = tradeObjectInfo.m_SelectObject;

		this.m_ObjectInfo = tradeObjectInfo.m_ObjectInfo;

		this.m_Trade_Kind = tradeObjectInfo.m_TradeKind;

		this.m_Quantity = tradeObjectInfo.m_Count;

		this.m_Price = tradeObjectInfo.m_Price;

		this.m_TotalPrice = tradeObjectInfo.m_TotalPrice;

		// This is the default message. RESELL replaces it, and BUY replaces it when the store
		// currency is listed below.
		message = Single.Table.GetString( 6010033u );

		// For kinds other than BUY and RESELL the title images keep their previous state.
		if( this.m_Trade_Kind == TradePanel.TRADE_KIND.BUY )
		{
			this.m_TitleBuy.gameObject.SetActive(true);

			this.m_TitleSell.gameObject.SetActive(false);
		} // if

		if( this.m_Trade_Kind == TradePanel.TRADE_KIND.RESELL )
		{
			message = Single.Table.GetString( 6010034u );

			this.m_TitleBuy.gameObject.SetActive(false);

			this.m_TitleSell.gameObject.SetActive(true);
		} // if

		// 구입시 재화
		LayoutItemInfo item_info = Single.UIPanel.Get<LayoutPanel>().GetSelectedItemInfo();

		LayoutStoreInfo store_info = Single.Table.GetLayoutStoreInfo( item_info.LayoutStoreIndex );

		// Filled only on the sell path. It stays empty for BUY and for unlisted currencies.
		string buyCurrency = string.Empty;

		if( this.m_Trade_Kind == TradePanel.TRADE_KIND.BUY )
		{
			switch( store_info.Type )
			{
				case CGoodsType.Coin :

					message = Single.Table.GetString( 6010043u );

					break;

				case CGoodsType.Ruby :

					message = Single.Table.GetString( 6010042u );
				
					break;

				case CGoodsType.GachaPoint :

					message = Single.Table.GetString( 6010044u );

					break;

				case CGoodsType.PekoriMedal :

					message = Single.Table.GetString( 6010046u );

					break;

				case CGoodsType.PiyoStamp :

					message = Single.Table.GetString( 6010045u );

					break;
			} // switch
			

		} // if		

		// 판매시 재화
		else
		{
			// Every kind other than BUY takes this path.
			switch( m_ObjectInfo.ReturnType )
			{
				case CGoodsType.Coin :

					buyCurrency = Single.Table.GetString( 9070002u );

					break;

				case CGoodsType.Ruby :

					buyCurrency = Single.Table.GetString( 9070001u );

					break;

				case CGoodsType.GachaPoint :

					buyCurrency = Single.Table.GetString( 9070003u );

					break;

				case CGoodsType.PiyoStamp :

					buyCurrency = Single.Table.GetString( 9070004u );

					break;

				case CGoodsType.PekoriMedal :

					buyCurrency = Single.Table.GetString( 9070005u );

					break;
			} // switch
		}
		
		// 이미지
		
		if( m_ObjectInfo.Category == ObjectCategory.Sky || m_ObjectInfo.Category == ObjectCategory.Island )		// 배경과 섬은 스프라이트.
		{
			Sprite item_image = Single.Resource.GetSprite( m_ObjectInfo.ResourcePathByUI );

			this.Image_Item.sprite = item_image;

			Image_Item.gameObject.SetActive( true );

			m_SkeletonGraphic.gameObject.SetActive( false );

			m_SkeletonGraphic2.gameObject.SetActive( false );
		}
		else																									// 바닥, 벽제외한 오브젝트는 일반 스파인.
		{
			CreateSpineObject( m_ObjectInfo );
		}

		// 이름
		this.m_TextItemName.text = m_ObjectInfo.Name;

		// 메시지
		if( this.m_Trade_Kind == TradePanel.TRADE_KIND.BUY )
		{
			// Buy parameters are name, quantity and total price. The sell message adds the
			// currency name as a fourth parameter.
			string[] arrayParam = new string[]{ m_ObjectInfo.Name, m_Quantity.ToString(), m_TotalPrice.ToString() };

			this.m_TextItemDesc.text = StringUtility.ReplaceByParameter( message, arrayParam );

		} // if

		// 판매
		else
		{
			string[] arrayParam = new string[]{ m_ObjectInfo.Name, m_Quantity.ToString(), m_TotalPrice.ToString(), buyCurrency };

			this.m_TextItemDesc.text = StringUtility.ReplaceByParameter( message, arrayParam );
		}


	}// func SetItemInfo

	/// <summary>
	/// 패널이 닫힐 때 
	/// </summary>
	private void OnDisable()
	{
		// References are dropped on disable so the next open loads fresh assets. Tracks are
		// cleared only when an animation state exists.
		Image_Item.sprite = null;

		if( m_SkeletonGraphic.skeletonDataAsset != null )
		{
			m_SkeletonGraphic.skeletonDataAsset = null;

			if( null != m_SkeletonGraphic.AnimationState )
			{
				m_SkeletonGraphic.AnimationState.ClearTracks();
			}
		}

		if( m_SkeletonGraphic2.skeletonDataAsset != null )
		{
			m_SkeletonGraphic2.skeletonDataAsset = null;

			if( null != m_SkeletonGraphic2.AnimationState )
			{
				m_SkeletonGraphic2.AnimationState.ClearTracks();
			}
		}

	}// func OnDisable

	public void CreateSpineObject( ObjectInfo objectInfo )
	{
		// The back-view skeleton is hidden by default; only chairs turn it on.
		m_SkeletonGraphic2.gameObject.SetActive( false );

		// 바닥, 벽.
		if( objectInfo.Category == ObjectCategory.Floor || objectInfo.Category == ObjectCategory.Wall )		// 바닥, 벽은 별도로 처리
		{
			Image_Item.gameObject.SetActive( false );

			m_SkeletonGraphic.gameObject.SetActive( true );

			// If the skeleton is not found, the graphic stays active but is not initialized.
			m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetSkeleton( objectInfo.ResourcePathByObject );

			if( m_SkeletonGraphic.skeletonDataAsset != null )
			{			
				m_SkeletonGraphic.Initialize( true );

				m_SkeletonGraphic.AnimationState.SetAnimation( 0, "pause", true );
			}
		}
		else if( objectInfo.Category >= ObjectCategory.Door &&  objectInfo.Category <= ObjectCategory.Partition )// 일반 오브젝트
		{
			Image_Item.gameObject.SetActive( false );

			m_SkeletonGraphic.gameObject.SetActive( true );

			m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetSkeleton( objectInfo.ResourcePathByObject );

			if( m_SkeletonGraphic.skeletonDataAsset != null )
			{			
				m_SkeletonGraphic.Initialize( true );

				m_SkeletonGraphic.AnimationState.SetAnimation( 0, "pause", true );

				// Doors and anything wider or deeper than one cell show only the front view. The
				// 2x2 clause is already covered by the last one.
				if( objectInfo.Category == ObjectCategory.Door ||																// 문.
					objectInfo.GridSize.X > 1 && objectInfo.GridSize.Y > 1 ||													// 2x2.
					objectInfo.GridSize.X > 1 || objectInfo.GridSize.Y > 1 )		// 1x2.
				{
					;
				}
				else if( objectInfo.Category == ObjectCategory.Chair )														// 의자는 뒤에서 보이는 것과 있으므로 처리.
				{
					m_SkeletonGraphic2.gameObject.SetActive( true );

					// The back view loads from the same path with "_b" appended and is hidden
					// again if missing.
					m_SkeletonGraphic2.skeletonDataAsset = Single.Resource.GetSkeleton( objectInfo.ResourcePathByObject + "_b" );

					if( m_SkeletonGraphic2.skeletonDataAsset != null )
					{			
						m_SkeletonGraphic2.Initialize( true );

						m_SkeletonGraphic2.AnimationState.SetAnimation( 0, "pause", true );
					}
					else
					{
						m_SkeletonGraphic2.gameObject.SetActive( false );
					}
				}
			}
		}
	}
}// class LayoutWarningPanel.
