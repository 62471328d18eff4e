namespace Cook2
{
	/// <summary>
	/// 음식(배치된 요리) 상태: 서버 FoodState 값
	/// </summary>
	public enum CFoodState
	{
		Empty = 0,		// 비어있음 (요리 선택)
		Cooking = 1,	// 조리 중
		Fresh = 2,		// 제공 가능
		Dump = 3,		// 상함 (초기값)
		Ready = 4,		// 조리 완료
		SALE = 5,		// 판매상품
		SERVING = 6,	// 제공상품
	}
}
