/*
 * Places pooled objects on a grid, records which cells each placed object covers, and sets the
 * depth order used for drawing and lookup. DisposeObject and SetObjectIDByGrid move objects from
 * m_objectPool into m_usedObjectList. resetObjectList sends any used object whose ID is 0 back to
 * the pool. SortingObjectsDepth then rebuilds the cell map m_disposedGridList and sets z values
 * and sibling order. The cell lookups, empty-cell search and click picking read that map, so they
 * reflect the last sort. Rollback, SetObjectIDByGrid, updateObjects and the layer "change" event
 * each run resetObjectList and then SortingObjectsDepth.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using Cook2;

/// <summary>
/// One cell entry in the cell map. m_Part is 1 for the first cell an object claims in a sort and 2
/// for each further cell of the same object.
/// </summary>
public class DisposeObjectInfo
{
	public BaseObject m_Object;
	public int m_Part = 1; // allocate two and more memory 
}

public class ObjectLayer : GridLayer
{
	/// <summary>
	/// Maps each covered cell to its occupant. It is cleared and rebuilt on every
	/// SortingObjectsDepth, and an object later in sort order replaces an earlier one on a shared
	/// cell.
	/// </summary>
	protected Dictionary<Grid, DisposeObjectInfo> m_disposedGridList = new Dictionary<Grid, DisposeObjectInfo>();

#region Public Method
	public override void Awake()
	{
		base.Awake();

		m_layerType = LayerType.Grid;
	}

	public override void Start()
	{
		base.Start();

		// The change listener is added only if LayerManager exists by Start; otherwise layer
		// changes never trigger a resort here.
		if (LayerManager.Instance != null)
		{
			LayerManager.Instance.AddEventListener("change", this.onChangeLayer);
		}
	}

	/// <summary>
	/// True when an empty spot fits the object's footprint and the pool still has an object to hand
	/// out.
	/// </summary>
	public bool HasValidDispostionByObjectID(uint _id)
	{
		bool valid = false;

		if (hasDispostionGridByID(_id) == true &&
			0 < m_objectPool.Count)
		{
			valid = true;
		}

		return valid;
	}

	/// <summary>
	/// Looks up each used object's category in the table; the result keeps m_usedObjectList order.
	/// </summary>
	public List<BaseObject> GetObjectListByCategory(ObjectCategory _category)
	{
		List<BaseObject> objList = new List<BaseObject>();

		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			if (Single.Table.GetObjectInfo(m_usedObjectList[i].GetID()).Category.Equals(_category))
			{
				objList.Add(m_usedObjectList[i]);
			}
		}
		return objList;
	}

	/// <summary>
	/// Takes the first pooled object, activates it and sets the ID. If the ID did not take, the
	/// object goes through RollbackDisposeObject and null is returned. The object gets no grid cell
	/// here and is not sorted, so the caller must place it. The object must be placed before the
	/// next resort.
	/// </summary>
	public virtual BaseObject DisposeObject(uint _id)
	{
		BaseObject obj = null;

		if (hasDispostionGridByID(_id) == true &&
			0 < m_objectPool.Count)
		{
			obj = m_objectPool[0];
			m_objectPool.Remove(obj);
			if (obj.gameObject.activeInHierarchy == false)
			{
				obj.gameObject.SetActive(true);
			}
			obj.SetID(_id);

			if (obj.GetID().Equals(_id) == true)
			{
				m_usedObjectList.Add(obj);

				// 의자 전처리
				ObjectInfo objInfo = Single.Table.GetObjectInfo(_id);
				// Chairs get a second pooled object as a backrest. Its bundle name is the resource
				// file name plus "_b", for example ".../Chair_01.prefab" gives "Chair_01_b". The
				// backrest is taken only if that bundle exists and the pool still holds another
				// object.
				if (objInfo.Category.Equals(ObjectCategory.Chair) ||
					objInfo.ResourcePathByObject.Contains("/Chair"))
				{
					StringBuilder fileName = new StringBuilder();
					fileName.Append(System.IO.Path.GetFileNameWithoutExtension(objInfo.ResourcePathByObject));
					fileName.Append("_b");

					AssetBundleInfo info = Single.Table.GetBundleInfoToResourceName(fileName.ToString());
					if (info != null &&
						0 < m_objectPool.Count)
					{
						SpineObject backrestObject = (m_objectPool[0] as SpineObject);
						if (backrestObject != null)
						{
							m_objectPool.Remove(backrestObject);
							m_usedObjectList.Add(backrestObject);
							if (backrestObject.gameObject.activeInHierarchy == false)
							{
								backrestObject.gameObject.SetActive(true);
							}
							backrestObject.SetExtensionType(ObjectExtensionType.Chair);
							backrestObject.SetID(_id);

							(obj as SpineObject).SetLinkedObject(backrestObject);
						}
					}
				}
			}
			else
			{
				this.RollbackDisposeObject(obj);
				obj = null;
			}
		}

		return obj;
	}

	/// <summary>
	/// Zeroes the ID of the object and of its linked backrest and unlinks them. resetObjectList
	/// then returns every zero-ID object to the pool, and the depths are rebuilt.
	/// </summary>
	public virtual void RollbackDisposeObject(BaseObject _object)
	{
		if (m_usedObjectList.Contains(_object) == true)
		{
			_object.SetID(0);
			if ((_object is SpineObject) &&
				(_object as SpineObject).GetLinkedObject() != null)
			{
				(_object as SpineObject).GetLinkedObject().SetID(0);
				(_object as SpineObject).SetLinkedObject(null);
			}
			this.resetObjectList();
			this.SortingObjectsDepth();
		}
	}

	/// <summary>
	/// Clears the IDs like RollbackDisposeObject and also resets the backrest extension to None. It
	/// neither returns objects to the pool nor resorts, so the caller must run resetObjectList and
	/// SortingObjectsDepth after restoring everything.
	/// </summary>
	public virtual void RollbackDisposeObjectForRestoreAll(BaseObject _object)
	{
		if (m_usedObjectList.Contains(_object) == true)
		{
			_object.SetID(0);
			if ((_object is SpineObject) &&
				(_object as SpineObject).GetLinkedObject() != null)
			{
				(_object as SpineObject).GetLinkedObject().SetID(0);

				if((_object as SpineObject).GetLinkedObject() is SpineObject)
				{
					((_object as SpineObject).GetLinkedObject() as SpineObject).SetExtensionType(ObjectExtensionType.None);
				}
				(_object as SpineObject).SetLinkedObject(null);
			}
		}
	}

	public void SortingObjectsDepth()
	{
		// With nothing placed, only the cell map is cleared.
		if (m_usedObjectList == null ||
			m_usedObjectList.Count <= 0)
		{
			m_disposedGridList.Clear();
			return;
		}

		// Sibling order follows grid-position order; the diagonal pass at the end relies on this.
		m_usedObjectList.Sort(new Sorter.SortObjectByGridPosASC());
		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			m_usedObjectList[i].transform.SetSiblingIndex(i);
		}

		m_disposedGridList.Clear();
		List<BaseObject> copyObjectList = new List<BaseObject>();

		// Chair extension pieces and effects are left out, so they get no depth from the footprint
		// and claim no cells.
		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			if (!((m_usedObjectList[i] is SpineObject) && (m_usedObjectList[i] as SpineObject).IsChairExtensionObject()) && //의자 하단 좌판 사전제외 제외
				!((m_usedObjectList[i] is SpineObject) && (m_usedObjectList[i] as SpineObject).GetExtensionType().Equals(ObjectExtensionType.Effect))) //이펙트 제외
			{
				copyObjectList.Add(m_usedObjectList[i]);
			}
		}

		BaseObject prevObject = null;
		List<Grid> duplicateGridList = new List<Grid>();

		for (int i = 0; i < copyObjectList.Count; i++)
		{
			if (!((copyObjectList[i] is SpineObject) && (copyObjectList[i] as SpineObject).IsChairExtensionObject()) && //의자 하단 좌판 사전제외 제외
				!((copyObjectList[i] is SpineObject) && (copyObjectList[i] as SpineObject).GetExtensionType().Equals(ObjectExtensionType.Effect)))
			{
				Grid grid = copyObjectList[i].GetCurrentGrid();

				ObjectInfo objInfo = Single.Table.GetObjectInfo(copyObjectList[i].GetID());

				float correntDepth = 0.00f;
				Vector3 objPos = copyObjectList[i].GetLocalPos();
				// The two -1 factors cancel, so the base depth is y × 0.0036; for example, y = 10
				// gives z = 0.036.
				correntDepth = (objPos.y * 0.036f * -1.00f) * -1.00f * 0.1f; // (item value - before value) * -1.00f * scale
				
				// Doors start from depth 0 before the footprint adjustments.
				if (objInfo.Category == ObjectCategory.Door)
				{
					correntDepth = 0.0f;
				}

				ObjectDirection objDirection = copyObjectList[i].GetDirection();
				int diffAbs = Mathf.Abs(objInfo.GridSize.X - objInfo.GridSize.Y);

				// Square footprints of at least 2×2 add 0.0005 × X, so a 2×2 footprint adds 0.001.
				// A side difference of 1 with both sides at least 2 adds 0.005, for example 2×3. A
				// difference of 2 or more adds 0.036 and queues a neighbour cell to be pulled
				// forward. A 1×2 footprint gets no extra.
				if (0 < diffAbs) //Width not uses for 1 Unit
				{
					if (diffAbs < 2)
					{
						if (2 <= objInfo.GridSize.X && 2 <= objInfo.GridSize.Y)
						{
							correntDepth += (0.001f *5);
						}
					}
					else
					{
						correntDepth += 0.036f;

						// The longer side and the facing decide which neighbour is queued.
						// Directions not named in the switch keep isSkipToLeft false.
						bool isSkipToLeft = false;
						int diffCount = diffAbs;
						if (objInfo.GridSize.X < objInfo.GridSize.Y)
						{
							switch (objDirection)
							{
								case ObjectDirection.Front_Right:
								case ObjectDirection.Rear_Left:
									isSkipToLeft = true;
									break;
								case ObjectDirection.Front_Left:
								case ObjectDirection.Rear_Right:
									isSkipToLeft = false;
									break;
							}
						}
						else
						{
							switch (objDirection)
							{
								case ObjectDirection.Front_Right:
									isSkipToLeft = false;
									break;
								case ObjectDirection.Rear_Left:
									isSkipToLeft = false;
									break;
								case ObjectDirection.Rear_Right:
								case ObjectDirection.Front_Left:
									isSkipToLeft = true;
									break;
							}
						}

						// Example: anchor (5,5), a 1×3 footprint facing Front_Right gives diff 2
						// and skips left, queuing cell (3,6). The same cell is queued diffAbs
						// times, so whatever sits there is later moved by 0.036 per entry.
						Grid nextPos = grid;
						if(isSkipToLeft == true)
						{
							nextPos.X -= diffAbs;
							nextPos.Y += 1;
						}
						else
						{
							nextPos.X += 1;
							nextPos.Y -= diffAbs;
						}

						for (int d = 0; d < diffCount; d++)
						{
							duplicateGridList.Add(nextPos);
						}
					}
				}
				else
				{
					if (2 <= objInfo.GridSize.X && 2 <= objInfo.GridSize.Y)
					{
						correntDepth += (0.0005f * (objInfo.GridSize.X));
					}
				}

				objPos.z = correntDepth;
				copyObjectList[i].SetLocalPos(objPos);

				// Front_Right and Rear_Left swap the footprint sides. Cells are claimed from the
				// anchor toward lower X and Y. Example: anchor (4,4) with 2×1 facing Front_Left
				// covers (4,4) and (3,4), while Front_Right covers (4,4) and (4,3).
				int width = objInfo.GridSize.X;
				int height = objInfo.GridSize.Y;
				if ((copyObjectList[i].GetDirection() == ObjectDirection.Front_Right) ||
					(copyObjectList[i].GetDirection() == ObjectDirection.Rear_Left))
				{
					int temp = width;
					width = height;
					height = temp;
				}

				for (int w = 0; w < width; w++)
				{
					for (int h = 0; h < height; h++)
					{
						Grid pos = new Grid(grid.X - w, grid.Y - h);
						if (m_disposedGridList.ContainsKey(pos) == false)
						{
							DisposeObjectInfo disInfo = new DisposeObjectInfo();
							if (copyObjectList[i] == prevObject)
							{
								disInfo.m_Part = 2;
							}

							disInfo.m_Object = copyObjectList[i];
							m_disposedGridList.Add(pos, disInfo);
						}
						else
						{
							m_disposedGridList[pos] = null;
							DisposeObjectInfo disInfo = new DisposeObjectInfo();
							if (copyObjectList[i] == prevObject)
							{
								disInfo.m_Part = 2;
							}

							disInfo.m_Object = copyObjectList[i];
							m_disposedGridList[pos] = disInfo;
						}
						prevObject = copyObjectList[i];
					}
				}
			}
		}

		// Uses the cell map just built to find each queued cell's occupant and lowers its z by
		// 0.036 per entry. Cells with no occupant are skipped.
		while(0 < duplicateGridList.Count)
		{
			Grid checkPos = duplicateGridList[0];
			duplicateGridList.RemoveAt(0);

			int duplicateIndex = getObjectIndexByGrid(checkPos);
			if(0 <= duplicateIndex)
			{
				Vector3 objPos = m_usedObjectList[duplicateIndex].transform.localPosition;
				objPos.z -= 0.036f;
				m_usedObjectList[duplicateIndex].SetLocalPos(objPos);
			}
		}
		duplicateGridList.Clear();
		duplicateGridList = null;


		// 높이순으로 Z축값 만들고, 같은 Z축값일때 속해있는 시블링 인덱스로 깊이 처리
		for(int index = 1; index < ((Single.User.MapGridSize.X - 1) * 2); index++)
		{
			List<BaseObject> parts = new List<BaseObject>();
			for (int i = 0; i < m_usedObjectList.Count; i++)
			{
				BaseObject tObj = m_usedObjectList[i];
				Grid pos = tObj.GetCurrentGrid();
				if((pos.X + tObj.GetCurrentGrid().Y).Equals(index))
				{
					parts.Add(tObj);
				}
			}

			if(1 < parts.Count)
			{
				parts.Sort(new Sorter.SortObjectBySiblingIndexASC());
				int adjustIndex = parts.Count;
				while (0 < parts.Count)
				{
					adjustIndex--;
					BaseObject tObj = parts[parts.Count - 1];
					parts.Remove(tObj);

					Vector3 pos = tObj.transform.localPosition;
					pos.z -= ((adjustIndex) * 0.0001f); // index * 0.0001f -> MaxDepth : 0.99
					tObj.SetLocalPos(pos);
				}
			}
			parts.Clear();
		}
	}
#endregion

	/// <summary>
	/// Returns the z of the object mapped to (x, y), or 0 when the cell is not mapped. The value
	/// comes from the cell map, so it matches the last sort.
	/// </summary>
	protected override float CheckDisposedObjectOnGrid(int x, int y)
	{
		base.CheckDisposedObjectOnGrid(x, y);

		if (m_disposedGridList != null &&
			0 < m_disposedGridList.Count)
		{
			foreach (Grid pos in m_disposedGridList.Keys)
			{
				if ((pos.X == x) &&
					(pos.Y == y))
				{
					float z = m_disposedGridList[pos].m_Object.GetLocalPos().z;
					return z;
				}
			}
		}

		return 0.0f;
	}

	/// <summary>
	/// Returns the object mapped to (x, y) by the last sort, or null.
	/// </summary>
	public override BaseObject CheckDisposedObject(int x, int y)
	{
		base.CheckDisposedObjectOnGrid(x, y);

		if (m_disposedGridList != null &&
			0 < m_disposedGridList.Count)
		{
			foreach (Grid pos in m_disposedGridList.Keys)
			{
				if ((pos.X == x) &&
					(pos.Y == y))
				{
					return m_disposedGridList[pos].m_Object;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Acts only when no object maps to _grid and the pool is not empty; otherwise nothing changes.
	/// The object is placed at the cell's local position with the given grid and direction. It is
	/// then reset and resorted, so the cell map includes it at once.
	/// </summary>
	public override void SetObjectIDByGrid(uint _id, Grid _grid, ObjectDirection _direction, ulong _uniqueID = 0)
	{
		int index = getObjectIndexByGrid(_grid);
		if (index == -1 &&
			0 < m_objectPool.Count)
		{
			BaseObject obj = m_objectPool[0];
			m_objectPool.Remove(obj);
			if (obj.gameObject.activeInHierarchy == false)
			{
				obj.gameObject.SetActive(true);
			}
			obj.SetID(_id);

			if (obj.GetID().Equals(_id) == true)
			{
				m_usedObjectList.Add(obj);

				// The object was just appended, so this is the last index.
				index = m_usedObjectList.IndexOf(obj);

				m_usedObjectList[index].SetCurrentGrid(_grid);
				m_usedObjectList[index].SetDirection(_direction);

				Vector3 targetPos = convertGridPosToLocalPos(_grid);
				if (m_usedObjectList[index].GetLocalPos().Equals(targetPos) == false)
				{
					m_usedObjectList[index].SetLocalPos(targetPos);
				}

				resetObjectList();
				SortingObjectsDepth();
			}
			else
			{
				this.RollbackDisposeObject(obj);
			}
		}
	}

	/// <summary>
	/// A direct key lookup; null when the cell is not covered.
	/// </summary>
	public BaseObject GetDisposeObjectByGrid(Grid _grid)
	{
		BaseObject p = null;

		if (m_disposedGridList != null &&
			m_disposedGridList.ContainsKey(_grid) == true)
		{
			p = m_disposedGridList[_grid].m_Object;
		}

		return p;
	}

	// 오브젝트 클릭 처리(그림자랑 겹쳤을때 클릭처리)
	public override BaseObject GetIntersectObject(Vector2 _touchPos)
	{
		BaseObject obj = null;

		List<BaseObject> objList = new List<BaseObject>();
		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			if (m_usedObjectList[i].IsIntersect(_touchPos))
			{
				objList.Add(m_usedObjectList[i]);
			}
		}

		if (objList.Count > 0)
		{
			objList.Sort(new Sorter.SortObjectByGridPosASC());
			if (objList[0].GetCurrentGrid().IsDisposting())
			{
				obj = objList[0];
			}
			else
			{
				obj = objList[objList.Count - 1];
			}
		}

		return obj;
	}
	
	public void ResetObjectList()
	{
		resetObjectList();
	}

	/// <summary>
	/// After the base reset, every used object with ID 0 is deactivated and appended to the pool.
	/// DisposeObject takes from the front of the pool, so returned objects are reused last.
	/// </summary>
	protected override void resetObjectList()
	{
		base.resetObjectList();

		List<BaseObject> appendChildList = new List<BaseObject>();
		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			if (m_usedObjectList[i].GetID() == 0)
			{
				appendChildList.Add(m_usedObjectList[i]);
			}
		}

		while (0 < appendChildList.Count)
		{
			BaseObject p = appendChildList[0];
			appendChildList.Remove(p);
			if (p.gameObject.activeInHierarchy == true)
			{
				p.gameObject.SetActive(false);
			}
			m_usedObjectList.Remove(p);

			m_objectPool.Add(p);
		}
	}

	/// <summary>
	/// The cell map overrides the base result, so any cell covered by an object resolves to that
	/// object's index. The result is -1 if the object is not in the used list.
	/// </summary>
	protected override int getObjectIndexByGrid(Grid _grid)
	{
		int index = base.getObjectIndexByGrid(_grid);

		if (m_disposedGridList.ContainsKey(_grid) == true)
		{
			BaseObject obj = m_disposedGridList[_grid].m_Object;
			index = m_usedObjectList.IndexOf(obj);
		}
		return index;
	}

	/// <summary>
	/// Lists cells inside m_gridSize missing from the cell map, X outer and Y inner, so the first
	/// entry has the lowest X and then the lowest Y.
	/// </summary>
	public List<Grid> GetEmptyGrid()
	{
		List<Grid> emptyPosList = new List<Grid>();

		for (int x = 0; x < m_gridSize.X; x++)
		{
			for (int y = 0; y < m_gridSize.Y; y++)
			{
				Grid pos = new Grid(x, y);

				if (m_disposedGridList.ContainsKey(pos) == false)
				{
					emptyPosList.Add(pos);
				}
			}
		}

		return emptyPosList;
	}

	/// <summary>
	/// Checks each empty cell in turn as the lowest corner of an X×Y or Y×X rectangle reaching
	/// toward higher X and Y. The first fully empty rectangle returns true. Example: a 2×3 object
	/// at (2,2) needs (2..3, 2..4) or the rotated (2..4, 2..3). Each test scans the list, so the
	/// cost rises quickly with the number of free cells.
	/// </summary>
	protected bool hasDispostionGridByID(uint _id)
	{
		bool result = false;

		ObjectInfo objInfo = Single.Table.GetObjectInfo(_id);
		List<Grid> emptyGridList = new List<Grid>();
		// When the table returns an entry with another ID, no cells are collected.
		if (objInfo.ID.Equals(_id) == true)
		{
			emptyGridList = GetEmptyGrid();
		}

		if (objInfo.GridSize.X * objInfo.GridSize.Y <= emptyGridList.Count)
		{
			while (0 < emptyGridList.Count)
			{
				Grid gridPos = emptyGridList[0];
				bool exist = true;

				for (int x = 0; x < objInfo.GridSize.X; x++)
				{
					for (int y = 0; y < objInfo.GridSize.Y; y++)
					{
						Grid search = new Grid(gridPos.X + x, gridPos.Y + y);
						if (emptyGridList.Contains(search) == false)
						{
							exist = false;
						}
					}
				}

				if (exist == true)
				{
					emptyGridList.Clear();
					result = true;
					return result;
				}

				exist = true;
				for (int y = 0; y < objInfo.GridSize.Y; y++)
				{
					for (int x = 0; x < objInfo.GridSize.X; x++)
					{
						Grid search = new Grid(gridPos.X + y, gridPos.Y + x);
						if (emptyGridList.Contains(search) == false)
						{
							exist = false;
						}
					}
				}

				if (exist == true)
				{
					emptyGridList.Clear();
					result = true;
					return result;
				}

				emptyGridList.Remove(gridPos);
			}
		}
		return result;
	}

	/// <summary>
	/// Reset comes before the sort so that objects freed by the base update are pooled before the
	/// cell map is rebuilt.
	/// </summary>
	protected override void updateObjects()
	{
		base.updateObjects();
		this.resetObjectList();
		this.SortingObjectsDepth();
	}

	protected void onChangeLayer(BaseEvent _event)
	{
		this.resetObjectList();
		this.SortingObjectsDepth();
	}
}
