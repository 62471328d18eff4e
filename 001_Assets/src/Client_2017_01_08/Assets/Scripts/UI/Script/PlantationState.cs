/// <summary>
/// 농장 칸 상태
/// </summary>
public enum PlantationState
{
	None = 0,
	Empty = 1,
	Uncultivate = 2,
	Cultivate = 3,
	Planting = 4,
	Work = 5,
	Ready = 6,
	CompletePlant = 7,
	Complete = 8,
	Event = 9,
}
