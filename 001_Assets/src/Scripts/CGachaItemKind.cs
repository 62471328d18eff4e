namespace Cook2
{
	/// <summary>
	/// 가챠/보상 아이템 종류
	/// </summary>
	public enum CGachaItemKind
	{
		RECIPE = 0,
		COBJECT = 1,
		CHARACTER = 2,
		SHOPITEM = 3,
		GOODSITEM = 4,
		TOOL = 5,
		MATERIAL = 6,
		PECORI = 7,
		EXP = 8,
	}
}
