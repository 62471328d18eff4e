/*
 * Sends game requests to the server as JSON bytes over HTTP POST, tracks each pending request by
 * URL, and stores each response's text under its protocol so a handler can read it. Get creates a
 * WWWData record and starts GetCo, which waits for the response, and TimeoutCo, which races it.
 * When a response parses, GetCo registers the request's handler on the receiver under "common web
 * send" and dispatches it. The handlers shown here read their text through GetStringResultData and
 * pass the server's protocol sequence to ResultProtocolSeq, which clears the sending flag.
 */
#define RELEASE_MODE
#define PRODUCTION_MODE
using UnityEngine;
using UnityEngine.Events;

using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using JsonFx.Json;
using Cook2;
using Cook2Network;
using Cook2.Town;
using Cook2.Restaurant;

using GameProtocol;

public partial class WebManager : CKSingleton<WebManager>
{
    private const float SLEEP_MODE_KICK_TIME = 6f;
    private const float SERVER_NOTICE_CALL_RATING = 60f;
    /// <summary>
    /// Used as each record's retryCount, as the number of RetryGet rounds allowed, and as the
    /// failed-response limit before error 1010022 is reported.
    /// </summary>
    private const int MAX_RETRY = 3;
    public bool LoginFinish { get; protected set; }

    /// <summary>
    /// Exits the file's Login flow, which runs from onResultAuthToken through an optional
    /// terms-of-service step to tutorial start or normal entry.
    /// </summary>
    private float WaitSendServerTimeOnQuit = 2f;

    private bool allowQuitting;

    /// <summary>
    /// Keeps this manager alive across scene loads and subscribes to scene changes so pending
    /// result callbacks are dropped at each change; OnFinalize removes the subscription.
    /// </summary>
    public override void OnInitialize()
    {
        LoginFinish = false;
        SetDontDestroy();
        Single.Scene.AddEventToChangeScene(OnEventToChangeScene);
    }

    public override void OnFinalize()
    {
        // The scene manager may already be destroyed during shutdown, so the handler is removed
        // only while it still exists.
        if (CKSingleton<CKSceneManager>.IsExists)
        {
            Single.Scene.DelEventToChangeScene(OnEventToChangeScene);		
        }
    }

    /// <summary>
    /// Nulls the stored result callbacks so a response that arrives after a scene change does not
    /// call into objects of the previous scene. The fishing-tool, dispose-list, limit, timeline,
    /// challenge, guide and town callbacks are not cleared here.
    /// </summary>
    void OnEventToChangeScene (eSceneType eBefore, eSceneType eAfter)
    {
        m_pCallBackToLoadPlayerData = null;

        m_pCallBackToGetPlantationList = null;
        m_pCallBackToOpenPlantation = null;
        m_pCallBackToGetChefList = null;
        m_pCallBackToGetToolList = null;
        m_pCallBackToSetPlantingBegin = null;
        m_pCallBackToSetPlantingRewardCheck = null;
        m_pCallBackToSetPlantingReward = null;
        m_pCallBackToSetBuyTool = null;
        m_pCallBackToSetPlantingImmediatelyComplete = null;

        m_pCallBackToGetMaterialList = null;
        m_pCallBackToSetMaxMaterialInventoryUpgrade = null;
        m_pCallBackToSetSaleMaterial = null;

        m_pCallBackToGetBookmarkRecipeList = null;
        m_pCallBackToSetSynthesisRecipeLevelUp = null;
        m_pCallBackToIncreaseStorageRecipe = null;
        m_pCallBackToGetSynthesisEffectList = null;
        m_pWindowToSetSynthesisRecipeCreate = null;
        m_pCallBackToSetSynthesisRecipeCreate = null;
        m_pCallBackToSetSynthesisRecipeUpgrade = null;

        m_pCallBackToGetCobjectList = null;

        m_pCallBackToBuyRecipe = null;
        m_pCallBackToBuyShopItem = null;
        m_pCallBackToBuyPiyopiCobject = null;
        m_pCallBackToSellCobject = null;

        m_pCallBackTutorialSaveChapter = null;
    }
 
	/// <summary>
	/// Takes the device identifier as the user's unique ID. If SelleDorManager exists and
	/// PlayerPrefs has no "exist" marker under that identifier, the marker is written and the local
	/// advertising policy is set to true, so the policy is set once per device until PlayerPrefs is
	/// cleared.
	/// </summary>
	private void SetUUID()
	{
        Single.User.UniqueID = SystemInfo.deviceUniqueIdentifier;

        if (SelleDorManager.Instance != null)
        {
            string firstUser = PlayerPrefs.GetString(SystemInfo.deviceUniqueIdentifier);
            if (firstUser != "exist")
            {
                PlayerPrefs.SetString(SystemInfo.deviceUniqueIdentifier, "exist");
                SelleDorManager.Instance.SetAdvertisePolicyLocal(true);
            }
        }
    }

