namespace Cook2
{
	/// <summary>
	/// 이벤트 패널의 랭킹 이벤트 종류 (값은 EventPanel 의 랭킹 목록 순서: 0 수집 수, 1 최대 크기, 2 총 크기, 3 배달)
	/// </summary>
	public enum EVENT_TYPE
	{
		Collection_Quantity = 0,
		Collection_MaxSize = 1,
		Collection_TotalSize = 2,
		Delivery = 3,
	}
}
