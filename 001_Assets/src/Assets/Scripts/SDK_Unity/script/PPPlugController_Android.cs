/*
 * Bridges Unity code to a Java facade object on Android. Public methods log their arguments, often
 * store the callback in a cached field, and then call private static wrappers that invoke a Java
 * method of the same name on the shared ppFacade. Most wrappers pass an id from registerCallback,
 * which stores the callback in handlerMap under a fresh GUID. Replies come back as
 * class|method|param text to OnEvent, or as numbered chunks to OnEvent2, which joins them first.
 * OnEvent runs a GUID-keyed handler once; for class main it routes by method name to the cached
 * fields or events.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelleDor.Unity
{
    /// <summary>
    /// PPPlugController for Android
    /// </summary>
    sealed partial class PPPlugController : MonoBehaviour
    {
        /// <summary>
        /// Raised from OnEvent only for class main with method onViewClose, and receives the raw
        /// param text unparsed. Like every event here, it is skipped when nothing has subscribed,
        /// and it has no success or failure split.
        /// </summary>
        public event Action<string> OnViewClose;

        /// <summary>
        /// Raised only for main|onViewError, with the raw param text.
        /// </summary>
        public event Action<string> OnViewError;

		/// <summary>
		/// Raised only for main|onProfileChange, with the raw param text.
		/// </summary>
		public event Action<string> OnProfileChange;
        
        /// <summary>
        /// Raised for main|onRetryPurchase. It is also raised for main|onPurchase and
        /// main|onPurchaseFail when the cached OnPurchase handler is null, and in that case the
        /// subscriber gets the same param text for both names and cannot tell success from failure
        /// by the call alone.
        /// </summary>
        public event Action<string> OnRetryPurchase;

        /// <summary>
        /// Raised only for main|onRetryUnfinishedPurchaseStart, never through a callback registered
        /// by RetryUnfinishedPurchase.
        /// </summary>
        public event Action<string> OnRetryUnfinishedPurchaseStart;

        /// <summary>
        /// Raised only for main|onRetryUnfinishedPurchaseEnd, never through a callback registered
        /// by RetryUnfinishedPurchase.
        /// </summary>
        public event Action<string> OnRetryUnfinishedPurchaseEnd;

		/// <summary>
		/// Raised only for main|onReceiveNotification, with the raw param text.
		/// </summary>
		public event Action<string> OnReceiveNotification;

        /// <summary>
        /// Receives one chunk of a message that arrives in parts. The expected layout is
        /// class|method|orderIndex|splitCount|payload, with orderIndex counting from 1. Chunks are
        /// held in splitMsgsMap until splitCount of them have arrived. They are then joined in
        /// index order and passed to OnEvent as class|method|payload.
        /// </summary>
        public void OnEvent2(string msg)
        {
            PPUtils.Log("OnEvent2 Msg : " + msg);
            // Any malformed chunk ends in the catch below and is only logged. A missing bar makes
            // IndexOf return -1 and Substring throw, and a non-numeric index or count makes
            // Int32.Parse throw.
            try
            {
                int idx0 = msg.IndexOf('|');
                string className = msg.Substring(0, idx0);

                // Each search starts one past the previous bar, so the fields are read left to
                // right. Example: for a|m|2|3|xyz, idx0=1, idx1=3, idx2=5 and idx3=7, giving class
                // a, method m, index 2, count 3 and payload xyz.
                int idx1 = msg.IndexOf('|', idx0 + 1);
                string method = msg.Substring(idx0 + 1, idx1-idx0-1);

                int idx2 = msg.IndexOf('|', idx1 + 1);
                int orderIndex = Int32.Parse(msg.Substring(idx1+1, idx2 - idx1 - 1));

                int idx3 = msg.IndexOf('|', idx2 + 1);
                int splitCount = Int32.Parse(msg.Substring(idx2+1, idx3 - idx2 - 1));

                IDictionary<int, string> msgMap = null;
                // Buffers are keyed by class and method joined with no separator, so only one
                // split message per class and method pair is assembled at a time. Its first chunk
                // creates the buffer.
                if (!splitMsgsMap.TryGetValue(className + method, out msgMap))
                {
                    msgMap = new Dictionary<int, string>();
                    splitMsgsMap.Add(className + method, msgMap);
                }

                // Chunks are stored zero-based, so chunk 2 of 3 goes to key 1. The payload is
                // everything after the fourth bar, so it may contain bars itself. A repeated
                // orderIndex for the same pair makes Dictionary.Add throw; the catch logs it and
                // the partial buffer stays.
                msgMap.Add((orderIndex - 1), msg.Substring(idx3 + 1));
                    
                // Completion is judged by how many chunks are stored, not by which indices they
                // carry. Until the count equals splitCount, the method returns and waits for
                // further calls.
                if (splitCount != msgMap.Count) 
                {
                    return;
                }
				
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Walks keys 0 to splitCount-1 so the chunks join in sender order whatever order
                // they arrived in. Example: chunks 3, 1 and 2 carrying C, A and B give ABC. An
                // index absent from the buffer yields null, which Append adds as nothing.
                for (int i = 0; i < splitCount; ++i)
                {
                    string splitedMsg = null;
                    msgMap.TryGetValue(i, out splitedMsg);
                    sb.Append(splitedMsg);
                }

                // Removing the buffer lets the next split message for the same pair start empty.
                splitMsgsMap.Remove(className + method);			
				
                // Rebuilds the unsplit form, so OnEvent parses it exactly like a message that came
                // whole.
                OnEvent(className + "|" + method + "|" + sb.ToString());
            }
            catch(Exception e)
            {
                PPUtils.LogError("PPListener parse error. source:"+msg+",e:"+ e);
            }
        }

        /// <summary>
        /// Dispatches one complete native reply of the form class|method|param. The param is
        /// everything after the second bar, so it may itself contain bars and is passed on
        /// untouched.
        /// </summary>
        public void OnEvent(string msg)
        {
            string className = String.Empty;
            string method = String.Empty;
            string param = String.Empty;

            // A message with fewer than two bars makes Substring throw on a -1 index. The error is
            // logged and the message is dropped before any handler runs.
            try
            {
                int idx0 = msg.IndexOf('|');
                int idx1 = msg.IndexOf('|', idx0 + 1);
                className = msg.Substring(0, idx0);
                method = msg.Substring(idx0 + 1, idx1 - idx0 - 1);
                param = msg.Substring(idx1 + 1);
            }
            catch (Exception e)
            {
                PPUtils.LogError("PPListener parse error. source:" + msg + ",e:" + e);
                return;
            }
			
            PPEventHandler callback;
            // The class field first names a one-shot handler that registerCallback stored under a
            // GUID. Such a handler runs and is then removed, so a second reply with the same id
            // finds nothing and falls into the branch below.
            if (handlerMap.TryGetValue(className, out callback))
            {
                invokeCallback(method, param, callback);

                // 이벤트 객체의 생명 주기 관리를 위해 사용 후 바로 제거 처리
                handlerMap.Remove(className);
            }
            else
            {
                // Without a registered id, only messages from class main are routed further; all
                // others end with this warning. An empty id, which is what a null callback
                // produces, also lands here.
                PPUtils.LogWarning("Unregistered callback handler: " + method);
                                
                // For class main, each method name and its Fail twin share one cached handler.
                // invokeCallback picks Success or Fail from the name, so both cases of a pair can
                // fall through to the same call.
                if ("main".Equals(className))
                {
                    switch (method)
                    {
                        case "onLogin":
						case "onLoginFail":
                            invokeCallback(method, param, Instance.OnLogin);
                            break;

						case "onLogout":
						case "onLogoutFail":
                            invokeCallback(method, param, Instance.OnLogout);
                            break;

						case "onPurchase":
						case "onPurchaseFail":
                            // A null OnPurchase, for example after Purchase was called without a
                            // callback, sends purchase results to OnRetryPurchase subscribers when
                            // there are any. With neither set, invokeCallback receives null and
                            // nothing happens.
                            if (Instance.OnPurchase == null && Instance.OnRetryPurchase != null) {
                                PPUtils.LogWarning ("call OnRetryPurchase for iOS. param:" + param);
                                Instance.OnRetryPurchase (param);
                            } else {
                                invokeCallback (method, param, Instance.OnPurchase);
                            }
                            break;

						case "onRestoreCompletedPurchases":
						case "onRestoreCompletedPurchasesFail":
                            invokeCallback(method, param, Instance.OnRestoreCompletedPurchases);
                            break;

						case "onRestoreCompleted":
						case "onRestoreCompletedFail":
                            invokeCallback(method, param, Instance.OnRestoreCompleted);
                            break;

						case "onPriceLocalization":
						case "onPriceLocalizationFail":
                            invokeCallback(method, param, Instance.OnPriceLocalization);
                            break;

						case "onRequest":
						case "onRequestFail":
                            invokeCallback(method, param, Instance.OnRequest);
                            break;

						case "onExportContacts":
						case "onExportContactsFail":
                            invokeCallback(method, param, Instance.OnExportContacts);
                            break;

						case "onSendInvitation":
						case "onSendInvitationFail":
                            invokeCallback(method, param, Instance.OnSendInvitation);
                            break;
                        
						case "onCheckPublisherPolicy":
						case "onCheckPublisherPolicyFail":
                            invokeCallback (method, param, Instance.OnCheckPublisherPolicy);
                            break;           
                            
                        case "onShareInvitation":
						case "onShareInvitationFail":
                            invokeCallback(method, param, Instance.OnShareInvitation);
                            break;

						case "onCheckUseServerSMS":
						case "onCheckUseServerSMSFail":
							invokeCallback(method, param, Instance.OnCheckUseServerSMS);
                            break;

						case "onUnregisterAnonymousUser":
						case "onUnregisterAnonymousUserFail":
							invokeCallback(method, param, Instance.OnUnregisterAnonymousUser);
                            break;
                            
						// These cases match the predefined constants and raise the matching public
						// event directly with param, bypassing invokeCallback and its success or
						// fail split.
						case CALLBACK_METHOD_PROFILE_CHANGE:
							if(Instance.OnProfileChange != null){
								Instance.OnProfileChange(param);
							}
							break;
						
						case CALLBACK_METHOD_VIEW_CLOSE:
							if(Instance.OnViewClose != null){
								Instance.OnViewClose(param);
							}
							break;

						case CALLBACK_METHOD_VIEW_ERROR:
							if(Instance.OnViewError != null){
								Instance.OnViewError(param);
							}
							break;

						case CALLBACK_METHOD_RETRY_PURCHASE:
							if(Instance.OnRetryPurchase != null){
								Instance.OnRetryPurchase(param);
							}
							break;

						case CALLBACK_METHOD_RETRY_UNFINISHED_PURCHASE_START:
							if(Instance.OnRetryUnfinishedPurchaseStart != null){
								Instance.OnRetryUnfinishedPurchaseStart(param);
							}
							break;

						case CALLBACK_METHOD_RETRY_UNFINISHED_PURCHASE_END:
							if(Instance.OnRetryUnfinishedPurchaseEnd != null){
								Instance.OnRetryUnfinishedPurchaseEnd(param);
							}
							break;

						case CALLBACK_METHOD_RECEIVE_NOTIFICATION:
							if(Instance.OnReceiveNotification != null){
								Instance.OnReceiveNotification(param);
							}
							break;

                        // Unknown method names for class main are only logged and reach no
                        // handler.
                        default:
                            PPUtils.Log("Callback handler method : " + method);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Calls Fail when the method name contains Fail and Success otherwise. The test is
        /// case-sensitive and matches anywhere in the name, so onLoginFail goes to Fail and onLogin
        /// goes to Success. A null callback is skipped silently.
        /// </summary>
        private void invokeCallback(string method, string param, PPEventHandler callback)
        {
            if (callback != null)
            {
                if (method.Contains("Fail"))
                {
                    callback.Fail(param);
                } 
                else
                {
                    callback.Success(param);
                }
            }
        }

        /// <summary>
        /// Stores a callback in the static handlerMap under a new GUID and returns that id for the
        /// Java side to echo back as the class field. Standard GUID text holds only hex digits and
        /// hyphens, so it never contains the bar that OnEvent splits on. A null callback is not
        /// stored and yields an empty id.
        /// </summary>
        private static string registerCallback(PPEventHandler callback)
        {
            if (callback == null)
            {
                return string.Empty;
            }

            string callbackId = Guid.NewGuid().ToString();
            handlerMap.Add(callbackId, callback);

            return callbackId;
        }

        // Predefined Callback method
        private const string CALLBACK_METHOD_VIEW_CLOSE = "onViewClose";
        private const string CALLBACK_METHOD_VIEW_ERROR = "onViewError";
        /// <summary>
        /// Method names that OnEvent matches for class main to raise the public events above
        /// instead of a PPEventHandler.
        /// </summary>
        private const string CALLBACK_METHOD_PROFILE_CHANGE = "onProfileChange";
        private const string CALLBACK_METHOD_RETRY_PURCHASE = "onRetryPurchase";
        private const string CALLBACK_METHOD_RETRY_UNFINISHED_PURCHASE_START = "onRetryUnfinishedPurchaseStart";
        private const string CALLBACK_METHOD_RETRY_UNFINISHED_PURCHASE_END = "onRetryUnfinishedPurchaseEnd";
        private const string CALLBACK_METHOD_RECEIVE_NOTIFICATION = "onReceiveNotification";

        // Cached event handlers
        private PPEventHandler OnLogin;
        private PPEventHandler OnLogout;
        /// <summary>
        /// The cached handlers hold the callback from the latest public call of each kind and are
        /// read by OnEvent's main branch. Each new call overwrites the previous value, and nothing
        /// here clears them after a reply. OnPurchase being null is what lets purchase results
        /// reach OnRetryPurchase instead.
        /// </summary>
        private PPEventHandler OnPurchase;
        private PPEventHandler OnRestoreCompletedPurchases;
        private PPEventHandler OnRestoreCompleted;
        private PPEventHandler OnPriceLocalization;
        private PPEventHandler OnRequest;
        private PPEventHandler OnExportContacts;
        private PPEventHandler OnSendInvitation;
        private PPEventHandler OnCheckUseServerSMS;
        private PPEventHandler OnShareInvitation;
        private PPEventHandler OnMemberApproved;
		private PPEventHandler OnProfile;
		private PPEventHandler OnProfileAll;
		private PPEventHandler OnUnregisterAnonymousUser;
		private PPEventHandler OnCheckPublisherPolicy;
		private PPEventHandler GetMemberId;
		private PPEventHandler OnPushGroup;

        // Singleton instance
        private static PPPlugController _instance;
		private bool _initialized;

        // Event handler map
        private static IDictionary<string, PPEventHandler> handlerMap = new Dictionary<string, PPEventHandler>();

		/// <summary>
		/// Holds partial messages while OnEvent2 reassembles them. The outer key is class plus
		/// method; the inner key is the zero-based chunk index. Like handlerMap, it is static and
		/// shared across instances.
		/// </summary>
		private static IDictionary<string, IDictionary<int, string>> splitMsgsMap = new Dictionary<string, IDictionary<int, string>>();

        /// <summary>
        /// Accessor of PPPlugController (Singleton)
        /// </summary>
        public static PPPlugController Instance
        {
            // Builds the singleton on first access. It reuses a GameObject with the fixed name and
            // its PPPlugController component when they exist, and creates either one when it is
            // missing. The null test uses Unity's overloaded equality, so a destroyed component
            // also counts as missing and is rebuilt.
            get
            {
                if (_instance == null)
                {
                    GameObject go = GameObject.Find("SelleDor");
                    if (go == null)
                    {
                        go = new GameObject("SelleDor");
                    }
                    _instance = go.GetComponent<PPPlugController>();
                    if (_instance == null)
                    {
                        _instance = go.AddComponent<PPPlugController>();
                    }

                    PPUtils.Assert(_instance, "Can not found PPPlugController.");

                    // Keeps the host object alive across scene loads, so cached handlers, events
                    // and the named target of native replies survive scene changes.
                    DontDestroyOnLoad(go.gameObject);
                    // Creates the Java facade. It runs here, after the component exists, because
                    // every native wrapper below dereferences ppFacade.
                    _initialize();
                }
                return _instance;
            }
		}

        private void OnDestroy()
        {
            _finalize();
        }
        
        /// <summary>
        /// Largest width and height ScaleTexture produces. A request of 300 or more on either side
        /// becomes exactly 300.
        /// </summary>
        private static int TEXTURE_LIMIT = 300; 

		/// <summary>
		/// The one Java facade instance shared by every native wrapper. It is static, so it is
		/// created once by _initialize and kept even if the component is rebuilt.
		/// </summary>
		private static AndroidJavaObject ppFacade;

		/// <summary>
		/// Unity's Android player class; _initialize reads its static currentActivity field and
		/// hands it to the facade.
		/// </summary>
		private static string MAIN_CLASS = "com.unity3d.player.UnityPlayer";
		/// <summary>
		/// Name of the Java class instantiated as ppFacade. The Java methods invoked on it are
		/// looked up by the string names used in the wrappers below.
		/// </summary>
		private static string PPFACADE = "com.selledor.unity3d.PPFacade";
        /// <summary>
        /// Prepended to permission enum names. Example: GET_ACCOUNTS becomes
        /// android.permission.GET_ACCOUNTS.
        /// </summary>
        private static string PERMISSION_PREFIX = "android.permission.";
        
        // ----------------------------------------------------------------------------
        #region Initialize, operate handlers
        public void Initialize(string jsonString)
        {
            // Initialize and SetProperties both forward the same JSON text to the facade's
            // setProperties, so they differ only in their log line.
            PPUtils.Log("PP::Initialize - jsonString:", jsonString);
            setProperties(jsonString);
        }

        public void SetProperties(string jsonString)
        {
            PPUtils.Log("PP::SetProperties", jsonString);
            setProperties(jsonString);
        }

        public bool OpenPromotionBanner(string selectionByKeyword, string payload)
        {
            PPUtils.Log("PP::OpenPromotionBanner - keyword:" + selectionByKeyword + ", payload:" + payload);
            // Returns the boolean from the Java call unchanged.
            return openPromotionBanner(selectionByKeyword, payload);
        }
        #endregion Initialize, operate handlers
        // ----------------------------------------------------------------------------
        #region Open views, terms and policy            
        public bool OpenCustomerCenter()
        {
            PPUtils.Log("PP::OpenCustomerCenter");
            return openCustomerCenter();
        }
        public bool OpenCustomerCenter(string nation_cd)	
        {
            PPUtils.Log("PP::OpenCustomerCenter nation : " + nation_cd);
           return openCustomerCenter(nation_cd);
        }   
        
        public void OpenTermsAndPolicy()
        {
            PPUtils.Log("PP::OpenTermsAndPolicy");
            openTermsAndPolicy();
        }
        #endregion Open views, terms and policy
        // ---------------------------------------------------------------------------
        #region Purchase 
        public bool Purchase(string storeInAppId, PPEventHandler callback = null)
        {
            PPUtils.Log("PP::Purchase - storeInAppId:" + storeInAppId);

            // Every Purchase overload stores callback in OnPurchase before the native call,
            // because the callback is not registered by id. The only route to it shown here is
            // OnEvent's main branch for onPurchase and onPurchaseFail. Passing null lets those
            // replies reach OnRetryPurchase subscribers.
            Instance.OnPurchase = callback;
            return purchase(storeInAppId, callback);
        }

        public bool Purchase(string storeInAppId, bool isFirstPay, PPEventHandler callback = null)
        {
            PPUtils.Log("PP::Purchase - storeInAppId:" + storeInAppId + ", isFirstPay: " + isFirstPay);
            
            // Same routing as the first Purchase overload; isFirstPay is passed to the Java
            // purchase call as a boolean argument.
            Instance.OnPurchase = callback;
            return purchase (storeInAppId, isFirstPay, callback);
        }

        public bool Purchase(string storeInAppId, string userPayload, PPEventHandler callback = null)
        {
            PPUtils.Log("PP::Purchase - storeInAppId:" + storeInAppId + ", userPayload:" + userPayload);
            
            // Same routing as the first Purchase overload; userPayload is passed to Java as the
            // second argument.
            Instance.OnPurchase = callback;
            return purchase(storeInAppId, userPayload, callback);
        }
		
		[Obsolete ("deprecated, please use openPromotionBanner(string selectionByKeyword, string payload) instead.")]
        public bool OpenPromotionBanner(string selectionByKeyword)
        {            
            return openPromotionBanner(selectionByKeyword);
        }

        public bool Purchase(string storeInAppId, bool isFirstPay, string userPayload, string ci, string ciIssueDate, PPEventHandler callback = null)
        {
            PPUtils.Log("PP::Purchase - storeInAppId:" + storeInAppId + ", isFirstPay: " + isFirstPay + ", userPayload: " + userPayload + ", ci:" + ci + ", ciIssueDate:" + ciIssueDate);
            
            // Same routing as the first Purchase overload; all five values go to Java in this
            // order after the store item id.
            Instance.OnPurchase = callback;
            return purchase(storeInAppId, isFirstPay, userPayload, ci, ciIssueDate, callback);
        }


		public void RetryUnfinishedPurchase(PPEventHandler callback){
			PPUtils.Log("PP::RetryUnfinishedPurchase");

			// This registers callback by id, so it receives the reply to this call once.
			// OnRetryUnfinishedPurchaseStart and End are raised only through the main route.
			retryUnfinishedPurchase (callback);
		}

		[Obsolete ("deprecated, don't use it.")]
        public void SetPurchaseProperties(string purchaseId, string properties)
        {
            setPurchaseProperties(purchaseId, properties);
        }

		public void FinishPurchase(string purchaseId, PPEventHandler callback = null)
        {
            PPUtils.Log("PP::FinishPurchase - purchaseId:" + purchaseId);
            finishPurchase(purchaseId, callback);
        }

        public void FinishPurchase(string purchaseId, string payId, PPEventHandler callback = null)
        {
            PPUtils.Log("PP::FinishPurchase - purchaseId:" + purchaseId + ", payId:" + payId);
            finishPurchase(purchaseId, payId, callback);
        }

        public void RestoreCompletedPurchases(PPEventHandler callback)
        {
            PPUtils.Log("PP::Restore");

            Instance.OnRestoreCompleted = callback;
            restoreCompletedPurchases(callback);
        }

        public void RestoreAllTransaction(PPEventHandler callback)
        {
            PPUtils.Log("PP::RestoreAllTransaction");

            Instance.OnRestoreCompletedPurchases = callback;
            restoreAllTransaction(callback);
        }

        public void GetPriceLocalization(string[] productID, PPEventHandler callback)
        {
            // productID must not be null, because its Length is read here before any native call.
            PPUtils.Log("PP::PriceLocalization product count: " + productID.Length);

            // The callback is cached for OnEvent's main route on onPriceLocalization. The Java
            // call receives only the product ids, converted to a Java String array, and no
            // callback id.
            Instance.OnPriceLocalization = callback;
            getPriceLocalization(productID, productID.Length, callback);
        }

        public void Request(string path, string jsonParam, string method, bool requireAccessToken, string extraInfo, PPEventHandler callback)
        {
            PPUtils.Log("PP::Request - path:" + path + ", jsonParam: " + jsonParam + ", method:" + method + ", requireAccessToken:" + requireAccessToken + ", extraInfo: " + extraInfo);
            // The callback is registered by id, and the id goes last, after extraInfo, so the
            // reply is matched through handlerMap and not through main|onRequest.
            request(path, jsonParam, method, requireAccessToken, extraInfo, callback);
        }
        #endregion Purchase        
        // ---------------------------------------------------------------------------
        #region Terms
        public void SetAdvertisePolicy(bool adTermsAgree, bool adNightAgree)
        {
            PPUtils.Log ("PP::SetAdvertisePolicy - adTermsAgree:" + adTermsAgree + ", adNightAgree:" + adNightAgree);
            setAdvertisePolicy(adTermsAgree, adNightAgree);
		}

        public void SetAdvertisePolicy(bool adTermsAgree, bool adNightAgree, bool judge)
		{
			PPUtils.Log ("PP::SetAdvertisePolicy - adTermsAgree:" + adTermsAgree + ", adNightAgree:" + adNightAgree,  "judge:" + judge);
			setAdvertisePolicy(adTermsAgree, adNightAgree, judge);
		}
        
        
       public void SetAdvertisePolicyLocal(bool adTermsAgree, bool adNightAgree)
		
		{
			PPUtils.Log ("PP::SetAdvertisePolicyLocal - adTermsAgree:" + adTermsAgree + ", adNightAgree:" + adNightAgree);
			setAdvertisePolicyLocal(adTermsAgree, adNightAgree);
		}
		
        public bool IsAdvertiseTerm()
        {
            PPUtils.Log ("PP::IsAdvertiseTerm");
            return isAdvertiseTerm();
        }

        public bool IsAdvertiseNightTerm()
        {
            PPUtils.Log ("PP::IsAdvertiseNightTerm");
            return isAdvertiseNightTerm();
        }
		
		public void CheckPublisherPolicy(PPEventHandler callback)
		{
			PPUtils.Log ("PP::CheckPublisherPolicy");
			
			Instance.OnCheckPublisherPolicy = callback;
			checkPublisherPolicy(callback);
		}
		public void CheckPublisherPolicy(string nation_cd, PPEventHandler callback)
		{
			PPUtils.Log ("PP::CheckPublisherPolicy nation : "+nation_cd);
			
			Instance.OnCheckPublisherPolicy = callback;
			// A null nation code falls back to the Java call with no nation argument. Either way,
			// the callback is both cached for main|onCheckPublisherPolicy and registered by id.
			if (nation_cd==null)
			{
				checkPublisherPolicy(callback);
			}
			else
			{
				checkPublisherPolicy(nation_cd, callback);
			}
		}
		
        
		public void SetPublisherPolicy(bool agree)
        {
            PPUtils.Log ("PP::SetPublisherPolicy");
            setPublisherPolicy(agree);
        }
        #endregion Terms
        // ----------------------------------------------------------------------------
        #region Push
        public bool IsPushAllow()
        {
            PPUtils.Log ("PP::IsPushAllow");
            return isPushAllow();
        }
               
        public void SetPushAllow(bool allow)
        {
            PPUtils.Log ("PP::SetPushAllow - allow:" + allow);
            setPushAllow(allow);
        }
        
        public void PushPublish(string[] memberIds, string message, PPEventHandler callback) 
        {
            PPUtils.Log("PP::PushSetAllow - memberIds:" + memberIds + ", message:" + message);
            pushPublish (memberIds, message, callback);
        }
        
        public bool IsLocalPushAllow()
        {
            PPUtils.Log("PP::IsLocalPushAllow");
            return isLocalPushAllow();
        }

        public void SetLocalPushAllow(bool allow)
        {
            PPUtils.Log("PP::SetLocalPushAllow - allow:" + allow);
            setLocalPushAllow(allow);
        }

        public void RegisterAlarm(int alarmId, long intervalTime, string jsonMessage)
        {
            PPUtils.Log("PP::CheckNetworkStatus");
            registerAlarm(alarmId, intervalTime, jsonMessage);
        }

        public void CancelAlarm(int alarmId)
        {
            PPUtils.Log("PP::CheckNetworkStatus");
            cancelAlarm(alarmId);
        }
        #endregion Push
        // ---------------------------------------------------------------------------
        #region Tracking
        public void LogTrackingEvent(string category, string action)
        {
            PPUtils.Log("PP::logTrackingEvent category:" + category);
            logTrackingEvent(category, action);
        }
        #endregion Tracking
        // ---------------------------------------------------------------------------
        #region Permission
        public void GrantPermissions(Constants.Android.Permission[] permissions, PPEventHandler callback)
        {
            // The enum values are turned into full Android permission names and sent in one
            // colon-joined string; the reply comes back through the registered callback id.
            grantPermissions(permissions, callback);
        }

        public Constants.Android.Permission[] HasPermissions(Constants.Android.Permission[] permissions)
        {
            // Returns the permissions that are not granted, not the granted ones, in input order.
            // An empty array means every requested permission is held.
            return hasPermissions(permissions);
        }
        #endregion
        
        // ----------------------------------------------------------------------------
        #region Login
		public void Login(PPEventHandler callback)
		{
            PPUtils.Log("PP:Login");
			
            // All login-type calls overwrite the same OnLogin field, so the latest caller's
            // handler also receives any main|onLogin or main|onLoginFail reply.
            Instance.OnLogin = callback;
			login(callback);
		}
		
		public void LoginById(string id, string password, PPEventHandler callback)
		{
			PPUtils.Log("PP::LoginById - id:" + id);
			
			Instance.OnLogin = callback;
			loginById(id, password, callback);
		}
		
		public void Logout(PPEventHandler callback)
		{
            PPUtils.Log("PP::Logout");
			
			Instance.OnLogout = callback;
			logout(callback);
		}
		
        public void LoginByExternProvider(Constants.ServiceProvider serviceProvider, string providerUserSrl, string providerAccessToken, string ci, string ciIssueDate, PPEventHandler callback)
		{
            PPUtils.Log("PP::LoginByExternProvider - serviceProvider:" + serviceProvider + ", providerUserSrl: " + providerUserSrl + ", ci:"+ ci + ", ciIssueDate: " +ciIssueDate);
			
			Instance.OnLogin = callback;
            // The provider enum is sent to Java as its member name text.
            loginByExternProvider(serviceProvider.ToString(), providerUserSrl, providerAccessToken, ci, ciIssueDate, callback);
		}
		

        public void LogoutByExternProvider(Constants.ServiceProvider serviceProvider, PPEventHandler callback)
		{
            PPUtils.Log("PP::LogoutByExternProvider - serviceProvider:" + serviceProvider);
			
			Instance.OnLogout = callback;
            // The provider is sent as its enum name; the callback is both cached for main|onLogout
            // and registered by id.
            logoutByExternProvider(serviceProvider.ToString(), callback);
		}
		
		
        public void UnregisterMemberByExternProvider(Constants.ServiceProvider serviceProvider, PPEventHandler callback)
		{
            PPUtils.Log("PP::UnregisterMemberByExternProvider - serviceProvider:" + serviceProvider);
            // No cached field is set here, so only the id-registered handler can receive the
            // reply.
            unregisterMemberByExternProvider(serviceProvider.ToString(), callback);
		}
		
		
        public void RevokeMemberByExternProvider(Constants.ServiceProvider serviceProvider, PPEventHandler callback)
		{
            PPUtils.Log("PP::RevokeMemberByExternProvider - serviceProvider:" + serviceProvider);
            // As with unregistering, only the id-registered handler can receive the reply.
            revokeMemberByExternProvider(serviceProvider.ToString(), callback);
        }
		
		
        public bool OpenDashboard(int selectedTabId)
        {
            PPUtils.Log("PP::OpenDashboard - selectedTabId:" + selectedTabId);
            // Returns the boolean from the Java openDashboard call unchanged; selectedTabId is
            // passed through as an int.
            return openDashboard(selectedTabId);
        }
        #endregion Login
        // ----------------------------------------------------------------------------
        #region Export contact
        public long ExportContacts(PPEventHandler callback)
        {
            PPUtils.Log("PP::ExportContacts");

            // The callback is cached for main|onExportContacts and also registered by id; the long
            // comes straight from the Java call.
            Instance.OnExportContacts = callback;
            return exportContacts(callback);
        }
        #endregion Export contacts     
        // ----------------------------------------------------------------------------
        #region Reset Device
        public void ResetDevice()
        {
            PPUtils.Log("PP::ResetDevice");
            resetDevice();
		}
        #endregion Reset Device
        // ----------------------------------------------------------------------------
        #region Invitation
        public void SendInvitation(string encPhoneNumber, string snsUserSrl, string rewardId, bool isReview, PPEventHandler callback)
		{
			PPUtils.Log("PP::SendInvitation - phoneNumber: " + encPhoneNumber+ ", snsUserSrl:" + snsUserSrl + ", rewardId:" + rewardId + ", isReview:" + isReview);
			
			// The callback is both cached for main|onSendInvitation and registered by id; the
			// phone number is forwarded as given.
			Instance.OnSendInvitation = callback;
			sendInvitation(encPhoneNumber, snsUserSrl, rewardId, isReview, callback);
		}
		
		
        public void ShareInvitation(bool isReview, PPEventHandler callback)
		{
			PPUtils.Log("PP::ShareInvitation - isReview:" + isReview);
			
			// Cached for main|onShareInvitation and also registered by id.
			Instance.OnShareInvitation = callback;
			shareInvitation(isReview, callback);
		}
        
        public void OpenFriendBlock()
        {
            PPUtils.Log("PP::OpenFriendBlock");
            openFriendBlock();
        }
              
        #endregion Invitation
        // ----------------------------------------------------------------------------
        #region Profile


        public void OpenProfile(Constants.ProfileType profileType, PPEventHandler callback)
		{
            PPUtils.Log("PP::OpenProfile - profileType:" + profileType);
            // The callback is registered by id only; profileType is sent as its enum name.
            openProfile(profileType, callback);
		}
		
		
        public void GetProfile(Constants.ProfileType profileType, PPEventHandler callback)
		{
			PPUtils.Log("PP::GetProfile - profileType:" + profileType);
			
            // No cached field is set, so only the registered id routes the reply to this callback.
            getProfile(profileType, callback);
        }

        public void SetProfile(Constants.ProfileType profileType, string value, PPEventHandler callback)
		{
            PPUtils.Log("PP::SetProfile - profileType:" + profileType);
            setProfile(profileType, value, callback);
        }

        public void GetProfileAll(PPEventHandler callback)
		{
			PPUtils.Log("PP::GetProfileAll");
			
            // Registered by id only, like GetProfile.
            getProfileAll(callback);
		}
		
        #endregion Profile
        // ----------------------------------------------------------------------------
        #region Network connection

        /// <summary>
        /// Check the network connectivity status.
        /// </summary>
        public int CheckNetworkStatus()
        {
          	PPUtils.Log("PP::CheckNetworkStatus");
        	// Returns the int from the Java checkNetworkStatus call unchanged; its values are
        	// defined on the Java side.
        	return checkNetworkStatus();
        }

		#endregion Profile
		// ----------------------------------------------------------------------------
		#region Check Device Contacts
        public void CheckDeviceContacts(PPEventHandler callback = null)
        {
            PPUtils.Log("PP::CheckDeviceContacts");
            checkDeviceContacts();
        }
        #endregion
		// ----------------------------------------------------------------------------
		#region Open Merge View To Bribevel ID
        public void OpenMergeToBribevelID()
        {
            PPUtils.Log("PP::OpenMergeToBribevelID");
            openMergeToBribevelID();
		}
        #endregion Open Merge View To Bribevel ID
		// ----------------------------------------------------------------------------
		#region Check SMS Enable
        public bool CheckSMSEnable()
        {
            PPUtils.Log("PP::CheckSMSEnable");
            // Returns the Java boolean unchanged.
            return checkSMSEnable();
		}
        #endregion Check SMS Enable
		// ----------------------------------------------------------------------------
		#region Member Approve
		public void OpenMemberApprove(PPEventHandler callback)
		{
			PPUtils.Log("PP::OpenMemberApprove");
			openMemberApprove();
		}
		
		public void OpenMemberApprovePurchase(PPEventHandler callback)
		{
			PPUtils.Log("PP::OpenMemberApprovePurchase");
			openMemberApprovePurchase(callback);
		}
        #endregion Member Approve
		// ----------------------------------------------------------------------------
		#region Device Information
        public string GetInfoFromDevice(string itemKey)
        {
            PPUtils.Log("PP::GetInfoFromDevice - itemKey:" + itemKey);
            // Returns the Java string for the given key unchanged.
            return getInfoFromDevice(itemKey);
		}

        #endregion Device Information
		// ---------------------------------------------------------------------------
		#region ReferralTracking
		public void SetExternReferrer()
		{
			PPUtils.Log("PP::SetExternReferrer");
			// Takes no arguments and passes none to Java.
			setExternReferrer();
		}
        #endregion ReferralTracking

        #region UnregisterAnonymousUser
        public void UnregisterAnonymousUser(PPEventHandler callback)
        {
            PPUtils.Log("PP::UnregisterAnonymousUser");

            // Cached for main|onUnregisterAnonymousUser and also registered by id.
            Instance.OnUnregisterAnonymousUser = callback;
            unregisterAnonymousUser(callback);
        }
        #endregion UnregisterAnonymousUser
		
		public void CheckOldMember(string username, string password, PPEventHandler callback)
		{
			PPUtils.Log("PP::checkOldMember");
            
            Instance.GetMemberId = callback;
			checkOldMember (username, password, callback);
		}
		#region SubMarketingPush
		
        
        public void SetPushGroup(string pushgroup, string locale, PPEventHandler callback)
		{
			PPUtils.Log("PP::SetPushGroup pushgroup : "+ pushgroup+ "locale : "+ locale);
			Instance.OnPushGroup = callback;
			setPushGroup(pushgroup, locale, callback);
		}
		
		public void GetPushGroup(PPEventHandler callback)
		{
			PPUtils.Log("PP::GetPushGroup");
			Instance.OnPushGroup = callback;
			getPushGroup(callback);
		}
		
		
		public void AutoLogin(PPEventHandler callback)
		{
			PPUtils.Log("PP::AutoLogin");
			
			Instance.OnLogin = callback;
			autoLogin(callback);
		}
		
		public Texture2D UpdateProfileImage(int width, int height, PPEventHandler callback)
		{
			PPUtils.Log("PP::UpdateProfileImage - width: " + width + ", height: " + height);
			// Not implemented
			return null;
		}
		
		public void UpdateProfileImage(Action<Texture2D> profileImgCallback, PPEventHandler callback)
		{
			PPUtils.Log("PP::UpdateProfileImage");
			// Not implemented
		}
		
		public void OpenWebView(string url, PPEventHandler callback)
		{
			PPUtils.Log("PP::openWebView");
			// Not implemented
		}

        /// <summary>
        /// Resamples source into a new texture no larger than TEXTURE_LIMIT on either side, using
        /// bilinear sampling. The source must be readable, because GetPixelBilinear reads its
        /// pixels on the CPU.
        /// </summary>
        public static Texture2D ScaleTexture(Texture2D source, int targetWidth, int targetHeight)
        {
            // Example: a request for 512 by 200 becomes 300 by 200, and 300 stays 300.
            targetWidth = ((targetWidth >= TEXTURE_LIMIT) ? TEXTURE_LIMIT : targetWidth);
            targetHeight = ((targetHeight >= TEXTURE_LIMIT) ? TEXTURE_LIMIT : targetHeight);

            // The result has the same pixel format as the source and no mipmaps, so only level 0
            // is filled below.
            Texture2D result = new Texture2D(targetWidth, targetHeight, source.format, false);
            Color[] rpixels = result.GetPixels(0);
            // Step size between samples in normalized coordinates; one step per output pixel.
            float incX = (1.0f / (float) targetWidth);
            float incY = (1.0f / (float) targetHeight);
            // The flat index px maps to column px % width and row px / width. For width 300, px
            // 301 gives column 1 and row 1, and samples the source at 1/300, 1/300.
            for (int px = 0; px < rpixels.Length; px++) {
                ref Color color = ref rpixels[px];
                color = source.GetPixelBilinear(incX * ((float) px % targetWidth), incY * ((float) Mathf.Floor((int) (px / targetWidth))));
            }
            result.SetPixels(rpixels,0);
            // Apply uploads the pixels set above to the GPU; without it the texture would not show
            // them when rendered.
            result.Apply();
            return result;
        }

        #endregion 
		// ----------------------------------------------------------------------------
		#region BeforeLogin Check
		
		public void AutologinWithSNS(PPEventHandler callback)
		{
			PPUtils.Log("PP::AutologinWithSNS");
			
			Instance.OnLogin = callback;
			// Cached for main|onLogin and also registered by id.
			autologinWithSNS(callback);
		}
		
		public void LoginByGuest(PPEventHandler callback)
		{
			PPUtils.Log("PP::LoginByGuest");
			
			Instance.OnLogin = callback;
			// Cached for main|onLogin and also registered by id.
			loginByGuest(callback);
		}
		
		
		public void LoginByMemberChoice(long targetMemberId, PPEventHandler callback)
		{
			PPUtils.Log("PP::LoginByMemberChoice - targetMemberId:" + targetMemberId);
			
			Instance.OnLogin = callback;
			// targetMemberId is sent to Java as a long after the callback id.
			loginByMemberChoice(targetMemberId, callback);
		}
		
		
		public void LoginBySNS(Constants.ServiceProvider serviceProvider, PPEventHandler callback)
		{
			PPUtils.Log("PP::LoginBySNS - serviceProvider:" + serviceProvider);
			
			Instance.OnLogin = callback;
			// Goes through the permission check in the private loginBySNS, which may fail the
			// callback without any Java call.
			loginBySNS(serviceProvider.ToString(), callback);
		}
		
        public void LoginBySNS(Constants.ServiceProvider serviceProvider, string accessToken, PPEventHandler callback)
        {
            PPUtils.Log("PP::LoginBySNS - serviceProvider: " + serviceProvider);

            Instance.OnLogin = callback;
            // This overload skips the permission check and sends the access token after the
            // provider name.
            loginBySNS(serviceProvider.ToString(), accessToken, callback);
        }
		
		public void LoginByAccessToken(string accessToken, PPEventHandler callback)
		{
			PPUtils.Log("PP::LoginByAccessToken");
			
			Instance.OnLogin = callback;
			// Cached for main|onLogin and also registered by id.
			loginByAccessToken(accessToken, callback);
		}
		
		public void LogoutWithSNS(PPEventHandler callback)
		{
			PPUtils.Log("PP::LogoutWithSNS");
			
			Instance.OnLogout = callback;
			// Cached for main|onLogout and also registered by id.
			logoutWithSNS(callback);
		}
		
        public void UnregisterBySNS(PPEventHandler callback)
		{
			PPUtils.Log("PP::UnregisterBySNS");
			
            // Registered by id only; no cached field is set.
            unregisterBySNS(callback);
		}
		
        public void RevokeBySNS(PPEventHandler callback)
		{
			PPUtils.Log("PP::RevokeBySNS");
			
            // Registered by id only; no cached field is set.
            revokeBySNS(callback);
		}
		
		
		public bool IsAvailableGuestLogin()
		{
			PPUtils.Log("PP::IsAvailableGuestLogin");
			return isAvailableGuestLogin();
		}


        public void LoginByGamePlayId(PPEventHandler callback)
        {
            PPUtils.Log("PP::LoginByGamePlayId");
            // No cached field is set here, so the reply reaches only the id-registered callback.
            loginByGamePlayId(callback);
        }

        public void LoginByGamePlayIdGuest(PPEventHandler callback)
        {
            PPUtils.Log("PP::LoginByGamePlayIdGuest");
            loginByGamePlayIdGuest(callback);
        }

        public string LoginByGamePlayIdGuestCache(PPEventHandler callback)
        {
            PPUtils.Log("PP::LoginByGamePlayIdGuestCache");
            // Returns the string from the Java call immediately, in addition to registering
            // callback for a later reply by id.
            return loginByGamePlayIdGuestCache(callback);
        }

        public void LoginByGamePlayIdGuest_DMQ(PPEventHandler callback)
        {
            PPUtils.Log("PP::LoginByGamePlayIdGuest_DMQ");
            loginByGamePlayIdGuest_DMQ(callback);
        }        

        public void LogoutWithGooglePlay(PPEventHandler callback)
        {
            PPUtils.Log("PP::LogoutWithGooglePlay");
            // Registered by id only; OnLogout is not touched.
            logoutWithGooglePlay(callback);
        }
        #endregion
        // ----------------------------------------------------------------------------
#region Android native methods
        // ----------------------------------------------------------------------------
        private static void _initialize()
        {
            // Runs the setup once; a later call while ppFacade is already set does nothing.
            if(ppFacade == null)
            {
                AndroidJavaClass jc = new AndroidJavaClass(MAIN_CLASS);
                ppFacade = new AndroidJavaObject(PPFACADE);
                // Hands Unity's current Android activity to the facade's initialize method.
                ppFacade.Call("initialize", jc.GetStatic<AndroidJavaObject>("currentActivity"));
            }
        }

		/// <summary>
		/// Copies a C# string array into a new Java String array that can be passed to a facade
		/// method.
		/// </summary>
		private static AndroidJavaObject javaArrayFromCS(string[] values)
		{
			AndroidJavaClass arrObj = new AndroidJavaClass("java.lang.reflect.Array");
			// Creates an empty Java String array of matching length through
			// java.lang.reflect.Array and fills it one element at a time. An empty input yields a
			// zero-length array; a null input throws on Length.
			AndroidJavaObject arr = arrObj.CallStatic<AndroidJavaObject>("newInstance", new AndroidJavaClass("java.lang.String"), values.Length);
			for (int i = 0; i < values.Length; ++i)
			{
				arrObj.CallStatic("set", arr, i, new AndroidJavaObject("java.lang.String", values[i]));
			}	
			return arr;
		}

        private static void _finalize()
        {
        }
		
		private static void setProperties(string jsonString)
		{
            // All the wrappers from here on dereference ppFacade, so each needs _initialize to
            // have run first.
            ppFacade.Call("setProperties", jsonString);
        }
		
		
		private static void login(PPEventHandler callback)
		{
            // The callback id is the first Java argument here, and the reply echoes it as the
            // class field so OnEvent can find the handler.
            ppFacade.Call("login", registerCallback(callback));
        }
		
		private static void logout(PPEventHandler callback)
		{
            ppFacade.Call("logout", registerCallback(callback));
		}
		
		private static void loginById(string id, string password, PPEventHandler callback)
		{
		}
		
        private static void loginByExternProvider(string provider, string providerUserSrl, string providerAccessToken, string ci, string ciIssueDate, PPEventHandler callback)
		{
            // The id comes first, then provider and credentials in this order; Java selects the
            // method by name and argument types.
            ppFacade.Call("loginByExternProvider", registerCallback(callback), provider, providerUserSrl, providerAccessToken, ci, ciIssueDate);
		}
		
		
        private static void logoutByExternProvider(string provider, PPEventHandler callback)
		{
            ppFacade.Call("logoutByExternProvider", registerCallback(callback), provider);
		}
		
		
        private static void unregisterMemberByExternProvider(string provider, PPEventHandler callback)
		{
            ppFacade.Call("unregisterMemberByExternProvider", registerCallback(callback), provider);
		}
		
		
        private static void revokeMemberByExternProvider(string provider, PPEventHandler callback)
		{
            ppFacade.Call("revokeMemberByExternProvider", registerCallback(callback), provider);
		}
		
		
		private static void memberInfo(PPEventHandler callback) {
		}
		
		private static void appInfo(PPEventHandler callback) {
		}
		
        private static void friends(PPEventHandler callback) {
		}
		
        private static bool openDashboard(int selectedTabId)
        {
            return ppFacade.Call<bool>("openDashboard", selectedTabId);
		}
		
        private static bool openPromotionBanner(string selectionByKeyword)
        {
            return ppFacade.Call<bool>("openPromotionBanner", selectionByKeyword);
		}

        private static bool openPromotionBanner(string selectionByKeyword, string payload)
        {
            // Same Java method name as the one-argument overload; the added payload argument
            // selects the other Java overload.
            return ppFacade.Call<bool>("openPromotionBanner", selectionByKeyword, payload);
        }

        private static bool openCustomerCenter()
		{
            return ppFacade.Call<bool>("openCustomerCenter");
		}
        private static bool openCustomerCenter(string nation_cd)
        {
            return ppFacade.Call<bool>("openCustomerCenter", nation_cd);
        }   
		
		
		private static void openTermsAndPolicy()
		{
            ppFacade.Call("openTermsAndPolicy");
		}
		
        private static bool purchase(string storeInAppId, PPEventHandler callback = null)
        {
            // AndroidJavaObject.Call builds the Java signature from these argument types, so each
            // purchase overload must match a Java method with the same order and types.
            return ppFacade.Call<bool>("purchase", storeInAppId);
        }

        private static bool purchase(string storeInAppId, bool isFirstPay, PPEventHandler callback = null)
        {
            return ppFacade.Call<bool>("purchase", storeInAppId, isFirstPay);
        }

        private static bool purchase(string storeInAppId, string userPayload, PPEventHandler callback = null)
        {
            return ppFacade.Call<bool>("purchase", storeInAppId, userPayload);
        }

        private static bool purchase(string storeInAppId, bool isFirstPay, string userPayload, string ci, string ciIssueDate, PPEventHandler callback = null)
        {
            return ppFacade.Call<bool>("purchase", storeInAppId, isFirstPay, userPayload, ci, ciIssueDate);
        }

		private static void setPurchaseProperties(string purchaseId, string properties) {
		}
		
        private static void finishPurchase(string purchaseId, PPEventHandler callback)
        {
            ppFacade.Call ("finishPurchase", purchaseId);
        }

        private static void finishPurchase(string purchaseId, string payId, PPEventHandler callback)
        {
            ppFacade.Call("finishPurchase", purchaseId, payId);
        }

        private static void retryUnfinishedPurchase(PPEventHandler callback){
			ppFacade.Call ("retryUnfinishedPurchase", registerCallback (callback));
		}

        private static void restoreCompletedPurchases(PPEventHandler callback) {
		}
		
        private static void restoreAllTransaction(PPEventHandler callback)
		{
        }

        private static void getPriceLocalization(string[] productID, int count, PPEventHandler callback)
        {
			// Only the converted array is passed; the count argument is not forwarded to Java.
			ppFacade.Call("getPriceLocalization", javaArrayFromCS (productID));
		}

        private static long exportContacts(PPEventHandler callback)
        {
            return ppFacade.Call<long>("exportContacts", registerCallback(callback));
        }

        private static void request(string path, string jsonParam, string method, bool requireAccessToken, string extraInfo, PPEventHandler callback)
        {
            // Argument order matters for signature lookup; this Java method takes the callback id
            // last.
            ppFacade.Call("request", path, jsonParam, method, requireAccessToken, extraInfo, registerCallback(callback));
		}
		
        private static void resetDevice()
        {
            ppFacade.Call("resetDevice");
		}
		
        private static void sendInvitation(string encPhoneNumber, string snsUserSrl, string rewardId, bool isReview, PPEventHandler callback)
		{
			ppFacade.Call("sendInvitation", encPhoneNumber, snsUserSrl, rewardId, isReview, registerCallback(callback));
		}

        private static void shareInvitation(bool isReview, PPEventHandler callback)
		{
			// The review flag comes first and the callback id last, the reverse of most wrappers
			// here.
			ppFacade.Call("shareInvitation", isReview, registerCallback(callback));
		}
		
        private static void openFriendBlock()
        {
            ppFacade.Call("openFriendBlock");
        }

        private static void openProfile(Constants.ProfileType profileType, PPEventHandler callback)
		{
            // profileType is sent as its enum member name, followed by the callback id.
            ppFacade.Call("openProfile", profileType.ToString(), registerCallback(callback));
		}
		
		
        private static void getProfile(Constants.ProfileType profileType, PPEventHandler callback)
		{
            ppFacade.Call("getProfile", profileType.ToString(), registerCallback(callback));
		}
		
        private static void setProfile(Constants.ProfileType profileType, string value, PPEventHandler callback)
		{
		}
		
        private static void getProfileAll(PPEventHandler callback)
		{
            ppFacade.Call("getProfileAll", registerCallback(callback));
		}
		
        private static int checkNetworkStatus()
        {
            // The int is passed back unchanged to CheckNetworkStatus.
            return ppFacade.Call<int>("checkNetworkStatus");
        }

        private static void vibrateDevice(long[] pattern, int repeatParam)
		{
			ppFacade.Call("vibrateDevice", pattern, repeatParam);
		}
		
		
        private static void vibrateDevice(long vTime)
		{
			ppFacade.Call("vibrateDevice", vTime);
		}
		
		
        private static void vibrateCancel()
		{
			ppFacade.Call("vibrateCancel");
		}

        private static void checkDeviceContacts()
        {
            ppFacade.Call("checkDeviceContacts");
        }

        private static void openMergeToBribevelID()
        {
            ppFacade.Call("openMergeToBribevelID");
        }

        private static bool checkSMSEnable()
        {
            return ppFacade.Call<bool>("checkSMSEnable");
        }
		
        private static void openMemberApprove()
		{
			ppFacade.Call("openMemberApprove");
		}
		
		private static void openMemberApprovePurchase(PPEventHandler callback)
		{
		}
		
        private static string getInfoFromDevice(string itemKey)
        {
            // The Java string is returned as is.
            return ppFacade.Call<string>("getInfoFromDevice", itemKey);
        }
        
		private static void setExternReferrer()
		{
			ppFacade.Call("setExternReferrer");
		}
		
        private static void setAdvertisePolicy(bool adTermsAgree, bool adNightAgree)
        {
            ppFacade.Call("setAdvertisePolicy", adTermsAgree, adNightAgree);
		}
		
        private static void setAdvertisePolicy(bool adTermsAgree, bool adNightAgree, bool judge)
		{
			ppFacade.Call("setAdvertisePolicy", adTermsAgree, adNightAgree, judge);
		}
		
		
        private static void setAdvertisePolicyLocal(bool adTermsAgree, bool adNightAgree)
		{
			ppFacade.Call("setAdvertisePolicyLocal", adTermsAgree, adNightAgree);
		}
		

        private static bool isAdvertiseTerm()
        {
            return ppFacade.Call<bool>("isAdvertiseTerm");
		}

        private static bool isAdvertiseNightTerm()
        {
            return ppFacade.Call<bool>("isAdvertiseNightTerm");
		}
		
        private static void unregisterAnonymousUser(PPEventHandler callback)
        {
            ppFacade.Call("unregisterAnonymousUser", registerCallback(callback));
		}
		
        private static void checkPublisherPolicy(PPEventHandler callback)
        {
            ppFacade.Call("checkPublisherPolicy", registerCallback(callback));
		}
		private static void checkPublisherPolicy(string nation_cd, PPEventHandler callback)
		{
            // The callback id comes first and the nation code second.
            ppFacade.Call("checkPublisherPolicy", registerCallback(callback), nation_cd);
		}
		
        private static void setPublisherPolicy(bool agree)
        {
            ppFacade.Call("setPublisherPolicy", agree);
		}
        
        
		private static void autoLogin(PPEventHandler callback) {
		}
		
		private static void autologinWithSNS(PPEventHandler callback) {
            ppFacade.Call("autologinWithSNS", registerCallback(callback));
		}
		
		private static void loginByGuest(PPEventHandler callback) {
            ppFacade.Call("loginByGuest", registerCallback(callback));
		}
		
		private static void loginByMemberChoice(long targetMemberId, PPEventHandler callback) {
            ppFacade.Call("loginByMemberChoice", registerCallback(callback), targetMemberId);
		}
		
		private static void loginBySNS(string provider, PPEventHandler callback)
		{
            // The check matches only when the enum name text is exactly the lowercase provider
            // name google. Then the GET_ACCOUNTS permission must be held before any Java login
            // call is made.
            if(provider == "google" && !hasPermission(Constants.Android.Permission.GET_ACCOUNTS))
            {
                // On this path the callback is called directly and never registered, so it must be
                // non-null here. No native reply follows.
                callback.Fail(Constants.RESPONSE_PERMISSION_REQUIRED);
            }
            else
            {
                // With the permission present, or for any other provider, the normal id-registered
                // Java call is made.
                ppFacade.Call("loginBySNS", registerCallback(callback), provider);
            }
		}
		
		private static void loginByAccessToken(string accessToken, PPEventHandler callback) {
            ppFacade.Call("loginByAccessToken", registerCallback(callback), accessToken);
		}
		
        private static void loginBySNS(string provider, string accessToken, PPEventHandler callback)
        {
            ppFacade.Call("loginBySNS", registerCallback(callback), provider, accessToken);
        }

		private static void logoutWithSNS(PPEventHandler callback) {
            ppFacade.Call("logoutWithSNS", registerCallback(callback));
		}
		
        private static void unregisterBySNS(PPEventHandler callback) {
            ppFacade.Call("unregisterBySNS", registerCallback(callback));
		}
		
        private static void revokeBySNS(PPEventHandler callback) {
            ppFacade.Call("revokeBySNS", registerCallback(callback));
		}
		
        private static bool isAvailableGuestLogin()
        {
            return ppFacade.Call<bool>("isAvailableGuestLogin");
		}
		
        private static bool isPushAllow()
        {
            return ppFacade.Call<bool>("isPushAllow");
        }
        
		 private static void setPushAllow(bool allow)
        {
            ppFacade.Call("setPushAllow", allow);
        }
        
        private static bool isLocalPushAllow()
        {
            return ppFacade.Call<bool>("isLocalPushAllow");
        }

        private static void setLocalPushAllow(bool allow)
        {
            ppFacade.Call("setLocalPushAllow", allow);
        }

        private static void registerAlarm(int alarmId, long intervalTime, string jsonMessage)
        {
            ppFacade.Call("registerAlarm", alarmId, intervalTime, jsonMessage);
        }

        private static void cancelAlarm(int alarmId)
        {
            ppFacade.Call("cancelAlarm", alarmId);
        }

		private static void logTrackingEvent(string category, string action) 
        {
			ppFacade.Call ("logTrackingEvent", category, action);
		}

        private static void loginByGamePlayId(PPEventHandler callback)
        {
            ppFacade.Call("loginByGamePlayId", registerCallback(callback));
        }

        private static void loginByGamePlayIdGuest(PPEventHandler callback)
        {
            ppFacade.Call ("loginByGamePlayIdGuest", registerCallback (callback));
        }

        private static string loginByGamePlayIdGuestCache(PPEventHandler callback)
        {
            // The string comes back synchronously from Java; any later reply is routed through the
            // registered id.
            return ppFacade.Call<string> ("loginByGamePlayIdGuestCache", registerCallback (callback));
        }

        private static void logoutWithGooglePlay(PPEventHandler callback)
        {
            ppFacade.Call("logoutWithGooglePlay", registerCallback(callback));
        }
		
		private static void checkOldMember(string memberid, string memberpw, PPEventHandler callback)
		{
			// The callback id goes first, then the member id and password.
			ppFacade.Call("checkOldMember", registerCallback(callback), memberid, memberpw);	
		}

        private static void loginByGamePlayIdGuest_DMQ(PPEventHandler callback)
        {
            ppFacade.Call("loginByGamePlayIdGuest_DMQ", registerCallback(callback));
        }
		
		
		private static void setPushGroup(string pushgroup, string locale, PPEventHandler callback)
		{
			ppFacade.Call ("setPushGroup", registerCallback (callback), locale, pushgroup);
		}
		
		private static void getPushGroup(PPEventHandler callback)
		{
			ppFacade.Call ("getPushGroup", registerCallback (callback));			
		}

        private static void grantPermissions(Constants.Android.Permission[] permissions, PPEventHandler callback)
        {
            // Builds one full permission name per enum value, keeping the input order.
            string[] permissionNames = new string[permissions.Length];
            for (int i=0; i<permissions.Length; i++)
            {
                permissionNames[i] = PERMISSION_PREFIX + permissions[i].ToString();
            }

            // Example: GET_ACCOUNTS and one permission named X give
            // android.permission.GET_ACCOUNTS:android.permission.X. An empty input array sends an
            // empty string.
            ppFacade.Call("grantPermissions", registerCallback(callback), string.Join(":", permissionNames));
        }

        private static bool hasPermission(Constants.Android.Permission permission)
        {
            // String concatenation calls the enum's ToString, which gives its member name after
            // the prefix.
            return ppFacade.Call<bool>("hasPermission", PERMISSION_PREFIX + permission);
        }

        /// <summary>
        /// Makes one Java hasPermission call per entry and collects the denied ones in input order.
        /// An empty input returns an empty array without any Java call.
        /// </summary>
        private static Constants.Android.Permission[] hasPermissions(Constants.Android.Permission[] permissions)
        {
            List<Constants.Android.Permission> deniedPermissions = new List<Constants.Android.Permission>();

            for (int i=0; i<permissions.Length; i++)
            {
                if(!hasPermission(permissions[i]))
                {
                    deniedPermissions.Add(permissions[i]);
                }
            }

            return deniedPermissions.ToArray();
        }
#endregion
    }
}
