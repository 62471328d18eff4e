/*
 * Shows one row of a challenge supporter ranking (rank, medal, name and points) and lets the
 * player visit that supporter's restaurant. SetItemInfoList hides rows whose user id is zero and
 * fills the rest. Releasing a row whose user id is at least 10000 and is not the player's own
 * opens a confirmation window. This happens only when ChallengeHunterPanel exists and reports that
 * it is cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using GameProtocol;

public class ChallengeRankingButton : BaseUIButton
{
	public Text	Text_Ranking;
	public Text	Text_UserName;
	public Text	Text_PointAmount;
	
	NChallengeSupporter m_itemInfo 					= new NChallengeSupporter ();

	RectTransform rectTransform;
	private RectTransform m_rectTransform
	{
		get
		{
			if ( null == rectTransform )
			{
				rectTransform = gameObject.GetComponent<RectTransform>();
			}
			return rectTransform;
		}
	}
	public Sprite[] SpriteList;

	public Image Image_Medal;

	public override void Awake()
	{
		base.Awake();
	}
	
	public void SetItemInfo( NChallengeSupporter _itemInfo )
	{
		m_itemInfo	= _itemInfo;
		
		initializeButtonChallengeRanking();
	}
	
	public NChallengeSupporter GetItemInfo()
	{
		return m_itemInfo;
	}
	
	/// <summary>
	/// The override is empty, so none of the base press handling runs for this row.
	/// </summary>
	public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData _eventData )
	{
	}
	
	public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData _eventData )
	{
		if ( m_isTouchDown ) { m_isTouchDown = false; }
		// m_isValid is cleared without being checked, so a release never sends SELECTED. The
		// release only drives the visit prompt below.
		m_isValid = false;

		// Only ids of 10000 and above qualify, and the player's own row is excluded.
		if (m_itemInfo.supporterUserId >= 10000
		    && Single.User.ID != m_itemInfo.supporterUserId)
		{
			//VisitOnfloor
			ChallengeHunterPanel challengehunterPanel = Single.UIPanel.Get<ChallengeHunterPanel>();
			if(challengehunterPanel != null)
			{
				if (challengehunterPanel.IsCleared() == true)
				{
					if( Single.UIPanel != null)
					{
						string strMessage = Single.Table.GetString ( 7010004 );
						string str = StringUtility.ReplaceByParameter( strMessage, m_itemInfo.supporterName );

						// On Yes, serving is requested and the floor visit to this supporter
						// starts. Then the hunter panel, the challenge panel and the board window
						// are dismissed in that order.
						Single.UIPanel.OpenYesNoWindow(str, 
						                               ()=>{
							Single.GameScene.RequestServing( true );
							Single.UIRestaurant.FriendVisitOnFloor( m_itemInfo.supporterUserId , false);
											
							Single.UIPanel.Get<ChallengeHunterPanel>().Dismiss();
							Single.UIPanel.Get<ChallengePanel>().Dismiss();
							Single.UIPanel.Get<ChallengeBoardView_MainWindow>().Dismiss();
						} );
					}
				}
			}
			
		}
	}
	
	public Vector3 GetLocalPos()
	{
		return m_rectTransform.localPosition;
	}
	
	public Vector2 GetSize()
	{
		return m_rectTransform.sizeDelta;
	}
	void initializeButtonChallengeRanking ()
	{

		// User ids up to 7 show only the rank and medal, with the name and points left blank.
		if (m_itemInfo.supporterUserId <= 7)
		{
			Text_PointAmount.text = string.Empty;
			Text_Ranking.text = m_itemInfo.ranking.ToString();
			Text_UserName.text = string.Empty;
			
			// Ranks 1 to 3 take the first three SpriteList entries, and any other rank, including
			// 0, takes the fourth. SpriteList must therefore hold at least four sprites.
			if (m_itemInfo.ranking == 1)
			{
				Image_Medal.sprite = SpriteList[0];
			}
			else if (m_itemInfo.ranking == 2)
			{
				Image_Medal.sprite = SpriteList[1];
			}
			else if (m_itemInfo.ranking == 3)
			{
				Image_Medal.sprite = SpriteList[2];
			}
			else
			{
				Image_Medal.sprite = SpriteList[3];
			}
		}
		else
		{
			Text_PointAmount.text = m_itemInfo.supporterPoint.ToString();
			Text_Ranking.text = m_itemInfo.ranking.ToString();
			Text_UserName.text = m_itemInfo.supporterName;
			
			if (m_itemInfo.ranking == 1)
			{
				Image_Medal.sprite = SpriteList[0];
			}
			else if (m_itemInfo.ranking == 2)
			{
				Image_Medal.sprite = SpriteList[1];
			}
			else if (m_itemInfo.ranking == 3)
			{
				Image_Medal.sprite = SpriteList[2];
			}
			else
			{
				Image_Medal.sprite = SpriteList[3];
			}
		}

		// Rank 0 is shown as a dash instead of a number; its medal was already set to the fourth
		// sprite above.
		if (m_itemInfo.ranking == 0)
		{
			Text_Ranking.text = "-";
		}
	}
	
	public void SetLocalPos( Vector3 _localPos )
	{
		if ( m_rectTransform.localPosition.Equals ( _localPos ) == false )
		{
			m_rectTransform.localPosition = _localPos;
		}
	}
	
	public void SetItemInfoList ( NChallengeSupporter _info )
	{
		m_itemInfo	= _info;
		
		if ( m_itemInfo.supporterUserId == 0 )
		{
			if (SelectServerSetting.m_ShowLog) Debug.Log ( "ChallengeSupporter zero" );
			gameObject.SetActive ( false );
			return;
		}
		
		SetItemInfo( m_itemInfo );
		
		SetVisible ( true );
	}

}
