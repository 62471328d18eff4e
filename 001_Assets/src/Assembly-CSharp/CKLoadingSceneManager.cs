/*
 * Loads the data for the current scene when the loading scene starts, and also drives the login
 * screen while restaurant data loads behind it. Coming from the login scene, it waits 1.5 seconds
 * and starts a restaurant data load with loginToRestaurant set. Update then polls that load's
 * progress, changes the status text and shows the start button when the load is done. From any
 * other scene it loads the current scene's data, and on completion lowers the curtain and loads
 * the scene. Network load errors open a prompt whose retry action repeats whichever load was
 * started, counted by WebManager.m_RetryCount.
 */
using System;
using UnityEngine;

public class CKLoadingSceneManager : MonoBehaviour
{
	[CKAttributeToShowFunc]
	public void Start()
	{
		// Cleared first because this flag picks the retry path in OnEventToLoadError and decides
		// whether Update and the completion handler do anything.
		this.loginToRestaurant = false;
		this.StartLoading();
	}

	private void StartLoading()
	{
		Debug.LogFormat("Move Scene  : from {0} to CKLoadingSceneManager", new object[]
		{
			Single.Scene.GetCurrentScene().ToString()
		});
		if (Single.Scene.GetCurrentScene() == eSceneType.Login)
		{
			// Invoke finds the method by its name string, so renaming LoginToRestaurantLoading
			// would silently stop this call.
			base.Invoke("LoginToRestaurantLoading", 1.5f);
		}
		else
		{
			this.TryLoading();
		}
	}

	private void LoginToRestaurantLoading()
	{
		Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(true);
		// Both completion handlers are combined into one delegate, so this class and the loading
		// UI each receive the event; progress goes only to the UI.
		Single.Data.Load(eSceneType.Restaurant, new EventHandler(this.OnEventToLoadComplate) + new EventHandler(Single.UILoading.OnEventToComplate), new EventHandler(Single.UILoading.OnEventToPrograss), new EventHandler(this.OnEventToLoadError));
		this.loginToRestaurant = true;
		Debug.Log("Move Scene  : login to restaurant");
	}

	private void TryLoading()
	{
		Single.UILoading.SetLoadingGauge(0f);
		Single.Data.Load(Single.Scene.GetCurrentScene(), new EventHandler(this.OnEventToLoadComplate) + new EventHandler(Single.UILoading.OnEventToComplate), new EventHandler(Single.UILoading.OnEventToPrograss), new EventHandler(this.OnEventToLoadError));
		Debug.LogFormat("Move Scene  : login to {0}", new object[]
		{
			Single.Scene.GetCurrentScene().ToString()
		});
	}

	/// <summary>
	/// Acts only on Common_WWW errors, when no warning is open and the active scene is Loading. The
	/// retry counter is static and is not reset here: at counts 0 and 1 the prompt offers a retry
	/// and the count rises to 1 and 2; a third error finds 2, shows the other error code and
	/// returns before incrementing.
	/// </summary>
	private void OnEventToLoadError(object pSender, EventArgs vArgs)
	{
		CKLoadEvent args = Single.Event.GetArgs<CKLoadEvent>(vArgs);
		if (args.m_eErrorCode != eLoadErrorCode.Common_WWW)
		{
			return;
		}
		if (Single.UIGlobal.IsOpenedWarning())
		{
			return;
		}
		if (Single.Scene.GetActiveScene() == eSceneType.Loading)
		{
			if (WebManager.m_RetryCount < 2)
			{
				if (this.loginToRestaurant)
				{
					Single.NetworkError.CheckNetworkError(0xE, string.Empty, new Action(Single.NetworkError.onQuitGame), delegate
					{
						this.LoginToRestaurantLoading();
					});
				}
				else
				{
					Single.NetworkError.CheckNetworkError(0xE, string.Empty, new Action(Single.NetworkError.onQuitGame), delegate
					{
						this.TryLoading();
					});
				}
			}
			else
			{
				Single.NetworkError.CheckNetworkError(6, string.Empty, null, null);
				return;
			}
			WebManager.m_RetryCount++;
		}
	}

	private void OnEventToLoadComplate(object pSender, EventArgs vArgs)
	{
		if (Single.UIGlobal.IsOpenedWarning())
		{
			return;
		}
		// Static so the LoadScene callback below can measure from load completion to scene load.
		CKLoadingSceneManager.m_pLoadStartTime = DateTime.Now;
		// In login-to-restaurant mode nothing happens here; Update handles completion by polling
		// instead.
		if (!this.loginToRestaurant)
		{
			eSceneType currScene = Single.Scene.GetCurrentScene();
			Single.UIGlobal.DownCurtainUI(delegate()
			{
				Single.Scene.LoadScene(Single.Scene.GetCurrentScene(), delegate(bool bSuccess)
				{
					if (SelectServerSetting.m_ShowLog)
					{
						Debug.LogFormat("{0}씬 로딩시간 : {1:F2}sec", new object[]
						{
							currScene,
							(DateTime.Now - CKLoadingSceneManager.m_pLoadStartTime).TotalMilliseconds / 1000.0
						});
					}
				});
			}, true);
		}
	}

