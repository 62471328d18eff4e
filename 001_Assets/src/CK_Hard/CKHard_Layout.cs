using Cook2;

//==============================================
// comment : CKHard 의 테이블 조회가 필요한 판정 (Single.Table)
//==============================================
public static partial class CKHard
{
	// 오브젝트가 인테리어 분류(탭)에 들어가는가
	public static bool IsVaildObjectIDByLayoutCategory(uint iObjectID, LayoutCategory eCategory)
	{
		if (false == Single.Table.IsContainObjectInfo(iObjectID))
			return false;

		ObjectInfo pInfo = Single.Table.GetObjectInfo(iObjectID);
		ObjectCategory eObject = pInfo.Category;
		switch (eCategory)
		{
			case LayoutCategory.Cooking_All:			return eObject == ObjectCategory.Table || eObject == ObjectCategory.Chair || eObject == ObjectCategory.Stove || eObject == ObjectCategory.Distribution;
			case LayoutCategory.Cooking_Table:			return eObject == ObjectCategory.Table;
			case LayoutCategory.Cooking_Chair:			return eObject == ObjectCategory.Chair;
			case LayoutCategory.Cooking_Stove:			return eObject == ObjectCategory.Stove;
			case LayoutCategory.Cooking_Distribution:	return eObject == ObjectCategory.Distribution;
			case LayoutCategory.Decoration_All:			return eObject == ObjectCategory.Interior || eObject == ObjectCategory.Partition || eObject == ObjectCategory.Signboard;
			case LayoutCategory.Decoration_Interior:	return eObject == ObjectCategory.Interior;
			case LayoutCategory.Decoration_Partition:	return eObject == ObjectCategory.Partition;
			case LayoutCategory.Decoration_Signboard:	return eObject == ObjectCategory.Signboard;
			case LayoutCategory.Fixing_All:				return eObject == ObjectCategory.Door || eObject == ObjectCategory.Sky || eObject == ObjectCategory.Island || eObject == ObjectCategory.Saving;
			case LayoutCategory.Fixing_Door:			return eObject == ObjectCategory.Door;
			case LayoutCategory.Fixing_Sky:				return eObject == ObjectCategory.Sky;
			case LayoutCategory.Fixing_Island:			return eObject == ObjectCategory.Island;
			case LayoutCategory.Fixing_Saving:			return eObject == ObjectCategory.Saving;
			case LayoutCategory.Floor_All:				return eObject == ObjectCategory.Floor || eObject == ObjectCategory.Matt;
			case LayoutCategory.Floor_Pattern:			return eObject == ObjectCategory.Floor;
			case LayoutCategory.Floor_Matt:				return eObject == ObjectCategory.Matt;
			case LayoutCategory.Floor_Expansion:		return Single.Table.GetFloorInfos().ContainsKey(iObjectID);
			case LayoutCategory.Theme:					return 0 != pInfo.Theme;
			case LayoutCategory.Trophy:					return eObject == ObjectCategory.Trophy;
			case LayoutCategory.Wall:					return eObject == ObjectCategory.Wall;
		}
		return false;
	}
}
