//==============================================
// comment : 유저 재화 종류 (재화 아이콘 배열의 순서 : Tutorial_LayoutContent.SetBuyContent 의 moneyType 값)
//==============================================
public partial class CKUserData
{
	public enum MoneyType
	{
		None = 0,
		Coin = 1,
		Ruby = 2,
		GachaTicket = 3,
	}
}
