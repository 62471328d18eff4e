namespace Cook2
{
	/// <summary>
	/// 이벤트 패널의 이벤트 종류
	/// </summary>
	public enum EVENT_TYPE
	{
		Close = 0,
		Collection_MaxSize = 1,
		Collection_Quantity = 2,
		Collection_TotalSize = 3,
		Confirm = 4,
		Delivery = 5,
		Update = 6,
	}
}
