using UnityEngine;
using System.Collections.Generic;
using Cook2;

public class FloorLayer : GridLayer
{
	#region Variables
	/// <summary>
	/// 바닥ID
	/// </summary>
	private uint	m_floorID;
	#endregion

	public override void Awake()
	{
		base.Awake();

		m_floorID = 0;
		m_layerType = LayerType.Grid;
	}

	/// <summary>
	/// Only TileObject children are pooled. Awake empties the pool first, so index i is the tile
	/// just added.
	/// </summary>
	public override void Initialize()
	{	
		TileObject[] _tileList = gameObject.GetComponentsInChildren<TileObject>();
		if( 0 < _tileList.Length )
		{
			for( int i = 0 ; i < _tileList.Length ; ++i )
			{
				m_objectPool.Add(_tileList[i]);
				m_objectPool[i].gameObject.SetActive(false);
			}
		}

		DispatchEvent( new BaseEvent( "initialize", gameObject ));
	}

	public override void Clear()
	{
		base.Clear();
		SetFloorID(0);
		SetGridSize( new Grid(0,0));
	}
	
	/// <summary>
	/// 바닥 ID 설정
	/// </summary>
	/// <param name="_id">_id</param>
	public void SetFloorID(uint _id)
	{
		// 플로어 id를 항상 받아서 셋팅해준다. ( 상점에서 사용하기 떄문에 )
		m_floorID = _id;
		// Only tiles whose ID differs are reassigned. RefreshFloor reassigns every tile
		// regardless.
		for( int i = 0 ; i < m_usedObjectList.Count ; ++i)
		{
			if( !m_usedObjectList[i].GetID().Equals(m_floorID) )
			{
				m_usedObjectList[i].SetID(m_floorID);
			}
		}
	}

	public void RefreshFloor()
	{
		for( int i = 0 ; i < m_usedObjectList.Count ; ++i)
		{
			m_usedObjectList[i].SetID(m_floorID);
		}
	}
	
	/// <summary>
	/// 바닥 ID 얻기
	/// </summary>
	/// <returns>FloorID를 리턴</returns>
	public uint GetFloorID()
	{
		return m_floorID;
	}
	
	
	/// <summary>
	/// 현재 그리드로 변경하기 위해 필요로한 타일을 설정해준다.
	/// 타일의 숫자가 맞지 않을 때 재처리를 해준다.
	/// </summary>
	protected override void resetObjectList()
	{
		base.resetObjectList();

		// Brings the used count to X*Y. A surplus is returned from the front of the used list to
		// the pool, with ID 0 and hidden. A shortfall is taken from the front of the pool, shown,
		// and given the floor ID. Example: a 3x3 grid with 4 tiles in use moves 5 from the pool.
		if( m_usedObjectList.Count != (m_gridSize.X * m_gridSize.Y))
		{
			int _sizeSub = (m_gridSize.X * m_gridSize.Y) - m_usedObjectList.Count;
			while( _sizeSub != 0 )
			{
				if( _sizeSub < 0 && m_usedObjectList.Count > 0 )
				{
					BaseObject _tempObject = m_usedObjectList[0];
					m_usedObjectList.Remove(_tempObject);
					m_objectPool.Add(_tempObject);
					_tempObject.SetID(0);
					_tempObject.gameObject.SetActive(false);
					++_sizeSub;
				}
				else if( m_objectPool.Count > 0 )
				{
					BaseObject _tempObject = m_objectPool[0];
					m_objectPool.Remove(_tempObject);
					_tempObject.gameObject.SetActive(true);
					_tempObject.SetID( m_floorID );
					m_usedObjectList.Add(_tempObject);

					--_sizeSub;
				}
			}
		}
	}
	
	//----------------------------------------------------------------------------
	/// <summary>
	/// 타일 오브젝트들을 업데이트 해준다.
	/// </summary>
	protected override void updateObjects()
	{
		base.updateObjects();

		float _order = 0;
		for(int i = 0 ; i < m_gridSize.X ; ++i )
		{
			for(int j = 0 ; j < m_gridSize.Y; j++)
			{
				// Row-major by X, the same formula as getObjectIndexByGrid. On a 5x5 grid, (2,3)
				// gives 13.
				int _index = (i*m_gridSize.Y + j);

				if( null == m_usedObjectList || m_usedObjectList.Count == 0 )
					continue;
				
				if( _index >= m_usedObjectList.Count  )
					continue;
				
				TileObject _object = m_usedObjectList[_index] as TileObject;

				short _tempIndex = 0;
				
				// The tile variant follows the parity of i and j: both even 3, even/odd 1,
				// odd/even 2, both odd 0. This alternates the tiles across the grid.
				if( i % 2 == 0)
				{
					if( j % 2 == 0 )
					{
						_tempIndex = 3;
					}
					else
					{
						_tempIndex = 1;
					}
				}
				else
				{
					if(j %2 == 0 )
					{
						_tempIndex = 2;
					}
					else
					{
						_tempIndex = 0;
					}
				}

				_object.SetIndex(_tempIndex);
				
				Vector3 _tempPos = convertGridPosToLocalPos(new Grid(i,j));
				
				// Depth grows more negative with the index. Index 13 gives z -0.013, so each tile
				// gets a distinct z.
				_order = _index * -0.001f; //화면에 보이는 오브젝트가 10000개 이상일일 거의 없으니깐 . 최대 갯수의 따른 조정이 필요도 할듯하다.

				// _tempPo는 object의 localPosition이다. 즉 이부분이 객체를 삼차원 공간에 배치하는 것이다
				if(!_object.transform.localPosition.x.Equals(_tempPos.x) || !_object.transform.localPosition.y.Equals(_tempPos.y) || !_object.transform.localPosition.z.Equals(_order))
				{
					_tempPos.x 		= _tempPos.x;
					_tempPos.y		= _tempPos.y;
					_tempPos.z 		= _order;
					_object.transform.localPosition = _tempPos;
				}
			}
		}
	}

	
	/// <summary>
	/// 그리드 위치에 따른 오브젝트의 인덱스를 반환한다.(1차원)
	/// </summary>
	/// <param name="_grid">그리드 위치</param>
	protected override int getObjectIndexByGrid(Grid _grid)
	{
		int _resultIndex = base.getObjectIndexByGrid(_grid);

		//그리드의 위치에 따른 인덱스를 계산한다.
		if( _grid.X < m_gridSize.X && _grid.Y < m_gridSize.Y )
		{
			_resultIndex = (_grid.X * m_gridSize.Y) + _grid.Y;
		}
		
		return _resultIndex;
	}
}
