/*
 * Shows a health-point gauge and a popup panel with the countdown to the next point, plus a ticket
 * button and a shop button. SetBodyPoint moves the slider and the present/max texts toward new
 * values with a LeanTween value tween, and keeps the target in m_currentPoint and m_maxPoint.
 * onSelected toggles the panel, starts the per-second CheckZero countdown while bOpen is true, and
 * opens the shop or a ticket message. CheckCharge sends the charge request once no other web sends
 * are pending. The response handler then updates user data and calls SetAfterCharge, which fills
 * the points to the maximum.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using GameProtocol;
using Cook2;
using Cook2Network;

/// <summary>
/// 체력, 맛카이 티켓 게이지 표시
/// </summary>
public class BodyPointIndicator : BaseUIObject
{
	/// <summary>
	/// String-table identifiers: STRING_MAX is shown by SetMaxStatus, and STRING_CHEER_UP is passed
	/// to the chef's words after a successful charge.
	/// </summary>
	private const uint STRING_MAX = 1010039;
	private const uint STRING_CHEER_UP = 1010047;

	private const float TIME_TWEEN = 1.0f;
	/// <summary>
	/// Wait before a replacement tween starts when a running one was canceled in SetBodyPoint.
	/// </summary>
	private const float TIME_NEW_DELAY = 0.35f;
	private const float TIME_REMAIN_OPEN = 10.0f;	// 맛카이 창 10초간 적용

	public Slider Slider_BodyPoint;
	public Text	Text_PresentPoint;
	public Text Text_MaxPoint;

	private int m_currentPoint = 0;
	private int m_maxPoint = 0;

	public BaseUIButton Button_BodyPoint;
	public BaseUIButton Button_Makanai;
	public BaseUIButton Button_Shop;
	public Image		Image_BodyPointTime;
	public Text			Text_BodyPointTime;

	public BasePanel	Panel_Makanai;

	/// <summary>
	/// Layout of the countdown text, captured lazily by the properties below so that
	/// SetMaxStatus(false) can undo the size, font and position set by SetMaxStatus(true).
	/// </summary>
	private Vector3 m_originPos_Time = new Vector3(0.0f, 0.0f, 0.0f);
	private Vector2 m_OriginSize_Time = Vector2.zero;
	private int m_OriginFontSize_Time = 0;

	private int LeftTime = 0;

	private bool bOpen = false;

	private bool isTicket = true;

	private List<BaseUIObject> uiObjectList = new List<BaseUIObject>();

	private Vector3 originPos_Time
	{
		get
		{
			if( null == Text_BodyPointTime )
				return m_originPos_Time;

			// Zero means "not yet captured", so a real local position of zero is simply read again
			// on the next access.
			if( Vector3.zero == m_originPos_Time )
				m_originPos_Time = Text_BodyPointTime.transform.localPosition;

			return m_originPos_Time;
		}
	}

	private Vector2 OriginSize_Time
	{
		get
		{
			if( null == Text_BodyPointTime )
				return m_OriginSize_Time;
			
			if( Vector2.zero == m_OriginSize_Time )
				m_OriginSize_Time = Text_BodyPointTime.GetComponent<RectTransform>().sizeDelta;
			
			return m_OriginSize_Time;
		}
	}

	private int OriginFontSize_Time
	{
		get
		{
			if( null == Text_BodyPointTime )
				return m_OriginFontSize_Time;

			if( m_OriginFontSize_Time == 0 )
				m_OriginFontSize_Time = Text_BodyPointTime.fontSize;

			return m_OriginFontSize_Time;
		}
	}

	/// <summary>
	/// Filled on first access; the order decides which child IsIntersect tests first.
	/// </summary>
	private List<BaseUIObject> m_uiObjectList
	{
		get
		{
			if( uiObjectList.Count == 0 )
			{
				uiObjectList.Add( Button_BodyPoint );
				uiObjectList.Add( Button_Makanai );
				uiObjectList.Add( Button_Shop );
				uiObjectList.Add( Panel_Makanai );
			}

			return uiObjectList;
		}
	}

	
	public override void Awake()
	{
		base.Awake();

		isTicket = true;
		m_currentPoint = 0;
		m_maxPoint = 0;
	}

	/// <summary>
	/// 체력 게이지 최대 여부 적용
	/// </summary>
	/// <param name="_enable">이미지/텍스트 활성화 여부</param>
	private void SetMaxStatus( bool _enable )
	{
		// The false branch restores only the layout; the countdown text itself is written by
		// onSelected and CheckZero.
		if( !_enable )
		{
			if( Text_BodyPointTime != null )
			{
				Text_BodyPointTime.GetComponent<RectTransform>().sizeDelta = OriginSize_Time;
				Text_BodyPointTime.fontSize = OriginFontSize_Time;
				Text_BodyPointTime.transform.localPosition = originPos_Time;
			}
		}
		else
		{
			if( Text_BodyPointTime != null )
			{
				Text_BodyPointTime.text = Single.Table.GetString( STRING_MAX );
				Text_BodyPointTime.fontSize = 20;
				Text_BodyPointTime.transform.localPosition = new Vector3( -51.0f, -23.0f, 0.0f );
			}
		}

		// The clock image is hidden while the maximum label is shown.
		if( Image_BodyPointTime != null )
			Image_BodyPointTime.gameObject.SetActive( !_enable );
	}
	

	public override void Start()
	{
		base.Start();

		if( Button_Shop != null )
		{
			// Each button is turned on while its listener is added and turned off again;
			// CheckMakanaiOn below then shows one of the two.
			Button_Shop.gameObject.SetActive( true );

			if( Button_Shop != null )
			{
				Button_Shop.AddEventListener( BaseEvent.SELECTED, onSelected );
			}

			Button_Shop.gameObject.SetActive( false );
		}

		if( Button_Makanai != null )
		{
			Button_Makanai.gameObject.SetActive( true );

			if( Button_Makanai != null )
			{
				Button_Makanai.AddEventListener( BaseEvent.SELECTED, onSelected );
			}

			Button_Makanai.gameObject.SetActive( false );
		}

		if( Button_BodyPoint != null )
		{
			Button_BodyPoint.AddEventListener( BaseEvent.SELECTED, onSelected );
		}

		CheckMakanaiOn();

		if( Panel_Makanai != null )
			Panel_Makanai.Dismiss();

		// A touch anywhere closes the panel and drops the pending timed close.
		Single.Input.AddEventListener( TouchEvent.TOUCH_DOWN, OnScreenTouch );
	}

	private void OnScreenTouch( BaseEvent _event )
	{
		CloseMakanaiWindow();
		CancelInvoke( "CloseMakanaiWindow" );
	}

	public void CheckMakanaiOn()
	{
		// With at least one ticket the ticket button replaces the shop button; with zero the shop
		// button is shown instead.
		if( Single.User.MakanaiTicket > 0 )
		{
			if( Button_Makanai != null )
				Button_Makanai.gameObject.SetActive( true );

			if( Button_Shop != null )
				Button_Shop.gameObject.SetActive( false );
		}
		else
		{
			if( Button_Makanai != null )
				Button_Makanai.gameObject.SetActive( false );

			if( Button_Shop != null )
				Button_Shop.gameObject.SetActive( true );
		}

		Single.UIRestaurant.Menu_Chef.Indicator_ChefMenu.UpdateChefItemCount();
	}

	public override bool IsIntersect( Vector2 _touchPosByCanvas )
	{
		bool result = false;

		if( IsEnable() )
		{
			// Stops at the first child that reports a hit. Returns false when the indicator is
			// disabled.
			for( int i = 0; i < m_uiObjectList.Count; ++i )
			{
				result = m_uiObjectList[ i ].IsIntersect( _touchPosByCanvas );

				if( result == true )
				{
					if( SelectServerSetting.m_ShowLog )
						Debug.Log( "indicator obj " + m_uiObjectList[ i ].name );

					break;
				}
			}
		}

		return result;
	}

	public void SetWindowEnable( bool _enable )
	{
		if( _enable )
		{
			if( Panel_Makanai != null )
				Panel_Makanai.BringIn();
		}
		else
		{
			if( Panel_Makanai != null )
				Panel_Makanai.Dismiss();
		}
	}

	/// <summary>
	/// Get the body slider value.
	/// </summary>
	/// <returns>The body slider value.</returns>
	public float GetBodySliderValue()
	{
		return Slider_BodyPoint.value;
	}

	public float GetBodyPointMax()
	{
		// Reads the displayed text, so it relies on SetBodyPoint having written a plain number;
		// other text makes float.Parse throw.
		return float.Parse( Text_MaxPoint.text );
	}

	/// <summary>
	/// Sets the body point.
	/// </summary>
	/// <param name="_presentbodypoint">Presentbodypoint.</param>
	/// <param name="_maxbodypoint">Maxbodypoint.</param>
	public void SetBodyPoint( int _presentbodypoint, int _maxbodypoint )
	{
		//최초 입력
		Text_PresentPoint.text = m_currentPoint.ToString();
		// Rewrites the display from the stored values before the new ones are compared.
		Text_MaxPoint.text = m_maxPoint.ToString();
		Slider_BodyPoint.value = Mathf.Clamp( (float)m_currentPoint / (float)m_maxPoint, 0.0f, 1.0f );

		//최대 체력 업데이트
		if( !m_maxPoint.Equals( _maxbodypoint ) )
		{
			// A new maximum is applied at once, without animation, and the slider is recomputed
			// against the old current value.
			m_maxPoint = _maxbodypoint;
			Text_MaxPoint.text = m_maxPoint.ToString();
			Slider_BodyPoint.value = Mathf.Clamp( (float)m_currentPoint / (float)m_maxPoint, 0.0f, 1.0f );
		}

		//값이 바뀐다면 Tween Start
		if( !m_currentPoint.Equals( _presentbodypoint ) )
		{
			float delay = 0.0f;

			int from = m_currentPoint;
			m_currentPoint = _presentbodypoint;

			if( LeanTween.isTweening( gameObject ) )
			{
				LeanTween.cancel( gameObject );
				delay = TIME_NEW_DELAY;
				// Continues from the number on screen. Example: a tween from 10 to 50 showing 30
				// gets target 80, so it is canceled and a new tween runs from 30 to 80 after 0.35
				// s.
				from = int.Parse( Text_PresentPoint.text );
			}
			
			//최초 or 값이 0인 경우
			if( m_currentPoint.Equals( 0 ) && m_maxPoint.Equals( 0 ) )
			{
				// With both values zero the display is set directly and no tween starts.
				Text_PresentPoint.text = m_currentPoint.ToString();
				Text_MaxPoint.text = m_maxPoint.ToString();
				Slider_BodyPoint.value = 0.0f;
			}
			else
			{
				LeanTween.value( gameObject, from, m_currentPoint, TIME_TWEEN ).setDelay( delay ).setOnUpdate( onUpdateTween ).setOnComplete( onCompletTween );
			}
		}
	}

	private void onUpdateTween( float _value )
	{
		// Text is floored but the slider is not: 29.7 of 100 shows "29" with the slider at 0.297.
		int intVal = Mathf.FloorToInt( _value );
		Text_PresentPoint.text = intVal.ToString();
		Slider_BodyPoint.value = Mathf.Clamp( _value / m_maxPoint, 0.0f, 1.0f );
	}

	private void onCompletTween()
	{
		//현재 값이 최대일 경우
		if( m_currentPoint >= Single.User.MaxBodyPowerPoint )
		{
			// Compares against the user's maximum rather than m_maxPoint; reaching it clamps the
			// value and removes the recharge schedule.
			m_currentPoint = Single.User.MaxBodyPowerPoint;
			TimeScheduler.Instance.RemoveTimeScheduleInfoByType( TimeScheduleType.Charge_Vital );
		}
		
		Text_PresentPoint.text = m_currentPoint.ToString();
		Slider_BodyPoint.value = Mathf.Clamp( (float)m_currentPoint / (float)m_maxPoint, 0.0f, 1.0f );
	}

	/// <summary>
	/// Raises the selected event.
	/// </summary>
	/// <param name="_event">Event.</param>
	private void onSelected( BaseEvent _event )
	{
		if( null == Button_BodyPoint )
			return;

		// The event target's BaseUIButton; a target without one is ignored by the check below.
		BaseUIButton bt = ( _event.GetTarget() as GameObject ).GetComponent<BaseUIButton>();

		// 사진 찍기 상태가 아니면
		if( !LayerManager.Instance.GetLayerMode().Equals( LayerModeType.TakeAPicture ) && bt != null )
		{
			if( bt == Button_BodyPoint )
			{
				CheckMakanaiOn();

				// A second press on the gauge closes the open panel and cancels its timed close.
				if( Panel_Makanai.IsOpened() )
				{
					bOpen = false;
					Panel_Makanai.Dismiss();
					CancelInvoke( "CloseMakanaiWindow" );
				}
				else
				{
					bOpen = true;

					Text_BodyPointTime.text = String.Format("{0:00}:{1:00}", 0, 0);

					// Seconds are split for display, e.g. 125 becomes "02:05".
					LeftTime = TimeScheduler.Instance.GetNextVitalPointLeftTime();
					int minute = LeftTime / 60;
					int sec = LeftTime % 60;
					Text_BodyPointTime.text = String.Format("{0:00}:{1:00}", minute, sec);
					
					Panel_Makanai.BringIn();

					// When full, the maximum label is shown; otherwise the countdown coroutine
					// keeps the time current.
					if( Single.User.BodyPowerPoint >= Single.User.MaxBodyPowerPoint )
					{
						SetMaxStatus( true );
					}
					else
					{
						SetMaxStatus( false );
						StartCoroutine( CheckZero() );
					}
					
					// Closes the panel after TIME_REMAIN_OPEN seconds unless a touch or a second
					// press cancels it first.
					Invoke( "CloseMakanaiWindow", TIME_REMAIN_OPEN );
				}
			}
			else if( bt == Button_Shop )
			{
				CloseMakanaiWindow();
				Single.UIPanel.OpenShopPanel( CShopMenuTabType.Item );
			}
			else if( bt == Button_Makanai )
			{
				if( Single.User.MakanaiTicket > 0 )
				{
					// With a ticket in hand, full health shows the full warning; otherwise the
					// ticket-use message is opened.
					if( Single.User.BodyPowerPoint >= Single.User.MaxBodyPowerPoint )
					{
						Single.UIRestaurant.m_WarningMessage = WarningMessageText.BODYPOINT_FULL;
						Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, true );
					}
					else
					{
						Single.UIRestaurant.m_WarningMessage = WarningMessageText.USE_MAKANAI_TICKET;
						Single.UIPanel.OpenCommonMessagePanel( Single.UIRestaurant.m_WarningMessage, false );
					}
				}
			}
		}
	}

	public void CheckCharge(bool _isticket, int _price, int _type, int _location)
	{
		//게임씬으로 이동
		Single.GameScene.RequestServing( false );

		//Wait Timer
		Single.UIGlobal.OpenLoadingPanel();
		// The loading panel opened here is closed by onCompleteChargeVitalByMealTicket.
		StartCoroutine( CheckChargeVitalByMealTicket( _isticket, _price, _type, _location ) );
	}

	private void CloseMakanaiWindow()
	{
		if( Panel_Makanai != null )
			Panel_Makanai.Dismiss();
	}

	private IEnumerator CheckZero()
	{
		WaitForSeconds delay = new WaitForSeconds( 1.0f );

		// Runs once per second while bOpen is true; bOpen is cleared only in the close branch of
		// onSelected.
		while( bOpen )
		{
			LeftTime = TimeScheduler.Instance.GetNextVitalPointLeftTime();
			int minute = LeftTime / 60;
			int sec = LeftTime % 60;
			Text_BodyPointTime.text = String.Format("{0:00}:{1:00}", minute, sec);
			
			// Switches to the maximum label as soon as health fills during the countdown.
			if( Single.User.BodyPowerPoint >= Single.User.MaxBodyPowerPoint )
				SetMaxStatus( true );
			
			yield return delay;
		}
	}

	public void UseTicket (bool _use)
	{
		isTicket = _use;
	}

	public bool GetUseTicket()
	{
		return isTicket;
	}

	private IEnumerator CheckChargeVitalByMealTicket (bool _isticket, int _price, int _type, int _location )
	{
		// Waits frame by frame until the web layer has no send outstanding before issuing this
		// request.
		while( Single.Web.GetServerSendCount() > 0 )
			yield return null;

		if( Single.Web.GetServerSendCount() == 0 )
		{
			// Registered just before the request; the handler removes it on both the failure and
			// the success path.
			Single.Web.AddEventListener( MainSR.COMMON_WEB_COMPLETE, onCompleteChargeVitalByMealTicket );

			Single.Web.RequestChargeVitalByMealTicket( Single.Web.GetProtocolSeq(), _isticket, _price, _type, _location );
		}
	}

	private void onCompleteChargeVitalByMealTicket( BaseEvent _event )
	{
		Single.UIGlobal.CloseLoadingPanel();

		string strResult = Single.Web.GetStringResultData( PROTODEF.ChargeVitalByMealTicket );

		Res_ChargeVitalByMealTicket resPacket = GameReceivePacket.ResponsePacketData< Res_ChargeVitalByMealTicket >( strResult );
		// On a null packet, a nonzero result or an empty result string, only the loading panel and
		// the listener are cleaned up and no user data changes.
		if( null == resPacket || resPacket.Result != 0 || string.IsNullOrEmpty( strResult ) )
		{
			Single.Web.RemoveEventListener( MainSR.COMMON_WEB_COMPLETE, onCompleteChargeVitalByMealTicket );
			return;
		}

		Single.Web.RemoveEventListener( MainSR.COMMON_WEB_COMPLETE, onCompleteChargeVitalByMealTicket );

		// 피버 게이지
		Single.User.SetFeverPoint( Single.User.Feverpoint + resPacket.AddFeverPoint );
		
		if( Single.UIRestaurant.IsChefMode() )
			Single.UIRestaurant.Menu_Chef.SetChefWords( STRING_CHEER_UP );

		// 무료카이가 아닐경우
		if( GetUseTicket() )
			Single.User.MakanaiTicket = resPacket.RemainedItemCount;

		SetAfterCharge();

		// 추천맛카이를 선택했을 때
		if( Single.UIRestaurant.Menu_Chef.GetChobapPressed() )
		{
			Single.UIRestaurant.Menu_Chef.SetChobapEnableTimer( resPacket.ChefGiveFoodTicks );
            if (resPacket.TotalGoods.GoodsType == 2) // 코인을 받았을 때
            {
                // Coin is set to the returned total, not increased by it.
                Single.User.Coin = resPacket.TotalGoods.Resource;
            }
		}

		// 레시피 북 패킷 업데이트
		if( Single.UIPanel.Get<RecipePanel>().IsOpened() )
			Single.User.ResetTimerRecipeList();
	}

	public void SetAfterCharge()
	{
		// Clears the recharge schedule and countdown, refreshes the button visibility from the
		// updated ticket count, and then sets health to its maximum.
		TimeScheduler.Instance.RemoveTimeScheduleInfoByType( TimeScheduleType.Charge_Vital );
		TimeScheduler.Instance.ClearNextVitalPointLeftTime();

		CheckMakanaiOn();

		Single.User.BodyPowerPoint = Single.User.MaxBodyPowerPoint;
	}
}
