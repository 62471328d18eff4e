//==============================================
// comment : 튜토리얼 건너뛰기 팝업
//==============================================
public class SkipTutorialPanel : BasePanel
{
    public void OpenSkipTutorialPanel()
    {
        if (false == IsOpened())
            BringIn(null);
    }

    public void CloseSkipTutorialPanel()
    {
        if (IsOpened())
            Dismiss();
    }

    public bool IsOpenedSkipTutorialPanel()
    {
        return IsOpened();
    }
}
