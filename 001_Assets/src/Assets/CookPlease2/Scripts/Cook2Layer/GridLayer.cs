using UnityEngine;
using System.Collections.Generic;
using Cook2;

/// <summary>
/// Base for layers showing one pooled object per grid cell. Objects move between m_objectPool
/// (inactive) and m_usedObjectList (active).
/// </summary>
public class GridLayer : BaseLayer
{
	#region Variables
	//===========================================================
	protected	Grid	m_gridSize = new Grid(0,0);							//grid사이즈

	protected	List<BaseObject>	m_objectPool = new List<BaseObject>();
	//===========================================================
	protected	List<BaseObject>	m_usedObjectList = new List<BaseObject>();			//활성화되어있는 오브젝트 리스트
	#endregion

	public override void Awake()
	{
		base.Awake();

		m_objectPool.Clear();
		m_usedObjectList.Clear();
	}

	public override void Initialize()
	{	
		BaseObject[] _list = gameObject.GetComponentsInChildren<BaseObject>();
		if( null != _list && 0 < _list.Length )
		{		
			for( int i = 0 ; i < _list.Length ; ++i )
			{
				// The TileSelectGrid child is left out of the pool and keeps its active state.
				if( _list[i].name.Equals("TileSelectGrid"))
					continue;
				m_objectPool.Add(_list[i]);
				_list[i].gameObject.SetActive(false);
			}
		}

		DispatchEvent( new BaseEvent( "initialize", gameObject ));
	}

	public override void Clear()
	{
		base.Clear();
		
		// The size goes to zero first, so a subclass resetObjectList may already return used
		// objects to the pool. The loop below returns whatever remains, with ID 0 and inactive.
		SetGridSize(Grid.Zero() );

		if( m_usedObjectList.Count > 0 )
		{
			for(int i = 0 ; i < m_usedObjectList.Count ; ++i)
			{
				var _object = m_usedObjectList[i];
				_object.SetID(0);
				if (_object.gameObject.activeInHierarchy)
					_object.gameObject.SetActive(false);
				
				m_objectPool.Add(_object);
			}
			m_usedObjectList.Clear();
		}
	}
	
	/// <summary>
	/// 그리드 사이즈 설정
	/// </summary>
	/// <param name="_grid">_grid</param>
	public virtual void SetGridSize(Grid _grid)
	{
		// Only a changed size triggers any work. resetObjectList must run before updateObjects, so
		// positions are applied to the final object list.
		if(!m_gridSize.Equals(_grid))
		{
			m_gridSize = _grid;

			resetObjectList();
			updateObjects();
		}
	}

	/// <summary>
	/// 사용 오브젝트 리스트 얻기
	/// </summary>
	public List<BaseObject> GetUsedObjectList()
	{
		// Returns the live list, so changes made by callers affect this layer.
		return m_usedObjectList;
	}

	/// <summary>
	/// 그리드 사이즈 얻기
	/// </summary>
	public Grid GetGridSize()
	{
		return m_gridSize;
	}
	
	public Vector3 GetObjLocalPosByGrid(Grid _grid)
	{
		Vector3 _result = new Vector3();
		int _objectIndex = getObjectIndexByGrid(_grid);
        
		// An index outside the used list yields the zero vector, which cannot be told apart from
		// an object placed at the origin.
		if( 0 <= _objectIndex && _objectIndex < m_usedObjectList.Count )
		{
			var obj = m_usedObjectList[_objectIndex];
			_result = obj.transform.localPosition;
		}
		
		return _result;
	}
	
	public Vector3 GetObjWorldPosByGrid(Grid _grid)
	{
		Vector3 _result = new Vector3();
		int _objectIndex = getObjectIndexByGrid(_grid);
		
		if( 0 <= _objectIndex && _objectIndex < m_usedObjectList.Count )
			_result = m_usedObjectList[_objectIndex].transform.position;
		
		return _result;
	}
	
	//----------------------------------------------------------------------------
	/// <summary>
	/// 터치한 좌표에 해당하는 오브젝트를 리턴
	/// </summary>
	/// <param name="_touchPos">터치좌표</param>
	public virtual BaseObject GetIntersectObject(Vector2 _touchPos)
	{
		BaseObject _result = null;
		return _result;
	}
	
	public virtual void SetObjectIDByGrid(uint _id, Grid _grid, ObjectDirection _direction = ObjectDirection.Front_Left, ulong _uniqueID = 0 )
	{
	}
	
	//----------------------------------------------------------------------------
	/// <summary>
	/// 그리드 사이즈에 따른 오브젝트들을 조절해준다.
	/// </summary>
	protected virtual void updateObjects()
	{
		if(m_usedObjectList.Count <= 0 && m_objectPool.Count <= 0)
			return;
	}
	
	
	/// <summary>
	/// 현재 그리드로 변경하기 위해 필요로한 타일을 설정해준다.
	/// 타일의 숫자가 맞지 않을 때 재처리를 해준다.
	/// </summary>
	protected virtual void resetObjectList()
	{
		if(m_usedObjectList.Count <= 0 && m_objectPool.Count <= 0)
			return;
	}

	//-------------------
	//   그리드 정보
	//-------------------
	/// <summary>
	/// 그리드 위치에 따른 오브젝트의 인덱스를 반환한다.(1차원)
	/// virutal로 설정하여 반드시!! 재정의하여 사용해야 한다.
	/// </summary>
	/// <param name="_grid">그리드 위치</param>
	protected virtual int getObjectIndexByGrid(Grid _grid)
	{
		// -1 means no object. Callers check the range before indexing.
		int _resultIndex = -1;
		return _resultIndex;
	}
	
	public Vector3 convertGridPosToLocalPos(Grid _gridPos)
	{
		Vector3 _result = new Vector3(0,0,0);

		// A grid outside the current size yields the zero vector. Each Y step moves +84 in x and
		// -28 in y, each X step moves -84 in x and -28 in y, plus a fixed -28 in y. Example: (1,2)
		// gives x 84 and y -112.
		if( 0 <= _gridPos.X && _gridPos.X < m_gridSize.X && 0 <= _gridPos.Y && _gridPos.Y < m_gridSize.Y )
		{
			_result.x = _gridPos.Y * 84 - _gridPos.X * 84;
			_result.y = -_gridPos.Y * 28 - _gridPos.X * 28 - 28;
		}

		
		return _result;
	}


	/// <summary>
	/// 지정된 그리드 인덱스에 오브젝트가 있는지 검사를 하며 있을 시 그 오브젝트의 크기를 뽑아낸다.
	/// </summary>
	protected virtual float CheckDisposedObjectOnGrid(int x, int y)
	{
		return 0;
	}
	
	
	public virtual float CheckDisposedObjectDepth(int x, int y)
	{
		float _result = CheckDisposedObjectOnGrid( x, y );
		return _result;
	}
	
	public virtual BaseObject CheckDisposedObject(int x, int y)
	{
		return null;
	}
}
