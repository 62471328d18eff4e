using System;
using Cook2;

//==============================================
// comment : 테이블의 숫자 값을 게임 enum 으로 (테이블에 없는 값은 기본값),
//           재화 이름 (인테리어 분류 판정은 CKHard_Layout.cs)
//==============================================
public static partial class CKHard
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
}