	/// <summary>
	/// Returns the service string held in the keychain. When it is empty, a new ID from SetISO_UUID
	/// is stored and read back, so the caller gets the value the keychain now holds rather than the
	/// generated string.
	/// </summary>
	public static string GetUniqueID()
	{
		string strService	= string.Empty;
		string strAccount	= string.Empty;
		KeyChainBinding.GetKeyChainData(out strService, out strAccount);
		
		if (string.IsNullOrEmpty(strService))
		{
			string uuid = SetISO_UUID();
			
			KeyChainBinding.SetKeyChainData(uuid, string.Empty);

			KeyChainBinding.GetKeyChainData(out strService, out strAccount);
			return strService;
		}

		return strService;
	}

	public static void DeleteUniqueID()
	{
		KeyChainBinding.DeleteKeyChainData();
	}

	// UUID 만들기.
	private static string SetISO_UUID()
	{
		// Joins four parts with dashes: the system language name, seconds since the fixed
		// reference time in hex, Time.time in microseconds in hex, and a random hex number below
		// 0x3B9ACA00. For example, English with 1,700,000,000 seconds, Time.time 2.5 and a random
		// 255 gives English-6553F100-2625A0-FF.
		System.Random rand = new System.Random();
		
		DateTime unixEpoch = new DateTime(1970, 1, 1, 8, 0, 0, DateTimeKind.Utc);
		double epochAdjustedSeconds = (DateTime.UtcNow - unixEpoch).TotalSeconds;
		
		string settingSystemLanguage = Application.systemLanguage.ToString();
		// Convert.ToInt32 rounds the double to the nearest integer and throws OverflowException
		// once the seconds exceed int.MaxValue.
		string randomTicketSeed = string.Format("{0:X}", Convert.ToInt32(epochAdjustedSeconds));
		string randomTimeSeed = string.Format("{0:X}", Convert.ToInt64(Time.time * 1000000));
		string randomCodeSeed = string.Format("{0:X}", rand.Next(0x3B9ACA00));
		
		string uuidValue = settingSystemLanguage + "-" + randomTicketSeed + "-" + randomTimeSeed + "-" + randomCodeSeed;
		
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("Generated Unique ID: " + uuidValue);
		}
		return uuidValue;
	}


	private const float UNLOCK_TIME = 0.5f;
	
	/// <summary>
	/// Seconds that TimeoutCo waits before it treats a request as lost. GetServerSendCount uses the
	/// same value as its limit for accumulated waiting time.
	/// </summary>
	public float TIME_OUT = 30f;

    /// <summary>
    /// Set by Get and cleared by ResultProtocolSeq. While it is true, GetServerSendCount reports
    /// one request as outstanding.
    /// </summary>
    public  bool m_bSendingMessage = false;

	/// <summary>
	/// JSON of the most recent response GetCo parsed. ReturnProtocolID reads it to describe parse
	/// failures.
	/// </summary>
	private Hashtable m_htRecvData;
    /// <summary>
    /// Raw response text keyed by protocol. A new response for the same protocol overwrites the old
    /// one, and any failed request clears the whole dictionary.
    /// </summary>
    private Dictionary<PROTODEF, string> m_dicServerResult = new Dictionary<PROTODEF, string>();

	/// <summary>
	/// Pending requests keyed by full URL. An entry is removed once its response parses, and
	/// RetryGet re-sends every entry still present.
	/// </summary>
	public Dictionary<string, WWWData> m_dicReqWebData = new Dictionary<string, WWWData>();
	/// <summary>
	/// Server protocol sequences. ResultProtocolSeq trims it to the latest value after each call,
	/// and GetProtocolSeq peeks at that value.
	/// </summary>
	private Queue<int> m_qServerQueue = new Queue<int>();
	private Dictionary<PROTODEF, bool> m_dicServerClickOnce = new Dictionary<PROTODEF, bool>();

    private int TempTutorialChapter = 23;

    private bool bGetFoodInfoOnce = true;

    private List<NServingFood> servedFoodList = new List<NServingFood>();
    private List<NUseWaiterSkill> waiterskillList = new List<NUseWaiterSkill>();

    private PROTODEF m_eCurReqProtodef;
    
    /// <summary>
    /// Time added up by GetServerSendCount while a request is outstanding; it restarts at zero when
    /// idle or after reporting.
    /// </summary>
    private float m_fSequenceErrorCheck = 0f;

    public bool NetworkError = false;
    public static bool WWWError = false;

	private EventListener m_CurrentListener;

	private int m_RetrySeq;
    /// <summary>
    /// Static count of RetryGet rounds since the last successful response; any success sets it back
    /// to zero.
    /// </summary>
    public static int m_RetryCount = 0;

	TutorialChapter m_TutorialChapter = TutorialChapter.Complete;

	private float _timeCheckPlantation = 0f;

	private bool bChangeOnce = true;

    private DateTime TimeToKick;

    private bool m_PossibleTutorial = false;
    public bool PossibleTutorial
    { 
        get { return m_PossibleTutorial; }
        set { m_PossibleTutorial = value; }
    }

    public static bool bUserChange = false;

    private string tempUniqueID;

    /// <summary>
    /// When set, a timeout invokes only this action. The request is then neither marked failed nor
    /// reported as error 6, and GetCo keeps waiting.
    /// </summary>
    public Action onSuperPassTimeOut = null;

	private bool m_Agreed = false;
	#region Callback Method

	/// <summary>
	/// Success callback for the login-only request. It is cleared after every response, whether
	/// that response is valid or not.
	/// </summary>
	private Action<RES_LOGIN> m_pSuccessOnlySuperPassAuthToken = null;
	private RES_LOGIN m_pLoginWaitingTerms = null;	// 약관 동의를 기다리는 로그인 응답 (동의하면 StartTutorialOrLogin)

	public System.Action<GameProtocol.Res_GetMapScreenShot> OnCompleteGetMapScreenShot = null;

	public System.Action<GameProtocol.Res_GetChallengeList> OnCompleteGetChallengeList = null;

    private bool _checktown;

    private Action<RES_LOADPLAYER_DATA> m_pCallBackToLoadPlayerData;

    private Action<Res_GetPlantationList> m_pCallBackToGetPlantationList;
    private Action<Res_SetOpenPlantation> m_pCallBackToOpenPlantation;
    private Action<Res_GetChefList> m_pCallBackToGetChefList;
    private Action<Res_GetToolList> m_pCallBackToGetToolList;
    private Action<Res_SetPlantingBegin> m_pCallBackToSetPlantingBegin;
    private Action<Res_SetPlantingRewardCheck> m_pCallBackToSetPlantingRewardCheck;
    private Action<Res_SetPlantingReward> m_pCallBackToSetPlantingReward;
    private Action<Res_GetAbleBuyFishingTool> m_pCallBackToGetAbleBuyFishingTool;
    private Action<Res_SetBuyTool> m_pCallBackToSetBuyTool;
    private Action<Res_SetPlantingImmediatelyComplete> m_pCallBackToSetPlantingImmediatelyComplete;

    private Action<Res_GetMaterialList> m_pCallBackToGetMaterialList;
    private Action<Res_SetMaxMaterialInventoryUpgrade> m_pCallBackToSetMaxMaterialInventoryUpgrade;
    private Action<Res_SetSaleMaterial> m_pCallBackToSetSaleMaterial;

    private Action<Res_GetBookmarkRecipeList> m_pCallBackToGetBookmarkRecipeList;
    private Action<Res_SetSynthesisRecipeLevelUp> m_pCallBackToSetSynthesisRecipeLevelUp;
    private Action<Res_ExpandRecipeStoreSlot> m_pCallBackToIncreaseStorageRecipe;
    private Action<Res_GetSynthesisEffectList> m_pCallBackToGetSynthesisEffectList;
    private AcademyController_MixerWindow m_pWindowToSetSynthesisRecipeCreate;
    private Action<Res_SetSynthesisRecipeCreate, AcademyController_MixerWindow> m_pCallBackToSetSynthesisRecipeCreate;
    private Action<Res_SetSynthesisRecipeUpgrade> m_pCallBackToSetSynthesisRecipeUpgrade;

    private Action<RES_GETINVENTORYLIST> m_pCallBackToGetCobjectList;
    private Action<RES_GETDISPOSELIST> m_pCallBackToGetDisposeCobjectList;

    private Action<Res_BuyRecipe> m_pCallBackToBuyRecipe;
    private Action<Res_BuyShopItem> m_pCallBackToBuyShopItem;
    private Action<Res_BuyPiyopiCobject> m_pCallBackToBuyPiyopiCobject;
    private Action<RES_SELLCOBJECT> m_pCallBackToSellCobject;

    private Action<Res_GetLimitList> m_pCallBackToLimitContent;
    private Action<Res_GetTimeLineList> m_pCallBackToTimeLineList;
    private Action<Res_GetChallengeBoardInfo> m_pCallBackToChallengeBoardInfo;
    private Action<Res_GetChallengeBoardList> m_pCallBackToChallengeBoardList;
    private Action<Res_RegisterChallengeBoard> m_pCallBackToRegisterChallengeBoard;
    private Action<Res_GetDetailChallenge> m_pCallBackToDetailChallenge;

    private Action<Res_SaveTutorial> m_pCallBackTutorialSaveChapter;

    public bool m_useTicket;

    private Action<Res_ObbemexGuide> m_pCallBackObbemexGuide;
    private Action<Res_ObbemexGuideDownloadApp> m_pCallBackNikuzumeGuideDownloadApp;
    private Action<RES_LOADTOWN_DATA> m_pCallBackToGetLoadTown;

	#endregion

    /// <summary>
    /// Invoked after a response to a request re-sent by RetryGet is handled.
    /// </summary>
    public UnityEvent onRetry = new UnityEvent();

    private int RecipeDelayCount = 10;

    #region Basic
    public bool Agreed
    {
        get { return m_Agreed; }
    }

    /// <summary>
    /// Handles the login response that GetCo dispatches. It first removes itself from "common web
    /// send" so a later dispatch to this receiver does not run it again. An empty or unparsable
    /// result is reported as a system error without recording a protocol sequence.
    /// </summary>
    public void onResultAuthToken(BaseEvent _event)
    {
		RemoveEventListener("common web send", onResultAuthToken);

        string strResult = GetStringResultData(PROTODEF.Login);
        RES_LOGIN resultData = GameReceivePacket.ResponsePacketData<RES_LOGIN>(strResult);
        if (string.IsNullOrEmpty(strResult) == true || resultData == null)
        {
            Single.NetworkError.CheckNetworkError(GameProtocol.Define.GameErrorCode_ERROR_SYSTEM_ERROR, string.Empty, null);
            return;
        }
		
        int errorCode = resultData.Result;
        if (errorCode == (int)GameErrorCode.ERROR_SUCCESS)
        {
			Single.User.AuthToken = resultData.AuthToken;
			Single.User.ID = resultData.UserId;
			Single.User.NickName = resultData.Name;

            this.ResultProtocolSeq(resultData.ProtocolSeq);

            // The server's chapter is raised by one and capped at TUTORIAL_COMPLETE. For example,
            // a returned 4 becomes 5, and a value at the cap stays at the cap.
            resultData.TutorialChapter = Mathf.Min(Constants.TUTORIAL_COMPLETE, resultData.TutorialChapter + 1); ;
            TempTutorialChapter = resultData.TutorialChapter;
            m_TutorialChapter = (TutorialChapter)resultData.TutorialChapter;
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogWarning("Current Tutorial Step = "+m_TutorialChapter);
            }

            m_Agreed = resultData.IsAgree;

			// The skip popup is offered only while a chapter is in progress, meaning the chapter
			// is neither Complete nor zero or below.
			if (m_TutorialChapter == TutorialChapter.Complete || (int)m_TutorialChapter <= 0)
			{
				Single.User.m_ShowTutorialSkipPopup = false;
			}
			else
			{
				Single.User.m_ShowTutorialSkipPopup = true;
			}

            // Without agreement, the response is kept in m_pLoginWaitingTerms and the terms panel
            // opens. Agreeing sends TermsOfServiceConfirm with the latest protocol sequence, and
            // onResultTerms then resumes StartTutorialOrLogin with the kept response.
            if (resultData.IsAgree == false)
            {
                string WebviewShowAgree = Single.User.GetWebviewShow();
                if (string.IsNullOrEmpty(WebviewShowAgree))
                {
                    Single.User.SetWebviewShow("false");
                }

                TempTutorialChapter = resultData.TutorialChapter;
                m_TutorialChapter = (TutorialChapter)resultData.TutorialChapter;
                m_pLoginWaitingTerms = resultData;

                if (SelectServerSetting.m_ProcessGA == true && GAManager.Instance != null)
                {
                    GAManager.Instance.LogScreen("09_Agreement");
                }

                Single.UIPanel.OpenPopup<TermsOfServicePanel>((w) => 
                {
                    w.bOpened = true;
                    w.Agree = () => 
                    {
                        w.SetActive(false);

                        RequestTermsOfServiceAgree(GetProtocolSeq(), true);
                    };
                });

                // Moves the panel to the start of its parent's child list so it sorts before its
                // sibling panels.
                Single.UIPanel.Get<TermsOfServicePanel>().transform.SetAsFirstSibling();
            }
            else
            {
                Single.User.SetWebviewShow("true");
                StartTutorialOrLogin(resultData);
            }
        }
        else
        {
            // On a server error, the error is shown and the sequence is still recorded, which
            // frees the sending flag.
            Single.NetworkError.CheckNetworkError(resultData.Result, string.Empty, null);

            this.ResultProtocolSeq(resultData.ProtocolSeq);
        }
    }

	public bool StartTutorial()
	{
		return StartTutorial(m_TutorialChapter);
	}

    /// <summary>
    /// When Defines.ChangeTutorialSeq is false and StartTutorial launches the tutorial scene,
    /// nothing else runs. Otherwise the server clock is set, and for a completed tutorial the token
    /// is stored and food data is loaded, provided SelleDorManager exists.
    /// </summary>
    private void StartTutorialOrLogin(RES_LOGIN resultData)
    {
		m_TutorialChapter = (TutorialChapter)resultData.TutorialChapter;
        if (Defines.ChangeTutorialSeq == false && StartTutorial((TutorialChapter)resultData.TutorialChapter))
        {
            return;
        }

        ServerTime.SetServerTimeTicks(resultData.ServerTicks);

        if (m_TutorialChapter == TutorialChapter.Complete)
        {
            if (SelleDorManager.Instance != null)
            {
                SelleDorManager.Instance.SelleDorToken = resultData.BribevelToken;

                GetFoodDataToPrefs();
            }
        }
    }
    #endregion

    #region SuperPass Basic

    public void RequestOnlySuperPassAuthToken(Action<RES_LOGIN> onSuccess)
    {
        this.StartCoroutine(OnlySuperPassAuthTokenCoroutine(onSuccess));
    }

    /// <summary>
    /// Polls every 0.05 seconds until no request is outstanding, because all requests share one
    /// sending flag and one sequence queue.
    /// </summary>
    IEnumerator OnlySuperPassAuthTokenCoroutine(Action<RES_LOGIN> onSuccess)
    {
        while(GetServerSendCount() > 0)
        {
            yield return new WaitForSeconds(0.05f);
        }

        m_pSuccessOnlySuperPassAuthToken = onSuccess;

        this.SetUUID();

        string noahID = string.Empty;
        if (NoahManager.Instance != null)
        {
            noahID = NoahManager.Instance.GetNoahID();
        }

        REQ_LOGIN sendPacket = PacketFactory.CreateID(Single.User.UniqueID, (int)Application.platform, noahID);
        GameSendPackets.RequestPacket(this, PROTODEF.Login, sendPacket, onResultOnlySuperPassAuthToken);
    }

    /// <summary>
    /// Unlike onResultAuthToken, this handler shows no errors and changes no user state. It records
    /// the sequence from any parsed response and forwards only a successful one.
    /// </summary>
    public void onResultOnlySuperPassAuthToken(BaseEvent _event)
    {
        RemoveEventListener("common web send", onResultOnlySuperPassAuthToken);

        string strResult = GetStringResultData(PROTODEF.Login);
        RES_LOGIN resultData = GameReceivePacket.ResponsePacketData<RES_LOGIN>(strResult);
        if (string.IsNullOrEmpty(strResult) == true || resultData == null)
        {
            m_pSuccessOnlySuperPassAuthToken = null;
            return;
        }

        this.ResultProtocolSeq(resultData.ProtocolSeq);

        int errorCode = resultData.Result;
        if (errorCode == (int)GameErrorCode.ERROR_SUCCESS)
        {
            if (m_pSuccessOnlySuperPassAuthToken != null)
            {
                m_pSuccessOnlySuperPassAuthToken(resultData);
            }
        }

        m_pSuccessOnlySuperPassAuthToken = null;
    }
	#endregion

	#region TermsOfServiceAgree

	/// <summary>
	/// Confirms or declines the terms for the logged-in user. The sequence should come from
	/// GetProtocolSeq so it matches the server's latest value.
	/// </summary>
	public void RequestTermsOfServiceAgree(int _protocolseq, bool _bagree)
	{
		Req_TermsOfServiceConfirm sendPacket = PacketFactory.CreateTermsOfServiceConfirm(Single.User.ID, Single.User.AuthToken, _protocolseq, _bagree);
		GameSendPackets.RequestPacket(this, PROTODEF.TermsOfServiceConfirm, sendPacket, onResultTerms);
	}

	/// <summary>
	/// On success, this handler marks the user as agreed, enables PossibleTutorial and resumes the
	/// login held while the terms panel was open. On either outcome it records the sequence and
	/// marks the panel closed.
	/// </summary>
	private void onResultTerms(BaseEvent _event)
	{
		RemoveEventListener("common web send", onResultTerms);

		string strResult = GetStringResultData(PROTODEF.TermsOfServiceConfirm);
		Res_TermsOfServiceConfirm resultData = GameReceivePacket.ResponsePacketData<Res_TermsOfServiceConfirm>(strResult);
		if (string.IsNullOrEmpty(strResult) == true || resultData == null)
		{
			Single.NetworkError.CheckNetworkError(GameProtocol.Define.GameErrorCode_ERROR_SYSTEM_ERROR, string.Empty, null);
			return;
		}

		int errorCode = resultData.Result;
		if (errorCode == (int)GameErrorCode.ERROR_SUCCESS)
		{
            ResultProtocolSeq(resultData.ProtocolSeq);

            Single.UIPanel.Get<TermsOfServicePanel>().bOpened = false;
            Single.User.SetWebviewShow("false");

            m_PossibleTutorial = true;
            m_Agreed = true;
            if (null != m_pLoginWaitingTerms)
                StartTutorialOrLogin(m_pLoginWaitingTerms);
        }
        else
        {
            ResultProtocolSeq(resultData.ProtocolSeq);

            Single.UIPanel.Get<TermsOfServicePanel>().bOpened = false;
            Single.NetworkError.CheckNetworkError(resultData.Result, string.Empty, null);
        }
    }
    #endregion

    /// <summary>
    /// Posts the packet to the server URL followed by "/" and the method name. The body's length
    /// goes in the header, and the record keeps everything RetryGet needs to send the same request
    /// again.
    /// </summary>
    public WWWData Get(byte[] requestPacket, string method, DispatcherObject receiver, EventListener successMethod)
    {
        m_bSendingMessage = true;

        WWWData wwwDATA = new WWWData();
        wwwDATA.www = null;
        wwwDATA.url = string.Format("{0}/{1}", CKPath.GetURLToServer(), method);
        wwwDATA.receiver = receiver;
        wwwDATA.successMethod = successMethod;
        wwwDATA.failed = false;
        wwwDATA.retryCount = MAX_RETRY;
        wwwDATA.method = method;

        Dictionary<string, string> header = new Dictionary<string, string>();
        header.Add("Content-Type", "application/json");
        header.Add("Content-Length", requestPacket.Length.ToString());
        wwwDATA.header = header;
        wwwDATA.requestPacket = requestPacket;
        wwwDATA.www = new WWW(wwwDATA.url, requestPacket, header);

        // Keying by URL means a new request for the same method replaces the pending one, so
        // RetryGet re-sends each method at most once.
        if (m_dicReqWebData.ContainsKey(wwwDATA.url))
        {
            m_dicReqWebData[wwwDATA.url] = wwwDATA;
        }
        else
        {
            m_dicReqWebData.Add(wwwDATA.url, wwwDATA);
        }

        // GetCo and TimeoutCo race each other. GetCo stops coroutines named "TimeoutCo" when the
        // response arrives, and TimeoutCo stops getCo and marks the record failed if time runs out
        // first. Starting TimeoutCo by name is what lets StopCoroutine("TimeoutCo") find it.
        wwwDATA.getCo = StartCoroutine(GetCo(wwwDATA, null));
        StartCoroutine("TimeoutCo", wwwDATA);
        return wwwDATA;
    }

    /// <summary>
    /// Re-sends every pending request, allowing at most MAX_RETRY rounds. With m_RetryCount at 0, 1
    /// and 2 the requests are sent again. At 3 the counter resets and error 1010022 is reported
    /// instead.
    /// </summary>
    public void RetryGet()
    {
        if (m_dicReqWebData == null)
            return;

        if (m_RetryCount < MAX_RETRY)
        {
		    foreach(KeyValuePair<string, WWWData> keyPair in m_dicReqWebData)
		    {
				WWWData wwwDATA = keyPair.Value;

			    NetworkError = false;
                WWWError = false;
				wwwDATA.failed = false;
				wwwDATA.retryCount = MAX_RETRY;

				wwwDATA.www = new WWW(wwwDATA.url, wwwDATA.requestPacket, wwwDATA.header);
				wwwDATA.getCo = StartCoroutine(GetCo(keyPair.Value, () =>
				{
					onRetry.Invoke();
				}));
				StartCoroutine("TimeoutCo", keyPair.Value);
		    }
            m_RetryCount++;
        }
        else
        {
            m_RetryCount = 0;
            Single.NetworkError.CheckNetworkError(1010022, string.Empty, null);
        }
    }

	/// <summary>
	/// Describes the protocol ID of the last parsed response, or says why none could be read.
	/// </summary>
	public string ReturnProtocolID()
	{
		if(m_htRecvData == null)
		{
			return "ProtocolId  JsonError : m_htRecvData Is Null";
		}

		if(!m_htRecvData.ContainsKey("ProtocolId"))
		{
			 return "ProtocolId  JsonError : m_htRecvData Does not Contain Key : ProtocolId";
		}
		return "ProtocolId  JsonError   " + m_htRecvData["ProtocolId"].ToString();
	}

	private IEnumerator GetCo(WWWData _data, Action _retry = null)
	{
		// Yielding a WWW resumes the coroutine once the download finishes, with either data or an
		// error.
		yield return _data.www;

		// A record that TimeoutCo already marked failed is left alone, so its timeout error is not
		// followed by a second report.
		if (_data.failed == true)
		{
			yield break;
		}

		// This stops every coroutine named "TimeoutCo" on this behaviour, including the timers of
		// other pending requests.
		StopCoroutine("TimeoutCo");
		int gameProtocol = 0;
		if(_data.www != null && string.IsNullOrEmpty(_data.www.error) && _data.www.isDone == true)
		{
			NetworkError = false;
			WWWError = false;
			m_RetryCount = 0;
			string sResult = string.Empty;
			if(_data.www.bytes.Length > 0)
			{
                byte[] tempBytes = _data.www.bytes;
                System.Text.Encoding fromEnc = Encoding.GetEncoding("UTF-8");
                byte[] convBytes = System.Text.Encoding.Convert(fromEnc, Encoding.UTF8, tempBytes);
                sResult = Encoding.UTF8.GetString(convBytes);
			}
			else
			{
				sResult = _data.www.text;
			}
			
			m_htRecvData = JsonReader.Deserialize<Hashtable>(sResult);

			// ProtocolId must be present and parse as an integer. Otherwise, including a null JSON
			// result, error 10 is reported, no handler runs and the request stays in
			// m_dicReqWebData.
			try
			{
				gameProtocol = Int32.Parse(m_htRecvData["ProtocolId"].ToString());
                if (m_dicServerResult.ContainsKey((PROTODEF)gameProtocol))
                {
                    m_dicServerResult[(PROTODEF)gameProtocol] = sResult;
                }
                else
                {
                    m_dicServerResult.Add((PROTODEF)gameProtocol, sResult);
                }
			}
			catch (Exception e)
			{
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.Log("gameProtocol Error = " + e.Message);
                    Debug.Log(sResult);
                }

                Single.NetworkError.CheckNetworkError(10, string.Empty, null);
				yield break;
			}

            // The request is removed only after a successful parse, so RetryGet will not send it
            // again.
            if (m_dicReqWebData.ContainsKey(_data.url) == true)
            {
                m_dicReqWebData.Remove(_data.url);
            }
            
			// The handler is attached under "common web send" and fired straight away. The
			// handlers shown here remove themselves first, so each response runs its handler once.
			m_CurrentListener = _data.successMethod;
			_data.receiver.AddEventListener("common web send", m_CurrentListener);
			_data.receiver.DispatchEvent(new BaseEvent("common web send", gameObject));
			
			if (_retry != null)
			{
				_retry();
			}
		}
		else
		{
			// On failure, all stored results are cleared, so any handler that reads afterwards
			// gets an empty string.
			m_dicServerResult.Clear();

			int iErrorCode = 6;
            WWWError = true;
            NetworkError = true;
            
			if(_data == null)
			{
				Single.NetworkError.CheckNetworkError(iErrorCode, string.Empty, null);
				yield break;
			}

            if (_data != null)
            {
                _data.failed = true;
            }

            // After MAX_RETRY RetryGet rounds without success, error 1010022 replaces the
            // scene-specific error.
            if (m_RetryCount >= MAX_RETRY)
			{
			    Single.NetworkError.CheckNetworkError(1010022, string.Empty, null);
				yield break;
			}

            if (AudioOpening.Instance != null)
            {
                AudioOpening.Instance.StopAudio();
            }

			switch(Single.Scene.GetActiveScene())
			{
			case eSceneType.None:
				if(_data.www == null)
				{
					iErrorCode = 6;
				}
				else if(_data.www.error != null)
				{
                    iErrorCode = CKUtil.GetWWWErrorCode(_data.www.error);
				}
				else
				{
					iErrorCode = 6;
				}
				break;
			case eSceneType.Intro:
				iErrorCode = 1;
				break;
			case eSceneType.Patch:
				iErrorCode = 2;
				break;
			case eSceneType.Login:
				iErrorCode = 4;
				break;
			case eSceneType.Restaurant:
				iErrorCode = 6;
				break;
			case eSceneType.Town:
				iErrorCode = 6;
				break;
			case eSceneType.Loading:
				iErrorCode = 5;
				break;
			}
			if(iErrorCode == 1)
			{
				yield break;
			}
			
			if(iErrorCode == 6)
			{
				Single.NetworkError.CheckNetworkError(iErrorCode, _data.method, null);
			}
			else
			{
				Single.NetworkError.CheckNetworkError(iErrorCode, string.Empty, null);
			}
		}
	}

	/// <summary>
	/// Waits TIME_OUT seconds, 30 by default, then reports error 6 for the method unless the
	/// response has already been handled or the record has failed.
	/// </summary>
	private IEnumerator TimeoutCo(WWWData _data)
	{
        yield return new WaitForSeconds(TIME_OUT);
        if (onSuperPassTimeOut != null)
        {
            onSuperPassTimeOut();
            yield break;
        }

		if(_data.failed == false)
		{
			StopCoroutine(_data.getCo);
			_data.failed = true;
			
			Single.NetworkError.CheckNetworkError(6, _data.method, null);
		}
	}

    #region Server Priority Level

    private void LockClick(PROTODEF _protodef)
	{

	}

	/// <summary>
	/// Adds the protocol with a false flag if it is missing, creating the dictionary when it is
	/// null. An existing flag is left as it is, and the method always returns true.
	/// </summary>
	private bool CheckAddServerClickOnceList(PROTODEF _protodef)
	{

        if (m_dicServerClickOnce != null && !m_dicServerClickOnce.ContainsKey(_protodef))
		{
			m_dicServerClickOnce.Add(_protodef, false);
		}
		else if (m_dicServerClickOnce == null)
		{
            m_dicServerClickOnce = new Dictionary<PROTODEF, bool>();
            m_dicServerClickOnce.Add(_protodef, false);
		}
		return true;
	}

    private IEnumerator UnLockClick(PROTODEF _protodef)
	{
		yield return null;
	}

	/// <summary>
	/// Copies the keys into a list first, so no value is assigned while the dictionary itself is
	/// being enumerated.
	/// </summary>
	public void UnLockAll()
	{
		if(m_dicServerClickOnce != null && m_dicServerClickOnce.Count > 0)
		{
            List<PROTODEF> keyList = new List<PROTODEF>(m_dicServerClickOnce.Keys);
			for(int i = 0; i < keyList.Count; i++)
			{
				m_dicServerClickOnce[keyList[i]] = false;
			}
		}
	}
	#endregion
    #region Game Reset

	/// <summary>
	/// Returns the client to its state before login. It unlocks clicks, removes both web events'
	/// listeners, restores UI panels, resets retry and error flags, and clears user session flags,
	/// agreement and LoginFinish.
	/// </summary>
	public void Reset()
	{
		UnLockAll();

		// Removing every "common web send" listener drops any response handler still registered on
		// this receiver.
		RemoveEventListener("common web send");
		RemoveEventListener("common web complete");

        if(Single.UIPanel != null)
        {
            Single.UIPanel.Restore();
        }

		Single.User.m_eCurFloor = CobjectLocation.Floor1;
		Single.User.m_eCurFriendFloor = CobjectLocation.Floor1;
		Single.User.ClearFriendVisitInfo();
        Single.User.InitUserLevel();
        WebManager.m_RetryCount = 0;
        WebManager.WWWError = false;
        NetworkError = false;
        FriendPanel.bCallServer = false;
        Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = false;
        Single.User.MonthPayTotal = 0;
        Single.User.m_ComputeFood = false;
        Single.User.m_ObbemexVisitTime = 0;
        Single.User.m_CurrentObbemexTime = 0f;
        Single.User.m_TouchedObbemex = false;
        Single.User.m_SpawnedObbemex = false;
        Single.User.m_CheckPremium = false;
        Single.User.bOpenMailPanel = false;
        Single.User.bOpenShopPanel = false;
        Single.User.bClickMyRoomBtn = false;
        Single.User.bPecoriEvent = false;
        Single.User.ClearModeFromPecoriMode();
        Single.User.bComeBackFromTown = true;
        if (CKSingleton<InputManager>.Instance != null)
        {
            CKSingleton<InputManager>.Instance.m_Locked = false;
        }
        Input.multiTouchEnabled = true;
        Single.User.bApplyFriendbyCode = false;
        Single.User.bOpenFinish_MenuBottom = false;

        Single.User.bLayoutPrevent = false;
        Single.User.bTownSignPrevent = false;
        Single.User.bWarpPrevent = false;

        bGetFoodInfoOnce = true;

		m_Agreed = false;
		LoginFinish = false;

		AcademyStaticData.Reset();


        if (Single.UIPanel != null)
        {
            Single.UIPanel.m_OpenProfilePanel = false;
        }
	}
    
	/// <summary>
	/// Clears only the movement and UI-prevention flags, checking each singleton for null first;
	/// Reset clears these same flags along with much more.
	/// </summary>
	public void ResetVars()
	{
		Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = false;

        if (Single.User != null)
        {
            Single.User.bLayoutPrevent = false;
            Single.User.bTownSignPrevent = false;
            Single.User.bWarpPrevent = false;
            Single.User.bOpenFinish_MenuBottom = false;
        }

        if (Single.UIPanel != null)
        {
            Single.UIPanel.m_OpenProfilePanel = false;
        }
	}
	#endregion

	/// <summary>
	/// Starts a full login with the device ID and the optional NoahManager ID. onResultAuthToken
	/// handles the response, and the request record is returned.
	/// </summary>
	public WWWData RequestAuthToken()
	{
		SetUUID();
		
		string strUniqueID	= Single.User.UniqueID;
        string noahID = string.Empty;
        if (NoahManager.Instance != null)
        {
            noahID = NoahManager.Instance.GetNoahID();
        }
		
		REQ_LOGIN sendPacket = PacketFactory.CreateID(strUniqueID,(int)Application.platform, noahID);
		return GameSendPackets.RequestPacket(this, PROTODEF.Login, sendPacket, onResultAuthToken);
	}

    #region Tutorial MethodList

    /// <summary>
    /// Returns true and starts the tutorial scene when the chapter is not Complete. Before that it
    /// stops background music and removes "user data load complete" listeners. It returns false
    /// when the chapter is Complete.
    /// </summary>
    public bool StartTutorial(TutorialChapter chapter)
    {
        Single.User.m_eCurrentTutorialChapter = chapter;
        if (Single.User.m_eCurrentTutorialChapter != TutorialChapter.Complete)
        {
            Single.Audio.StopBGM();
            Single.User.SetWebviewShow("false");

            Single.Web.RemoveEventListener("user data load complete");

            if (GAManager.Instance != null)
            {
                GAManager.Instance.m_ClickFirstAfterTutorial = true;
            }

            StartCoroutine(startTutorialScene());
            return true;
        }
        return false;
    }

    #endregion

    /// <summary>
    /// Records the server's latest sequence and marks the channel as free. The queue is trimmed to
    /// one element: enqueuing 7 onto [6] gives [6, 7], then 6 is dequeued, which leaves [7] for
    /// GetProtocolSeq.
    /// </summary>
    public void ResultProtocolSeq(int _protocolseq)
	{
        int _repprotocolseq = 0;

        m_qServerQueue.Enqueue(_protocolseq);

		m_bSendingMessage = false;

        if (m_qServerQueue != null && m_qServerQueue.Count > 1)
        {
            _repprotocolseq = m_qServerQueue.Dequeue();
        }
	}

	/// <summary>
	/// Meant to be polled. Each call while a request is outstanding adds Time.deltaTime. Once the
	/// total passes TIME_OUT, error 1010022 is reported unless a warning is already open, and the
	/// total restarts.
	/// </summary>
	public int GetServerSendCount()
	{
        if (m_bSendingMessage == true)
        {
            if (m_fSequenceErrorCheck <= TIME_OUT)
            {
                m_fSequenceErrorCheck += Time.deltaTime;
            }
            else
            {
                if (Single.UIGlobal.IsOpenedWarning() == false)
                {
                    Single.NetworkError.CheckNetworkError(1010022, string.Empty, null);
                }
                m_fSequenceErrorCheck = 0f;
            }


            return 1;
        }
        else
        {
            m_fSequenceErrorCheck = 0f;
            return 0;
        }
	}

	/// <summary>
	/// Queue.Peek throws InvalidOperationException while the queue is empty, which is the case
	/// before the first ResultProtocolSeq call.
	/// </summary>
	public int GetProtocolSeq()
	{
		int _protocolseq = m_qServerQueue.Peek();
		m_RetrySeq = _protocolseq;
		return _protocolseq;
	}


    /// <summary>
    /// If a network error is flagged, the flag is consumed and an empty string is returned, even
    /// when stored text exists. Otherwise the method returns the stored text for the protocol, or
    /// empty if there is none. The handlers shown here treat empty as a failure.
    /// </summary>
    public string GetStringResultData(PROTODEF _protodef)
    {
        string _d = string.Empty;

        m_eCurReqProtodef = _protodef;

        if (NetworkError == true)
        {
            NetworkError = false;
        }
        else if (m_dicServerResult != null && m_dicServerResult.ContainsKey(_protodef) == true)
        {
            _d = m_dicServerResult[_protodef];
        }

        return _d;
    }
}
