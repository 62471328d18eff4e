using UnityEngine.UI;

//==============================================
// comment : 게임 중 푸시 알림 표시 팝업
//==============================================
public class PushNotificationPanel : BasePanel
{
    public Text m_pMessage;

    public void OpenPanel(string strTextMessage = "")
    {
        if (null != m_pMessage)
            m_pMessage.text = strTextMessage;

        if (false == IsOpened())
            BringIn(null);
    }

    public void ClosePanel()
    {
        if (IsOpened())
            Dismiss();
    }

    public bool IsOpenedPanel()
    {
        return IsOpened();
    }
}
