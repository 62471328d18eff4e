/// <summary>
/// 배치 모드 탭 (0 구매, 1 배치: LayoutPanel 의 _tabIndex)
/// </summary>
public enum LayoutTabCategory
{
	Buy = 0,
	Arrange = 1,
	Sell = 2,
	Layout = 3,
	BuyLand = 4,
	Store = 5,
	Max = 6,
}
