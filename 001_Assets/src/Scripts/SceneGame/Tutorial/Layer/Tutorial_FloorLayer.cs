/*
 * Builds a tiled floor on a grid. Tile children are pooled at Initialize, resetObjectList moves
 * tiles between the pool and the used list to match the cell count, and updateObjects gives each
 * tile a checkerboard index and a position. Tiles are stored column by column, so cell (x, y) sits
 * at index x * Y + y, the same rule getObjectIndexByGrid uses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cook2;
using Cook2Network;

namespace Cook2.Tutorial
{
	public class Tutorial_FloorLayer : GridLayer
	{
		private uint m_floorID = 0;


		#region BaseMode Property
		#endregion
		
		#region BaseController Property
		#endregion
		
		#region BaseLayer Method
		public override void Awake()
		{
			base.Awake();

			m_floorID		= 0;
			m_layerType		= LayerType.Grid;
		}

		/// <summary>
		/// Assumes the pool starts empty, since each tile is read back at index i; every tile
		/// starts inactive.
		/// </summary>
		public override void Initialize()
		{
			TileObject[] tileObjList	= base.gameObject.GetComponentsInChildren<TileObject>();
			if( 0 < tileObjList.Length )
			{
				for( int i=0; i<tileObjList.Length; i++ )
				{
					m_objectPool.Add( tileObjList[i] );
					m_objectPool[i].gameObject.SetActive( false );
				}
			}
			
			DispatchEvent( new BaseEvent( "initialize", base.gameObject ) );
		}
		
		public override void Clear()
		{
			base.Clear();

			SetFloorID( 0 );
			SetGridSize( new Grid( 0, 0 ) );
		}

		#region Private Method
		#endregion

		#endregion
		
		#region Tutorial_FloorLayer
		/// <summary>
		/// An id with no table entry, or with ID below 1, only logs a warning and keeps the current
		/// floor; otherwise each used tile that differs takes the new id.
		/// </summary>
		public void SetFloorID( uint _id )
		{
			ObjectInfo objInfo	= Single.Table.GetObjectInfo( _id );
			if( objInfo == null || objInfo.ID < 1 )
			{
				Debug.LogWarning( "Floor is not exist : " + _id );
				return;
			}
			
			m_floorID	= _id;
			for( int i=0; i<m_usedObjectList.Count; i++ )
			{
				if( !m_usedObjectList[i].GetID().Equals( m_floorID ) )
				{
					m_usedObjectList[i].SetID( m_floorID );
				}
			}
		}
		
		public uint GetFloorID()
		{
			return m_floorID;
		}
		#region Private Method
		/// <summary>
		/// count is cells needed minus tiles in use. A 3 x 2 grid with 4 tiles gives 2, so two
		/// tiles are taken from the front of the pool, activated and given the floor id. A negative
		/// count sends tiles from the front of the used list back to the pool. The pool must hold
		/// enough tiles for the largest grid.
		/// </summary>
		protected override void resetObjectList()
		{
			base.resetObjectList();
			
			if( m_usedObjectList.Count != m_gridSize.X * m_gridSize.Y )
			{
				int count	= ( m_gridSize.X * m_gridSize.Y ) - m_usedObjectList.Count;
				
				while( count != 0 )
				{
					if( count < 0 && m_usedObjectList.Count > 0 )
					{
						BaseObject removeObj = m_usedObjectList[0];
						m_usedObjectList.Remove( removeObj );
						m_objectPool.Add( removeObj );
						removeObj.gameObject.SetActive( false );
						count++;
					}
					else
					{
						BaseObject addObj = m_objectPool[0];
						m_objectPool.Remove( addObj );
						addObj.gameObject.SetActive( true );
						addObj.SetID( m_floorID );
						m_usedObjectList.Add( addObj );
						
						count--;
					}
				}
			}
		}
		
		protected override void updateObjects()
		{
			base.updateObjects();
			
			for( int x=0; x<m_gridSize.X; x++ )
			{
				for( int y=0; y<m_gridSize.Y; y++ )
				{
					int indexByGrid	= ( x * m_gridSize.Y ) + y;
					TileObject tileObj = m_usedObjectList[ indexByGrid ] as TileObject;
					
					short setIndex	= 0;
					
					// Even x with even y gives 3, even x with odd y gives 1, odd x with even y
					// gives 2, and odd x with odd y gives 0, so neighbouring tiles alternate.
					if( ( x % 2 ) == 0 )
					{
						if( ( y % 2 ) == 0 )
						{
							setIndex	= 3;
						}
						else
						{
							setIndex	= 1;
						}
					}
					else
					{
						if( ( y % 2 ) == 0 )
						{
							setIndex	= 2;
						}
						else
						{
							setIndex	= 0;
						}
					}
					
					tileObj.SetIndex( setIndex );
					
					Vector3 objLocalPos = convertGridPosToLocalPos( new Grid( x, y ) );
					// Z falls by 0.001 per index, giving each tile a distinct depth; the transform
					// is written only when x, y or z differ.
					float objectZ	= indexByGrid * -0.001f;
					
					Vector3 calcPos	= tileObj.transform.localPosition;
					
					if( !calcPos.x.Equals( objLocalPos.x ) || !calcPos.y.Equals( objLocalPos.y ) || !calcPos.z.Equals( objectZ ) )
					{
						calcPos.x	= objLocalPos.x;
						calcPos.y	= objLocalPos.y;
						calcPos.z	= objectZ;
						tileObj.transform.localPosition = calcPos;
					}
				}
			}
		}
		
		protected override int getObjectIndexByGrid( Grid _grid )
		{
			int objIndex	= base.getObjectIndexByGrid( _grid );
			
			if( _grid.X < m_gridSize.X && _grid.Y < m_gridSize.Y )
			{
				objIndex	= _grid.X * m_gridSize.Y + _grid.Y;
			}
			
			return objIndex;
		}
		#endregion
		
		#endregion
	}
}
