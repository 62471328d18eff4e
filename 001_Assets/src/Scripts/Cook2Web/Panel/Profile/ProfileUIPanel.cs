/*
 * Singleton container that switches between the profile panel and its sub-panels, tracking the
 * previous and current panel. Opening a sub-panel records the profile panel as the previous one
 * and mutes its sound. When the new panel finishes its bring-in, it calls CompleteOpenPanel, which
 * ends the previous panel's dismissal. A sub-panel that closes calls OpenProfilePanel with itself,
 * so the roles reverse. When this container is dismissed, it clears the tracking, ends the profile
 * panel, pops the state manager and clears the open flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using UnityEngine;
using UnityEngine.UI;

public class ProfileUIPanel : BasePanel
{
	private static ProfileUIPanel s_Instance;

	public ProfilePanel m_ProfilePanel;

	private BasePanel m_prevPanel;
	private BasePanel m_currentPanel;

	public bool AutoOpenWaiterListPanel;

	public bool IsOpen;

	public static ProfileUIPanel Instance
	{
		get
		{
			return ProfileUIPanel.s_Instance;
		}
	}

	public override void Awake()
	{
		// Instance is valid only after this Awake has run.
		ProfileUIPanel.s_Instance = this;
	}

	protected override void Initialize()
	{
		base.Initialize();
		this.m_prevPanel = null;
		this.m_currentPanel = null;
		this.AutoOpenWaiterListPanel = false;
		this.IsOpen = false;
	}

	/// <summary>
	/// The container skips its own transition, then opens either the waiter list or the profile
	/// panel. For the waiter list, m_prevPanel is cleared so CompleteOpenPanel does not end a
	/// profile panel that was never opened, and the restaurant flag is reset so the request is used
	/// once.
	/// </summary>
	public override void BringIn(Action onClose = null)
	{
		EndedBringIn();

		if (AutoOpenWaiterListPanel || Single.UIRestaurant.m_OpenWaiterList)
		{
			OpenWaiterPanel();
			m_prevPanel = null;

			Single.UIRestaurant.m_OpenWaiterList = false;
		}
		else
		{
			OpenProfilePanel();
		}

		StartCoroutine( SetProfileOpenState(false));
	}

	IEnumerator SetProfileOpenState( bool openState)
	{
		// The global open flag is updated one second after opening.
		yield return new WaitForSeconds( 1f);
		Single.UIPanel.m_OpenProfilePanel = openState;
	}
	
	protected override void onEndedDismiss()
	{
		// Sound is muted across the teardown so that ending the panels plays nothing, then
		// restored.
		SoundMute = true;
		
		base.onEndedDismiss ();
		CompleteClosePanel();
		
		IsOpen = false;
		m_ProfilePanel.SoundMute = true;
		m_ProfilePanel.EndedDismiss();
		
		bPreventPanelInstantiate = true;
		bPreventPanelInstantiate = false;
		
		SoundMute = false;
		
		Cook2StateManager.Instance.PopState();

		Single.UIPanel.CloseLoadingPanel();
		Single.UIPanel.m_OpenProfilePanel = false;
	}
	
	/// <summary>
	/// Called by a panel that has just finished opening; it ends the dismissal of the panel it
	/// replaced, at most once.
	/// </summary>
	public void CompleteOpenPanel()
	{
		if (m_prevPanel != null)
		{
			m_prevPanel.EndedDismiss();
			m_prevPanel = null;
		}
	}
	
	public void CompleteClosePanel()
	{
		m_prevPanel = null;
		m_currentPanel = null;
	}
	
	public void OpenProfilePanel(BasePanel current = null)
	{
		this.AutoOpenWaiterListPanel = false;
		this.m_prevPanel = current;
		this.m_currentPanel = this.m_ProfilePanel;
		this.m_currentPanel.transform.SetAsLastSibling();
		this.m_currentPanel.BringIn();
	}
	
	public void OpenChefPanel()
	{
		this.m_prevPanel = this.m_ProfilePanel;
		
		if (m_prevPanel != null)
		{
			m_prevPanel.SoundMute = true;
		}
		
		// The popup is opened only if the UI manager can supply the panel; the callback unmutes
		// the new panel.
		this.m_currentPanel = Single.UIPanel.Get<ProfileChefListPanel>();
		
		if (m_currentPanel != null)
		{
			Single.UIPanel.OpenPopup<ProfileChefListPanel>((ProfileChefListPanel w) =>
			                                               { w.SoundMute = false;});
		}
	}

	public void OpenWaiterPanel()
	{
		this.m_prevPanel = this.m_ProfilePanel;
		m_prevPanel.SoundMute = true;
		this.m_currentPanel = Single.UIPanel.Get<ProfileWaiterListPanel>();
		
		if (m_currentPanel != null)
		{
			Single.UIPanel.OpenPopup<ProfileWaiterListPanel>((ProfileWaiterListPanel w) => 
			                                                 { w.SoundMute = false;});
		}
	}
	
	public void OpenRecipeDetailPanel()
	{
		this.m_prevPanel = this.m_ProfilePanel;
		m_prevPanel.SoundMute = true;
		this.m_currentPanel = Single.UIPanel.Get<ProfileRecipeDetailPanel>();
		
		if (m_currentPanel != null)
		{
			// The first callback marks the recipe detail as clicked, opens the loading panel and
			// unmutes; the second callback clears the mark.
			Single.UIPanel.OpenPopup<ProfileRecipeDetailPanel>((ProfileRecipeDetailPanel w) => { ProfilePanel.bRecipeDetailClicked = true; Single.UIPanel.OpenLoadingPanel(); w.SoundMute = false;}
			                                                   , ()=> ProfilePanel.bRecipeDetailClicked = false
			                                                   );
		}
	}
	
	public void RefreshProfileUI()
	{
		if(m_ProfilePanel != null)
		{
			m_ProfilePanel.RefreshUI(false);
		}
	}

	/// <summary>
	/// Loads the prefab and its T component, then attaches it under this panel at the local origin
	/// with unit scale. It returns null if either step fails, logging only when
	/// SelectServerSetting.m_ShowLog is set.
	/// </summary>
	private T Create<T>(string strPrefabName) where T : CKMonoBehaviour
	{
		GameObject prefab = Single.Resource.GetGameObject(strPrefabName);
		
		if (null == prefab) 
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogError("UI Panel - Create GameObject Failed!!!! - " + strPrefabName);
			}
			return null;
		}
		
		T p = CKGameObject.GetComponent<T>(prefab);
		if ( p == null)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogError("UI Panel - Get Component Failed!!!!");
			}
			return null;
		}
		
		p.OnAwakeToExplicit();
		p.SetParent(this, false);
		p.SetActive(true);
		p.SetLocalPosition(Vector3.zero);
		p.SetLocalScale(Vector3.one);
		return p;
	}
}
