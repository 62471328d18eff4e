/*
 * Moves and animates one Spine-skinned character on the grid. Skeleton data is loaded for the
 * character's id, and the asset's clip names are mapped to AnimationType keys. MovePosition picks
 * a facing from the grid step, then runs a 0-to-1 LeanTween: onUpdateMoveTween interpolates
 * between m_moveStartPos and m_moveEndPos and sets a depth z against nearby interior objects, and
 * onCompleteMoveTween commits the grid and dispatches "move grid complete". While a chef click
 * animation runs, a MovePosition request is only stored, and EndChefClickAnimation replays it. Any
 * linked object is repositioned from SetLocalPos.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine;
using System.Text;
using Cook2;
using Animation = Spine.Animation;
using AnimationState = Spine.AnimationState;
using Grid = Cook2.Grid;

/// <summary>
/// The lazy m_skeletonAnimation getter relies on this attribute to find a SkeletonAnimation on the
/// same GameObject.
/// </summary>
[RequireComponent(typeof(SkeletonAnimation))]
public class CharacterObject : BaseObject
{
	/// <summary>
	/// Set when a move tween starts and cleared on completion, in CancelLean or through SetMoving.
	/// MovePosition and TutorialMovePosition ignore calls while it is true.
	/// </summary>
	private bool m_isMoving;
	/// <summary>
	/// The grid a move ends on. onCompleteMoveTween commits it as the current grid, and CancelLean
	/// pulls it back to the current grid.
	/// </summary>
	private Grid m_targetGrid = new Grid(-1, -1);
	/// <summary>
	/// Identifies this character in CharacterManager lookups and in every CharacterEvent it
	/// dispatches. Index 1 is treated specially by CancelLean.
	/// </summary>
	private uint m_index;
	/// <summary>
	/// Filled only by initializeSkeletonData. Types whose clip is absent from the asset have no
	/// key, so SetAnimation on them does nothing.
	/// </summary>
	private Dictionary<AnimationType, Animation> m_animationList = new Dictionary<AnimationType, Animation>();
	/// <summary>
	/// Updated by onStartAnimate once Spine starts a clip, and set directly by the chef click code.
	/// SetDirection reads it to keep the current action family.
	/// </summary>
	private AnimationType m_currentAnimationType;
	/// <summary>
	/// Snapshot taken by SetPreviousAnimationType. EndChefClickAnimation restores it, and
	/// ResumeChefAnimation checks it for a walk.
	/// </summary>
	private AnimationType m_previousAnimationType;
	/// <summary>
	/// Follows the character: SetLocalPos moves it with a per-facing offset every time the
	/// character moves.
	/// </summary>
	private BaseObject m_linkedObject;

	/// <summary>
	/// Equals m_moveEndPos minus m_moveStartPos and is set before each tween starts. Only its x and
	/// y are used when interpolating.
	/// </summary>
	private Vector3 m_distancePos;
	private Vector3 m_moveStartPos;
	/// <summary>
	/// The last position written by onUpdateMoveTween. CancelLean uses it as the point where an
	/// interrupted move stops.
	/// </summary>
	private Vector3 m_currentPos;
	private Vector3 m_moveEndPos;

	/// <summary>
	/// A move request held back while a chef click animation plays. An all-zero position and grid
	/// counts as no request in IsPossibleLookAround.
	/// </summary>
	private Vector3 m_targetPos_Chef;
	private Grid m_targetGrid_Chef;

	private SkeletonAnimation skeletonAnimation;
	public SkeletonAnimation m_skeletonAnimation
	{
        get
        {
			// Caches the component on the first access so later reads skip GetComponent.
			if(null == skeletonAnimation)
                skeletonAnimation = gameObject.GetComponent<SkeletonAnimation>();
            return skeletonAnimation;
        }
	}

	public override void Awake ()
	{
		base.Awake ();

		m_isMoving = false;
		m_index = 0;
		m_currentAnimationType = AnimationType.Empty;
		m_previousAnimationType = AnimationType.Empty;
		m_linkedObject = null;
	}

	public override void Start ()
	{
		base.Start ();
		// Id 0 means no character is assigned, so no skeleton asset is loaded.
		if(m_skeletonAnimation != null && !m_id.Equals(0))
		{
            initializeSkeletonData();
		}
	}

	public override void EnableSelectedMode (bool _isEnable)
	{
		base.EnableSelectedMode (_isEnable);
	}

	/// <summary>
	/// Does nothing apart from an optional warning. Facing changes go through SetDirection instead.
	/// </summary>
	public override void AppliedNextDirection ()
	{
		if (SelectServerSetting.m_ShowLog == true)
		{
			Debug.LogWarning("Do not use");
		}
	}
	
	/// <summary>
	/// Keeps the current action family (walk, cook, neutral, sit, eat, cry, joy, joysmall, idle)
	/// and swaps only the facing prefix. For example, RR_Eat with Front_Left becomes FL_Eat. Any
	/// other current type, such as Empty or Pause, falls back to the neutral clip of the new
	/// facing. A direction outside the four cases leaves animationType Empty, which never has a
	/// clip.
	/// </summary>
	public override void SetDirection (ObjectDirection _direction)
	{
		base.SetDirection (_direction);

		AnimationType animationType = AnimationType.Empty;
		switch (_direction)
		{
		case ObjectDirection.Front_Left:
			switch (m_currentAnimationType)
			{
			case AnimationType.FL_Walk:
			case AnimationType.FR_Walk:
			case AnimationType.RL_Walk:
			case AnimationType.RR_Walk:
				animationType = AnimationType.FL_Walk;
				break;
			case AnimationType.FL_Cook:
			case AnimationType.FR_Cook:
			case AnimationType.RL_Cook:
			case AnimationType.RR_Cook:
				animationType = AnimationType.FL_Cook;
				break;
				
			case AnimationType.FL_Nuetral:
			case AnimationType.FR_Nuetral:
			case AnimationType.RL_Nuetral:
			case AnimationType.RR_Nuetral:
				animationType = AnimationType.FL_Nuetral;
				break;
				
			case AnimationType.FL_Sit:
			case AnimationType.FR_Sit:
			case AnimationType.RL_Sit:
			case AnimationType.RR_Sit:
				animationType = AnimationType.FL_Sit;
				break;
				
			case AnimationType.FL_Eat:
			case AnimationType.FR_Eat:
			case AnimationType.RL_Eat:
			case AnimationType.RR_Eat:
				animationType = AnimationType.FL_Eat;
				break;
				
			case AnimationType.FL_Cry:
			case AnimationType.FR_Cry:
			case AnimationType.RL_Cry:
			case AnimationType.RR_Cry:
				animationType = AnimationType.FL_Cry;
				break;
				
			case AnimationType.FL_Joy:
			case AnimationType.FR_Joy:
			case AnimationType.RL_Joy:
			case AnimationType.RR_Joy:
				animationType = AnimationType.FL_Joy;
				break;
				
			case AnimationType.FL_JoySmall:
			case AnimationType.FR_JoySmall:
			case AnimationType.RL_JoySmall:
			case AnimationType.RR_JoySmall:
				animationType = AnimationType.FL_JoySmall;
				break;
				
			case AnimationType.FL_Idle:
			case AnimationType.FR_Idle:
			case AnimationType.RL_Idle:
			case AnimationType.RR_Idle:
				animationType = AnimationType.FL_Idle;
				break;
			default:
				animationType = AnimationType.FL_Nuetral;
				break;
			}
			break;
			
		case ObjectDirection.Front_Right:
			switch (m_currentAnimationType)
			{
			case AnimationType.FL_Walk:
			case AnimationType.FR_Walk:
			case AnimationType.RL_Walk:
			case AnimationType.RR_Walk:
				animationType = AnimationType.FR_Walk;
				break;
			case AnimationType.FL_Cook:
			case AnimationType.FR_Cook:
			case AnimationType.RL_Cook:
			case AnimationType.RR_Cook:
				animationType = AnimationType.FR_Cook;
				break;
				
			case AnimationType.FL_Nuetral:
			case AnimationType.FR_Nuetral:
			case AnimationType.RL_Nuetral:
			case AnimationType.RR_Nuetral:
				animationType = AnimationType.FR_Nuetral;
				break;
				
			case AnimationType.FL_Sit:
			case AnimationType.FR_Sit:
			case AnimationType.RL_Sit:
			case AnimationType.RR_Sit:
				animationType = AnimationType.FR_Sit;
				break;
				
			case AnimationType.FL_Eat:
			case AnimationType.FR_Eat:
			case AnimationType.RL_Eat:
			case AnimationType.RR_Eat:
				animationType = AnimationType.FR_Eat;
				break;
				
			case AnimationType.FL_Cry:
			case AnimationType.FR_Cry:
			case AnimationType.RL_Cry:
			case AnimationType.RR_Cry:
				animationType = AnimationType.FR_Cry;
				break;
				
			case AnimationType.FL_Joy:
			case AnimationType.FR_Joy:
			case AnimationType.RL_Joy:
			case AnimationType.RR_Joy:
				animationType = AnimationType.FR_Joy;
				break;
				
			case AnimationType.FL_JoySmall:
			case AnimationType.FR_JoySmall:
			case AnimationType.RL_JoySmall:
			case AnimationType.RR_JoySmall:
				animationType = AnimationType.FR_JoySmall;
				break;
				
			case AnimationType.FL_Idle:
			case AnimationType.FR_Idle:
			case AnimationType.RL_Idle:
			case AnimationType.RR_Idle:
				animationType = AnimationType.FR_Idle;
				break;
			default:
				animationType = AnimationType.FR_Nuetral;
				break;
			}
			break;
			
		case ObjectDirection.Rear_Left:
			switch (m_currentAnimationType)
			{
			case AnimationType.FL_Walk:
			case AnimationType.FR_Walk:
			case AnimationType.RL_Walk:
			case AnimationType.RR_Walk:
				animationType = AnimationType.RL_Walk;
				break;
			case AnimationType.FL_Cook:
			case AnimationType.FR_Cook:
			case AnimationType.RL_Cook:
			case AnimationType.RR_Cook:
				animationType = AnimationType.RL_Cook;
				break;
				
			case AnimationType.FL_Nuetral:
			case AnimationType.FR_Nuetral:
			case AnimationType.RL_Nuetral:
			case AnimationType.RR_Nuetral:
				animationType = AnimationType.RL_Nuetral;
				break;
				
			case AnimationType.FL_Sit:
			case AnimationType.FR_Sit:
			case AnimationType.RL_Sit:
			case AnimationType.RR_Sit:
				animationType = AnimationType.RL_Sit;
				break;
				
			case AnimationType.FL_Eat:
			case AnimationType.FR_Eat:
			case AnimationType.RL_Eat:
			case AnimationType.RR_Eat:
				animationType = AnimationType.RL_Eat;
				break;
				
			case AnimationType.FL_Cry:
			case AnimationType.FR_Cry:
			case AnimationType.RL_Cry:
			case AnimationType.RR_Cry:
				animationType = AnimationType.RL_Cry;
				break;
				
			case AnimationType.FL_Joy:
			case AnimationType.FR_Joy:
			case AnimationType.RL_Joy:
			case AnimationType.RR_Joy:
				animationType = AnimationType.RL_Joy;
				break;
				
			case AnimationType.FL_JoySmall:
			case AnimationType.FR_JoySmall:
			case AnimationType.RL_JoySmall:
			case AnimationType.RR_JoySmall:
				animationType = AnimationType.RL_JoySmall;
				break;
				
			case AnimationType.FL_Idle:
			case AnimationType.FR_Idle:
			case AnimationType.RL_Idle:
			case AnimationType.RR_Idle:
				animationType = AnimationType.RL_Idle;
				break;
			default:
				animationType = AnimationType.RL_Nuetral;
				break;
			}
			break;
			
		case ObjectDirection.Rear_Right:
			switch (m_currentAnimationType)
			{
			case AnimationType.FL_Walk:
			case AnimationType.FR_Walk:
			case AnimationType.RL_Walk:
			case AnimationType.RR_Walk:
				animationType = AnimationType.RR_Walk;
				break;
			case AnimationType.FL_Cook:
			case AnimationType.FR_Cook:
			case AnimationType.RL_Cook:
			case AnimationType.RR_Cook:
				animationType = AnimationType.RR_Cook;
				break;
				
			case AnimationType.FL_Nuetral:
			case AnimationType.FR_Nuetral:
			case AnimationType.RL_Nuetral:
			case AnimationType.RR_Nuetral:
				animationType = AnimationType.RR_Nuetral;
				break;
				
			case AnimationType.FL_Sit:
			case AnimationType.FR_Sit:
			case AnimationType.RL_Sit:
			case AnimationType.RR_Sit:
				animationType = AnimationType.RR_Sit;
				break;
				
			case AnimationType.FL_Eat:
			case AnimationType.FR_Eat:
			case AnimationType.RL_Eat:
			case AnimationType.RR_Eat:
				animationType = AnimationType.RR_Eat;
				break;
				
			case AnimationType.FL_Cry:
			case AnimationType.FR_Cry:
			case AnimationType.RL_Cry:
			case AnimationType.RR_Cry:
				animationType = AnimationType.RR_Cry;
				break;
				
			case AnimationType.FL_Joy:
			case AnimationType.FR_Joy:
			case AnimationType.RL_Joy:
			case AnimationType.RR_Joy:
				animationType = AnimationType.RR_Joy;
				break;
				
			case AnimationType.FL_JoySmall:
			case AnimationType.FR_JoySmall:
			case AnimationType.RL_JoySmall:
			case AnimationType.RR_JoySmall:
				animationType = AnimationType.RR_JoySmall;
				break;
				
			case AnimationType.FL_Idle:
			case AnimationType.FR_Idle:
			case AnimationType.RL_Idle:
			case AnimationType.RR_Idle:
				animationType = AnimationType.RR_Idle;
				break;
			default:
				animationType = AnimationType.RR_Nuetral;
				break;
			}
			break;
		}

        // Re-applying the same position makes SetLocalPos move the linked object with the offset
        // for the facing that was just set.
        SetLocalPos(GetLocalPos());
		SetAnimation(animationType);
	}

	//_touchPos : localPosition
	public override bool IsIntersect (UnityEngine.Vector2 _touchPos)
	{
		bool result = false;
		if (m_skeletonAnimation.Skeleton != null)
		{
			Vector2 touchPos = new Vector2();
			touchPos.x = _touchPos.x - this.m_transform.localPosition.x;
			touchPos.y = _touchPos.y - this.m_transform.localPosition.y;

			SkeletonBounds sb = new SkeletonBounds();
			sb.Update(m_skeletonAnimation.Skeleton, true);

			// add user dead zone
			sb.MinX+=(sb.MaxX-sb.MinX)*0.25f;	// 25% calm zone to the right
			sb.MaxX-=(sb.MaxX-sb.MinX)*0.25f;	// 25% calm zone to the left
			sb.MinY+=(sb.MaxY-sb.MinY)*0.25f;	// 25% calm zone from the top
			sb.MaxY-=(sb.MaxY-sb.MinY)*0.25f;	// 25% calm zone from the bottom

			result = sb.AabbContainsPoint(touchPos.x, touchPos.y);
		}
		return result;
	}

    //_touchPos : localPosition
    public override bool IsIntersectChefMode(UnityEngine.Vector2 _touchPos)
    {
        bool result = false;
        if (m_skeletonAnimation.Skeleton != null)
        {
            Vector2 touchPos = new Vector2();
            touchPos.x = _touchPos.x - this.m_transform.localPosition.x;
            touchPos.y = _touchPos.y - this.m_transform.localPosition.y;

            SkeletonBounds sb = new SkeletonBounds();
            sb.Update(m_skeletonAnimation.Skeleton, true);

            // add user dead zone
            sb.MinX += (sb.MaxX - sb.MinX) * 0.25f;	// 25% calm zone to the right
            sb.MaxX -= (sb.MaxX - sb.MinX) * 0.25f;	// 25% calm zone to the left
            sb.MaxY -= (sb.MaxY - sb.MinY) * 0.25f;	// 25% calm zone from the bottom

            result = sb.AabbContainsPoint(touchPos.x, touchPos.y);
        }
        return result;
    }

    //GetBounds
    public Rect GetBounds()
    {
        Rect Rect = new Rect();
        if (m_skeletonAnimation.Skeleton != null)
        {
            SkeletonBounds sb = new SkeletonBounds();
            sb.Update(m_skeletonAnimation.Skeleton, true);

            Rect.min = new Vector2(sb.MinX, sb.MinY);
            Rect.max = new Vector2(sb.MaxX, sb.MaxY);
        }
        return Rect;
    }

	/// <summary>
	/// An ImageObject link is shifted 20 to the facing side, raised 61.6 for front facings or 105.6
	/// for rear facings. Its z is placed 0.0001 below the character's z for front facings and
	/// 0.0001 above for rear facings. A SpineObject link keeps x and y, with z 0.0001 lower. Any
	/// other object gets the exact same position.
	/// </summary>
	public override void SetLocalPos (Vector3 _localPos)
	{
		base.SetLocalPos (_localPos);

		if (m_linkedObject != null)
		{
			Vector3 localPos = _localPos;
			if (m_linkedObject is ImageObject)
			{
				ObjectDirection direction = GetDirection();
				switch (direction)
				{
				case ObjectDirection.Front_Left:
					localPos.x -= 20f;
					localPos.y += 61.6f;
                    localPos.z = GetLocalPos().z - 0.0001f;
					break;
				
				case ObjectDirection.Front_Right:
					localPos.x += 20f;
					localPos.y += 61.6f;
                    localPos.z = GetLocalPos().z - 0.0001f;
					break;
				
				case ObjectDirection.Rear_Right:
					localPos.x += 20f;
					localPos.y += 105.6f;
                    localPos.z = GetLocalPos().z + 0.0001f;
					break;
					
				case ObjectDirection.Rear_Left:
					localPos.x -= 20f;
					localPos.y += 105.6f;
                    localPos.z = GetLocalPos().z + 0.0001f;
					break;
				}
			}
			else if (m_linkedObject is SpineObject)
			{
                localPos.z = GetLocalPos().z - 0.0001f;
			}

			// Skips the call when the linked object is already at the computed position.
			if(!m_linkedObject.GetLocalPos().Equals(localPos))
				m_linkedObject.SetLocalPos (localPos);
		}
    }

	/// <summary>
	/// The base always receives false for defaultID. Skeleton data is then reloaded for the new id,
	/// and id 0 clears the asset.
	/// </summary>
	public override void SetID (uint _id, bool defaultID = false)
	{
		base.SetID (_id, false);

        initializeSkeletonData();
	}

	// 갈퀴로 찾아 선택했던 셰프를 선택 상태에서 푼다
	public void StopRake ()
	{
		EnableSelectedMode (false);
	}

	public void SetIndex (uint _index)
	{
		if (m_index.Equals (_index) == false)
		{
			m_index = _index;
		}
	}

	public uint GetIndex ()
	{
		return m_index;
	}

	/// <summary>
	/// Places the new link at the character's position, 0.001 lower in z, right away.
	/// Direction-based offsets apply only from the next SetLocalPos. Passing null unlinks.
	/// </summary>
	public void SetLinkedObject (BaseObject _object)
	{
		m_linkedObject = _object;
		if (m_linkedObject != null)
		{
			Vector3 localPos = GetLocalPos();
			localPos.z += -0.001f;
			m_linkedObject.SetLocalPos(localPos);
		}
	}

	public BaseObject GetLinkedObject ()
	{
		return m_linkedObject;
	}

	/// <summary>
	/// Restarts only when the requested clip's name differs from the one playing, so repeated calls
	/// do not reset a loop. m_currentAnimationType changes later, when Spine raises Start and
	/// onStartAnimate runs. Each call adds one subscription, and that handler removes itself.
	/// </summary>
	public void SetAnimation (AnimationType _aniType)
	{
		if (m_animationList.ContainsKey (_aniType) && m_skeletonAnimation != null)
		{
			if (string.IsNullOrEmpty(m_skeletonAnimation.AnimationName) || !m_skeletonAnimation.AnimationName.Equals(m_animationList[_aniType].name))
			{
				m_skeletonAnimation.state.Start += onStartAnimate;
				m_skeletonAnimation.state.SetAnimation(0, m_animationList[_aniType], true);
			}
		}
    }

	/// <summary>
	/// True from SetChefClickAnimation until a deferred move is stored, the click is cancelled, or
	/// EndChefClickAnimation finishes.
	/// </summary>
	private bool bClicked_Chef = false;
	/// <summary>
	/// Plays the clip directly on track 0 and sets the current type at once, without
	/// onStartAnimate. It then schedules EndChefClickAnimation after the clip duration times
	/// _count. For example, a 1.2 s clip with _count 3 ends after 3.6 s. Any earlier pending end is
	/// cancelled first, so only the latest click counts. Rear facings reinitialize the skeleton
	/// before playing.
	/// </summary>
	public void SetChefClickAnimation(AnimationType _aniType, Vector3 pos, int _count, bool loop = true)
	{
		if(m_animationList.ContainsKey(_aniType))
		{
			bClicked_Chef = true;
			if(GetDirection() == ObjectDirection.Rear_Left ||
			    GetDirection() == ObjectDirection.Rear_Right)
			{
				m_skeletonAnimation.Initialize(true);
			}
			m_currentAnimationType = _aniType;
            m_skeletonAnimation.state.SetAnimation(0, m_animationList[_aniType], loop);

            float duration = m_animationList[_aniType].duration;
            CancelInvoke("EndChefClickAnimation");
            Invoke("EndChefClickAnimation", duration * _count);
		}
	}

	/// <summary>
	/// Drops the pending end callback and clears the click flag. It neither restores the previous
	/// animation nor replays a stored move.
	/// </summary>
	public void CancelEndChefClickAni()
    {
		LayerManager.Instance.EraseChefEffectHere ();
        CancelInvoke("EndChefClickAnimation");
		bClicked_Chef = false;
    }

	public void ClearTrack(int index)
	{
		m_skeletonAnimation.state.ClearTrack(index);
	}

	/// <summary>
	/// Returns to m_previousAnimationType, except that front cry or joy maps to the idle clip of
	/// the same side. The chosen type must have a clip, because the dictionary indexer has no
	/// fallback.
	/// </summary>
	void EndChefClickAnimation ()
	{
		LayerManager.Instance.EraseChefEffectHere();

		if (m_skeletonAnimation.Equals(null) == false && m_animationList.Count > 0)
		{
			AnimationType standardType = m_previousAnimationType;
			if (m_currentAnimationType.Equals(AnimationType.FL_Cry) || m_currentAnimationType.Equals(AnimationType.FL_Joy))
			{
				standardType = AnimationType.FL_Idle;
			}
			else if (m_currentAnimationType.Equals(AnimationType.FR_Cry) || m_currentAnimationType.Equals(AnimationType.FR_Joy))
			{
				standardType = AnimationType.FR_Idle;
			}

			m_currentAnimationType = standardType;
			m_skeletonAnimation.state.SetAnimation(0, m_animationList[standardType], true);
		}

		// If the restored type is Pause, the stored move is not replayed and the click flag stays
		// set.
		if (m_currentAnimationType.Equals (AnimationType.Pause) == false)
        {
            if (IsPossibleLookAround())
            {
                // The stored target becomes a real move only if the click flag was already
                // cleared, which happens when a MovePosition call arrived during the click
                // animation. Otherwise this call just stores the same target again and clears the
                // flag.
                MovePosition(m_targetPos_Chef, m_targetGrid_Chef);
            }
            bClicked_Chef = false;
        }
	}

    /// <summary>
    /// Returns false only when the stored position's x and y and the stored grid are all zero,
    /// which is their value before any move was stored. The z value is ignored.
    /// </summary>
    public bool IsPossibleLookAround()
    {
        if (m_targetPos_Chef.x.Equals(0f) && m_targetPos_Chef.y.Equals(0f) && m_targetGrid_Chef.X.Equals(0) && m_targetGrid_Chef.Y.Equals(0))
        {
            return false;
        }

        return true;
    }

	public AnimationType GetAnimation ()
	{
		return m_currentAnimationType;
	}

	/// <summary>
	/// Returns the live dictionary, so changes made by callers alter what SetAnimation can play.
	/// </summary>
	public Dictionary<AnimationType, Animation> GetAnimationList ()
	{
		return m_animationList;
	}

	/// <summary>
	/// Picks the facing from the grid step. The same X with a different Y gives Front_Right when
	/// the target Y is larger, else Rear_Left. Otherwise a larger target X gives Front_Left, and
	/// anything else, including the same cell, gives Rear_Right. For example, (3,2) to (3,5) is
	/// Front_Right, (3,2) to (1,2) is Rear_Right, and (3,2) to (4,0) is Front_Left.
	/// </summary>
	public void MovePosition (Vector3 _targetPos, Grid _targetGrid)
	{
		if (m_id == 0) return;

		// During a chef click animation the request is only stored for EndChefClickAnimation, and
		// the flag is cleared.
		if (bClicked_Chef == true)
		{
			m_targetPos_Chef = _targetPos;
			m_targetGrid_Chef = _targetGrid;
			bClicked_Chef = false;
			return;
		}

		if(m_isMoving.Equals(false))
		{
            if (m_targetGrid.Equals(_targetGrid) == false)
            {
                m_targetGrid = _targetGrid;
            }

			Grid currentGrid = GetCurrentGrid();
			ObjectDirection moveDirection = ObjectDirection.Empty;
			if (currentGrid.X.Equals(m_targetGrid.X) && !currentGrid.Y.Equals(m_targetGrid.Y))
			{
				if (currentGrid.Y < m_targetGrid.Y)
				{
					// Q2
					moveDirection = ObjectDirection.Front_Right;
				}
				else
				{
					// Q4
					moveDirection = ObjectDirection.Rear_Left;
				}
			}
			else if (currentGrid.X < m_targetGrid.X)
			{
				// Q1
				moveDirection = ObjectDirection.Front_Left;
			}
			else
			{
				// Q3
				moveDirection = ObjectDirection.Rear_Right;
			}

			AnimationType moveType = m_currentAnimationType;
			switch (moveDirection)
			{
			case ObjectDirection.Front_Left:
				moveType = AnimationType.FL_Walk;
				break;
				
			case ObjectDirection.Front_Right:
				moveType = AnimationType.FR_Walk;
				break;
				
			case ObjectDirection.Rear_Left:
				moveType = AnimationType.RL_Walk;
				break;
				
			case ObjectDirection.Rear_Right:
				moveType = AnimationType.RR_Walk;
				break;
			}

			SetDirection(moveDirection);
			// Forces the walk clip for the chosen facing, even when SetDirection kept another
			// action family.
			SetAnimation(moveType);
			m_isMoving = true;
			_targetPos.z = _targetPos.z + -0.0005f;

			if (_targetGrid.X < 0 || (_targetGrid.Equals(Grid.Zero()) && GetCurrentGrid().X < 0))
			{
				_targetPos.z = 0.5f;
			}

			// Without character info no tween starts.
			CCharacterInfo info = Single.Table.GetCharacterInfo (m_id);
			if (info != null)
			{
                // The restaurant entry must exist for this index, because its State is read
                // without a null check.
                RestaurantCharInfo restaurantCharInfo = CharacterManager.Instance.GetRestaurantInfoByIndex(GetIndex());
                // Uses only the x and y distance. For example, a distance of 189.74 with
                // MoveTimeByGridPerSec 2 gives 2*(189.74/94.87) = 4 seconds.
                float dis = Mathf.Sqrt(Mathf.Pow(Mathf.Abs(this.GetLocalPos().x - _targetPos.x), 2) + Mathf.Pow(Mathf.Abs(this.GetLocalPos().y - _targetPos.y), 2));
                float moveTime = (float)info.MoveTimeByGridPerSec * (dis / 94.87f);
                // Delivery characters heading to or through the exit or entrance states move in
                // half the time.
                if (m_IsDelivery) {
                    if (restaurantCharInfo.State >= CharacterState.Exit || restaurantCharInfo.State == CharacterState.ToExit || 
					    restaurantCharInfo.State == CharacterState.Exit || restaurantCharInfo.State == CharacterState.SearchEntrance || 
					    restaurantCharInfo.State == CharacterState.ToEntrance) {
						moveTime *= 0.5f;
                    }
                }

                m_moveStartPos = GetLocalPos();
				m_moveEndPos = _targetPos;

                // When arriving at a table, skill 10 shortens the move by its level value times
                // 0.02 seconds. A level value of 10 removes 0.2 s. No skill applies while visiting
                // a friend, and Lv is indexed by level minus one.
                if (restaurantCharInfo.State == CharacterState.ArriveTable)
                {
                    GameProtocol.NWaiterSkillInfo skill_10 = Single.User.GetWaiterSkillInfo(m_uniqueID, 10);
                    if (skill_10.Id == 10 && !Single.User.IsVisitFriend() && skill_10.Level > 0)
                    {
                        LayerManager.Instance.ShowSkillEffect(this, skill_10.Id);
                        WaiterSkillData data = Single.Table.GetWaiterSkillData(skill_10.Id);
                        float skill_val = (float)data.Lv[skill_10.Level - 1];
                        moveTime -= skill_val * 0.02f;
                    }
                }
                else if (m_ApplySkill)
                {
                    // Skill 50 shortens the move the same way, but only when m_ApplySkill is set
                    // and the state is not ArriveTable.
                    GameProtocol.NWaiterSkillInfo skill_50 = Single.User.GetWaiterSkillInfo(m_uniqueID, 50);
                    if (skill_50.Id == 50 && !Single.User.IsVisitFriend() && skill_50.Level > 0)
                    {
                        LayerManager.Instance.ShowSkillEffect(this, skill_50.Id);
                        WaiterSkillData data = Single.Table.GetWaiterSkillData(skill_50.Id);
                        float skill_val = (float)data.Lv[skill_50.Level - 1];
                        moveTime -= skill_val * 0.02f;
                    }
                    GameProtocol.NWaiterSkillInfo skill_140 = Single.User.GetWaiterSkillInfo(m_uniqueID, 140);
                    if (skill_140.Id == 140 && !Single.User.IsVisitFriend() && skill_140.Level > 0)
                    {
                        WaiterSkillData data = Single.Table.GetWaiterSkillData(skill_140.Id);
                        // The level value is treated as a probability: rate 0.3 gives iRate 30.
                        // Random.Range(1, 101) yields 1 to 100, so 30 of the 100 outcomes double
                        // the move time.
                        float rate = (float)data.Lv[skill_140.Level - 1];
                        int iRate = (int)(rate * 100);
                        int success = UnityEngine.Random.Range(1, 101);
                        if (success <= iRate)
                        {
                            LayerManager.Instance.ShowSkillEffect(this, skill_140.Id);
                            moveTime *= 2.0f;
                        }
                    }
                }
                
                m_distancePos = m_moveEndPos - m_moveStartPos;
				// The tween is bound to gameObject, so LeanTween.cancel(gameObject) in CancelLean
				// stops it.
				LeanTween.value(gameObject, 0f, 1f, moveTime).setEase(LeanTweenType.linear).setOnUpdate(onUpdateMoveTween).setOnComplete(onCompleteMoveTween);
			}
		}
	}

    /// <summary>
    /// Mirrors MovePosition's facing and walk choice, but has no id check, no chef deferral and no
    /// skills, and uses a fixed factor of 0.5. Completion uses the simple depth rule without
    /// checking interior objects, dispatches no event and invokes complete, which must not be null.
    /// </summary>
    public void TutorialMovePosition(UnityEngine.Vector3 _targetPos, Grid _targetGrid, System.Action complete)
    {
        if (m_isMoving.Equals(false))
        {
            if (m_targetGrid.Equals(_targetGrid) == false)
            {
                m_targetGrid = _targetGrid;
            }

            Grid currentGrid = GetCurrentGrid();
            ObjectDirection moveDirection = ObjectDirection.Empty;
            if (currentGrid.X.Equals(m_targetGrid.X) && !currentGrid.Y.Equals(m_targetGrid.Y))
            {
                if (currentGrid.Y < m_targetGrid.Y)
                {
                    // Q2
                    moveDirection = ObjectDirection.Front_Right;
                }
                else
                {
                    // Q4
                    moveDirection = ObjectDirection.Rear_Left;
                }
            }
            else if (currentGrid.X < m_targetGrid.X)
            {
                // Q1
                moveDirection = ObjectDirection.Front_Left;
            }
            else
            {
                // Q3
                moveDirection = ObjectDirection.Rear_Right;
            }

            AnimationType moveType = m_currentAnimationType;
            switch (moveDirection)
            {
                case ObjectDirection.Front_Left:
                    moveType = AnimationType.FL_Walk;
                    break;

                case ObjectDirection.Front_Right:
                    moveType = AnimationType.FR_Walk;
                    break;

                case ObjectDirection.Rear_Left:
                    moveType = AnimationType.RL_Walk;
                    break;

                case ObjectDirection.Rear_Right:
                    moveType = AnimationType.RR_Walk;
                    break;
            }

            SetDirection(moveDirection);
            SetAnimation(moveType);
            m_isMoving = true;
            _targetPos.z = _targetPos.z + -0.0005f;

            if (_targetGrid.X < 0 || (_targetGrid.Equals(Grid.Zero()) && GetCurrentGrid().X < 0))
            {
                _targetPos.z = 0.5f;
            }

            {
                float dis = Mathf.Sqrt(Mathf.Pow(Mathf.Abs(this.GetLocalPos().x - _targetPos.x), 2) + Mathf.Pow(Mathf.Abs(this.GetLocalPos().y - _targetPos.y), 2));
                float moveTime = (float)0.5f * (dis / 94.87f);

                m_moveStartPos = GetLocalPos();
                m_moveEndPos = _targetPos;
                m_distancePos = m_moveEndPos - m_moveStartPos;
                LeanTween.value(gameObject, 0f, 1f, moveTime).setEase(LeanTweenType.linear).setOnUpdate(onUpdateMoveTween).setOnComplete(()=>{
                    SetCurrentGrid(m_targetGrid);

                    float depth = 0f;
                    if (m_targetGrid.X < 0 || (m_targetGrid.Equals(Grid.Zero()) && GetCurrentGrid().X < 0))
                    {
                        depth = 0.5f;
                    }
                    else
                    {
                        // Reduces to y*0.0036 minus 0.0001. For example, y = 100 gives z = 0.3599.
                        depth = -m_moveEndPos.y * 0.036f * -1f * 0.1f;
                        depth -= 0.0001f;
                    }

                    m_moveEndPos.z = depth;
                                       
                    SetLocalPos(m_moveEndPos);
                    m_isMoving = false;
                    complete.Invoke();

                    return;
                });
            }
        }
    }

	/// <summary>
	/// gridInterval is the current grid minus the target grid. With no offset, a left facing
	/// becomes Front_Left and a right facing becomes Front_Right. An offset along only Y faces
	/// Rear_Left when positive and Front_Right when negative. An offset along only X faces
	/// Rear_Right when positive and Front_Left when negative. An idle clip is preferred, with
	/// neutral as the fallback. For example, current (4,2) and target (4,5) give (0,-3), which is
	/// Front_Right. When both axes differ, the facing and type stay unchanged.
	/// </summary>
	public void FinishMove (Grid _targetGrid)
	{
		Grid gridInterval = GetCurrentGrid() - _targetGrid;
		ObjectDirection direction = m_direction;
		AnimationType animationType = m_currentAnimationType;

		if (gridInterval.IsZero())
		{
			switch (m_direction)
			{
			case ObjectDirection.Front_Left:
			case ObjectDirection.Rear_Left:
				direction = ObjectDirection.Front_Left;
				if (m_animationList.ContainsKey(AnimationType.FL_Idle))
					animationType = AnimationType.FL_Idle;
				else
					animationType = AnimationType.FL_Nuetral;
				break;
				
			case ObjectDirection.Front_Right:
			case ObjectDirection.Rear_Right:
				direction = ObjectDirection.Front_Right;
				if (m_animationList.ContainsKey(AnimationType.FR_Idle))
					animationType = AnimationType.FR_Idle;
				else
					animationType = AnimationType.FR_Nuetral;
				break;
			}
		}
		else if (gridInterval.X.Equals(0))
		{
			if (0 < gridInterval.Y)
			{
				direction = ObjectDirection.Rear_Left;
				if (m_animationList.ContainsKey(AnimationType.RL_Idle))
					animationType = AnimationType.RL_Idle;
				else
					animationType = AnimationType.RL_Nuetral;
			}
			else
			{
				direction = ObjectDirection.Front_Right;
				if (m_animationList.ContainsKey(AnimationType.FR_Idle))
					animationType = AnimationType.FR_Idle;
				else
					animationType = AnimationType.FR_Nuetral;
			}
		}
		else if (gridInterval.Y.Equals(0))
		{
			if (0 < gridInterval.X)
			{
				direction = ObjectDirection.Rear_Right;
				if (m_animationList.ContainsKey(AnimationType.RR_Idle))
					animationType = AnimationType.RR_Idle;
				else
					animationType = AnimationType.RR_Nuetral;
			}
			else
			{
				direction = ObjectDirection.Front_Left;
				if (m_animationList.ContainsKey(AnimationType.FL_Idle))
					animationType = AnimationType.FL_Idle;
				else
					animationType = AnimationType.FL_Nuetral;
			}
		}

		SetDirection(direction);
		SetAnimation(animationType);
	}

	/// <summary>
	/// Interpolates x and y from the start position. The current grid is still the start grid
	/// during the tween, because it changes only on completion. A start grid of X 0 with RL_Walk
	/// past x 0 uses depth 0.5, and a negative start X with FL_Walk uses 1. Otherwise z follows y
	/// as y*0.0036 minus 0.0001.
	/// </summary>
	void onUpdateMoveTween (float _value)
	{
		Vector3 pos = m_moveStartPos;
		pos.x += m_distancePos.x * _value;
		pos.y += m_distancePos.y * _value;

		float depth = 0f;
		if (GetCurrentGrid().X.Equals(0) && m_currentAnimationType.Equals(AnimationType.RL_Walk) && pos.x < 0f)
			depth = 0.5f;
		else if (GetCurrentGrid().X < 0 && m_currentAnimationType.Equals(AnimationType.FL_Walk))
		{
			depth = 1f;
		}
		else
		{
			depth = -pos.y * 0.036f * -1f * 0.1f;
			depth = depth - 0.0001f;
		}

		// 사물보다 캐릭터가 뒤에 위치하고 있을때 앞으로 묶기위함
		Grid moveVec = m_targetGrid - GetCurrentGrid();
		if (Single.Scene.GetCurrentScene () == eSceneType.Restaurant)
		{
			// Checks four cells in order: target plus (2,-1), current plus (2,-1), target plus
			// (-1,2), current plus (-1,2). The first match ends the search even when the
			// half-tween rule then discards it. For example, an object at target plus (2,-1) on a
			// (1,0) step is ignored until _value passes 0.5.
			BaseObject obj = GetObjectByGrid(m_targetGrid, new Grid(2, -1));
			if (obj == null) 
			{
				obj = GetObjectByGrid(GetCurrentGrid(), new Grid(2, -1));
				if(obj == null)
				{
					obj = GetObjectByGrid(m_targetGrid, new Grid(-1, 2));
					if (obj == null)
					{
						obj = GetObjectByGrid(GetCurrentGrid(), new Grid(-1, 2));
						if (obj != null && 0.5f < _value && moveVec.Equals(new Grid(0,-1)))
							obj = null;
					}
					else if (_value < 0.5f && moveVec.Equals(new Grid(0,1)))
						obj = null;
				}
				else if (0.5f < _value && moveVec.Equals(new Grid(-1, 0)))
					obj = null;
			} 
			else if (_value < 0.5f && moveVec.Equals(new Grid(1, 0)))
				obj = null;

			if(obj != null)
			{
				Vector3 objDepth = obj.GetLocalPos ();
				// Keeps the character 0.001 below the matched object's z, overriding the y-based
				// depth.
				depth = objDepth.z - 0.001f;
				obj = null;
			}
		}

		pos.z = depth;
		m_currentPos = pos;
		SetLocalPos(pos);
	}

	/// <summary>
	/// Keeps only an interior object anchored exactly at _target plus _added whose grid width and
	/// depth differ by more than one. For example, GridSize (4,1) gives a difference of 3 and is
	/// kept if anchored there, while (2,1) gives 1 and is dropped. The table must have info for the
	/// object's id.
	/// </summary>
	BaseObject GetObjectByGrid (Grid _target, Grid _added)
	{
		BaseObject resultObject = LayerManager.Instance.getInteriorLayer().GetObjectByGrid(_target + _added);
		if (resultObject != null) 
		{
			ObjectInfo info = Single.Table.GetObjectInfo(resultObject.GetID());
			int size = info.GridSize.X - info.GridSize.Y;
			if( 1 < Mathf.Abs(size))
			{
				Grid currentObjGrid = resultObject.GetCurrentGrid () - _added;
				if (!currentObjGrid.Equals(_target))
					resultObject = null;
			}
			else
				resultObject = null;
		}
		return resultObject;
	}
	
	/// <summary>
	/// Commits the target grid, then sets the final z. The y-based depth is used unless the target
	/// X is negative or the grid-zero case applies, which use 0.5.
	/// </summary>
	void onCompleteMoveTween ()
	{
		SetCurrentGrid(m_targetGrid);
        float depth = 0f;

        if (m_targetGrid.X >= 0 && (!m_targetGrid.Equals(Grid.Zero()) || GetCurrentGrid().X >= 0))
		{
			depth = -m_moveEndPos.y * 0.036f * -1f * 0.1f;
			depth = depth - 0.0001f;
		}
		else
		{
			depth = 0.5f;
		}

		// Checks only the arrival cell's two offsets, with no half-tween filtering, and sits
		// 0.0001 below a match.
		if (Single.Scene.GetCurrentScene () == eSceneType.Restaurant)
		{
			BaseObject obj = null; 
			obj = GetObjectByGrid(GetCurrentGrid(), new Grid(2, -1));
			if (obj == null)
			{
				obj = GetObjectByGrid(GetCurrentGrid(), new Grid(-1, 2));
			}

			if (obj != null)
			{
				Vector3 objDepth = obj.GetLocalPos ();
				depth = objDepth.z - 0.0001f;
			}
		}

		m_moveEndPos.z = depth;
		SetLocalPos(m_moveEndPos);
		m_isMoving = false;
		// Listeners for this event learn the move finished. CancelLean with dispatch and
		// HoldCharacter send the same event.
		DispatchEvent(new CharacterEvent("move grid complete", m_index, 0, gameObject, null));
	}
	
	/// <summary>
	/// A positive id requires table info, since ResourcePath is read directly. The asset's clips
	/// are mapped by lowercase name, and names outside the list are logged and skipped. The asset
	/// is assigned and initialized, then FL_Idle plays if present. If neither FL_Nuetral nor Pause
	/// exists, nothing plays, even when FL_Idle does.
	/// </summary>
	public void initializeSkeletonData()
	{
		if (0 < m_id)
        {
			CCharacterInfo info = Single.Table.GetCharacterInfo(m_id);
			StringBuilder strBuilder = new StringBuilder();
			strBuilder.Append(info.ResourcePath);
            
            SkeletonDataAsset dataAsset = Single.Resource.GetSkeleton(strBuilder.ToString());
			if (dataAsset != null)
            {
				// Old clips and tracks are cleared first, so no type from a previous asset
				// survives.
				m_animationList.Clear();
				if(m_skeletonAnimation.state != null)
					m_skeletonAnimation.state.ClearTracks();

                foreach (Animation animation in dataAsset.GetAnimationStateData().SkeletonData.Animations)
				{
                    AnimationType type = AnimationType.Empty;

                    switch (animation.Name)
                    {
                        case "pause": type = AnimationType.Pause; break;

                        case "fl_idle": type = AnimationType.FL_Idle; break;
                        case "fr_idle": type = AnimationType.FR_Idle; break;
                        case "rl_idle": type = AnimationType.RL_Idle; break;
                        case "rr_idle": type = AnimationType.RR_Idle; break;

                        case "fl_nuetral": type = AnimationType.FL_Nuetral; break;
                        case "fr_nuetral": type = AnimationType.FR_Nuetral; break;
                        case "rl_nuetral": type = AnimationType.RL_Nuetral; break;
                        case "rr_nuetral": type = AnimationType.RR_Nuetral; break;

                        case "fl_walk": type = AnimationType.FL_Walk; break;
                        case "fr_walk": type = AnimationType.FR_Walk; break;
                        case "rl_walk": type = AnimationType.RL_Walk; break;
                        case "rr_walk": type = AnimationType.RR_Walk; break;

                        case "fl_cook": type = AnimationType.FL_Cook; break;
                        case "fr_cook": type = AnimationType.FR_Cook; break;
                        case "rl_cook": type = AnimationType.RL_Cook; break;
                        case "rr_cook": type = AnimationType.RR_Cook; break;

                        case "fl_sit": type = AnimationType.FL_Sit; break;
                        case "fr_sit": type = AnimationType.FR_Sit; break;
                        case "rl_sit": type = AnimationType.RL_Sit; break;
                        case "rr_sit": type = AnimationType.RR_Sit; break;

                        case "fl_eat": type = AnimationType.FL_Eat; break;
                        case "fr_eat": type = AnimationType.FR_Eat; break;
                        case "rl_eat": type = AnimationType.RL_Eat; break;
                        case "rr_eat": type = AnimationType.RR_Eat; break;

                        case "fl_cry": type = AnimationType.FL_Cry; break;
                        case "fr_cry": type = AnimationType.FR_Cry; break;
                        case "rl_cry": type = AnimationType.RL_Cry; break;
                        case "rr_cry": type = AnimationType.RR_Cry; break;

                        case "fl_joy": type = AnimationType.FL_Joy; break;
                        case "fr_joy": type = AnimationType.FR_Joy; break;
                        case "rl_joy": type = AnimationType.RL_Joy; break;
                        case "rr_joy": type = AnimationType.RR_Joy; break;

                        case "fl_joysmall": type = AnimationType.FL_JoySmall; break;
                        case "fr_joysmall": type = AnimationType.FR_JoySmall; break;
                        case "rl_joysmall": type = AnimationType.RL_JoySmall; break;
                        case "rr_joysmall": type = AnimationType.RR_JoySmall; break;

                        default: if (SelectServerSetting.m_ShowLog == true)
                                Debug.LogWarning(animation.name + " is undefined at " + strBuilder); break;
                    }

                    if(!type.Equals(AnimationType.Empty))
						m_animationList.Add(type, animation);
                }

				m_skeletonAnimation.skeletonDataAsset = dataAsset;
				m_skeletonAnimation.Initialize(true);

				AnimationType startAnimationType = AnimationType.Empty;
				if(m_animationList.ContainsKey(AnimationType.FL_Nuetral))
					startAnimationType = AnimationType.FL_Nuetral;
				else if(m_animationList.ContainsKey(AnimationType.Pause))
					startAnimationType = AnimationType.Pause;

                if (!startAnimationType.Equals(AnimationType.Empty))
                {
                    AnimationType playType = m_animationList.ContainsKey(AnimationType.FL_Idle) ? AnimationType.FL_Idle : startAnimationType;
                    m_skeletonAnimation.state.Start += onStartAnimate;
                    m_skeletonAnimation.state.SetAnimation(0, m_animationList[playType], true);
                }
            }
            else
            {
                // Resetting the id to 0 when the asset is missing makes MovePosition and later
                // loads skip this character.
                m_id = 0;

                if (SelectServerSetting.m_ShowLog == true)
                    Debug.Log(strBuilder.ToString() + " Has Not Found");
            }
        }
        else
        {
            // Id 0 or less detaches any asset and rebuilds the component empty.
            m_skeletonAnimation.skeletonDataAsset = null;
			m_skeletonAnimation.Initialize(true);
        }
    }

    // Spine Start
    void onStartAnimate (AnimationState _state, int _trackIndex)
	{
	    _state.Start -= onStartAnimate;

		if (m_skeletonAnimation.skeleton != null)
		{
			foreach (KeyValuePair<AnimationType, Animation> elem in m_animationList)
			{
				if (elem.Value.Equals(_state.GetCurrent(0).Animation))
				{
					m_currentAnimationType = elem.Key;
					break;
				}
			}

            m_skeletonAnimation.skeleton.UpdateWorldTransform();
            m_skeletonAnimation.skeleton.SetToSetupPose();
		}
		else
		{
			initializeSkeletonData();
		}
	}

	/// <summary>
	/// Front-left joy and cry are stored as FL_Idle, so a later restore does not replay them. Other
	/// facings are stored as they are.
	/// </summary>
	public void SetPreviousAnimationType ()
	{
		m_previousAnimationType = m_currentAnimationType;
		if (m_previousAnimationType.Equals(AnimationType.FL_Joy) || m_previousAnimationType.Equals(AnimationType.FL_Cry))
		{
			m_previousAnimationType = AnimationType.FL_Idle;
		}
	}
    
	/// <summary>
	/// Stops a pending resumeAnimation and every tween on this GameObject. Except for index 1, the
	/// move target collapses to the last interpolated position and the current grid. As a result,
	/// ResumeChefAnimation walks to the stopped point rather than the old target. With _dispatch
	/// set, "move grid complete" follows after one second.
	/// </summary>
	public void CancelLean (bool _dispatch = false)
	{
		if (gameObject == null)
			return;

		if (IsInvoking("resumeAnimation"))
			CancelInvoke("resumeAnimation");

        LeanTween.cancel(gameObject);
        if (m_index.Equals(1))
        {
            
        }
        else
        {
			m_moveEndPos = m_currentPos;
			m_targetGrid = GetCurrentGrid();
			SetCurrentGrid(m_targetGrid);
        }
		m_isMoving = false;

		if (_dispatch)
		{
			Invoke("resumeAnimation", 1f);
		}
    }

	void resumeAnimation ()
	{
		DispatchEvent(new CharacterEvent("move grid complete", m_index, 0, gameObject, null));
	}

	/// <summary>
	/// Registers this index as held for the character selected in the chef menu. It then plays the
	/// given clip, cancels the click timer and any move without a delayed dispatch, and reports the
	/// move as complete at once.
	/// </summary>
	public void HoldCharacter (AnimationType animationType = AnimationType.FL_Idle)
    {
		CharacterManager.Instance.SetHoldChef (Single.UIRestaurant.Menu_Chef.SelectedCharacter, m_index);

		SetAnimation(animationType);
		CancelEndChefClickAni();
        CancelLean();
        DispatchEvent(new CharacterEvent("move grid complete", m_index, 0, gameObject, null));
	}

    /// <summary>
    /// Restarts the saved move only when the snapshot was a walk. MovePosition still ignores it
    /// while moving and only stores it during a click animation.
    /// </summary>
    public void ResumeChefAnimation ()
    {
		if (m_previousAnimationType.Equals (AnimationType.FL_Walk) || 
			m_previousAnimationType.Equals (AnimationType.FR_Walk) || 
			m_previousAnimationType.Equals (AnimationType.RR_Walk) || 
			m_previousAnimationType.Equals (AnimationType.RL_Walk))
		{
			MovePosition(m_moveEndPos, m_targetGrid);
		}
    }

	public bool GetDelivery ()
	{
		return m_IsDelivery;
	}

	/// <summary>
	/// Enables the skill 50 and 140 checks in MovePosition for moves whose state is not
	/// ArriveTable.
	/// </summary>
	private bool m_ApplySkill = false;
	/// <summary>
	/// m_EatSpeedUp and m_SkillEffectID are only stored and returned here.
	/// </summary>
	private float m_EatSpeedUp = 1.0f;
	private uint m_SkillEffectID = 0;
	private bool m_IsDelivery = false;

	public void SetApplySkill(bool _apply)
	{
		m_ApplySkill = _apply;
	}

	public void SetDelivery(bool delivery)
	{
		m_IsDelivery = delivery;
	}

	public void SetEatSpeedUp(float _up)
	{
		m_EatSpeedUp = _up;
	}
	public float GetEatSpeedUp()
	{
		return m_EatSpeedUp;
	}
	
	public void SetSkillEffectID(uint _id)
	{
		m_SkillEffectID = _id;
	}
	public uint GetSkillEffectID()
	{
		return m_SkillEffectID;
	}

	public bool IsMoving ()
	{
		return m_isMoving;
	}

	/// <summary>
	/// Resets the per-character flags, animation state and clip table, and clears Spine tracks. The
	/// id, asset, linked object, grids and stored chef target are kept, and running tweens are not
	/// cancelled.
	/// </summary>
	public void ClearSkeletonData ()
	{
		m_isMoving = false;
		m_index = 0;
		m_previousAnimationType = AnimationType.Empty;
        m_currentAnimationType = AnimationType.Empty;
		m_IsDelivery = false;
		m_ApplySkill = false;
		m_EatSpeedUp = 1.0f;
		m_SkillEffectID = 0;

		bClicked_Chef = false;
        m_animationList.Clear();
		if(m_skeletonAnimation != null && m_skeletonAnimation.state != null)
			m_skeletonAnimation.state.ClearTracks();
	}

	/// <summary>
	/// Detaches the asset without rebuilding the component; initializeSkeletonData reassigns one.
	/// </summary>
	public void RemoveSkeletonAsset ()
	{
		if(m_skeletonAnimation != null)
			m_skeletonAnimation.skeletonDataAsset = null;
    }

	public void ClearAnimationTracks ()
	{
		if(m_skeletonAnimation != null && m_skeletonAnimation.state != null)
			m_skeletonAnimation.state.ClearTracks();
	}

	/// <summary>
	/// Overrides the flag that MovePosition and TutorialMovePosition check; no tween is started or
	/// stopped.
	/// </summary>
	public void SetMoving (bool moving)
	{
		m_isMoving = moving;
	}
}
