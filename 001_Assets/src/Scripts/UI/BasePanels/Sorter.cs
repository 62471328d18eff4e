/*
 * Comparers for List sorting. Character info is ordered by Order and collection data by Id, each
 * ascending or descending per the SORT_TYPE given at construction. Disposed food is ordered by
 * amount, and ranking data by unique ID with larger IDs first. Only the first two comparers can
 * return 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Sorter
{
	// 오름차순 정렬
	public class SortCharacterInfoByOrderASC : IComparer<CCharacterInfo>
	{
		private Cook2.SORT_TYPE	Type;

		public SortCharacterInfoByOrderASC( Cook2.SORT_TYPE type )
		{
			this.Type = type;
		}

		public int Compare( CCharacterInfo a, CCharacterInfo b )
		{
			int	iCompareResult = 0;

			// Any SORT_TYPE other than Ascending or Descending leaves the result at 0, so every
			// pair compares equal.
			if ( Type == Cook2.SORT_TYPE.Ascending )
			{
				if ( a.Order < b.Order )
				{
					iCompareResult = -1;
				}
				else if ( a.Order > b.Order )
				{
					iCompareResult = 1;
				}
			}
			else if ( Type == Cook2.SORT_TYPE.Descending )
			{
				if ( a.Order < b.Order )
				{
					iCompareResult = 1;
				}
				else if ( a.Order > b.Order )
				{
					iCompareResult = -1;
				}
			}

			return iCompareResult;
		}
	}
	
	// 오름차순 정렬
	public class SortRecipeInfoByOrderASC : IComparer<CollectionData>
	{
		private Cook2.SORT_TYPE	Type;

		public SortRecipeInfoByOrderASC( Cook2.SORT_TYPE type )
		{
			this.Type = type;
		}

		public int Compare( CollectionData _a, CollectionData _b )
		{
			int	iCompareResult = 0;

			if ( Type == Cook2.SORT_TYPE.Ascending )
			{
				if ( _a.Id < _b.Id )
				{
					iCompareResult = -1;
				}
				else if ( _a.Id > _b.Id )
				{
					iCompareResult = 1;
				}
			}
			else if ( Type == Cook2.SORT_TYPE.Descending )
			{
				if ( _a.Id < _b.Id )
				{
					iCompareResult = 1;
				}
				else if ( _a.Id > _b.Id )
				{
					iCompareResult = -1;
				}
			}

			return iCompareResult;
		}
	}

	// 오름차순 정렬
	public class SortObjectByFoodCountASC : IComparer<Cook2.DisposedFoodAndGridInfo>
	{

		public SortObjectByFoodCountASC()
		{
		}

		public int Compare( Cook2.DisposedFoodAndGridInfo _a, Cook2.DisposedFoodAndGridInfo _b )
		{
			int	iCompareResult = 0;

			// This never returns 0: equal amounts give 1, so a pair with the same amount compares
			// greater whichever way round it is passed.
			if ( _a.foodInfo.Amount < _b.foodInfo.Amount )
			{
				iCompareResult = -1;
			}
			else
			{
				iCompareResult = 1;
			}

			return iCompareResult;
		}
	}


	public class SortRankDataByUniqueId : IComparer<RankingData>
	{

		public SortRankDataByUniqueId()
		{
		}

		public int Compare( RankingData _a, RankingData _b )
		{
			int	iCompareResult = 0;

			// A higher RankingUniqueId sorts first. Equal IDs also give 1, not 0.
			if ( _a.RankingUniqueId > _b.RankingUniqueId )
			{
				iCompareResult = -1;
			}
			else
			{
				iCompareResult = 1;
			}

			return iCompareResult;
		}
	}
}