	/// <summary>
	/// Runs only in login-to-restaurant mode. Once local table data is done and progress reaches
	/// 100, it shows the start button if it is hidden and hides the status text; before that, it
	/// may take the tutorial shortcut or set status text by progress.
	/// </summary>
	private void Update()
	{
		if (this.loginToRestaurant)
		{
			if (Single.Data.IsLoadDone(eDataType.LocalTable) && Single.Data.Loader.GetLoadPrograss() >= 100f)
			{
				if (Single.UILogin != null)
				{
					if (!Single.UILogin.IsActiveStartButton())
					{
						this.ProcessLoginScene();
					}
				}
				if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.GetStatusTextEnable())
				{
					Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(false);
				}
			}
			else
			{
				// The tutorial shortcut shows the start button before loading finishes when the
				// option is on, the user has agreed, and the tutorial is not complete. Progress
				// must also be above 80, or Single.Web must flag a tutorial as possible. Returning
				// skips the status text below.
				if (Defines.ChangeTutorialSeq && (Single.Data.Loader.GetLoadPrograss() > 80f || (Single.Web != null && Single.Web.PossibleTutorial)) && Single.Web != null && Single.Web.GetTutorialChapter() != Cook2Network.TutorialChapter.Complete && Single.Web.Agreed)
				{
					if (Single.Web.PossibleTutorial)
					{
						Single.Web.PossibleTutorial = false;
					}
					if (Single.UILogin != null && !Single.UILogin.IsActiveStartButton())
					{
						this.ProcessLoginScene();
					}
					if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.GetStatusTextEnable())
					{
						Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(false);
					}
					return;
				}
				// The highest threshold is checked first, so at 85 only the text for above 80 is
				// set; the notice branch can only run between 40 and 60.
				if (Single.Data.Loader.GetLoadPrograss() > 90f)
				{
					if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
					{
						Single.UIGlobal.m_pGlobalCanvas.SetStatusText("もうじきオープンです。");
					}
				}
				else if (Single.Data.Loader.GetLoadPrograss() > 80f)
				{
					if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
					{
						Single.UIGlobal.m_pGlobalCanvas.SetStatusText("店内の最終チェック中です。");
					}
				}
				else if (Single.Data.Loader.GetLoadPrograss() > 60f)
				{
					if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
					{
						Single.UIGlobal.m_pGlobalCanvas.SetStatusText("ウェイターの着替え中です。");
					}
				}
				else if (Single.Data.Loader.GetLoadPrograss() > 40f && !Single.UIPanel.IsPopupOpened<WebViewPanel>() && Single.User.ShowNotice)
				{
					// Cleared before opening so later frames in this progress range don't open the
					// popup again.
					Single.User.ShowNotice = false;
					Single.UIPanel.OpenPopup<WebViewPanel>(delegate(WebViewPanel w)
					{
						w.URL = "http://mobile.cdn.example/cooktwo/web/real/info/index.html";
						Debug.Log("일일 공지");
						if (NoahManager.Instance != null)
						{
							NoahManager.Instance.CloseBanner();
						}
					}, null);
				}
			}
		}
	}

	/// <summary>
	/// Reveals the start button, raises the login canvas to sorting order 1002 (StartLogin sets it
	/// back to 1000), closes the network loading indicator and replays the title tween; the null
	/// checks let it run when the login UI is absent.
	/// </summary>
	public void ProcessLoginScene()
	{
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
		{
			Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(false);
		}
		if (Single.UILogin != null)
		{
			Single.UILogin.SetActiveToStartButton(true);
		}
		if (Single.UILogin != null && Single.UILogin.RootCanvas != null)
		{
			Single.UILogin.RootCanvas.sortingOrder = 1002;
		}
		Single.UIGlobal.CloseNetLoading(null);
		if (Single.UILogin != null && Single.UILogin.m_pPanel != null && Single.UILogin.m_pPanel.m_pTitle != null)
		{
			Single.UILogin.m_pPanel.m_pTitle.OnEventTweenButton();
		}
	}

	private const int MAX_RETRY = 2;

	private AsyncOperation loadingScene;

	private bool loginToRestaurant;

	private static DateTime m_pLoadStartTime;
}
