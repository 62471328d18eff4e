using System;
using Cook2;

//==============================================
// comment : 테이블의 숫자 값을 게임 enum 으로 (테이블에 없는 값은 기본값),
//           재화 이름, 오브젝트의 인테리어 분류 판정
//==============================================
public static class CKHard
{
	// 정의된 값이면 그 값, 아니면 기본값 ([Flags] enum 은 그대로)
	static T ToEnum<T>(int iValue, T eDefault) where T : struct, Enum
	{
		if (Attribute.IsDefined(typeof(T), typeof(FlagsAttribute)))
			return (T)Enum.ToObject(typeof(T), iValue);
		if (Enum.IsDefined(typeof(T), iValue))
			return (T)Enum.ToObject(typeof(T), iValue);
		return eDefault;
	}

	public static CGoodsType GetGoodsType(int iValue)					{ return ToEnum(iValue, CGoodsType.Empty); }
	public static PlantationTag GetPlantationTag(int iValue)			{ return ToEnum(iValue, PlantationTag.Error); }
	public static PlantationOpenTag GetPlantationOpenTag(int iValue)	{ return ToEnum(iValue, PlantationOpenTag.None); }
	public static ObjectCategory GetObjectCategory(int iValue)			{ return ToEnum(iValue, ObjectCategory.Empty); }
	public static CharacterType GetCharacterType(uint iValue)			{ return ToEnum((int)iValue, CharacterType.Empty); }
	public static MarketType GetMarketType(int iValue)					{ return ToEnum(iValue, MarketType.None); }
	public static UnitType GetUnitType(int iValue)						{ return ToEnum(iValue, UnitType.Empty); }
	public static CShopMenuTabType GetShopMenuTabType(int iValue)		{ return ToEnum(iValue, default(CShopMenuTabType)); }
	public static ShopTagType GetShopTagType(int iValue)				{ return ToEnum(iValue, default(ShopTagType)); }
	public static CRecipeCategory GetRecipeCategory(int iValue)			{ return ToEnum(iValue, default(CRecipeCategory)); }
	public static CRecipeFoodCategory GetRecipeFoodCategory(int iValue)	{ return ToEnum(iValue, default(CRecipeFoodCategory)); }
	public static RecipeEffectType GetRecipeEffectType(int iValue)		{ return ToEnum(iValue, default(RecipeEffectType)); }
	public static RecipeUseType GetRecipeUseType(int iValue)			{ return ToEnum(iValue, default(RecipeUseType)); }
	public static eDay GetDay(int iValue)								{ return ToEnum(iValue, eDay.None); }

	// 재화 이름
	public static string GetGoodsString(Cook2Network.GoodsType eType)
	{
		switch (eType)
		{
			case Cook2Network.GoodsType.Coin:			return "コイン";
			case Cook2Network.GoodsType.Ruby:			return "ルビー";
			case Cook2Network.GoodsType.PekoriMedal:	return "ペコリメダル";
			case Cook2Network.GoodsType.PiyoStamp:		return "ピヨスタンプ";
			case Cook2Network.GoodsType.GachaPoint:		return "ガチャポイント";
		}
		return string.Empty;
	}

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
