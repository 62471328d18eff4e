/*
 * Turns numeric network error codes into modal dialogs, wiring each button to a recovery action:
 * quit the game, resend the last web request, return to the intro scene, or a caller-supplied
 * callback. OnInitialize must run before CheckNetworkError, because it loads the message and
 * button texts from the string table into the fields the dialogs read; until then those fields are
 * null. CheckNetworkError first clears transient state and then picks a dialog by code. Codes
 * matched by neither switch fall through to SetSystemErrorMsg, which uses the code itself as a
 * string-table ID.
 */
using Cook2Network;
using UnityEngine;

public class CKNetworkError : CKSingleton<CKNetworkError>
{
    private string m_strConfirmRetry = null;
    private string m_strConfirmInternet = null;
    private string m_strUpdate = null;
    private string m_strCheckTime = null;
    private string m_strKick = null;
    private string m_strBan = null;
    private string m_strBtnEnd = null;
    private string m_strBtnRetry = null;
    private string m_strBtnStartIntro = null;
    private string m_strBtnReLoading = null;

    public override void OnInitialize()
    {
        SetDontDestroy();

        // The retry message and the End/Retry labels loaded here are shared by most of the
        // two-button dialogs in CheckNetworkError.
        m_strConfirmRetry       = Single.Table.GetString(1010095);      // 通信에 실패하였습니다. 재시도 하시겠습니까?
        m_strConfirmInternet    = Single.Table.GetString(1010096);      // 인터넷 연결에 실패합니다. 오프라인 모드로 플레이 하시겠습니까?
        m_strUpdate             = Single.Table.GetString(1010097);      // 업데이트가 필요합니다.업데이트 후 접속해 주시기 바랍니다.
        m_strCheckTime          = Single.Table.GetString(1010098);      // 장시간 로그인 하여 체크 되었습니다. 게임을 다시 시작해 주시기 바랍니다.
        m_strKick               = Single.Table.GetString(1010099);      // 다른 단말기에서 접속되었습니다..
        m_strBan                = Single.Table.GetString(1010104);      // 이용이 정지된 계정입니다.
        m_strBtnEnd             = Single.Table.GetString(1010100);      // 종료
        m_strBtnRetry           = Single.Table.GetString(1010101);      // 재시도
        m_strBtnStartIntro      = Single.Table.GetString(1010102);      // 타이틀로 이동
        m_strBtnReLoading       = Single.Table.GetString(1010103);      // 재시도
    }

    public override void OnFinalize()
    {
    }

