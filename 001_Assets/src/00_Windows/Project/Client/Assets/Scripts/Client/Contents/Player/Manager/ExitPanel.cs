//==============================================
// comment : 종료 확인 팝업 (뒤로 가기)
//==============================================
public class ExitPanel : BasePanel
{
    public void OpenExitPanel()
    {
        if (false == IsOpened())
            BringIn(null);
    }

    public void CloseExitPanel()
    {
        if (IsOpened())
            Dismiss();
    }

    public bool IsOpenedExitPanel()
    {
        return IsOpened();
    }
}
