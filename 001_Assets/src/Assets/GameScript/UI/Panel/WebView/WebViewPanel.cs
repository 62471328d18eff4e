/*
 * Shows a UniWebView page inside a UI window, inset by margins that are scaled from a 1280x720
 * layout plus letterbox padding. On open it clones a web view from a prefab, sets its URL and
 * insets, hides the panel, opens the loading panel and starts the load. The load-complete callback
 * either reveals the view and the panel or dismisses the window and shows an error popup. A
 * "close" message from the page or the close button dismisses the window. On close the view is
 * hidden at once and destroyed 0.5 seconds later, and callLoadingPanel makes sure a loading panel
 * this window opened gets closed.
 */
using Cook2;
using Cook2.Framework.UI;
using Cook2.Town;
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;

public class WebViewPanel : IWindowView
{
	UniWebView _webView;
	public GameObject _original;
	public bool _fade;
	public UniWebViewTransitionEdge _transition;

	public Button CloseButton;

    //margins
    int TopMargin;
    int BottomMargin;
    int LeftMargin;
    int RightMargin;

	/// <summary>
	/// True from the moment OnOpen opens the loading panel until some path closes it, so
	/// DestroyWebView closes it at most once.
	/// </summary>
	bool callLoadingPanel;

    public string URL { get; set; }

    protected override void OnInitialize()
    {
        base.OnInitialize();
        // Margins are computed once here, and OnOpen reuses them for every web view it creates.
        CalculateMargin();

        CloseButton.interactable = true;
        CloseButton.onClick.AddListener(CloseButtonClick);
    }

    void CalculateMargin()
    {
        int adddTopMargin = 0;
        int addLeftMargin = 0;
        // Below a 2:1 aspect the extra space goes top and bottom, otherwise left and right. For
        // example, 1920x1200 gives |1080 - 1200| / 2 = 60 on top, and 2400x1080 gives |1920 -
        // 2400| / 2 = 240 on the left.
        if ((float)UniWebViewHelper.screenWidth / (float)UniWebViewHelper.screenHeight < 2f)
        {
            adddTopMargin = (int)Mathf.Abs((float)UniWebViewHelper.screenWidth / 16f * 9f - (float)UniWebViewHelper.screenHeight) / 2;
            addLeftMargin = 0;
        }
        else
        {
            adddTopMargin = 0;
            addLeftMargin = (int)Mathf.Abs((float)UniWebViewHelper.screenHeight / 9f * 16f - (float)UniWebViewHelper.screenWidth) / 2;
        }

        //기획에서 준 값 (1280,720 기준일 경우)과 비교해서 div 를 곱해주는 방식 사용
        TopMargin = GetRatioH(96) + adddTopMargin;
        // The bottom also gets the top padding, so the letterbox padding is the same on both
        // edges.
        BottomMargin = GetRatioH(40) + adddTopMargin;
        LeftMargin = GetRatioW(45) + addLeftMargin;
        RightMargin = GetRatioW(45) + addLeftMargin;
    }

    UniWebView CreateWebView()
    {
        // The clone is parented with worldPositionStays false, so it keeps its prefab-local layout
        // under this panel.
        GameObject go = GameObject.Instantiate(_original) as GameObject;
        go.transform.SetParent(this, false);
        go.transform.localScale = Vector2.one;

        UniWebView webView = go.GetComponent<UniWebView>();
        // A UniWebView already on the prefab is reused; only a missing one is added.
        if (webView == null)
            webView = go.AddComponent<UniWebView>();

        webView.toolBarShow = false;
        webView.SetShowSpinnerWhenLoading(false);
		webView.backButtonEnable = false;
        return webView;
    }

	void DestroyWebView()
	{
		if (callLoadingPanel)
		{
			Single.UIPanel.CloseLoadingPanel();
			callLoadingPanel = false;
		}

		if (_webView != null)
		{
			GameObject.DestroyObject(_webView.gameObject);
			_webView = null;
		}

		// In the login scene, the title's notice button is enabled again once the view is gone,
		// and every link in the chain is null-checked first.
		if (Single.Scene.GetCurrentScene() == eSceneType.Login
		   && Single.UILogin != null
		   && Single.UILogin.m_pPanel != null
		   && Single.UILogin.m_pPanel.m_pTitle != null)
			Single.UILogin.m_pPanel.m_pTitle.EnableNoticeButton();
	}

