/*
 * Keeps one wall piece for each non-origin cell along the two zero edges of the grid, and all
 * pieces show one wall ID. Initialize pools and hides the active WallObject children.
 * resetObjectList sets the number of pieces in use to (X−1)+(Y−1), and updateObjects places them
 * on those edges. Both do nothing unless the floor being shown is BFloor1; while visiting a friend
 * this is the friend's floor. Clear returns every piece to the pool and sets the grid to 0×0.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2;

public class WallLayer : GridLayer
{
	/// <summary>
	/// The ID given to every piece; pieces taken from the pool later get it as well.
	/// </summary>
	private uint m_WallID;

	public override void Awake()
	{
		base.Awake();
		m_WallID = 0;
		m_layerType = LayerType.Grid;
	}

	/// <summary>
	/// GetComponentsInChildren is called without includeInactive, so only active WallObject
	/// children enter the pool. The "initialize" event is sent even when none are found.
	/// </summary>
	public override void Initialize()
	{
		WallObject[] objects = this.gameObject.GetComponentsInChildren<WallObject>();
		if (0 < objects.Length)
		{
			for (int i = 0; i < objects.Length; i++)
			{
				m_objectPool.Add(objects[i]);
				m_objectPool[i].gameObject.SetActive(false);
			}
		}

		base.DispatchEvent(new BaseEvent("initialize", this.gameObject));
	}

	public override void Clear()
	{
		base.Clear();

		// Each piece gets ID 0 and is hidden before the list is emptied, so the pool holds every
		// piece again.
		for (int i = 0; i < m_usedObjectList.Count; ++i)
		{
			m_usedObjectList[i].SetID(0);
			m_objectPool.Add(m_usedObjectList[i]);
			m_usedObjectList[i].gameObject.SetActive(false);
		}
		m_usedObjectList.Clear();
		SetGridSize(new Grid(0, 0));
	}

	/// <summary>
	/// Stores the ID first so pieces pulled in by later resets match, then updates only the pieces
	/// whose ID differs.
	/// </summary>
	public void SetWallID(uint _id)
	{
		m_WallID = _id;
		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			if (m_usedObjectList[i].GetID().Equals(m_WallID) == false)
			{
				m_usedObjectList[i].SetID(m_WallID);
			}
		}
	}

	public uint GetWallID()
	{
		return m_WallID;
	}

	protected override void resetObjectList()
	{
		if( Single.User.IsVisitFriend() )
		{
			if( Single.User.m_eCurFriendFloor != Cook2Network.CobjectLocation.BFloor1 ) //방문중일때 1층이 아닌경우
				return;
		}
		else
		{
			if( Single.User.m_eCurFloor != Cook2Network.CobjectLocation.BFloor1 ) //현재 1층이 아닌경우
				return;
		}

		base.resetObjectList();

		// Target count example: a 6×4 grid needs 5 + 3 = 8 pieces. Extra pieces leave from the
		// front of the list with ID 0 and are hidden. Missing pieces come from pool[0], so the
		// pool must hold enough of them.
		if (m_usedObjectList.Count != ((m_gridSize.X - 1) + (m_gridSize.Y - 1)))
		{
			int increaseCount = (m_gridSize.X - 1) + (m_gridSize.Y - 1) - m_usedObjectList.Count;
			while (increaseCount != 0)
			{
				if (increaseCount < 0)
				{
					BaseObject obj = m_usedObjectList[0];
					m_usedObjectList.Remove(obj);
					m_objectPool.Add(obj);
					obj.SetID(0);
					obj.gameObject.SetActive(false);

					increaseCount++;
				}
				else
				{
					BaseObject obj = m_objectPool[0];
					m_objectPool.Remove(obj);

					obj.gameObject.SetActive(true);
					obj.SetID(m_WallID);

					m_usedObjectList.Add(obj);
					increaseCount--;
				}
			}
		}
	}

	protected override void updateObjects()
	{
		if( Single.User.IsVisitFriend() )
		{
			if( Single.User.m_eCurFriendFloor != Cook2Network.CobjectLocation.BFloor1 ) //방문중일때 1층이 아닌경우
				return;
		}
		else
		{
			if( Single.User.m_eCurFloor != Cook2Network.CobjectLocation.BFloor1 ) //현재 1층이 아닌경우
				return;
		}

		base.updateObjects();

		// Pieces 0 to Y−2 stand at (0, y) for y from 1 to Y−1. Each is pushed 0.001 further in z
		// per index, and its scale is 1.
		for (int y = 1; y < m_gridSize.Y; y++)
		{
			int objIndex = y - 1;
			WallObject obj = m_usedObjectList[objIndex] as WallObject;
			int index = 0;
			obj.SetIndex((short)index);
			Vector3 pos = convertGridPosToLocalPos(new Grid(0, y));
			// Example: on a 4×3 grid, indices 0–1 go to (0,1) and (0,2), and indices 2–4 go to
			// (1,0), (2,0) and (3,0), with z from 0 down to −0.004.
			float z = objIndex * (-0.001f);

			Vector3 thisPos = obj.transform.localPosition;
			// The transform, scale included, is written only when x, y or z differs, so pieces
			// already in place are left as they are.
			if (thisPos.x.Equals(pos.x) == false ||
				thisPos.y.Equals(pos.y) == false ||
				thisPos.z.Equals(z) == false)
			{
				thisPos.x = pos.x;
				thisPos.y = pos.y;
				thisPos.z = z;
				obj.transform.localPosition = thisPos;
				obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			}
		}

		for (int x = 1; x < m_gridSize.X; x++)
		{
			// Pieces on the x side follow the y-side ones in the list. Their x scale is −1, so
			// they are mirrored.
			int objIndex = (m_gridSize.Y - 1) + (x - 1);
			WallObject obj = m_usedObjectList[objIndex] as WallObject;
			int index = 0;
			obj.SetIndex((short)index);
			Vector3 pos = convertGridPosToLocalPos(new Grid(x, 0));
			float z = objIndex * (-0.001f);

			Vector3 thisPos = obj.transform.localPosition;
			if (thisPos.x.Equals(pos.x) == false ||
				thisPos.y.Equals(pos.y) == false ||
				thisPos.z.Equals(z) == false)
			{
				thisPos.x = pos.x;
				thisPos.y = pos.y;
				thisPos.z = z;
				obj.transform.localPosition = thisPos;
				obj.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
			}
		}
	}

	/// <summary>
	/// For a cell inside the grid, the index is X × height + Y; for example, on a 4×3 grid (2,1)
	/// gives 7. Cells outside the grid keep the base result.
	/// </summary>
	protected override int getObjectIndexByGrid(Grid _grid)
	{
		int index = base.getObjectIndexByGrid(_grid);

		if (_grid.X < m_gridSize.X &&
			_grid.Y < m_gridSize.Y)
		{
			index = (_grid.X * m_gridSize.Y) + _grid.Y;
		}

		return index;
	}
}
