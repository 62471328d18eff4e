/*
 * Draws a two-column immediate-mode GUI menu whose buttons each call one PPPlugController.Instance
 * method and log the result through PPUtils. Start subscribes five controller events to handlers
 * that only log their message, and OnDestroy removes the same five. The init button builds a
 * settings object from SelleDorSettings, serializes it and hands it to Initialize. Button size and
 * font size are computed from the screen width on every OnGUI call, so the layout follows
 * resolution changes.
 */
using System;
using UnityEngine;

namespace SelleDor.Unity.Example
{
    public class PPMenuScript : MonoBehaviour
    {
        bool storeReady;
        Vector2 scrollPosition;

        void Start ()
		{
            // The controller is reached through its shared Instance, so these subscriptions
            // outlive this component unless OnDestroy removes them.
            PPPlugController.Instance.OnViewClose += new System.Action<string>(OnViewClose);
            PPPlugController.Instance.OnProfileChange += new System.Action<string>(OnProfileChange);
            PPPlugController.Instance.OnRetryPurchase += new System.Action<string>(OnRetryPurchase);
            PPPlugController.Instance.OnRetryUnfinishedPurchaseStart += new System.Action<string>(OnRetryUnfinishedPurchaseStart);
            PPPlugController.Instance.OnRetryUnfinishedPurchaseEnd += new System.Action<string>(OnRetryUnfinishedPurchaseEnd);
        }
		
		void OnDestroy ()
		{
            // A new delegate still removes the earlier subscription because delegates with the
            // same target and method compare equal; without these lines the controller's events
            // would keep referencing this component after it is destroyed.
            PPPlugController.Instance.OnViewClose -= new System.Action<string>(OnViewClose);
            PPPlugController.Instance.OnProfileChange -= new System.Action<string>(OnProfileChange);
            PPPlugController.Instance.OnRetryPurchase -= new System.Action<string>(OnRetryPurchase);
            PPPlugController.Instance.OnRetryUnfinishedPurchaseStart -= new System.Action<string>(OnRetryUnfinishedPurchaseStart);
            PPPlugController.Instance.OnRetryUnfinishedPurchaseEnd -= new System.Action<string>(OnRetryUnfinishedPurchaseEnd);
        }

        void OnLogin(string success, string fail)
        {}

        #region PP Event Handler

        void OnViewClose(  string msg )
        {
            PPUtils.Log("OnViewClose", msg);
        }

        void OnProfileChange( string msg )
        {
            PPUtils.Log("OnProfileChange", msg);
        }

        void OnRetryPurchase( string msg )
        {
            PPUtils.Log("OnRetryPurchase", msg);
        }

        void OnRetryUnfinishedPurchaseStart( string msg )
        {
            PPUtils.Log("OnRetryUnfinishedPurchaseStart", msg);
        }

        void OnRetryUnfinishedPurchaseEnd( string msg )
        {
            PPUtils.Log("OnRetryUnfinishedPurchaseEnd", msg);
        }

        void OnIncompletePurchase( string msg )
        {
            PPUtils.Log("OnIncompletePurchase", msg);
        }

        #endregion

        void Init ()
		{
            // ShareUdid, AndroidUseImei and UseAnalytics are fixed here, while the ids, keys,
            // server, log level and GCM sender id come from SelleDorSettings.
            var pProperty =
            new PropertyBuilder(SelleDorSettings.BribevelAppId, SelleDorSettings.BribevelAppKey, SelleDorSettings.BribevelAppSecret)
			.TargetServer(           SelleDorSettings.TargetServer)
			.LogLevel(				 SelleDorSettings.LogLevel)
			.AndroidGcmSenderId(	 SelleDorSettings.GcmSenderId)
			.ShareUdid(				 false)
			.AndroidUseImei(		 true)
			.UseAnalytics(		     true);

            pProperty.AndroidMarket(SelleDorSettings.AndroidMarket)
                .AndroidScreenOrientation(SelleDorSettings.AndroidScreenOrientation)
				.AndroidCsboardOrientation(SelleDorSettings.AndroidCSBoardOrientation);

            // The controller receives the settings as a JSON string, not as the builder object.
            var property = pProperty.ToJSON();

            PPPlugController.Instance.Initialize(property);
        }