    /// <summary>
    /// Truncates toward zero, so 45 at a 1920-pixel width gives 45 * 1.5 = 67.5, stored as 67.
    /// </summary>
    int GetRatioW(int iValue)
    {
        //it is based on 1280x720
        return (int)((float)iValue * ((float)UniWebViewHelper.screenWidth / 1280.0f));
    }
    int GetRatioH(int iValue)
    {
        //it is based on 1280x720
        return (int)((float)iValue * ((float)UniWebViewHelper.screenHeight / 720.0f));
    }

	protected override void OnOpen()
	{
        base.OnOpen();

		_webView = CreateWebView();
		_webView.url = this.URL;
        _webView.insets = new UniWebViewEdgeInsets(TopMargin, LeftMargin, BottomMargin, RightMargin);
		// Handlers are attached before Load() is called so that this load's result reaches them.
		_webView.OnLoadComplete += OnLoadComplete;		
		_webView.OnReceivedMessage += OnReceivedMessage;

		// The panel stays hidden behind the loading panel until the web view's show transition
		// finishes.
		window.panel.SetVisible (false);
		Single.UIPanel.OpenLoadingPanel();
		callLoadingPanel = true;
		_webView.Load();

		Single.Audio.m_WebViewOpend = true;
	}

	void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
	{
		// Detaches itself, so only the first completion is handled.
		_webView.OnLoadComplete -= OnLoadComplete;
		if (success) {
			webView.Show(_fade, _transition, 0.4f, () =>
			{
				Single.UIPanel.CloseLoadingPanel();
				callLoadingPanel = false;
				window.panel.SetVisible (true);
            });
		}
		else
		{
			Single.UIPanel.CloseLoadingPanel();
			callLoadingPanel = false;

			// Dismisses right away and shows the error popup 0.5 seconds later.
			Dismiss();
			Single.Coroutine.WaitTime(()=>
			{
				Single.UIPanel.OpenOkWindow("Something wrong in webview loading: " + errorMessage);
			}, 0.5f);
		}
	}
	void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
	{
		// Detaches on the first message whatever its path, so only that first message can close
		// the window.
		_webView.OnReceivedMessage -= OnReceivedMessage;
		if (message.path == "close")
			Dismiss();
	}

	/// <summary>
	/// Recomputes the margins from the current screen size; the orientation argument is not
	/// consulted.
	/// </summary>
	UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation) {
		CalculateMargin ();
		return new UniWebViewEdgeInsets (TopMargin, LeftMargin, BottomMargin, RightMargin);
	}
	#region event

	void CloseButtonClick()
	{
        Dismiss();
	}

	#endregion

	protected override void OnClose()
	{
		if (window != null && window.panel != null)
			window.panel.SetVisible (false);

		if (_webView != null)
		{
			_webView.OnLoadComplete -= OnLoadComplete;
			_webView.OnReceivedMessage -= OnReceivedMessage;
			_webView.Hide(_fade, _transition);
		}

		if (Single.Audio != null) {
			Single.Audio.m_WebViewOpend = false;
		}

		if (Single.Coroutine != null) {
			// Captures the view being closed. If _webView is still that view after the delay,
			// DestroyWebView runs in full; if OnOpen has made a new view meanwhile, only the old
			// object is destroyed, leaving the new view and the loading-panel state alone.
			UniWebView closingView = _webView;
			Single.Coroutine.WaitTime(()=>
				{
					if (_webView == closingView)
						DestroyWebView();
					else if (closingView != null)
						GameObject.DestroyObject(closingView.gameObject);
				}, 0.5f);
		}

		base.OnClose();
        
        // A push notification queued while the page was open is shown once, after the window
        // closes.
        if( SelleDorManager.Instance != null && SelleDorManager.Instance.ShowPushNotification )
        {
            SelleDorManager.Instance.ShowPushNotification = false;
            Single.UIGlobal.OpenPushNotificationPanel( SelleDorManager.Instance.TextPushMessage );
        }
    }

}
