/*
 * Sets up the login scene: hides the start button, starts a background load of the Loading scene,
 * and after the curtain rises decides whether the daily notice should show. It then either
 * auto-logs in or, after the intro tween, wires the start button to StartLogin. StartLogin leaves
 * the login scene: a started tutorial takes over; otherwise, once loader progress is 100, it moves
 * to the restaurant.
 */
using System;
using Cook2Network;
using UnityEngine;

public class CKLoginSceneManager : MonoBehaviour
{
	/// <summary>
	/// Turns off the status text that Start enables, so it doesn't stay on the global canvas after
	/// this scene is gone.
	/// </summary>
	public void OnDestroy()
	{
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
		{
			Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(false);
		}
	}

	public void Start()
	{
		Single.UIGlobal.CloseNetLoading(null);
		Input.multiTouchEnabled = false;
		PushListManager.InitPushInfoCook();
		PushListManager.InitPushInfoHarvest();
		if (Single.UILogin != null)
		{
			Single.UILogin.SetActiveToStartButton(false);
			Single.UILogin.SetClientVersion();
		}
		this.loadingScene = Single.Scene.BackgroundLoading(eSceneType.Loading);
		if (Single.UILogin != null && Single.UILogin.m_pPanel != null && Single.UILogin.m_pPanel.m_pTitle != null)
		{
			Single.UILogin.m_pPanel.m_pTitle.OnEventTweenButton();
		}
		Single.UIGlobal.UpCurtainUI(delegate()
		{
			// LastLoginTime holds DateTime ticks as a string and is rewritten on every start after
			// this check.
			string @string = PlayerPrefs.GetString("LastLoginTime");
			int @int = PlayerPrefs.GetInt("ShowNoticeLevel", 0);
			Debug.LogFormat("maintenance = {0} : ser: {1} , my: {2}", new object[]
			{
				Single.Table.GetClientServiceMode(),
				Single.Table.GetShowNoticeLevel(),
				@int
			});
			if (!string.IsNullOrEmpty(@string))
			{
				DateTime value = new DateTime(Convert.ToInt64(@string));
				TimeSpan timeSpan = DateTime.Now - value;
				// The date check catches a new calendar day under 24 hours later: last login
				// 23:50, now 00:10 the next day gives Days 0 but a later Date, so the notice
				// shows.
				if (timeSpan.Days >= 1 || DateTime.Now.Date > value.Date)
				{
					Single.User.ShowNotice = true;
				}
				else if (@int < Single.Table.GetShowNoticeLevel())
				{
					Single.User.ShowNotice = true;
					PlayerPrefs.SetInt("ShowNoticeLevel", Single.Table.GetShowNoticeLevel());
				}
				else
				{
					Single.User.ShowNotice = false;
				}
				if (SelectServerSetting.m_LogCallback)
				{
					Debug.LogFormat("old {0}, now {1}", new object[]
					{
						value,
						DateTime.Now
					});
				}
			}
			else if (SelectServerSetting.m_LogCallback)
			{
				Debug.LogFormat("first login", new object[0]);
			}
			PlayerPrefs.SetString("LastLoginTime", DateTime.Now.Ticks.ToString());
			Debug.LogFormat("showNotice {0}", new object[]
			{
				Single.User.ShowNotice
			});
			if (Single.GameInfo.m_bAutoLogin)
			{
				Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(true);
				CKLoginSceneManager.AutoLogin();
			}
			else if (Single.UILogin != null)
			{
				Single.UILogin.StartTweenLoginScene();
				// The listener removes all listeners the first time it fires, so this setup runs
				// once.
				Single.UILogin.onTweenComplete.AddListener(delegate()
				{
					Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(true);
					Single.UILogin.onTweenComplete.RemoveAllListeners();
					string webviewShow = Single.User.GetWebviewShow();
					// The webview setting only decides whether a screen view is logged; both
					// branches register the same login handler.
					if (webviewShow == string.Empty || webviewShow == "false")
					{
						Single.UILogin.AddEventListener("button down", delegate(BaseEvent pArgs)
						{
							CKLoginSceneManager.StartLogin();
						});
					}
					else
					{
						if (SelectServerSetting.m_ProcessGA && GAManager.Instance != null)
						{
							GAManager.Instance.LogScreen("07_NoticePopup");
						}
						Single.UILogin.AddEventListener("button down", delegate(BaseEvent pArgs)
						{
							CKLoginSceneManager.StartLogin();
						});
					}
				});
			}
		}, string.Empty, true);
	}

	public static void AutoLogin()
	{
		// Cleared first so a later Start of this scene takes the manual login path.
		Single.GameInfo.m_bAutoLogin = false;
		if (Single.UILogin != null)
		{
			Single.UILogin.SetActiveToStartButton(false);
		}
		Single.Coroutine.NextUpdate(new Action(CKLoginSceneManager.StartAutoLogin));
	}

	/// <summary>
	/// Reschedules itself each frame, with no limit, until table data is loaded and progress
	/// reaches 100.
	/// </summary>
	private static void StartAutoLogin()
	{
		if (!Single.Data.TableData.IsAllLoad())
		{
			Single.Coroutine.NextUpdate(new Action(CKLoginSceneManager.StartAutoLogin));
			return;
		}
		if (Single.Data.Loader.GetLoadPrograss() < 100f)
		{
			Single.Coroutine.NextUpdate(new Action(CKLoginSceneManager.StartAutoLogin));
			return;
		}
		CKLoginSceneManager.StartLogin();
	}

	public static void StartLogin()
	{
		Debug.LogFormat("{0} login button active state ", new object[]
		{
			Single.UILogin.IsActiveStartButton()
		});
		if (Defines.ChangeTutorialSeq && Single.Web != null && Single.Web.StartTutorial())
		{
			return;
		}
		// Below 100 nothing happens and the button listener stays registered, so the player can
		// press again.
		if (Single.Data.Loader.GetLoadPrograss() >= 100f)
		{
			if (Single.UILogin != null)
			{
				Single.UILogin.RemoveAllEventListener();
				// Restores the 1000 sorting order after ProcessLoginScene raised it to 1002.
				Single.UILogin.RootCanvas.sortingOrder = 1000;
			}
			Debug.Log("-------------- start login");
			Single.Scene.FromLoginToRestaurant();
			if (Single.UILogin != null)
			{
				Single.UILogin.SetActiveToStartButton(false);
			}
			Single.UIGlobal.m_pGlobalCanvas.SetStatusTextEnable(false);
		}
	}

	private AsyncOperation loadingScene;
}