    /// <summary>
    /// _content is read only by NET_CON_ERROR, which appends it, and by SVR_MSG, which shows it as
    /// the message. pLCallback and pRCallback are used only by BUY_QUANTITY_OVER_ERROR,
    /// PACKET_START, UNITY_AWAKE and UNITY_UPDATE; every other case wires its buttons to this
    /// class's own handlers.
    /// </summary>
    public void CheckNetworkError(int _error, string _content = "", System.Action pLCallback = null, System.Action pRCallback = null)
    {
        // 예외 처리
        if (SelectServerSetting.m_ShowLog)
            Debug.Log("CheckNetworkError = " + _error);

        // The level-up display is hidden only in the Restaurant scene, and only when that UI
        // exists.
        if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
        {
            if (null != Single.UIRestaurant)
                Single.UIRestaurant.SetShowLevelup(false);
        }

        // The timer is stopped only when a WebManager instance exists, and nothing in this class
        // restarts it.
        if (null != WebManager.Instance)
        {
            // Noticea 이용시 HTTPRequest 무한정 보내는 현상 재현 불가, 안정화 위해서 강제 중지 처리.
            Single.NoticeTimer.Stop();
        }

        // Any net loading indicator is closed before a dialog is chosen, so the two are not on
        // screen together.
        if (CKGlobalUIManager.IsExists)
        {
            Single.UIGlobal.CloseNetLoading(null);
        }

        // Two-button dialogs take the left label, then the right label, then the left callback,
        // then the right callback; for example, the End label pairs with onQuitGame and the Retry
        // label with onWebRetry.
        switch (_error)
        {
            case NETWORK_ERROR.W_TIMEOUT:
                Single.UIGlobal.SetMessage(
                    m_strConfirmRetry,
                    m_strBtnEnd, m_strBtnRetry,
                    onQuitGame,
                    onWebRetry
                );
                break;
            case NETWORK_ERROR.W_HTTP:
                Single.UIGlobal.SetMessage(
                    m_strConfirmRetry,
                    m_strBtnEnd, m_strBtnRetry,
                    onQuitGame,
                    onWebRetry
                );
                break;
#region PATCH
            // Unlike the other patch cases, Retry here goes to the intro scene instead of
            // resending the request, so the whole patch and intro flow starts again.
            case NETWORK_ERROR.PATCH_ERROR:
                // 패치 , 인트로 예외 발생 시 메시지 처리
                Debug.Log("CheckNetworkError = NETWORK_ERROR.PATCH_ERROR");
                Single.UIGlobal.SetMessage(
                    m_strConfirmRetry,
                    m_strBtnEnd, m_strBtnRetry,
                    onQuitGame,
                    onGotoIntro
                );
                break;
            case NETWORK_ERROR.PATCH_VERIFY_ERROR:      // Patch에서 WWW접속 오류
                Single.UIGlobal.SetMessage(
                    m_strConfirmRetry,
                    m_strBtnEnd, m_strBtnRetry,
                    onQuitGame,
                    onWebRetry
                );
                break;
             // The left button both reads and acts as a return to the title, while the right
             // button still resends the request.
             case NETWORK_ERROR.PATCH_FILE_ERROR:       // Patch에서 WWW 접속 오류, 파일 오류 -- 패치를 다시 처음부터 시작해야함.
                Single.UIGlobal.SetMessage(
                    m_strConfirmRetry,
                    m_strBtnStartIntro, m_strBtnRetry,
                    onGotoIntro,
                    onWebRetry
                );
                break;
#endregion
#region NETWORK
            case NETWORK_ERROR.NET_CON_ERROR:
                // For that one bundle identifier the message is shown plain; any other build
                // appends the content, e.g. "Login" adds a line "(PROTODEF : Login)".
                if (Application.bundleIdentifier == "com.example.cook2")
                {
                    Single.UIGlobal.SetMessage(
                        m_strConfirmInternet,
                        m_strBtnStartIntro, m_strBtnRetry,
                        onGotoIntro,
                        onWebRetry
                    );
                }
                else
                {
                    Single.UIGlobal.SetMessage(
                        m_strConfirmInternet + "\n" + string.Format("(PROTODEF : {0})", _content),
                        m_strBtnStartIntro, m_strBtnRetry,
                        onGotoIntro,
                        onWebRetry
                    );
                }
                break;
            // NEED_UPDATE sends the player to the intro scene, while EXCEPTION_TIME quits the
            // game.
            case NETWORK_ERROR.NEED_UPDATE:
                Single.UIGlobal.SetMessageOfOkBox(m_strUpdate, onGotoIntro);
                break;
            case NETWORK_ERROR.EXCEPTION_TIME:
                Single.UIGlobal.SetMessageOfOkBox(m_strCheckTime, onQuitGame);
                break;
#endregion

            // A kick returns the player to the intro scene, while a ban quits the game.
            case NETWORK_ERROR.KICK_ERROR:
                Single.UIGlobal.SetMessageOfOkBox(m_strKick, onGotoIntro);
                break;
            case NETWORK_ERROR.BAN_ERROR:
                Single.UIGlobal.SetMessageOfOkBox(m_strBan, onQuitGame);
                break;
            // No dialog is shown for this code; only the cleanup steps above run.
            case NETWORK_ERROR.S_ERROR:
                break;
            case NETWORK_ERROR.KEY_ERROR:
                Single.UIGlobal.SetMessageOfOkBox(m_strConfirmInternet, onGotoIntro);
                break;
            case NETWORK_ERROR.PROTO_ERROR:
                // The message text is whatever the web manager reports as the protocol ID.
                Single.UIGlobal.SetMessageOfOkBox(Single.Web.ReturnProtocolID(), onGotoIntro);
                break;
            case NETWORK_ERROR.SVR_MSG:
                Single.UIGlobal.SetMessageOfOkBox(_content, onGotoIntro);
                break;
            case NETWORK_ERROR.PACKET_DECRYPT_ERROR:
                Single.UIGlobal.SetMessageOfOkBox("PACKET_DECRYPT_ERROR", onGotoIntro);
                break;
#region SDK
            case NETWORK_ERROR.PM_ERROR:
                Single.UIGlobal.SetMessageOfOkBox("BRIBEVEL_ERROR", onGotoIntro);
                break;
#endregion SDK

            // These four codes take both button actions from the caller; the appended "code:
            // 3/2/1" is what tells PACKET_START, UNITY_AWAKE and UNITY_UPDATE apart on screen.
            case NETWORK_ERROR.BUY_QUANTITY_OVER_ERROR:
                Single.UIGlobal.SetMessage(
                    m_strConfirmRetry,
                    m_strBtnEnd, m_strBtnRetry,
                    pLCallback,
                    pRCallback
                );
                break;
            case NETWORK_ERROR.PACKET_START:
                Single.UIGlobal.SetMessage(
                    m_strConfirmRetry + "\ncode: 3",
                    m_strBtnEnd, m_strBtnRetry,
                    pLCallback,
                    pRCallback
                    );
                break;
            case NETWORK_ERROR.UNITY_AWAKE:
                Single.UIGlobal.SetMessage(
                    m_strConfirmRetry + "\ncode: 2",
                    m_strBtnEnd, m_strBtnRetry,
                    pLCallback,
                    pRCallback
                    );
                break;
            case NETWORK_ERROR.UNITY_UPDATE:
                Single.UIGlobal.SetMessage(
                    m_strConfirmRetry + "\ncode: 1",
                    m_strBtnEnd, m_strBtnRetry,
                    pLCallback,
                    pRCallback
                    );
                break;
            // 네이티브 브릿지에서 강제 종료
            case NETWORK_ERROR.NATIVE_UNITY_QUIT:
                Single.UIGlobal.SetMessageOfOkBox(m_strConfirmInternet, onQuitGame);
                break;
            // 일반 예외 처리
            case 13:
            case NETWORK_ERROR.ERROR_400:
            case NETWORK_ERROR.ERROR_401:
            case NETWORK_ERROR.ERROR_402:
            case NETWORK_ERROR.ERROR_403:
            case NETWORK_ERROR.ERROR_404:
            case NETWORK_ERROR.ERROR_405:
            case NETWORK_ERROR.ERROR_406:
            case NETWORK_ERROR.ERROR_407:
            case NETWORK_ERROR.ERROR_408:
            case NETWORK_ERROR.ERROR_409:
            case NETWORK_ERROR.ERROR_410:
            case NETWORK_ERROR.ERROR_411:
            case NETWORK_ERROR.ERROR_412:
            case NETWORK_ERROR.ERROR_413:
            case NETWORK_ERROR.ERROR_414:
            case NETWORK_ERROR.ERROR_415:
            case NETWORK_ERROR.ERROR_416:
            case NETWORK_ERROR.ERROR_417:
                Single.UIGlobal.SetMessage(
                    m_strConfirmInternet,
                    m_strBtnEnd, m_strBtnRetry,
                    onQuitGame,
                    onWebRetry
                );
                break;
            case NETWORK_ERROR.SERVER_ISSUE_MERCHANDISE:
            {
                // This overload takes a string-table ID instead of text and passes no callback.
                Single.UIGlobal.SetMessageOfOkBox(10010031);
                break;
            }
            default:
                // Codes not matched above are checked again here; the W_WWW group and the listed
                // numeric codes all get the same End/Retry dialog with the internet message.
                switch (_error)
                {
                    case NETWORK_ERROR.W_WWW_NONE:
                    case NETWORK_ERROR.W_WWW_ERROR:
                    case NETWORK_ERROR.W_WWW_URL:
                    case NETWORK_ERROR.W_WWW_FILESERVER:
                    case NETWORK_ERROR.W_WWW_SCRIPTSERVER:
                    case NETWORK_ERROR.W_WWW_CONTENT:
                    case NETWORK_ERROR.W_WWW_AUTH:
                    case NETWORK_ERROR.W_WWW_HTTP:
                        Single.UIGlobal.SetMessage(
                            m_strConfirmInternet,
                            m_strBtnEnd, m_strBtnRetry,
                            onQuitGame,
                            onWebRetry
                        );
                        break;
                    case 100:
                    case 101:
                    case 200:
                    case 201:
                    case 202:
                    case 203:
                    case 204:
                    case 205:
                    case 206:
                    case 500:
                    case 501:
                    case 502:
                    case 503:
                    case 504:
                    case 505:
                    case 8010019:
                        Single.UIGlobal.SetMessage(
                            m_strConfirmInternet,
                            m_strBtnEnd, m_strBtnRetry,
                            onQuitGame,
                            onWebRetry
                        );
                        break;
                    case 1010156:
                        // The error code itself is the table key, and the OK button returns the
                        // player to the intro scene.
                        Single.UIGlobal.SetMessageOfOkBox( Single.Table.GetString(1010156), onGotoIntro);   // ID:{0}\n일시적인 장애가 발생하였습니다.\n화면을 재시작해 주십시오
                        break;

                    default:
                        // Any remaining code is treated as a string-table ID for the message.
                        SetSystemErrorMsg(_error);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Code 0 gets the End/Retry dialog with the internet message. Otherwise the code is looked up
    /// as a string ID, and when no text is found a fallback names the ID, e.g. 12345 shows
    /// "NetError!! No SystemString (StringID = 12345)". The cast to uint turns a negative code into
    /// a large ID; for example, -1 becomes 4294967295.
    /// </summary>
    private void SetSystemErrorMsg(int iStringID)
    {
        string strMsg = Single.Table.GetString((uint)iStringID);

        if (iStringID == 0)
        {
            Single.UIGlobal.SetMessage(
                m_strConfirmInternet,
                m_strBtnEnd, m_strBtnRetry,
                onQuitGame,
                onWebRetry
            );
            return;
        }

        if (string.IsNullOrEmpty(strMsg))
        {
            strMsg = string.Format("NetError!! No SystemString (StringID = {0})", iStringID);
        }

        // Unlike the other OK boxes in this class, no callback is passed here, so closing the box
        // triggers none of the recovery handlers.
        Single.UIGlobal.SetMessageOfOkBox(strMsg);
    }

    public void onQuitGame()
    {
        CKUtil.GameQuit();
    }

    public void onWebRetry()
    {
        // Resends through the web manager's own retry, so the request being retried is whatever
        // that manager last sent.
        Single.Web.RetryGet();
    }

    public void onPatchRetry()
    {
        Single.PatchScene.StartPatch();
    }

    /// <summary>
    /// Open panels and popups are cleared and the web manager is reset before the scene switch, so
    /// no old UI or request state carries into the intro scene.
    /// </summary>
    public void onGotoIntro()
    {
        if (null != CKSingleton<UIPanelManager>.Instance)
        {
            if (CKSingleton<UIPanelManager>.Instance.HasOpenedPanel())
            {
                CKSingleton<UIPanelManager>.Instance.ClearOpenedPanel();
            }

            if (CKSingleton<UIPanelManager>.Instance.HasOpenedPopup())
            {
                CKSingleton<UIPanelManager>.Instance.ClearOpenedPopup();
            }
        }

        if (null != WebManager.Instance)
        {
            WebManager.Instance.Reset();
        }

        Single.Scene.GoTo(eSceneType.Intro);
    }

    public void onReLoading()
    {
        // Scenes that need loading are reloaded in place behind the curtain UI; any other scene
        // falls back to a full return to the intro scene.
        if (Single.Scene.IsNeedLoading(Single.Scene.GetCurrentScene()))
        {
            Single.UIGlobal.DownCurtainUI(delegate()
            {
                Single.Scene.GoTo(Single.Scene.GetCurrentScene());
            }, true);
        }
        else
        {
            onGotoIntro();
        }
    }
}
