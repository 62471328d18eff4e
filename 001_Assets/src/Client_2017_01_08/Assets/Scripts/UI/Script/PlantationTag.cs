/// <summary>
/// 농장 종류 (테이블 Specialty 값: Cook2Network.PlantSpecialtyType 과 같은 순서)
/// </summary>
public enum PlantationTag
{
	Empty = 0,
	Farm = 1,
	Ranch = 2,
	Fishing = 3,
	Forest = 4,
	Mine = 5,
	All = 6,
	Academy = 7,
	Store = 8,
	Heart = 9,
	Error = 10,
}
