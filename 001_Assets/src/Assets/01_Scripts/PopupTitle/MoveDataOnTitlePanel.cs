/*
 * Lets a player move saved data onto this device from the title screen by entering a previous
 * friend code and password, first through a confirm popup and then a result popup. The friend code
 * must be non-empty and the password must pass a length check before a coroutine sends the
 * request, waiting until no other server request is pending. The completion handler shows the
 * server's result and, on success, clears local premium, push and quest data. Closing the result
 * popup after a success resets the web layer and returns to the Intro scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoveDataOnTitlePanel : BasePanel
{
    /// <summary>
    /// Password length bounds, both inclusive: a 7-character password passes, and lengths 6 or 17
    /// show the invalid-password message.
    /// </summary>
    private const int m_TextMinLength = 7;
    private const int m_TextMaxLength = 16;

    /// <summary>
    /// String table keys shown in the result popup when local validation fails.
    /// </summary>
    private const uint INVALID_PASSWORD = 15050006;
    private const uint INVALID_FRIENDCODE = 15050007;

    public InputField m_PrevFriendCode;
    public InputField m_PrevPassword;

    public GameObject m_MoveDataConfirmPopup;
    public GameObject m_MoveDataResultPopup;

    public Text m_ConfirmMessage;
    public Text m_ResultMessage;

    /// <summary>
    /// Set true once a server response has been handled, so closing the result popup dismisses the
    /// whole panel instead of only shrinking the popup.
    /// </summary>
    private bool m_Network = false;
    /// <summary>
    /// Blocks a second submission while one is in progress; every exit path sets it back to false.
    /// </summary>
    private bool m_ClickedConfirm = false;

    /// <summary>
    /// When true, closing the result popup resets web state and changes scene.
    /// </summary>
    private bool bResultSuccess = false;

    public override void Awake()
    {
        base.Awake();
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
    }

    protected override void Initialize()
    {
        base.Initialize();
    }

    protected override void onStartBringIn()
    {
        // Popups start hidden at zero scale so the LeanTween scale-up grows them from nothing.
        m_MoveDataConfirmPopup.gameObject.transform.localScale = new Vector3(0f, 0f, 1f);
        m_MoveDataResultPopup.gameObject.transform.localScale = new Vector3(0f, 0f, 1f);

        m_MoveDataConfirmPopup.gameObject.SetActive(false);
        m_MoveDataResultPopup.gameObject.SetActive(false);

        base.onStartBringIn();
    }

    public void OnClickOKButton()
    {
        if(m_MoveDataConfirmPopup != null)
        {
            m_MoveDataConfirmPopup.gameObject.SetActive(true);

            m_ConfirmMessage.text = Single.Table.GetString(15050009);

            LeanTween.scale(m_MoveDataConfirmPopup.gameObject, new Vector3(1f, 1f, 1f), 0.5f).setEase(LeanTweenType.easeOutBack);

            m_ClickedConfirm = false;
        }
    }

    public void OnClickConfirmMoveData()
    {
        if (m_ClickedConfirm == true)
            return;

        m_ClickedConfirm = true;

        string friend_code = m_PrevFriendCode.text;
        string password = m_PrevPassword.text;

        // The confirm popup shrinks before validation, so every outcome appears only in the result
        // popup.
        CloseMoveDataConfirmPopup();

        if (string.IsNullOrEmpty(friend_code) == true)
        {
            m_Network = false;

            m_MoveDataResultPopup.gameObject.SetActive(true);

            LeanTween.scale(m_MoveDataResultPopup.gameObject, new Vector3(1f, 1f, 1f), 0.5f).setEase(LeanTweenType.easeOutBack);

            m_ResultMessage.text = Single.Table.GetString(INVALID_FRIENDCODE);

            m_ClickedConfirm = false;
            return;
        }

        // An empty password has length 0 and fails here; "abc1234" (length 7) passes.
        if(password.Length < m_TextMinLength || password.Length > m_TextMaxLength)
        {
            m_Network = false;

            m_MoveDataResultPopup.gameObject.SetActive(true);

            LeanTween.scale(m_MoveDataResultPopup.gameObject, new Vector3(1f, 1f, 1f), 0.5f).setEase(LeanTweenType.easeOutBack);

            m_ResultMessage.text = Single.Table.GetString(INVALID_PASSWORD);

            m_ClickedConfirm = false;
            return;
        }

        StartCoroutine(RequestMoveDataOnTitle(friend_code, password));
    }

    IEnumerator RequestMoveDataOnTitle(string strFriendCode, string strPassword)
    {
        // Yields one frame at a time until the web layer has no pending sends, so this request
        // does not overlap another.
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            // The listener is added before the request so the completion event reaches
            // OnCompleteMoveData.
            Single.Web.AddEventListener("common web complete", OnCompleteMoveData);

            Single.Web.RequestMoveDataOnTitle(strFriendCode, strPassword);
        }
    }

    void OnCompleteMoveData(BaseEvent _event)
    {
        string resultData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.NoLoginTransferPhone);

        GameProtocol.Res_NoLoginTransferPhone response = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_NoLoginTransferPhone>(resultData);

        // A Result of 0 counts as success; any other Result is cast to uint and used as the string
        // table key for the message.
        if(response != null && response.Result == 0)
        {
            // On success, the premium flag, local pushes and quest prefs are cleared and the
            // tutorial is marked complete.
            PlayerPrefs.SetInt("Premium", 0);

            m_Network = true;

            m_MoveDataResultPopup.gameObject.SetActive(true);

            LeanTween.scale(m_MoveDataResultPopup.gameObject, new Vector3(1f, 1f, 1f), 0.5f).setEase(LeanTweenType.easeOutBack);

            m_ResultMessage.text = Single.Table.GetString(15050024);

            bResultSuccess = true;

            OptionManager.DeleteAllLocalPush();
            PushListManager.DeletePushCook();
            PushListManager.DeletePushHarvest();

            Single.User.ClearPlayerPrefsQuest();

            Single.Web.SetTutorialCahpter(Cook2Network.TutorialChapter.Complete);
        }
        else
        {
            m_Network = true;

            m_MoveDataResultPopup.gameObject.SetActive(true);

            LeanTween.scale(m_MoveDataResultPopup.gameObject, new Vector3(1f, 1f, 1f), 0.5f).setEase(LeanTweenType.easeOutBack);

            m_ResultMessage.text = Single.Table.GetString((uint)response.Result);

            bResultSuccess = false;
        }

        // Removing the listener stops later "common web complete" events from re-entering this
        // handler.
        Single.Web.RemoveEventListener("common web complete", OnCompleteMoveData);

        WebManager webManager = (WebManager)FindObjectOfType(typeof(WebManager));
        if(webManager != null)
            Destroy(webManager.gameObject);

        m_ClickedConfirm = false;
    }

    public void CloseMoveDataConfirmPopup()
    {
        LeanTween.scale(m_MoveDataConfirmPopup, new Vector3(0f, 0f, 1f), 0.2f).setEase(LeanTweenType.easeInBack);
    }

    public void CloseMoveDataResultPopup()
    {
        // After a server response the panel closes entirely; after a local validation error only
        // the popup shrinks, so the user can correct the input.
        if (m_Network == true)
        {
            m_Network = false;
            Dismiss();
        }
        else
        {
            LeanTween.scale(m_MoveDataResultPopup, new Vector3(0f, 0f, 1f), 0.2f).setEase(LeanTweenType.easeInBack);
        }

        if (bResultSuccess == true)
        {

            if (Single.Web != null)
                Single.Web.Reset();

            // After a successful move, the game restarts from the Intro scene with reset web
            // state.
            Single.Scene.GoTo(eSceneType.Intro);
        }
    }

    public void OnClickCloseButton()
    {
        // Clearing both flags lets the panel start fresh the next time it opens.
        Dismiss();

        m_ClickedConfirm = false;
        m_Network = false;
    }
}
