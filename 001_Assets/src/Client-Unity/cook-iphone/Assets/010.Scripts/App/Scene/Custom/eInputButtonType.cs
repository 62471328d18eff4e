//==============================================
// comment : 마우스 버튼 번호 (Input.GetMouseButton 에 넘긴다)
//==============================================
public enum eInputButtonType
{
    LeftClick = 0,
}
