/*
 * Fronts one global canvas that it loads from the "Canvas_Global" resource, parents under its own
 * transform and rebuilds the HUD on. Most calls first create the canvas if the field is null, then
 * forward to it. Curtain calls share m_pLoadStartTime: lowering the curtain stamps it, and raising
 * it can log the time between. When the canvas rejects a curtain move, the caller's callback runs
 * here instead. Message helpers look up their text and button labels by table id and all end in
 * one private SetMessage.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using System;
using Cook2Network;


public class CKGlobalUIManager : CKSingleton<CKGlobalUIManager>
{
	public CKGlobalCanvas m_pGlobalCanvas;
	/// <summary>
	/// Set only in DownCurtainUI's completion wrapper; UpCurtainUI reads it for the elapsed-time
	/// log.
	/// </summary>
	DateTime			  m_pLoadStartTime;

	public CKGlobalUIManager( )
	{
		
	}
	
	/// <summary>
	/// The canvas is built before SetDontDestroy runs; it sits under this object's transform.
	/// </summary>
	public override void OnInitialize( )
	{
		CreateCanvas();
		SetDontDestroy();
	}
	
	public override void OnFinalize( )
	{
		// HUD teardown is skipped when no canvas was ever loaded.
		if ( m_pGlobalCanvas != null )
		{
			m_pGlobalCanvas.DestroyHUD();
		}
	}


	public bool IsActiveUI()
	{
		if ( null == m_pGlobalCanvas )
			return false;

		return m_pGlobalCanvas.IsActiveUI();
	}

	/// <summary>
	/// True only if the event system has a selected object on the "UI" layer; false with no event
	/// system or no selection.
	/// </summary>
	public bool IsUILayer()
	{
		if ( m_pGlobalCanvas.m_pEventSystem == null )
			return false;


		GameObject selectObj = m_pGlobalCanvas.m_pEventSystem.currentSelectedGameObject;

		if ( selectObj == null )
			return false;

		if ( selectObj.layer == LayerMask.NameToLayer("UI") )
		{
			return true;
		}


		return false;
	}


	/// <summary>
	/// Does nothing if a canvas exists. If loading returns null the field stays null, so the next
	/// lazy call tries again. DestroyHUD before CreateHUD rebuilds the HUD from scratch under the
	/// canvas.
	/// </summary>
	void CreateCanvas()
	{
		if ( null != m_pGlobalCanvas )
			return;
		
		m_pGlobalCanvas = Single.Resource.GetObjectComponent<CKGlobalCanvas>("Canvas_Global");

		if ( m_pGlobalCanvas != null )
		{
			m_pGlobalCanvas.transform.SetParent(transform);
			m_pGlobalCanvas.DestroyHUD();
			m_pGlobalCanvas.CreateHUD(m_pGlobalCanvas.transform);
		}
	}


	public void UpCurtainUI( System.Action pComplateCallBack, string scene = "", bool hudChange = true)
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();

		// A false result runs the callback here so the caller still continues. Otherwise the log
		// shows the time since the last lowering, e.g. 2500 ms / 1000 prints "2.50".
		if ( m_pGlobalCanvas.UpCurtain( pComplateCallBack, scene, hudChange ) == false )
		{
			CKUtil.SafeActionCall(pComplateCallBack);
		}

		else if ( SelectServerSetting.m_ShowLog )
			Debug.LogFormat ( "커튼 닫혀있던 시간 : {0:F2}sec", (DateTime.Now - m_pLoadStartTime).TotalMilliseconds / 1000.0 ); 
	}	
	
	public void DownCurtainUI(System.Action pComplateCallBack, bool hudChange = true)
	{
		// Any open terms-of-service panel is closed before the curtain comes down.
		if(Single.UIPanel.Get<TermsOfServicePanel>().IsOpened())
		{
			Single.UIPanel.Get<TermsOfServicePanel>().Dismiss();	
		}
		
		if ( null == m_pGlobalCanvas )
			CreateCanvas();

		m_pGlobalCanvas.SetStatusTextEnable(false);


		// The wrapper stamps the start time before the caller's callback. On a false result the
		// callback runs directly and the time is not stamped.
		if ( m_pGlobalCanvas.DownCurtain( ()=>{ m_pLoadStartTime = DateTime.Now; CKUtil.SafeActionCall(pComplateCallBack); }, hudChange ) == false )
		{
			CKUtil.SafeActionCall(pComplateCallBack);
		}
	}
	
	/// <summary>
	/// Unlike most checks here, this does not create the canvas; it returns false when there is
	/// none.
	/// </summary>
	public bool IsNetworkWarning()
	{
		bool isOpend = false;

		if ( m_pGlobalCanvas != null )
		{
			isOpend = m_pGlobalCanvas.m_pNetWarning.IsOpened();
		}
		
		return isOpend;
	}

	public bool IsDownCurtain()
	{
		if ( null == m_pGlobalCanvas ) 
			CreateCanvas();

		return m_pGlobalCanvas.IsDownCurtain();
	}
	
	/// <summary>
	/// Private overloads carry bIsOneBtn. The public SetMessage overloads pass false, which gives
	/// two buttons.
	/// </summary>
	void SetMessage(uint iMessageID, string strLBtnMsg, string strRBtnMsg, bool bIsOneBtn, System.Action pSelLBtn = null, System.Action pSelRBtn = null)
	{
		SetMessage(Single.Table.GetString(iMessageID), strLBtnMsg, strRBtnMsg, bIsOneBtn, pSelLBtn, pSelRBtn);
	}


	void SetMessage(string strMsg, string strLBtnMsg, string strRBtnMsg, bool bIsOneBtn, System.Action pSelLBtn = null, System.Action pSelRBtn = null)
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();
		m_pGlobalCanvas.SetMessage(strMsg, strLBtnMsg, strRBtnMsg, bIsOneBtn, pSelLBtn, pSelRBtn);
	}
	
	public void SetMessage(uint iMessageID, string strLBtnMsg, string strRBtnMsg, System.Action pSelLBtn = null, System.Action pSelRBtn = null)
	{
		SetMessage( Single.Table.GetString(iMessageID), strLBtnMsg, strRBtnMsg, false, pSelLBtn, pSelRBtn );
	}
	
	public void SetMessage(string strMsg, string strLBtnMsg, string strRBtnMsg, System.Action pSelLBtn = null, System.Action pSelRBtn = null)
	{
		SetMessage( strMsg, strLBtnMsg, strRBtnMsg, false, pSelLBtn, pSelRBtn );
	}
	
	public void SetMessageOfYesAndNo(uint iMessageID, System.Action pNoCallBack = null, System.Action pYesCallBack = null)
	{
		SetMessageOfYesAndNo( Single.Table.GetString(iMessageID), pNoCallBack, pYesCallBack );
	}
	
	/// <summary>
	/// The "no" callback goes to the left button and the "yes" callback to the right.
	/// </summary>
	public void SetMessageOfYesAndNo(string strMsg, System.Action pNoCallBack = null, System.Action pYesCallBack = null)
	{
		SetMessage(strMsg, Single.Table.GetString(1010060), Single.Table.GetString(1010059), false, pNoCallBack, pYesCallBack);
	}
	
	public void SetMessageOfOkBox(uint iMessageID, System.Action pCallback = null)
	{
		SetMessageOfOkBox( Single.Table.GetString(iMessageID), pCallback );
	}
	
	/// <summary>
	/// One-button box: the left label is empty with no action, and pCallback fires from the right
	/// button.
	/// </summary>
	public void SetMessageOfOkBox(string strMsg, System.Action pCallback = null)
	{
		SetMessage(strMsg, string.Empty, Single.Table.GetString(1010061), true, null, pCallback);
	}
	
	public void SetMessageOfYesBox(uint iMessageID, System.Action pCallback = null)
	{
		SetMessageOfYesBox( Single.Table.GetString(iMessageID), pCallback );
	}
	
	public void SetMessageOfYesBox(string strMsg, System.Action pCallback = null)
	{
		SetMessage(strMsg, string.Empty, Single.Table.GetString(1010059), true, null, pCallback);
	}
	
	public void SetMessageOfCheckSystem(string strMsg, System.Action pNoCallBack = null, System.Action pYesCallBack = null)
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();
		m_pGlobalCanvas.SetMessageOfCheckSystem( strMsg, Single.Table.GetString(1010060), Single.Table.GetString(1010059), false, pNoCallBack, pYesCallBack );
	}
	
	public void OpenLoadingPanel()
	{
		OpenNetLoading(OnOpenLoading);
	}
	
	/// <summary>
	/// Unregisters the "opened loading" listener before forwarding the event, so it is handled once
	/// per open.
	/// </summary>
	void OnOpenLoading(BaseEvent e)
	{
		m_pGlobalCanvas.m_pNetLoading.RemoveEventListener("opened loading");
		DispatchEvent(e);
	}
	
	public void CloseLoadingPanel()
	{
		CloseNetLoading(OnCloseLoading);
	}

	/// <summary>
	/// Same pattern as OnOpenLoading, for the "close loading" listener.
	/// </summary>
	void OnCloseLoading(BaseEvent e)
	{
		m_pGlobalCanvas.m_pNetLoading.RemoveEventListener("close loading");
		DispatchEvent(e);
	}

	
	/// <summary>
	/// Goes through Single.UIGlobal instead of the local field.
	/// </summary>
	public bool IsOpenedLoadingPanel()
	{
		return Single.UIGlobal.IsOpenedNetLoading();
	}

	public void OpenNetLoading(EventListener pEvent)
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();
		m_pGlobalCanvas.OpenNetLoadingPanel(pEvent);
	}
	
	public void CloseNetLoading(EventListener pEvent)
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();
		m_pGlobalCanvas.CloseNetLoadingPanel(pEvent);
	}
	
	public bool IsOpenedNetLoading()
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();
		return m_pGlobalCanvas.IsOpenedNetLoadingPanel();
	}

	public void OpenExitPanel()
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();
		m_pGlobalCanvas.OpenExitPanel();
	}

	public bool IsExitPanelOpened()
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();

		return m_pGlobalCanvas.IsOpenedExitPanel();
	}

	public bool IsOpenedWarning()
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();

		return m_pGlobalCanvas.IsOpenedWarning();
	}

	/// <summary>
	/// The second null check skips opening if canvas creation failed.
	/// </summary>
	public void OpenPushNotificationPanel(string strTextMessage = "")
	{
		if(m_pGlobalCanvas == null)
			CreateCanvas();

		if ( m_pGlobalCanvas != null )
		{
			m_pGlobalCanvas.OpenPushNotificationPanel(strTextMessage);
		}
	}

	public bool IsPushNotificationOpened()
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();

		return m_pGlobalCanvas.IsOpenedPushNotificationPanel();
	}

	/// <summary>
	/// No lazy creation here; the canvas must already exist.
	/// </summary>
	public void ShowLongPressSpineUI(bool _enable, Vector3 _pos)
	{
		m_pGlobalCanvas.ShowLongPressSpineUI(_enable, _pos);
	}

	public void RestoreHUD()
	{
		m_pGlobalCanvas.RestoreHUD();
	}
	
	public void OpenSkipTutorialPanel()
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();
		m_pGlobalCanvas.OpenSkipTutorialPanel();
	}
	
	public bool IsSkipTutorialPanelOpened()
	{
		if ( null == m_pGlobalCanvas )
			CreateCanvas();
	
		return m_pGlobalCanvas.IsOpenedSkipTutorialPanel();
	}
}
