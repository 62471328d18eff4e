/// <summary>
/// 마을 단계 (TownStepManager)
/// </summary>
public enum eTownStep
{
	None = 0,
	Loading = 1,
	WorldMap = 2,
	Farm = 3,
	Ranch = 4,
	Fishing = 5,
	Forest = 6,
	Mine = 7,
	Academy = 8,
	PiyopiShop = 9,
	StoreHouse = 10,
	Shop = 11,
	Restaurant = 12,
}
