/*
 * Pools wall pieces along the two back edges of the tutorial grid, X - 1 plus Y - 1 pieces, all
 * sharing one wall ID. Initialize moves every WallObject child into the pool, inactive.
 * resetObjectList tops up the used list from the front of the pool and gives each new piece the
 * current ID. updateObjects places pieces 0 to Y - 2 along column 0 and the rest along row 0,
 * mirrored in X.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Cook2.Tutorial {
	public class Tutorial_WallLayer : GridLayer
	{
		private uint m_WallID;

		public override void Awake()
		{
			base.Awake();
			
			m_WallID = 0;
			m_layerType = LayerType.Grid;
		}

		public override void Initialize()
		{
			WallObject[] instances = gameObject.GetComponentsInChildren<WallObject>();
			if (0 < instances.Length)
			{
				for (int i=0; i<instances.Length; ++i)
				{
					// m_objectPool[i] is the piece just added only when the pool starts empty.
					m_objectPool.Add(instances[i]);
					m_objectPool[i].gameObject.SetActive(false);
				}
			}
			
			DispatchEvent(new BaseEvent("initialize", gameObject));
		}

		public override void Clear ()
		{
			base.Clear ();

			// 설정된 벽지 초기화
			SetWallID(0);
			
			// 그리드는 0
			SetGridSize(new Grid(0, 0));
		}

		public void SetWallID(uint _id)
		{
			m_WallID = _id;

			for(int i = 0; i < m_usedObjectList.Count; i++)
			{
				if(m_usedObjectList[i].GetID().Equals(m_WallID)) continue;

				m_usedObjectList[i].SetID(m_WallID);
			}
		}

		public uint GetWallID()
		{
			return m_WallID;
		}

		protected override void resetObjectList()
		{
			base.resetObjectList();

			// 벽지는 1x1 그리드 이상을 요구하므로 y + (x - 1) 만큼의 개체를 요구함
			if(m_usedObjectList.Count != (m_gridSize.X - 1) + (m_gridSize.Y - 1))
			{
				int count = ((m_gridSize.X - 1) + (m_gridSize.Y - 1)) - m_usedObjectList.Count;
				while(count != 0 && count > 0)
				{
					if(count < 0)
					{
						BaseObject used = m_usedObjectList[0];
						m_usedObjectList.Remove(used);
						m_objectPool.Add(used);
						used.gameObject.SetActive(false);
						++count;
					}
					else
					{
						// Each new piece comes from the front of the pool, so the pool must hold
						// enough inactive walls; indexing an empty list throws.
						BaseObject pool = m_objectPool[0];
						m_objectPool.Remove(pool);
						pool.gameObject.SetActive(true);
						pool.SetID(m_WallID);
						m_usedObjectList.Add(pool);
						--count;
					}
				}
			}
		}

		protected override void updateObjects()
		{
			base.updateObjects();

			// 왼쪽 하단의 벽지부터 설정할 수 있도록 y, x 순으로 정렬
			for(int y = 1; y < m_gridSize.Y; ++y)
			{
				// [0..y) 까지 세워줌
				int index = (y - 1);
				WallObject wallObj = m_usedObjectList[index] as WallObject;
				
				short wallIndex = (short)0;
				wallObj.SetIndex(wallIndex);
				
				
				Vector3 targetLocalPos = convertGridPosToLocalPos(new Grid(0, y));
				// Each piece moves -0.001 further in z per index; for example, index 9 of a 6x6
				// grid sits at -0.009. Position and scale are rewritten only when something
				// differs.
				float layerOffSet = (index) * (-0.001f);
				Vector3 curLocalPos = wallObj.transform.localPosition;
				
				if(!curLocalPos.x.Equals(targetLocalPos.x) || !curLocalPos.y.Equals(targetLocalPos.y) || !curLocalPos.z.Equals(layerOffSet))
				{
					curLocalPos.x = targetLocalPos.x;
					curLocalPos.y = targetLocalPos.y;
					curLocalPos.z = layerOffSet;
					wallObj.transform.localPosition = curLocalPos;
					wallObj.transform.localScale = new Vector3(1, 1, 1);
				}
			}

			for(int x = 1; x < m_gridSize.X; ++x)
			{
				// [0..x) 까지 세워줌
				int index = (m_gridSize.Y - 1) + (x - 1);
				// For 6x6, x = 1 uses index 5, right after the five column-0 pieces at indices 0
				// to 4.
				WallObject wallObj = m_usedObjectList[index] as WallObject;
				
				short wallIndex = (short)0;
				wallObj.SetIndex(wallIndex);

				Vector3 targetLocalPos = convertGridPosToLocalPos(new Grid(x, 0));
				float layerOffSet = (index) * (-0.001f);
				Vector3 curLocalPos = wallObj.transform.localPosition;
				
				if(!curLocalPos.x.Equals(targetLocalPos.x) || !curLocalPos.y.Equals(targetLocalPos.y) || !curLocalPos.z.Equals(layerOffSet))
				{
					curLocalPos.x = targetLocalPos.x;
					curLocalPos.y = targetLocalPos.y;
					curLocalPos.z = layerOffSet;
					wallObj.transform.localPosition = curLocalPos;
					wallObj.transform.localScale = new Vector3(-1, 1, 1);
				}
			}
		}

		protected override int getObjectIndexByGrid(Grid _grid)
		{
			int index = base.getObjectIndexByGrid(_grid);

			if(_grid.X < m_gridSize.X && _grid.Y < m_gridSize.Y)
			{
				// Inside the grid the index is X times the Y size plus Y, so (2,3) on 6x6 gives
				// 15; outside it the base result stands.
				index = _grid.X * m_gridSize.Y + _grid.Y;
			}
			
			return index;
		}
	}
}
