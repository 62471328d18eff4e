namespace Cook2
{
	/// <summary>
	/// 마이룸 이벤트 랭킹 종류
	/// </summary>
	public enum EVENT_TYPE_MYROOM
	{
		Collection_MaxSize = 0,
		Collection_Quantity = 1,
		Collection_TotalSize = 2,
		Delivery = 3,
		Sales = 4,
		SuperHunter = 5,
	}
}
