/*
 * Shows the detail view of one ranking event. BringIn stores the ranking summary; when the panel
 * starts opening, a loading overlay appears and a coroutine waits for the web queue to go idle
 * before requesting the details. The reply is copied into m_RankingDetailData and RankingPanel's
 * shared point-reward list. The panel then waits for the overlay's "close loading" event before
 * RefreshUI draws the challenge or delivery layout and the base opening continues. The give and
 * recover buttons start request chains built the same way: wait for an idle queue, register a
 * one-shot "common web complete" handler, send, and remove the handler when the reply arrives.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Cook2;
using System.Collections.Generic;
using Cook2Network;
using GameProtocol;
using Soomla.Store;
using System;
using UnityEngine.Events;

public class RankingChallengDetailPanel : BasePanel
{
	/// <summary>
	/// Set in Initialize so the static TreateChallengeEvent can reach the live panel; it stays null
	/// until Initialize has run.
	/// </summary>
	public static RankingChallengDetailPanel	s_RankingChallengDetailPanel;

	///////////////////////////////////////
	//					Field 
	///////////////////////////////////////
	public RankingData							m_RankingData;
	public RankingDetailData					m_RankingDetailData;

	/// <summary>
	/// Indexed by MyTeam (0 to 2), in the same order as m_Image_My_Delivery_Team_Color and
	/// m_Text_Delivery_Point_List.
	/// </summary>
	uint[] TEAM_NAME_INDEX = {16010032,16010033, 16010034};		// 각 팀의 이름 인덱스 배열

	public Image[]								m_Image_Title_Background_List;

	public Text									m_Text_Title;
	public Button								m_Button_Reward;

	public Text									m_Text_Event_Title;
	public Text									m_Text_Event_Name;
	public SkeletonGraphic						m_Character_Object;

	public Text									m_Text_Timer;

	public Text									m_Text_My_Title;
	public Text									m_Text_My_Rank;
	public Text									m_Text_My_Name;
	public Text									m_Text_My_Point;

	public Text[]								m_Text_User_Rank_List;
	public Text[]								m_Text_User_Name_List;
	public Text[]								m_Text_User_Point_List;

	public Button								m_Button_Next;

	/// <summary>
	/// Indexed by (int)RankingType; RefreshUI moves m_Right_UI_Position to the y value for the
	/// current type.
	/// </summary>
	public float[]								m_Right_UI_Position_Y;
	public RectTransform						m_Right_UI_Position;

	/// <summary>
	/// Indexed by (int)RankingType; RefreshUI hides every entry and then shows only the one for the
	/// current type.
	/// </summary>
	public GameObject[]							m_ChallengTypeObjectList;

	// CHALLENGE
	public Text									m_Text_Challeng_Gauge;
	public Image								m_Image_Challeng_Gauge;
	public Button								m_Button_Challeng_Give;
	public Text									m_Text_Give_Button_Label;
	public Button								m_Button_Challeng_Recover;

	// DELIVERY
	public Image[]								m_Image_My_Delivery_Team_Color;
	public Text									m_Text_My_Team_Rank;
	public Text									m_Text_My_Team_Name;
	public Text[]								m_Text_Delivery_Point_List;
	/// <summary>
	/// Three bar segments, one per team, laid side by side by SetDeliveryGauge.
	/// </summary>
	public RectTransform[]						m_Image_Delivery_Gauge;
	/// <summary>
	/// Pixel width that stands for 100 percent; for example, 25 percent gives 292 * 0.25 = 73 px.
	/// </summary>
	public int									m_Max_Gauge_Width = 292;


	/// <summary>
	/// Wires the four buttons, fills the two fixed labels and publishes this instance for the
	/// static entry point.
	/// </summary>
	protected override void Initialize()
	{
		base.Initialize();

		m_Button_Reward.onClick.AddListener( OnClick_RewardButton );
		m_Button_Next.onClick.AddListener( OnClick_NextButton );
		
		m_Button_Challeng_Give.onClick.AddListener( OnClick_GiveButton );
		m_Button_Challeng_Recover.onClick.AddListener( OnClick_RecoverButton );

		m_Text_Give_Button_Label.text = Single.Table.GetString( 7010022 );
		m_Text_My_Title.text = Single.Table.GetString( 16010012 );

		s_RankingChallengDetailPanel = this;
	}

	/// <summary>
	/// The data must be stored before base.BringIn, because onStartBringIn sends
	/// m_RankingData.RankingUniqueId to the server.
	/// </summary>
	public	void	BringIn( RankingData _data)
	{
		m_RankingData = _data;

		base.BringIn();
	}

	/// <summary>
	/// base.onStartBringIn is not called here; onCloseLoadingPanel calls it once the details have
	/// arrived and the UI is filled.
	/// </summary>
	protected override void onStartBringIn()
	{
		Single.UIGlobal.OpenLoadingPanel();

		StartCoroutine( CheckRequestGetRankingDetail() );	
	}

	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();
	}


	/// <summary>
	/// Polls once per frame until no request is in flight. The listener is registered just before
	/// sending so that the reply's "common web complete" event reaches
	/// onCompleteRequestGetRankingDetail.
	/// </summary>
	IEnumerator CheckRequestGetRankingDetail()
	{
		while( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}

		if( Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener( "common web complete", onCompleteRequestGetRankingDetail );
			Single.Web.RequestGetRankingDetail( Single.Web.GetProtocolSeq(), m_RankingData.RankingUniqueId );
		}
		yield break;
	}


	void onCompleteRequestGetRankingDetail( BaseEvent _event )
	{
		// On a null response, a nonzero Result or an empty result string, the overlay closes and
		// nothing is copied. The listener is removed on both paths so later completions of other
		// requests do not re-enter this handler.
		string stringResult = Single.Web.GetStringResultData( PROTODEF.GetRankingDetail );				
		GameProtocol.Res_GetRankingDetail response = GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetRankingDetail>( stringResult );
		
		if( response == null || response.Result != 0 || string.IsNullOrEmpty( stringResult ) )
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener( "common web complete", onCompleteRequestGetRankingDetail );
			return;
		}
		
		Single.Web.RemoveEventListener( "common web complete", onCompleteRequestGetRankingDetail );
	
		//랭킹 세부 정보 셋팅.
		m_RankingDetailData.HunterId = response.HunterId;
		m_RankingDetailData.Specialty =  (PlantSpecialtyType) response.Specialty;
		m_RankingDetailData.SizeType =  (RankingSizeType) response.SizeType;
		// The list is cleared before it is filled, so reopening the panel replaces the entries
		// instead of appending duplicates.
		m_RankingDetailData.RankingDetailDataList.Clear();
		for( int k = 0; k < response.RankingDetailDataList.Count; k++ )
		{
			m_RankingDetailData.RankingDetailDataList.Add( response.RankingDetailDataList[ k ] );
		}		

		m_RankingDetailData.DeliveryEventPartList.Clear();
		for( int k = 0; k < response.DeliveryEventPartList.Count; k++ )
		{
			m_RankingDetailData.DeliveryEventPartList.Add( response.DeliveryEventPartList[ k ] );
		}
		
		m_RankingDetailData.MyRanking = response.MyRanking;
		m_RankingDetailData.MyPoint = response.MyPoint;
		m_RankingDetailData.MyTeam = response.MyTeam;
		m_RankingDetailData.AchieveRewardPointId = response.AchieveRewardPointId;
		m_RankingDetailData.RewardRankId = response.RewardRankId;
		m_RankingDetailData.TeamRewardRankId = response.TeamRewardRankId;		
		m_RankingDetailData.MaterialId = response.MaterialId;
		m_RankingDetailData.TotalPoint = response.TotalPoint;
		m_RankingDetailData.MaxPoint = response.MaxPoint;
		m_RankingDetailData.IsReward = response.IsReward;

		// RankingPanel's static flag list is replaced with this ranking's flags, each cast to int.
		RankingPanel.s_IsPointRewardList.Clear();
		for( int k = 0; k < response.IsPointRewardList.Count; k++ )
		{
			RankingPanel.s_IsPointRewardList.Add( (int) response.IsPointRewardList[ k ] );
		}	

		// The listener must be added before CloseLoadingPanel so that the close event, which
		// triggers RefreshUI, is caught.
		Single.UIGlobal.AddEventListener( "close loading", onCloseLoadingPanel );
		Single.UIGlobal.CloseLoadingPanel();
	}

	/// <summary>
	/// One-shot handler: it detaches itself, draws the data, then resumes the base opening deferred
	/// from onStartBringIn.
	/// </summary>
	void onCloseLoadingPanel(BaseEvent _event)
	{
		Single.UIGlobal.RemoveEventListener( "close loading", onCloseLoadingPanel );

		RefreshUI();
		base.onStartBringIn();
	}

	/// <summary>
	/// Takes a percentage per team, turns each into a width against m_Max_Gauge_Width, and places
	/// each visible segment right after the previous one. Example with width 292 and 50/30/20: the
	/// widths are 146, 87.6 and 58.4; green starts at x = 146 and blue at 146 + 87 = 233.
	/// </summary>
	void SetDeliveryGauge( int red, int green, int blue )
	{
		// When the total is zero or negative, every segment is hidden and no sizes are touched.
		if( red + green + blue <= 0 )
		{
			for( int i = 0; i < m_Image_Delivery_Gauge.Length; ++i )
			{
				m_Image_Delivery_Gauge[i].gameObject.SetActive( false );
			}

			return;
		}

		int max = m_Max_Gauge_Width;

		float size;
		float[] width = new float[3];

		if( red > 0 ) width[0] = max * ( red / 100f );
		else width[0] = 0;

		if( green > 0 ) width[1] = max * ( green / 100f );
		else width[1] = 0;

		if( blue > 0 ) width[2] = max * ( blue / 100f );
		else width[2] = 0;

		for( int i = 0; i < m_Image_Delivery_Gauge.Length; ++i )
		{
			// Every segment first returns to x = 0, so the first segment starts at the left edge
			// and a hidden segment contributes position 0.
			m_Image_Delivery_Gauge[i].anchoredPosition = Vector2.zero;

			if( width[i] <= 0 )
			{
				m_Image_Delivery_Gauge[i].gameObject.SetActive( false );
			}
			else
			{
				m_Image_Delivery_Gauge[i].gameObject.SetActive( true );

				if( i > 0 )
				{
					// The previous segment's width is truncated to int before it is added, which
					// is why 87.6 becomes 87 in the example.
					size = m_Image_Delivery_Gauge[i - 1].anchoredPosition.x + (int) width[i - 1];

					m_Image_Delivery_Gauge[i].anchoredPosition = new Vector2( size, 0f );
				}

				Vector2 v = m_Image_Delivery_Gauge[i].sizeDelta;
				v.x = width[i];
				m_Image_Delivery_Gauge[i].sizeDelta = v;
			}
		}
	}

	/// <summary>
	/// Hides all type-specific parts, fills either the challenge or the delivery layout, then sets
	/// the hunter, the timer, the player's own rank, the top list and the recover button.
	/// </summary>
	void RefreshUI()
	{
		for(int index = 0; index < m_Image_Title_Background_List.Length; ++index)
		{
			m_Image_Title_Background_List[index].gameObject.SetActive(false);
		}

		for(int index = 0; index < m_ChallengTypeObjectList.Length; ++index)
		{
			m_ChallengTypeObjectList[index].SetActive(false);
		}

		for(int index = 0; index < m_Image_My_Delivery_Team_Color.Length; ++index)
		{
			m_Image_My_Delivery_Team_Color[index].gameObject.SetActive(false);
		}

		switch(m_RankingData.RankingType)
		{
			case RankingType.Challenge :
				m_Text_Title.text = Single.Table.GetString( 16010004 );
				m_Image_Title_Background_List[0].gameObject.SetActive(true);
				m_ChallengTypeObjectList[(int)RankingType.Challenge].SetActive(true);

				m_Text_Challeng_Gauge.text = m_RankingDetailData.TotalPoint.ToString() + " / " + m_RankingDetailData.MaxPoint.ToString();
				// Fill fraction of total over max; for example, 30 / 120 gives 0.25.
				m_Image_Challeng_Gauge.fillAmount = (float)m_RankingDetailData.TotalPoint / (float)m_RankingDetailData.MaxPoint;

				m_Right_UI_Position.localPosition = new Vector3(0f, m_Right_UI_Position_Y[(int)RankingType.Challenge], 0f);

				// The give button disappears once the total reaches or passes the maximum.
				if( m_RankingDetailData.TotalPoint >= m_RankingDetailData.MaxPoint )
					m_Button_Challeng_Give.gameObject.SetActive(false);
				else
					m_Button_Challeng_Give.gameObject.SetActive(true);
				break;
			case RankingType.Delivery :
				// MyTeam is used directly as an index into the color images and TEAM_NAME_INDEX.
				m_Image_My_Delivery_Team_Color[m_RankingDetailData.MyTeam].gameObject.SetActive(true);

				// Looks for the entry whose TeamType matches MyTeam. If none matches, the team
				// rank and team name texts keep their previous contents.
				for( int i = 0 ; i < m_RankingDetailData.DeliveryEventPartList.Count; i ++)
				{
					if(	m_RankingDetailData.MyTeam == m_RankingDetailData.DeliveryEventPartList[i].TeamType)
					{
						m_Text_My_Team_Rank.text = StringUtility.ReplaceByParameter(Single.Table.GetString( 16010013 ),
						                                                            m_RankingDetailData.DeliveryEventPartList[i].Ranking.ToString());
				
						m_Text_My_Team_Name.text = Single.Table.GetString(TEAM_NAME_INDEX[m_RankingDetailData.MyTeam]);
						break;
					}

				}

				int[] nPercent = new int[3];

				// Every team starts at "0%", so a team missing from the server list still shows a
				// value.
				for(int i = 0; i < nPercent.Length; ++i)
				{
					m_Text_Delivery_Point_List[i].text = "0%";
				}

				for( int i = 0; i < m_RankingDetailData.DeliveryEventPartList.Count; i++ )
				{
					// TeamType indexes both the text list and nPercent. Percent is truncated, so
					// 33.7 shows as 33%.
					int nType = m_RankingDetailData.DeliveryEventPartList[i].TeamType;
					int nPer = (int)m_RankingDetailData.DeliveryEventPartList[i].Percent;

					m_Text_Delivery_Point_List[nType].text = nPer.ToString() + "%";
					nPercent[nType] = nPer;
				}

				SetDeliveryGauge(nPercent[0], nPercent[1], nPercent[2]);

				m_Text_Title.text = Single.Table.GetString( 16010005 );
				m_Image_Title_Background_List[1].gameObject.SetActive(true);
				m_ChallengTypeObjectList[(int)RankingType.Delivery].SetActive(true);

				m_Right_UI_Position.localPosition = new Vector3(0f, m_Right_UI_Position_Y[(int)RankingType.Delivery], 0f);
				break;
		}

		// The character is shown only when the table returns a positive id equal to the requested
		// one; otherwise the spine object is left as it was.
		HunterInfo hunterInfo = Single.Table.GetHunterInfo(m_RankingDetailData.HunterId);
		if(hunterInfo.HunterID > 0 && hunterInfo.HunterID == m_RankingDetailData.HunterId)
		{
			m_Text_Event_Name.text = Single.Table.GetString( hunterInfo.NameIndex );
			m_Character_Object.gameObject.SetActive( true );
			m_Character_Object.skeletonDataAsset = Single.Resource.GetSkeleton( hunterInfo.ResourcePathOfStart );
			m_Character_Object.Initialize( true );
			m_Character_Object.AnimationState.SetAnimation( 0,  "fl_loop" , true);
		}
		// Starts the once-per-second timer loop.
		updateRemainedTime();

		//내 랭킹 셋팅
		m_Text_My_Rank.text = StringUtility.ReplaceByParameter(Single.Table.GetString( 16010013 ), m_RankingDetailData.MyRanking.ToString());
		m_Text_My_Name.text = Single.User.NickName;
		m_Text_My_Point.text = StringUtility.ReplaceByParameter(Single.Table.GetString( 16010017 ), m_RankingDetailData.MyPoint.ToString());
		
		//상위 랭킹 셋팅
		if(m_RankingDetailData.RankingDetailDataList.Count > 0)
		{
			// Shows at most five rows. The rank text is the row position plus one, so the order of
			// the server list decides the ranks shown.
			for(int nCount = 0; nCount < 5; nCount++)
			{
				if(nCount < m_RankingDetailData.RankingDetailDataList.Count)
				{
					m_Text_User_Rank_List[nCount].gameObject.SetActive(true);
					m_Text_User_Rank_List[nCount].text = StringUtility.ReplaceByParameter(Single.Table.GetString( 16010013 ), string.Empty + ( nCount + 1 ));

					m_Text_User_Name_List[nCount].gameObject.SetActive(true);
					m_Text_User_Name_List[nCount].text = m_RankingDetailData.RankingDetailDataList[nCount].Name;

					m_Text_User_Point_List[nCount].gameObject.SetActive(true);
					m_Text_User_Point_List[nCount].text = StringUtility.ReplaceByParameter(Single.Table.GetString( 16010017 ), m_RankingDetailData.RankingDetailDataList[nCount].Point.ToString());
				}
				else
				{
					m_Text_User_Rank_List[nCount].gameObject.SetActive(false);
					m_Text_User_Name_List[nCount].gameObject.SetActive(false);
					m_Text_User_Point_List[nCount].gameObject.SetActive(false);
				}
			}
		}
		else
		{
			for(int nCount = 0; nCount < m_Text_User_Rank_List.Length; nCount++)
			{
				m_Text_User_Rank_List[nCount].gameObject.SetActive(false);
			}

			for(int nCount = 0; nCount < m_Text_User_Rank_List.Length; nCount++)
			{
				m_Text_User_Name_List[nCount].gameObject.SetActive(false);
			}

			for(int nCount = 0; nCount < m_Text_User_Rank_List.Length; nCount++)
			{
				m_Text_User_Point_List[nCount].gameObject.SetActive(false);
			}
		}

		// The recover button is shown only while cook points are below the maximum.
		if(Single.User.CookPoint >= Single.User.MaxCookPoint)
			m_Button_Challeng_Recover.gameObject.SetActive(false);
		else
			m_Button_Challeng_Recover.gameObject.SetActive(true);
	}

	/// <summary>
	/// Compares EndDateTicks with ServerTime.Now to fill the timer and event title. For example, 2
	/// days, 5 hours and 7 minutes left gives the day text followed by "5:7", with no zero padding.
	/// The title depends on whether TotalDays is at most 24.
	/// </summary>
	public void	updateRemainedTime()
	{
		DateTime timeReleaseDate = new DateTime(m_RankingData.EndDateTicks);
		
		if( timeReleaseDate < ServerTime.Now)
		{			
			m_Text_Timer.text = Single.Table.GetString( 16010011 );
			m_Text_Event_Title.text = Single.Table.GetString( 16010008 );			
		}
		else
		{
			TimeSpan diff = timeReleaseDate - ServerTime.Now;	
			string days = StringUtility.ReplaceByParameter(Single.Table.GetString( 1010013 ), string.Empty + (int)diff.TotalDays);
			
			m_Text_Timer.text = days + " " + diff.Hours + ":" + diff.Minutes;
			
			if(diff.TotalDays <= 24)
				m_Text_Event_Title.text = Single.Table.GetString( 16010007 );
			else
				m_Text_Event_Title.text = Single.Table.GetString( 16010006 );
		}

		// Each call schedules the next one, so the timer keeps refreshing every second while the
		// component runs.
		Invoke("updateRemainedTime", 1.0f);
	}

	void OnClick_RewardButton()
	{
		RankingPanel.ShowRankDetail(m_RankingData, m_RankingDetailData);
	}

	void OnClick_NextButton()
	{
		RankingPanel.ShowUserRankingList(m_RankingData, m_RankingDetailData.RankingDetailDataList);
	}

	/// <summary>
	/// Switches the recipe list to the GurumeHunter show type and flags RecipePanel as a ranking
	/// event before opening it.
	/// </summary>
	void OnClick_GiveButton()
	{
		if( SelectServerSetting.m_ShowLog ) Debug.Log( "OnClick_GiveButton" );

		Single.User.SetRecipeShowType( CRecipeShowType.GurumeHunter );
		Single.UIPanel.Get< RecipePanel >().IsRankingEvent = true;
		Single.UIPanel.OpenPopup< RecipePanel >();
	}
	
	/// <summary>
	/// Static entry point that forwards a recipe id to the live panel; the call is ignored when no
	/// instance has initialized.
	/// </summary>
	public static void TreateChallengeEvent(ulong _recipeuniqueId)
	{
		if( s_RankingChallengDetailPanel != null )
		{
			s_RankingChallengDetailPanel.RequestTreateChallengeEvent( _recipeuniqueId );
		}
	}
	
	public void RequestTreateChallengeEvent(ulong _recipeuniqueId)
	{
		Single.UIGlobal.OpenLoadingPanel();
		
		StartCoroutine( CheckRequestTreateChallengeEvent(_recipeuniqueId) );
	}
	
	/// <summary>
	/// Same wait-then-send pattern as the detail request, sending the ranking id together with the
	/// chosen recipe id.
	/// </summary>
	IEnumerator CheckRequestTreateChallengeEvent( ulong _recipeuniqueId)
	{
		while( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}
		
		if( Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener( "common web complete", onCompleteRequestTreateChallengeEvent );
			Single.Web.RequestTreateChallengeEvent( Single.Web.GetProtocolSeq() , m_RankingData.RankingUniqueId , _recipeuniqueId);
			
			if( SelectServerSetting.m_ShowLog ) Debug.Log( "Single.Web.RequestTreateChallengeEvent( " + Single.Web.GetProtocolSeq() + ", " + m_RankingData.RankingUniqueId + ", "+ _recipeuniqueId + " )" );
		}
		yield break;
	}
	
	/// <summary>
	/// On success, starts the recipe cooldown, copies the new cook points and total, sets the
	/// recipe's remaining time to 300, and redraws. It then waits for the overlay to close before
	/// playing the challenge effect.
	/// </summary>
	void onCompleteRequestTreateChallengeEvent( BaseEvent _event )
	{
		string stringResult = Single.Web.GetStringResultData( PROTODEF.TreateChallengeEvent );
		GameProtocol.Res_TreateChallengeEvent response = GameReceivePacket.ResponsePacketData< GameProtocol.Res_TreateChallengeEvent >( stringResult );
		
		if( response == null || response.Result != 0 || string.IsNullOrEmpty( stringResult ) )
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener( "common web complete", onCompleteRequestTreateChallengeEvent );
			return;
		}
		
		Single.Web.RemoveEventListener( "common web complete", onCompleteRequestTreateChallengeEvent );
		
		CUserRecipeInfo recipe = Single.User.GetRecipeInfoByUniqueID( response.RecipeUniqueId );
		
		//유저 레시피 정보 업데이트. 300초 까지 쿨타임
		recipe.StartCooltime();
		if( SelectServerSetting.m_ShowLog ) Debug.Log( "recipe.StartCooltime() -> " + response.RecipeUniqueId );
		
		// Seeds the next-cook-point countdown with 60 only when it currently reads zero.
		if(TimeScheduler.Instance.GetNextCookPointLeftTime() == 0 )
			TimeScheduler.Instance.SetNextCookPointLeftTime( 60 );

		Single.User.CookPoint = response.PlayerCookPoint;
		
		m_RankingDetailData.TotalPoint = (uint) response.TotalPoint;
		Single.User.ChangeUserRecipeInfoByRemainedTime( response.RecipeUniqueId, 300 );
		RefreshUI();

		// The listener is added before the overlay closes so that the effect plays right after the
		// close.
		Single.UIGlobal.AddEventListener( "close loading", onCloseLoadingPanelByChallenge );
		Single.UIGlobal.CloseLoadingPanel();
	}

	void onCloseLoadingPanelByChallenge(BaseEvent _event)
	{
		Single.UIGlobal.RemoveEventListener( "close loading", onCloseLoadingPanelByChallenge );

		// Passes an empty callback, so nothing happens after the effect finishes.
		RankingPanel.PlayChallengeEffect( ChallengeEffectCallback );
	}

	void ChallengeEffectCallback()
	{
	}

	/// <summary>
	/// Opens the warning popup in USE_DRINK mode when the player has drinks, and in
	/// NO_DRINK_AND_BUY mode otherwise. In both modes all three popup events go to
	/// onEventWarningPanel.
	/// </summary>
	void OnClick_RecoverButton()
	{
		if( SelectServerSetting.m_ShowLog ) Debug.Log( "OnClick_RecoverButton" );

		ChallengeWarningPanel panel = RankingPanel.GetChallengeWarningPanel();
		panel.IsRankingEvent = true;
		panel.m_Hunter_ID = m_RankingDetailData.HunterId;

		if( Single.User.CPDrink > 0 )
		{
			panel.AddEventListener( "confirm", onEventWarningPanel );
			panel.AddEventListener( "close", onEventWarningPanel );
			panel.AddEventListener( "cancel", onEventWarningPanel );

			panel.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.USE_DRINK;
			Single.UIPanel.OpenPopup< ChallengeWarningPanel >();
		}
		else			// 재료가 없으면 구매페이지로
		{
			panel.AddEventListener( "confirm", onEventWarningPanel );
			panel.AddEventListener( "close", onEventWarningPanel );
			panel.AddEventListener( "cancel", onEventWarningPanel );

			panel.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.NO_DRINK_AND_BUY;
			Single.UIPanel.OpenPopup< ChallengeWarningPanel >();
		}
	}

	/// <summary>
	/// Removes all three listeners first, so each opening of the popup handles exactly one event.
	/// Every dismissing branch sets the state back to CHALLENGE.
	/// </summary>
	void onEventWarningPanel( BaseEvent _event )
	{
		ChallengeWarningPanel panel = RankingPanel.GetChallengeWarningPanel();
		panel.RemoveEventListener( "confirm", onEventWarningPanel );
		panel.RemoveEventListener( "close", onEventWarningPanel );
		panel.RemoveEventListener( "cancel", onEventWarningPanel );

		SetEnable( true );

		switch( _event.GetEventType() )
		{
			case "confirm" :
				{
					switch( panel.GetWaringState() )
					{
						case ChallengeWarningPanel.ChallengeWarningState.USE_DRINK :
						{
							if( SelectServerSetting.m_ShowLog ) Debug.Log( "USE_DRINK "  );

							panel.Dismiss();

							Single.UIGlobal.OpenLoadingPanel();

							panel.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
							// A confirmed USE_DRINK keeps the overlay open and starts the refill
							// request.
							StartCoroutine(CheckChargeCookPointByDrink());
						}
						break;
						
						case ChallengeWarningPanel.ChallengeWarningState.NO_DRINK_AND_BUY :
						{
							if( SelectServerSetting.m_ShowLog ) Debug.Log( "NO_DRINK_AND_BUY "  );

							panel.Dismiss();
							panel.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
							// A confirmed NO_DRINK_AND_BUY opens the shop on its item tab instead
							// of sending a request.
							Single.UIPanel.OpenShopPanel( Cook2.CShopMenuTabType.Item );
						}
						break;
					}
				}
				break;
			case "cancel" :
				panel.Dismiss();
				panel.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
				break;
			case "close" :
				panel.Dismiss();
				panel.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
				break;
		}
	}
	
	/// <summary>
	/// Same wait-then-send pattern, this time for the cook-point refill.
	/// </summary>
	IEnumerator CheckChargeCookPointByDrink()
	{
		while( Single.Web.GetServerSendCount() > 0 )
		{
			yield return null;
		}

		// web connect
		if( Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener( "common web complete", onCompleteChargeCookPointByDrink );
			Single.Web.RequestChargeCookPointByDrink( Single.Web.GetProtocolSeq() );
		}
		yield break;
	}
	

	void onCompleteChargeCookPointByDrink( BaseEvent _event )
	{
		// The overlay closes before the result is checked, so it closes on both failure and
		// success.
		Single.UIGlobal.CloseLoadingPanel();

		string stringResult = Single.Web.GetStringResultData( PROTODEF.ChargeCookPointByDrink );				
		GameProtocol.Res_ChargeCookPointByDrink response = GameReceivePacket.ResponsePacketData<GameProtocol.Res_ChargeCookPointByDrink>( stringResult );
		
		if( response == null || response.Result != 0 || string.IsNullOrEmpty( stringResult ) )
		{
			Single.Web.RemoveEventListener( "common web complete", onCompleteChargeCookPointByDrink );
			return;
		}
		
		Single.Web.RemoveEventListener( "common web complete", onCompleteChargeCookPointByDrink );
		
		// On success, stores the remaining drink count, drops the pending cook-point charge
		// schedule and fills cook points to the maximum.
		Single.User.CPDrink =  response.RemainedItemCount;
		
		TimeScheduler.Instance.RemoveTimeScheduleInfoByType( TimeScheduleType.Charge_CookPoint );
		
		Single.User.CookPoint = Single.User.MaxCookPoint;

		// Recomputes the recover button's visibility from the refilled cook points.
		if(Single.User.CookPoint >= Single.User.MaxCookPoint)
			m_Button_Challeng_Recover.gameObject.SetActive(false);
		else
			m_Button_Challeng_Recover.gameObject.SetActive(true);

		// Reports an analytics event with an empty value map.
		Dictionary<string,string> eventValue = new Dictionary<string,string>();
		AppsFlyer.trackRichEvent("af_total_drink", eventValue);

		// Cancels a scheduled local push by id, but only when the manager instance exists.
		if (SelleDorManager.Instance != null)
			SelleDorManager.Instance.DeleteLocalPushByID(10);
	}
}
