using System.Collections.Generic;

namespace Cook2
{
	/// <summary>
	/// 레스토랑 바닥 타일 위의 최단 경로 (상하좌우 이동, 한 칸 비용 1).
	/// 지도는 GetInteriorLayerDisposeInfoForPathFind() 의 결과: true 인 칸만 지나갈 수 있다.
	/// 출발 칸은 지도 밖(입구 밖 대기열)이어도 된다.
	/// </summary>
	public class DijkstraPathFinder : IPathFinder
	{
		private static readonly Grid[] DIRECTIONS = new Grid[4] { new Grid(1, 0), new Grid(0, 1), new Grid(-1, 0), new Grid(0, -1) };

		private Dictionary<Grid, bool> m_gridMap;
		private List<Grid> m_findOutPathList = new List<Grid>();

		public DijkstraPathFinder(Dictionary<Grid, bool> _gridMap)
		{
			m_gridMap = _gridMap;
		}

		public void ComputingPath(Grid _start, Grid _end)
		{
			m_findOutPathList = new List<Grid>();

			if (m_gridMap == null || _start.Equals(_end))
				return;

			if (!m_gridMap.ContainsKey(_end) || m_gridMap[_end] == false)
				return;

			Dictionary<Grid, int> distance = new Dictionary<Grid, int>();
			Dictionary<Grid, Grid> previous = new Dictionary<Grid, Grid>();
			Queue<Grid> openQueue = new Queue<Grid>();

			distance.Add(_start, 0);
			openQueue.Enqueue(_start);

			// 모든 간선의 비용이 같으므로 큐 순서가 곧 거리 순서다.
			while (0 < openQueue.Count)
			{
				Grid current = openQueue.Dequeue();
				if (current.Equals(_end))
					break;

				for (int i = 0; i < DIRECTIONS.Length; i++)
				{
					Grid next = current + DIRECTIONS[i];
					if (!m_gridMap.ContainsKey(next) || m_gridMap[next] == false || distance.ContainsKey(next))
						continue;

					distance.Add(next, distance[current] + 1);
					previous.Add(next, current);
					openQueue.Enqueue(next);
				}
			}

			if (!previous.ContainsKey(_end))
				return;

			Grid step = _end;
			while (!step.Equals(_start))
			{
				m_findOutPathList.Insert(0, step);
				step = previous[step];
			}
		}

		public List<Grid> GetFindOutPathList()
		{
			return m_findOutPathList;
		}
	}
}
