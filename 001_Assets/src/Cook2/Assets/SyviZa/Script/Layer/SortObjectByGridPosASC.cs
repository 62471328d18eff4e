using System.Collections.Generic;

namespace Sorter
{
	// 그리드 위치 오름차순 : 뒤쪽 줄(X + Y 가 작은 쪽)부터, 같은 줄이면 Y 작은 쪽부터. 깊이 정렬(SetSiblingIndex)에 쓴다.
	public class SortObjectByGridPosASC : IComparer<BaseObject>
	{
		public int Compare(BaseObject _a, BaseObject _b)
		{
			Cook2.Grid a = _a.GetCurrentGrid();
			Cook2.Grid b = _b.GetCurrentGrid();

			int compare = (a.X + a.Y).CompareTo(b.X + b.Y);
			if (compare == 0)
				compare = a.Y.CompareTo(b.Y);

			return compare;
		}
	}
}
