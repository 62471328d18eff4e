/// <summary>
/// 코드에서 쓰는 문자열 테이블 ID (XMLStringInfoDB StringID)
/// </summary>
public static class CString
{
	public enum eSTRING : uint
	{
		UI_USE_MAKANAI				= 1010036u,	// 마카나이 티켓 사용
		UI_RECOVER_VITAL			= 1010037u,	// 체력이 가득 참
		UI_RECOVER_COOKPOINT		= 1010038u,	// 쿡포인트가 가득 참
		UI_COOKPOINT_MAX			= 1010038u,	// 쿡포인트가 가득 참
		UI_USE_MAKANAI_IS_MAX		= 1010048u,	// 체력이 가득 찼는데 마카나이 티켓 사용
		UI_USE_DRINK				= 7010002u,	// CP 드링크 사용
	}
}
