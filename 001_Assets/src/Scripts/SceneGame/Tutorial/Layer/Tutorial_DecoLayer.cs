/*
 * Manages the tutorial island's decoration layer: a Hasigo object, the main deco, a mailbox, a
 * sign and a pair of warp gate objects. A touch test picks one selectable object and records which
 * one in flags that the IsSelected queries read back. Each Set...ID call skips work when the id is
 * unchanged, and otherwise sets the extension type to none for 0. The deco is scaled to the world
 * grid size, and while the gates are shown Update replays their action animation on a timer.
 */
using System;
using UnityEngine;
using Cook2;
using Cook2Network;

namespace Cook2.Tutorial
{
	public class Tutorial_DecoLayer : BaseLayer
	{
		public BaseObject HasigoObject;
		public BaseObject DecoObject;
		public BaseObject MailBoxObject;
		public BaseObject SignObject;
		public BaseObject WarpObject;
		public BaseObject WarpObject2;
		public ImageObject MailBoxIconObject;

		bool m_isSelectedMailBox = false;
		bool m_isSelectedSign = false;
		bool m_isSelectedWarp = false;
		int m_baseGridSize = 5;

		float m_CurTime = 0.0f;
		float m_MaxTime = 5.0f;

		#region BaseMode Property
		#endregion
		
		#region BaseController Property
		#endregion
		
		#region BaseLayer Method
		/// <summary>
		/// WarpObject and WarpObject2 must be SpineObjects, or the as cast yields null and the
		/// skeleton access throws; each gets its own skeleton asset and is initialized before use.
		/// </summary>
		public override void Awake()
		{
			base.Awake();

			m_isSelectedMailBox		= false;
			m_isSelectedSign		= false;
			m_isSelectedWarp		= false;
			
			m_layerType				= LayerType.Image;
			m_baseGridSize			= 5;
			
			( WarpObject as SpineObject ).m_skeletonAnimation.skeletonDataAsset	= Single.Resource.GetSkeleton( "World/Island/Cob_common_warp" );
			( WarpObject as SpineObject ).m_skeletonAnimation.Initialize( true );

			( WarpObject2 as SpineObject ).m_skeletonAnimation.skeletonDataAsset	= Single.Resource.GetSkeleton( "World/Island/Cob_common_warp_fr" );
			( WarpObject2 as SpineObject ).m_skeletonAnimation.Initialize( true );
		}

		/// <summary>
		/// Resetting the ids to 0 clears their extension types; the warp gates are left as they
		/// are.
		/// </summary>
		public override void Clear()
		{
			base.Clear();

			m_baseGridSize	= 5;

			SetHasigoID( 0 );
			SetDecoID( 0 );
			SetMailBoxID( 0 );
			SetSignID( 0 );
		}
		#endregion
		
		#region Tutorial_DecoLayer Method
		/// <summary>
		/// Tests run in fixed priority, mailbox then sign then warp, so an overlapping hit goes to
		/// the earliest, and WarpObject2 is never tested. The flags are cleared first, so at most
		/// one is true afterwards and all are false when null is returned.
		/// </summary>
		public BaseObject GetIntersectObject( Vector2 _touchPos )
		{
			BaseObject targetBaseObject	= null;

			m_isSelectedMailBox	= false;
			m_isSelectedSign	= false;
			m_isSelectedWarp	= false;

			if( MailBoxObject.IsIntersect( _touchPos ) )
			{
				targetBaseObject	= MailBoxObject;
				m_isSelectedMailBox	= true;
			}
			else if( SignObject.IsIntersect( _touchPos ) )
			{
				targetBaseObject	= SignObject;
				m_isSelectedSign	= true;
			}
			else if( WarpObject.IsIntersect( _touchPos ) )
			{
				targetBaseObject	= WarpObject;
				m_isSelectedWarp	= true;
			}

			return targetBaseObject;
		}

		public bool IsSelectedMailBox() { return m_isSelectedMailBox; }
		public bool IsSelectedSign() { return m_isSelectedSign; }
		public bool IsSelectedWarp() { return m_isSelectedWarp; }

