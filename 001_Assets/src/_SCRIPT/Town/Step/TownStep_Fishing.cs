namespace Cook2.Town
{
	//==============================================
	// comment : 타운의 Fishing 구역 (밭 종류는 TownStep_Plantation 이 이름으로 정함)
	//==============================================
	public class TownStep_Fishing : TownStep_Farm
	{
	}
}
