namespace Cook2
{
	/// <summary>
	/// 배식대 위 음식과 그 배식대의 배치 정보 (웨이터 배달 후보).
	/// </summary>
	public class DisposedFoodAndGridInfo
	{
		public CUserFoodInfo foodInfo;
		public UserObjectDisposeInfo objectInfo;
	}
}