		/// <summary>
		/// Returns early for the current id, so the animation is not restarted; otherwise 0 clears
		/// the extension type, any other id sets it to Hasigo, and the looping animation starts
		/// after the id is applied.
		/// </summary>
		public void SetHasigoID( uint _id )
		{
			if( GetHasigoID().Equals( _id ) )
				return;

			if( _id.Equals( 0 ) )
			{
				( HasigoObject as SpineObject ).SetExtensionType( ObjectExtensionType.None );
			}
			else
			{
				( HasigoObject as SpineObject ).SetExtensionType( ObjectExtensionType.Hasigo );
			}

			HasigoObject.SetID( _id );
			( HasigoObject as SpineObject ).SetAnimation( "fl_loop_1", true );
		}

		public uint GetHasigoID()
		{
			return HasigoObject.GetID();
		}

		/// <summary>
		/// Searches downward from _size for a size the user's world size list knows, stopping below
		/// 5; the do-while always tries _size once, even when it is under 5. A found index of 1, 2
		/// or 3 picks World_Size_2 to 4, and any other index picks World_Size_1. If nothing
		/// matches, m_baseGridSize keeps its previous value and the animation is left unchanged.
		/// </summary>
		public void SetDecoGridSize( int _size )
		{
			int i = _size;
			do
			{
				int index	= Single.User.GetIndexByWorldSizeUnitList( i );
				if( !index.Equals( -1 ) )
				{
					int gridSize	= Single.User.GetWorldSizeUnitList()[index];
					m_baseGridSize	= gridSize;

					AnimationType eType;
					switch( index )
					{
					case 1:		eType	= AnimationType.World_Size_2;	break;
					case 2:		eType	= AnimationType.World_Size_3;	break;
					case 3:		eType	= AnimationType.World_Size_4;	break;
					default:	eType	= AnimationType.World_Size_1;	break;
					}

					( DecoObject as SpineObject ).SetAnimation( eType );
					break;
				}

				i--;
			}
			while( 5 <= i );

			// Scale is computed against _size, not against the matched size, so a gap between the
			// two grows or shrinks the deco.
			syncScaleByCurrentGridSize( _size );
		}

		public void SetDecoID( uint _id )
		{
			if( GetDecoID().Equals( _id ) )
				return;
			
			if( _id.Equals( 0 ) )
			{
				( DecoObject as SpineObject ).SetExtensionType( ObjectExtensionType.None );
			}
			else
			{
				( DecoObject as SpineObject ).SetExtensionType( ObjectExtensionType.IslandDeco );
			}
			
			DecoObject.SetID( _id );
		}

		public uint GetDecoID()
		{
			return DecoObject.GetID();
		}

		public void SetMailBoxID( uint _id, bool defaultID = false )
		{
			if( GetMailBoxID().Equals( _id ) )
				return;

			if( _id.Equals( 0 ) )
			{
				( MailBoxObject as SpineObject ).SetExtensionType( ObjectExtensionType.None );
			}
			else
			{
				( MailBoxObject as SpineObject ).SetExtensionType( ObjectExtensionType.Mail );
			}

			// The position is reapplied only when the id changes: through Welcome_8 inclusive the
			// mailbox sits at (-477, -103), and after it at (-546, -126), keeping its z.
			MailBoxObject.SetID( _id, defaultID );
			// 메일 박스
			if ( (int)Single.User.m_eCurrentTutorialChapter <= (int)(TutorialChapter.Welcome_8))
				MailBoxObject.SetLocalPos( new UnityEngine.Vector3( -477, -103, MailBoxObject.GetLocalPos().z ) );
			else
				MailBoxObject.SetLocalPos( new UnityEngine.Vector3( -546, -126, MailBoxObject.GetLocalPos().z ) );
		}

		public void ChangeMailBoxPosition( Vector3 position )
		{
			MailBoxObject.SetLocalPos( new UnityEngine.Vector3( position.x, position.y, MailBoxObject.GetLocalPos().z ) );
		}

		public uint GetMailBoxID()
		{
			return MailBoxObject.GetID();
		}

