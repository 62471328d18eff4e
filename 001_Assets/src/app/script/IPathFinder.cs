using System.Collections.Generic;

namespace Cook2
{
	/// <summary>
	/// 타일 길찾기: ComputingPath 로 계산하고 GetFindOutPathList 로 결과(출발 칸 제외, 도착 칸 포함)를 얻는다.
	/// </summary>
	public interface IPathFinder
	{
		void ComputingPath(Grid _start, Grid _end);
		List<Grid> GetFindOutPathList();
	}
}
