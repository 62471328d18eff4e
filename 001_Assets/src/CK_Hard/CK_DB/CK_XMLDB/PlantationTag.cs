/// <summary>
/// 농장 종류 (테이블 Specialty 의 값)
/// </summary>
public enum PlantationTag
{
	Error = -1,
	Empty = 0,
	Farm = 1,		// 밭
	Ranch = 2,		// 목장
	Fishing = 3,	// 낚시
	Forest = 4,		// 숲
	Mine = 5,		// 광산
	Academy = 6,	// 아카데미
	Store = 7,		// 창고
	Heart = 8,		// 하트
	All = 99,		// 전부
}