		public void SetSignID( uint _id, bool defaultID = false )
		{
			if( !GetSignID().Equals( _id ) )
			{
				if( _id.Equals( 0 ) )
				{
					( SignObject as SpineObject ).SetExtensionType( ObjectExtensionType.None );
				}
				else
				{
					( SignObject as SpineObject ).SetExtensionType( ObjectExtensionType.Sign );
				}

				SignObject.SetID( _id, defaultID );
			}
		}

		public uint GetSignID()
		{
			return SignObject.GetID();
		}

		#region Private Method
		/// <summary>
		/// Scales by one base-grid step per unit of difference: with m_baseGridSize 5 and
		/// _currentGridSize 7, the scale is 1 + 0.2 × 2 = 1.4 on x and y, while z stays 1. Equal
		/// sizes give 1.
		/// </summary>
		private void syncScaleByCurrentGridSize( int _currentGridSize )
		{
			Vector3 calcScale = new Vector3( 1, 1, 1 );

			if( m_baseGridSize != _currentGridSize )
			{
				float baseGridScale = ( 1.0f / m_baseGridSize );
				int sizeGap = _currentGridSize - m_baseGridSize;

				calcScale.x = 1.0f + ( baseGridScale * sizeGap );
				calcScale.y = 1.0f + ( baseGridScale * sizeGap );
			}

			DecoObject.transform.localScale = calcScale;
		}

		/// <summary>
		/// Both gates are shown or hidden together. When shown, they get gate id 1 and move to the
		/// origin on BFloor1 or to (546, -126) on any other floor, with WarpObject keeping its z
		/// and WarpObject2 placed at z -30. They then play the one-shot action and restart the
		/// replay timer.
		/// </summary>
		public void SetWarpVisible( bool visible )
		{
			WarpObject.gameObject.SetActive( visible );
			WarpObject2.gameObject.SetActive( visible );
			
			if ( visible )
			{
				SetWarpGateID( 1 );

				if ( Single.User.m_eCurFloor == CobjectLocation.BFloor1 )
				{
					Vector3 temp = WarpObject.GetLocalPos();
					WarpObject.SetLocalPos( new UnityEngine.Vector3( 0, 0, temp.z ) );
					WarpObject2.SetLocalPos( new UnityEngine.Vector3( 0, 0, -30 ) );
					( WarpObject as SpineObject ).SetAnimation( "fl_action", false );
					( WarpObject2 as SpineObject ).SetAnimation( "fl_action", false );
				}
				else
				{
					Vector3 temp = WarpObject.GetLocalPos();
					WarpObject.SetLocalPos( new UnityEngine.Vector3( 546, -126, temp.z ) );
					WarpObject2.SetLocalPos( new UnityEngine.Vector3( 546, -126, -30 ) );
					( WarpObject as SpineObject ).SetAnimation( "fl_action", false );
					( WarpObject2 as SpineObject ).SetAnimation( "fl_action", false );
				}

				m_CurTime = 0.0f;
			}
			else
			{
				SetWarpGateID( 0 );
			}
		}

		public void SetWarpGateID( uint id )
		{
			if ( id == 0 ) 
			{
				( WarpObject as SpineObject ).SetExtensionType( ObjectExtensionType.None );
				( WarpObject2 as SpineObject ).SetExtensionType( ObjectExtensionType.None );
			}
			else 
			{
				( WarpObject as SpineObject ).SetExtensionType( ObjectExtensionType.WarpGate );
				( WarpObject2 as SpineObject ).SetExtensionType( ObjectExtensionType.WarpGate );
			}
		}

		/// <summary>
		/// Runs only while WarpObject2 is active, replaying both gates' action every m_MaxTime
		/// seconds (5 by default); the timer is reset to 0, so any time past the limit within a
		/// frame is dropped.
		/// </summary>
		void Update()
		{
			if ( WarpObject2.gameObject.activeSelf )
			{
				m_CurTime += Time.deltaTime;
				
				if ( m_CurTime >= m_MaxTime )
				{
					m_CurTime = 0.0f;
					
					( WarpObject as SpineObject ).SetAnimation( "fl_action", false );
					( WarpObject2 as SpineObject ).SetAnimation( "fl_action", false );
				}
			}
		}
		#endregion
		#endregion
	}
}
