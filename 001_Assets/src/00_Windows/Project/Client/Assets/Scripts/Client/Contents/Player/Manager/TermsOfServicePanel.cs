//==============================================
// comment : 이용약관 동의 팝업 (로그인 응답에서 약관 미동의일 때 WebManager 가 연다)
//           동의 버튼을 누르면 Agree 를 부른다 (WebManager 가 동의 요청을 보낸다)
//==============================================
public class TermsOfServicePanel : BasePanel
{
    public bool bOpened = false;
    public System.Action Agree = null;

    public void OnClickAgree()
    {
        if (null != Agree)
            Agree();
    }
}
