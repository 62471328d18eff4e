namespace Cook2Network
{
	/// <summary>
	/// 농장 특산 종류: 서버 Specialty 값
	/// </summary>
	public enum PlantSpecialtyType
	{
		Unknown = 0,
		Farm = 1,
		Pasture = 2,
		Fishing = 3,
		Forest = 4,
		Mine = 5,
		All = 6,
		Type_1 = 7,
	}
}
