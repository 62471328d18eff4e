using UnityEngine;
using UnityEngine.UI;

//==============================================
// comment : 네트워크 경고 팝업 (CKGlobalCanvas.SetMessage) : 메시지와 버튼 한 개 또는 두 개
//==============================================
public class NetworkWarningPanel : BasePanel
{
    public enum EWarningType
    {
        NONE,
        WELL,           // 일반 경고
        CHECK_SYSTEM,   // 점검 안내
    }

    public Text m_pMessage;
    public Button leftBtn;
    public Text m_pLeftText;
    public Button RightBtn;
    public Text m_pRightText;

    public EWarningType warningType = EWarningType.NONE;

    /// <summary>메시지와 버튼 글자 (bIsOneBtn : 오른쪽 버튼만)</summary>
    public void SetMessage(string strMsg, string strLBtnMsg, string strRBtnMsg, bool bIsOneBtn = false)
    {
        warningType = EWarningType.WELL;

        if (null != m_pMessage)
            m_pMessage.text = strMsg;

        if (null != m_pLeftText)
            m_pLeftText.text = strLBtnMsg;

        if (null != m_pRightText)
            m_pRightText.text = strRBtnMsg;

        if (null != leftBtn)
            leftBtn.gameObject.SetActive(false == bIsOneBtn);

        if (null != RightBtn)
            RightBtn.gameObject.SetActive(true);
    }

    /// <summary>점검 안내</summary>
    public void SetCheckSystem()
    {
        warningType = EWarningType.CHECK_SYSTEM;
    }
}
