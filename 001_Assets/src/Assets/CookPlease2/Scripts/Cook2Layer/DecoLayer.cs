/*
 * Holds the island's fixed decoration pieces (ladder, island decoration, mailbox, sign and a
 * two-part warp gate) and keeps their item IDs, animations, positions and scale in step with the
 * user's map grid size. Each Set*ID method returns early when the ID is unchanged; otherwise it
 * switches the object's extension type to None for ID 0 or to its own type, then applies the ID.
 * GetIntersectObject records which piece was touched in three flags that the IsSelected* accessors
 * read back. Update replays the warp animation on a timer and toggles the sign lock icon each
 * frame.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using Cook2;

public class DecoLayer : BaseLayer
{
	#region Variables
	/// <summary>
	/// 하시고 오브젝트.
	/// </summary>
	public BaseObject	HasigoObject;
	
	/// <summary>
	/// 데코 오브젝트.
	/// </summary>
	public BaseObject	DecoObject;

	/// <summary>
	/// 우편함
	/// </summary>
	public BaseObject	MailBoxObject;

	/// <summary>
	/// 팻말
	/// </summary>
	public BaseObject	SignObject;

	/// <summary>
	/// 워프
	/// </summary>
	public BaseObject	WarpObject;
	/// <summary>
	/// Second warp piece, always shown, hidden and animated together with WarpObject;
	/// SetWarpVisible places it at the same x and y but a fixed z of -30.
	/// </summary>
	public BaseObject	WarpObject2;

	/// <summary>
	/// 우편함 아이콘.
	/// </summary>
	public ImageObject	MailBoxIconObject;

	/// <summary>
	/// 팻말 아이콘.
	/// </summary>
	public ImageObject  SignIconObject;

	/// <summary>
	/// 팻말 잠금 아이콘
	/// </summary>
	public ImageObject m_SignLimitObject;
	
	/// <summary>
	/// 우편함이 선택 되었는지..
	/// </summary>
	private bool m_isSelectedMailBox;
	
	/// <summary>
	/// 팻말이 선택 되었는지..
	/// </summary>
	private bool m_isSelectedSign;

	/// <summary>
	/// 워프가 선택되었는지..
	/// </summary>
	private bool m_isSelectedWarp;
	
	/// <summary>
	/// 데코 그리스 기본값
	/// </summary>
	private int m_baseGridSize;

	/// <summary>
	/// Seconds since the warp animation last restarted; Update replays it once this reaches
	/// m_MaxTime, so every 5 seconds by default.
	/// </summary>
	private float m_CurTime = 0;
	private float m_MaxTime = 5;
	#endregion

	public override void Awake()
	{
		base.Awake();
		
		m_isSelectedMailBox = false;
		m_isSelectedSign = false;
		m_isSelectedWarp = false;
		m_layerType = LayerType.Image;

		m_baseGridSize = 5;
	}

	/// <summary>
	/// Resets every piece to ID 0, which also sets each extension type to None.
	/// </summary>
	public override void Clear()
	{
		base.Clear();
		m_baseGridSize = 5;
		SetHasigoID(0);
		SetDecoID(0);
		SetMailBoxID(0);
		SetSignID(0);
	}
	
	/// <summary>
	/// Same as Clear but keeps the mailbox and sign IDs as they are.
	/// </summary>
	public void ClearExceptMailAndSign()
	{
		base.Clear();
		m_baseGridSize = 5;
		SetHasigoID(0);
		SetDecoID(0);
	}

	/// <summary>
	/// Tests in a fixed order (mailbox, sign, warp) and stops at the first hit, so where pieces
	/// overlap only the earlier one is reported. All three flags are cleared first, so a miss
	/// returns null and leaves every flag false.
	/// </summary>
	public BaseObject GetIntersectObject(Vector2 _touchPos)
	{
		BaseObject _intersectObject = null;
		m_isSelectedMailBox = false;
		m_isSelectedSign = false;
		m_isSelectedWarp = false;

		if( MailBoxObject.IsIntersect(_touchPos))
		{
			_intersectObject = MailBoxObject;
			m_isSelectedMailBox = true;
		}
		else if( SignObject.IsIntersect(_touchPos))
		{
			_intersectObject = SignObject;
			m_isSelectedSign = true;
		}
		else if (WarpObject.IsIntersect(_touchPos) )
		{
			_intersectObject = WarpObject;
			m_isSelectedWarp = true;
		}
		
		return _intersectObject;
	}

	public bool IsSelectedMailBox()
	{
		return m_isSelectedMailBox;
	}

	public bool IsSelectedSign()
	{
		return m_isSelectedSign;
	}

	public bool IsSelectedWarp()
	{
		return m_isSelectedWarp;
	}
	
	/// <summary>
	/// 먹이통ID 설정
	/// </summary>
	/// <param name="_id">_id</param>
	public void SetHasigoID(uint _id)
	{
		// The early return also skips the animation below, so the loop animation is only reapplied
		// here when the ID changes; SetDecoGridSize reapplies it on grid changes.
		if( GetHasigoID().Equals(_id))
			return;

		if (_id.Equals(0))
		{
			(HasigoObject as SpineObject).SetExtensionType(ObjectExtensionType.None);
		}
		else
		{
			(HasigoObject as SpineObject).SetExtensionType(ObjectExtensionType.Hasigo);
		}

		HasigoObject.SetID(_id);

        if (Single.User.MapGridSize.X < 11)
        {
            (HasigoObject as SpineObject).SetAnimation("fl_loop_1", true);
        }
        else
        {
            (HasigoObject as SpineObject).SetAnimation("fl_loop_2", true);
        }
	}

	/// <summary>
	/// 먹이통ID 얻기
	/// </summary>
	/// <returns>먹이통ID</returns>
	public uint GetHasigoID()
	{
		return HasigoObject.GetID();
	}

	/// <summary>
	/// 데코 그리드 사이즈를 셋팅해준다.
	/// </summary>
	public void SetDecoGridSize(int _size)
	{
		// Walks down from the requested size to the nearest size found in the world size unit
		// list. Because it is a do-while, a size below 5 is still tried once. If nothing matches,
		// m_baseGridSize keeps its old value. Example: with 9 missing and 8 at index 1, the base
		// becomes 8 and the animation World_Size_2.
		int _correctSize = _size;
		do
		{
			int _listIndex = Single.User.GetIndexByWorldSizeUnitList(_correctSize);
			if( !_listIndex.Equals(-1) )
			{
				int _gridSize = Single.User.GetWorldSizeUnitList()[_listIndex];
				m_baseGridSize = _gridSize;
        
				// The animation comes from the list index, not the size value; indices beyond 3
				// fall back to World_Size_1.
				AnimationType _deco = AnimationType.World_Size_1;
		        switch( _listIndex)
                {
                    case 1: _deco = AnimationType.World_Size_2; break;
                    case 2: _deco = AnimationType.World_Size_3; break;
                    case 3: _deco = AnimationType.World_Size_4; break;
                    default:    _deco = AnimationType.World_Size_1; break;
                }
		        
		        (DecoObject as SpineObject).SetAnimation(_deco);
				break;
			}
				
			--_correctSize;
		}
		while( _correctSize >= 5 );
		
		if( Single.User.MapGridSize.X < 11 )
        {
            (HasigoObject as SpineObject).SetAnimation("fl_loop_1", true);
        }
        else
        {
            (HasigoObject as SpineObject).SetAnimation("fl_loop_2", true);
        }

		// Scale uses the requested size, not the matched one, so a gap between them stretches the
		// decoration.
		syncScaleByCurrentGridSize(_size);
	}
	
	
	/// <summary>
	/// 데코 ID 설정
	/// </summary>
	public void SetDecoID(uint _id)
	{
		if( GetDecoID().Equals(_id))
			return;

		if (_id.Equals(0))
		{
			(DecoObject as SpineObject).SetExtensionType(ObjectExtensionType.None);
		}
		else
		{
			(DecoObject as SpineObject).SetExtensionType(ObjectExtensionType.IslandDeco);
		}

		DecoObject.SetID(_id);
	}
	
	/// <summary>
	/// 데코 ID 얻기
	/// </summary>
	public uint GetDecoID()
	{
		return DecoObject.GetID();
	}

	/// <summary>
	/// 우편함 ID 설정.
	/// </summary>
	/// <param name="_id">_id</param>
	public void SetMailBoxID( uint _id , bool defaultID = false)
	{
		// Returning here also skips repositioning, so the mailbox position only follows the grid
		// size when the ID changes.
		if( GetMailBoxID().Equals(_id))
			return;
		
		if (_id.Equals(0))
		{
			(MailBoxObject as SpineObject).SetExtensionType(ObjectExtensionType.None);
		}
		else
		{
			(MailBoxObject as SpineObject).SetExtensionType(ObjectExtensionType.Mail);
		}
		MailBoxObject.SetID(_id, defaultID);
		
		// Grid width 5 uses the smaller anchor. These x values are the negatives of the warp
		// gate's x in the same case.
		if( Single.User.MapGridSize.X == 5)
		{
			MailBoxObject.SetLocalPos( new Vector3( -477, -103 , MailBoxObject.GetLocalPos().z));
		}
		else
		{
			MailBoxObject.SetLocalPos( new Vector3( -546, -126 , MailBoxObject.GetLocalPos().z));
		}
	}

	/// <summary>
	/// 우편함 ID 얻기.
	/// </summary>
	/// <returns>우편함 ID</returns>
	public uint GetMailBoxID()
	{
		return MailBoxObject.GetID();
	}

	/// <summary>
	/// 팻말 ID 설정.
	/// </summary>
	/// <param name="_id">_id</param>
	public void SetSignID( uint _id , bool defaultID = false)
	{
		if( GetSignID().Equals(_id))
			return;

		if (_id.Equals(0))
			(SignObject as SpineObject).SetExtensionType(ObjectExtensionType.None);
		else
			(SignObject as SpineObject).SetExtensionType(ObjectExtensionType.Sign);

		SignObject.SetID(_id,defaultID);
	}

	/// <summary>
	/// 팻말 ID 얻기.
	/// </summary>
	public uint GetSignID()
	{
		return SignObject.GetID();
	}


	/// <summary>
	/// 현재 그리드와 기본 그리드에 의존해서 아이템의 크기를 조절한다.
	/// </summary>
	/// <param name="_currentGridSize">_current grid size.</param>
	private void syncScaleByCurrentGridSize(int _currentGridSize)
	{
		Vector3 _scale = new Vector3(1,1,1);
		// 1 + (current − base) / base equals current / base. Example: base 8, current 9 gives unit
		// 0.125, difference 1, so x and y become 1.125. z always stays 1.
		if( !m_baseGridSize.Equals(_currentGridSize) )
		{
			float _unit = (1.0f / m_baseGridSize );
			int _dis = ( _currentGridSize - m_baseGridSize );
			_scale.x = 1 + ( _unit *  _dis );
			_scale.y = 1 + ( _unit *  _dis );
		}
		DecoObject.transform.localScale = _scale;
	}

	/// <summary>
	/// 워프의 보이기와 감추기
	/// </summary>
	/// <param name="visible"></param>
	public void SetWarpVisible(bool visible)
	{
		// Both warp pieces are shown or hidden together before their IDs and positions are set.
		WarpObject.gameObject.SetActive(visible);
		WarpObject2.gameObject.SetActive(visible);

		if( visible )
		{
			// Any non-zero ID works here, because SetWarpGateID only checks for zero.
			SetWarpGateID(1); // 워프 게이트는 ID가 명확하기 때문에 그대로 보이게 해준다.

			// When visiting a friend, placement follows the friend's current floor and that
			// floor's map size. When at home, it follows the user's own floor and MapGridSize.
			if (Single.User.IsVisitFriend())
			{
				List<NMapInfo> _FriendMapList = Single.User.GetFriendMapInfo();

				// On BFloor1 both pieces sit at the layer origin, whatever the map size.
				if (Single.User.m_eCurFriendFloor == Cook2Network.CobjectLocation.BFloor1)
				{
					Vector3 _LocalPos = WarpObject.GetLocalPos();
					WarpObject.SetLocalPos(new Vector3(0, 0, _LocalPos.z));
					WarpObject2.SetLocalPos(new Vector3(0,0,-30));

					(WarpObject as SpineObject).SetAnimation("fl_action",false);
					(WarpObject2 as SpineObject).SetAnimation("fl_action",false);
				}
				else
				{
					Vector3 _LocalPos = WarpObject.GetLocalPos();

					// The friend map list is indexed by the floor enum's integer value, so it must
					// hold an entry for every floor that can reach this branch.
					if (_FriendMapList[(int)Single.User.m_eCurFriendFloor].MapSize == 5)
					{
						WarpObject.SetLocalPos(new Vector3(477, -103, _LocalPos.z));
						WarpObject2.SetLocalPos(new Vector3(477,-103,-30));
						(WarpObject as SpineObject).SetAnimation("fl_action",false);
						(WarpObject2 as SpineObject).SetAnimation("fl_action",false);
					}
					else
					{
						WarpObject.SetLocalPos(new Vector3(546, -126, _LocalPos.z));
						WarpObject2.SetLocalPos(new Vector3(546,-126,-30));
						(WarpObject as SpineObject).SetAnimation("fl_action",false);
						(WarpObject2 as SpineObject).SetAnimation("fl_action",false);
					}
				}
			}
			else
			{
				if (Single.User.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1)
				{
					Vector3 _LocalPos = WarpObject.GetLocalPos();
					WarpObject.SetLocalPos(new Vector3(0, 0, _LocalPos.z));
					WarpObject2.SetLocalPos(new Vector3(0,0,-30));
					(WarpObject as SpineObject).SetAnimation("fl_action",false);
					(WarpObject2 as SpineObject).SetAnimation("fl_action",false);
				}
				else
				{
					Vector3 _LocalPos = WarpObject.GetLocalPos();

					if (Single.User.MapGridSize.X == 5)
					{
						WarpObject.SetLocalPos(new Vector3(477, -103, _LocalPos.z));
						WarpObject2.SetLocalPos(new Vector3(477,-103,-30));
						(WarpObject as SpineObject).SetAnimation("fl_action",false);
						(WarpObject2 as SpineObject).SetAnimation("fl_action",false);
					}
					else
					{
						WarpObject.SetLocalPos(new Vector3(546, -126, _LocalPos.z));
						WarpObject2.SetLocalPos(new Vector3(546,-126,-30));
						(WarpObject as SpineObject).SetAnimation("fl_action",false);
						(WarpObject2 as SpineObject).SetAnimation("fl_action",false);
					}
				}
			}

			// Restarts the replay timer so Update's next replay comes a full interval after this
			// one.
			m_CurTime = 0;
			(WarpObject as SpineObject).SetCollider();
		}
		else
		{
			SetWarpGateID(0);
		}
	}

	/// <summary>
	///  워프의 아이템 아이디를 설정한다.
	/// </summary>
	public void SetWarpGateID(uint id)
	{
		// Only sets the extension type of both pieces; no ID is stored on the warp objects.
		if (id == 0)
		{
			(WarpObject as SpineObject).SetExtensionType(ObjectExtensionType.None);
			(WarpObject2 as SpineObject).SetExtensionType(ObjectExtensionType.None);
		}
		else
		{
			(WarpObject as SpineObject).SetExtensionType(ObjectExtensionType.WarpGate);
			(WarpObject2 as SpineObject).SetExtensionType(ObjectExtensionType.WarpGate);
		}
	}

	private void Update()
	{
		// The timer only advances while the second warp piece is active, and it is not reset on
		// hide; SetWarpVisible(true) resets it instead.
		if (WarpObject2.gameObject.activeSelf)
		{
			m_CurTime += Time.deltaTime;
			if (m_CurTime >= m_MaxTime)
			{
				m_CurTime = 0;
				(WarpObject as SpineObject).SetAnimation("fl_action",false);
				(WarpObject2 as SpineObject).SetAnimation("fl_action",false);
			}
		}
		
		// The sign lock icon is optional; without it the rest of Update is skipped.
		if( null == m_SignLimitObject )
			return;
		
		// The lock icon is hidden when the Town content is enabled or while visiting a friend, and
		// shown otherwise. This is re-evaluated every frame.
		if ( Cook2.LimitContentReturn.Enable == Single.User.IsPossibleContent(Cook2Network.LimitType.Town) || Single.User.IsVisitFriend() )
		{
			m_SignLimitObject.gameObject.SetActive(false);
		}
		else
		{
			m_SignLimitObject.gameObject.SetActive(true);
		}
	}
}
