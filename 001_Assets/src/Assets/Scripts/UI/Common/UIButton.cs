//==============================================
// comment : UI 버튼 이벤트 이름 (BaseUIButton 이 보내는 이벤트)
//==============================================
public static class UIButton
{
    public const string SELECTED = "selected";
}