		/// <summary>
		/// Thresholds are strict, so a width of exactly 1200 gets the 24/60 tier and exactly 600
		/// gets 16/40; for example, width 1000 gives btnWidth 450, fontSize 24 and btnHeight 60.
		/// </summary>
		public static void CalculateUIProperty( out int fontSize, out int btnWidth, out int btnHeight )
		{
			// Half the width minus 50 lets two columns fit: the left one starts at x 20 and ends
			// at width/2 - 30, and the right one starts at width/2 + 20 and ends at width - 30.
			btnWidth = Screen.width / 2  - 50;
			if( Screen.width > 1200 )
			{
				fontSize = 32;
				btnHeight = 80;
			}
			else if( Screen.width > 900 )
			{
				fontSize = 24;
				btnHeight = 60;
			}
			else if( Screen.width > 600 )
			{
				fontSize = 20;
				btnHeight = 50;
			}
			else
			{
				fontSize = 16;
				btnHeight = 40;
			}
		}

        /// <summary>
        /// Unity can call OnGUI several times per frame, and the styles and layout are rebuilt on
        /// each call.
        /// </summary>
        void OnGUI ()
		{
			GUIStyle normalLabel = new GUIStyle("label");
			GUIStyle buttonLabel = new GUIStyle("button");
			GUIStyle titleLabel = new GUIStyle("label");

			titleLabel.fontSize = 30;
			titleLabel.fontStyle = FontStyle.Bold;

			#region Button Interval
			int btnWidth = 0, btnHeight = 0;
			int fontSize = 0;
			CalculateUIProperty(out fontSize, out btnWidth, out btnHeight);
			#endregion


			// Starts at y 50 so the first button sits below the 50-pixel-high title label.
			Rect btnRect = new Rect(20, 50, btnWidth, btnHeight);
			// Vertical step between buttons is the button height plus a 20-pixel gap, e.g. 60 + 20
			// = 80 at widths above 900.
			var intervalY = btnHeight + 20;

			normalLabel.fontSize = fontSize;
			buttonLabel.fontSize = fontSize;

			GUI.Label(new Rect(10, 0, Screen.width, 50), "This is main sample scene", titleLabel);
            // GUI.Button returns true only during the call that handles the click, so each action
            // runs once per click.
            if (GUI.Button(btnRect, "init", buttonLabel))
			{
				PPUtils.Log("[OnGUI]::init");
                Init();
			}
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "login", buttonLabel))
			{
				PPUtils.Log("[OnGUI]::login");
				// PPEventHandler takes a success callback first and a failure callback second;
				// both here just log the message.
				PPPlugController.Instance.Login(new PPEventHandler((msg)=>{
					PPUtils.Log("login suc: ",msg);
				},(msg)=>{
					PPUtils.Log("login fail: ",msg);
				}));
			}
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "openDashboard", buttonLabel))
			{
				PPUtils.Log("[OnGUI]::openDashboard");
				PPPlugController.Instance.OpenDashboard();
			}
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "openPromotionBanner", buttonLabel))
			{
				PPUtils.Log("[OnGUI]::openPromotionBanner");
				// Passes two empty strings as the banner arguments.
				PPPlugController.Instance.OpenPromotionBanner(string.Empty, string.Empty);
			}
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "openCustomerCenter", buttonLabel))
			{
				PPUtils.Log("[OnGUI]::openCustomerCenter");
				PPPlugController.Instance.OpenCustomerCenter();
			}
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "purchase", buttonLabel))
			{
				PPUtils.Log("[OnGUI]::testPayment");
				// Requests the item id "inappid"; the result reaches only the two logging
				// callbacks.
				PPPlugController.Instance.Purchase("inappid",
					new PPEventHandler((msg) => {
						PPUtils.Log("request purchase suc: ",msg);
					}, (msg) => {
						PPUtils.Log("request purchase fail: ",msg);
                    }));
			}
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "openWebView", buttonLabel))
			{
				PPUtils.Log("[OnGUI]::openWebView");
				PPPlugController.Instance.OpenWebView("http://www.google.com", new PPEventHandler((msg) => {
					PPUtils.Log("openWebView suc: ",msg);
				}, (msg) => {
					PPUtils.Log("openWebView fail: ",msg);
				}));
			}

			// Moves to the right column and restarts at the top for the remaining buttons.
			btnRect.x = Screen.width / 2 + 20;
			btnRect.y = 50;
			if (GUI.Button(btnRect, "change scene to another scene", buttonLabel))
			{
				// The tracking event with category "category" and action "change" is logged right
				// after the scene load is requested.
				Application.LoadLevel("PPSampleAnotherScene");
				PPPlugController.Instance.LogTrackingEvent("category","change");
			}
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "nickname profile", buttonLabel))
			{
				PPUtils.Log("[OnGUI]::openProfile for Nickname");
				// Nickname and image profiles use the same OpenProfile call and differ only in the
				// ProfileType value.
				PPPlugController.Instance.OpenProfile(Constants.ProfileType.nickname, new PPEventHandler((msg)=>{
					PPUtils.Log("request openProfile for nickname suc: ",msg);
				},(msg)=>{
					PPUtils.Log("request openProfile for nickname fail: ",msg);
				}));
                    
			}
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "image profile", buttonLabel))
			{
				PPUtils.Log("[OnGUI]::openProfile for image");
				PPPlugController.Instance.OpenProfile(Constants.ProfileType.image, new PPEventHandler((msg)=>{
					PPUtils.Log("request openProfile for image suc: ",msg);
				},(msg)=>{
					PPUtils.Log("request openProfile for image fail: ",msg);
				}));
                    
			}
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "LoginByExternProvider", buttonLabel))
            {
                UnityEngine.Debug.Log("[OnGUI]::LoginByExternProvider");
                // Signs in through the kakao provider with fixed literal id, token and extra
                // arguments; this block logs the click with Debug.Log rather than PPUtils.
                PPPlugController.Instance.LoginByExternProvider(Constants.ServiceProvider.kakao, "1234", "provideaccesstoken", "ci", string.Empty, new PPEventHandler((msg) => {
                    PPUtils.Log("LoginByExternProvider suc: ", msg);
                }, (msg) => {
                    PPUtils.Log("LoginByExternProvider fail: ", msg);
                }));
            }
            btnRect.y += intervalY;

			if (GUI.Button(btnRect, "LogoutByExternProvider", buttonLabel))
            {
                UnityEngine.Debug.Log("[OnGUI]::LogoutByExternProvider");
                // Logout, unregister and revoke all target the kakao provider and take only the
                // provider and a handler.
                PPPlugController.Instance.LogoutByExternProvider(Constants.ServiceProvider.kakao, new PPEventHandler((msg) => {
                    PPUtils.Log("LogoutByExternProvider suc: ", msg);
                }, (msg) => {
                    PPUtils.Log("LogoutByExternProvider fail: ", msg);
                }));
            }
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "UnregisterMemberByExternProvider", buttonLabel))
            {
                UnityEngine.Debug.Log("[OnGUI]::UnregisterMemberByExternProvider");
                PPPlugController.Instance.UnregisterMemberByExternProvider(Constants.ServiceProvider.kakao, new PPEventHandler((msg) => {
                    PPUtils.Log("UnregisterMemberByExternProvider suc: ", msg);
                }, (msg) => {
                    PPUtils.Log("UnregisterMemberByExternProvider fail: ", msg);
                }));
            }
			btnRect.y += intervalY;

			if (GUI.Button(btnRect, "RevokeMemberByExternProvider", buttonLabel))
            {
                UnityEngine.Debug.Log("[OnGUI]::RevokeMemberByExternProvider");
                PPPlugController.Instance.RevokeMemberByExternProvider(Constants.ServiceProvider.kakao, new PPEventHandler((msg) => {
                    PPUtils.Log("RevokeMemberByExternProvider suc: ", msg);
                }, (msg) => {
                    PPUtils.Log("RevokeMemberByExternProvider fail: ", msg);
                }));
            }
		}
    }
}
