/*
 * Runs a step-by-step guide for one selected quest. Setting SelectedQuestID loads that quest's
 * guide steps from the table into a map keyed by step order, and m_order marks the current step.
 * ProcessGuideQuest checks whether the scene, floor and Cook2StateManager state match the current
 * step. If they match, it opens GuideQuestPanel; if not, it often registers a state-change
 * listener that calls it again. The popup's "complete" and "cancel" events and the restaurant menu
 * open and close events move m_order up or down by one and call ProcessGuideQuest again. When the
 * current order has no entry, the quest is cleared.
 */
using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

using Cook2;
using Cook2Network;

/// <summary>
/// A singleton that also dispatches events; its "continue" event tells listeners to read IsValid
/// after a button-guide step has been checked.
/// </summary>
public class GuideQuestManager : SingletonWithEventDispatch<GuideQuestManager>
{
	/// <summary>
	/// Zero means no quest is selected; the setter stores only IDs the table has guide info for.
	/// </summary>
	uint m_selectedQuestID;
	/// <summary>
	/// Maps each step's Order to its GuideQuestInfo; when two steps share an Order, the one loaded
	/// later replaces the earlier.
	/// </summary>
	Dictionary<int, GuideQuestInfo> m_selectedGuideQuestInfoList = null;
	/// <summary>
	/// Stopped and set to null when the guide popup reports "complete" or "cancel".
	/// </summary>
	CoroutineHandler m_coroutineHandler;
	
	/// <summary>
	/// Set true once the current button-guide step has been carried out, for example when the menu
	/// it needs is open or the state it leads to is reached.
	/// </summary>
	bool m_isValid;

	/// <summary>
	/// Key of the current step in m_selectedGuideQuestInfoList, and 0 when none is set; moving past
	/// the last key makes ProcessGuideQuest clear the quest.
	/// </summary>
	int m_order;

	public uint SelectedQuestID
	{
		get { return m_selectedQuestID;}
		// The setter does not call ProcessGuideQuest, so the caller must start the guide after
		// choosing a quest.
		set
		{
			// Any guide popup still showing for the old quest is dismissed before its steps are
			// replaced.
			GuideQuestPanel panel = Single.UIPanel.Get<GuideQuestPanel>();
			if(panel != null && panel.IsOpened())
			{
				panel.Dismiss();
			}

			// An ID with no guide info falls back to 0, so InitializeGuideQuest then loads no
			// steps.
			if(Single.Table.HasGuideQuestInfoByQuestID(value))
			{
				m_selectedQuestID = value;
			}
			else
			{
				m_selectedQuestID = 0;
			}

			InitializeGuideQuest();
		}
	}

	/// <summary>
	/// The setter is empty, so IsValid only reflects m_isValid as changed inside this class.
	/// </summary>
	public bool IsValid
	{
		get { return m_isValid;}
		private set {}
	}

	public GuideQuestManager():base()
	{
		DorsarioDebugger.IsShow = true;

		m_isValid = false;
		
		m_order = 0;
		m_selectedQuestID = 0;
		m_selectedGuideQuestInfoList = new Dictionary<int, GuideQuestInfo>();
	}

	/// <summary>
	/// Rebuilds the step map for m_selectedQuestID and sets m_order to the smallest Order found;
	/// with no quest selected the map stays empty and m_order stays 0.
	/// </summary>
	public void InitializeGuideQuest()
	{
		m_selectedGuideQuestInfoList.Clear();
		m_order = 0;

		// Zero stands for no quest, so no table lookup is made.
		if(0 < m_selectedQuestID)
		{
			// The loop empties this list as it goes by taking and removing element 0 each pass.
			List<GuideQuestInfo> guideQuestInfoList = Single.Table.GetGuideQuestInfoListByQuestID(m_selectedQuestID);
			while(0 < guideQuestInfoList.Count)
			{
				GuideQuestInfo guideQuestInfo = guideQuestInfoList[0];
				guideQuestInfoList.Remove(guideQuestInfo);

				if(!m_selectedGuideQuestInfoList.ContainsKey(guideQuestInfo.Order))
				{
					m_selectedGuideQuestInfoList.Add(guideQuestInfo.Order, guideQuestInfo);
				}
				else
				{
					m_selectedGuideQuestInfoList.Remove(guideQuestInfo.Order);
					m_selectedGuideQuestInfoList.Add(guideQuestInfo.Order, guideQuestInfo);
				}

				// Keeps the smallest Order seen; for example, orders 3, 1, 2 give m_order 1.
				// Because 0 reads as unset, an Order of 0 is replaced by the next one read, so
				// orders 0 then 2 give m_order 2.
				if(m_order == 0 || guideQuestInfo.Order < m_order)
				{
					m_order = guideQuestInfo.Order;
				}
			}
		}
	}

	/// <summary>
	/// Returns true as soon as any of the user's quest IDs has guide info in the table, and false
	/// when the user has no quest IDs.
	/// </summary>
	public bool HasGuideQuest()
	{
		bool hasGuideQuest = false;

		List<uint> listQuestID = Single.User.GetQuestInfoIDList();
		for(int i = 0 ; i < listQuestID.Count ; ++i)
		{
			hasGuideQuest = Single.Table.HasGuideQuestInfoByQuestID(listQuestID[i]);
			if(hasGuideQuest)
			{
				break;
			}
		}

		return hasGuideQuest;
	}

	/// <summary>
	/// When the current step is the WorldMap step, this moves back one order so the step before it
	/// applies again; for example, m_order 4 becomes 3. It does not call ProcessGuideQuest.
	/// </summary>
	public void ExceptionByRestaurant()
	{
		if(m_selectedGuideQuestInfoList != null && 0 < m_selectedGuideQuestInfoList.Count && m_selectedGuideQuestInfoList.ContainsKey(m_order) && m_selectedGuideQuestInfoList[m_order].PanelName.Equals(ePanelType.WorldMap))
		{
			--m_order;
		}
	}

	/// <summary>
	/// Checks whether the player has reached the current step and opens the guide popup if so. An
	/// empty map or an order with no entry ends the quest through clearGuideQuest.
	/// </summary>
	public void ProcessGuideQuest()
	{
		// The else branch is how the guide ends after its last step. For example, with orders 1 to
		// 3, completing step 3 sets m_order to 4, no entry is found, and the quest is cleared.
		if(m_selectedGuideQuestInfoList != null && 0 < m_selectedGuideQuestInfoList.Count && m_selectedGuideQuestInfoList.ContainsKey(m_order))
		{
			DorsarioDebugger.Log(m_selectedGuideQuestInfoList[m_order].ToString());
			
			bool isAvaliableGuide = false;
			switch(m_selectedGuideQuestInfoList[m_order].PanelName)
			{
// Restaurant , Town
			case ePanelType.Restaurant:
				// The restaurant step counts only in the user's own restaurant, not while visiting
				// a friend, and only on Floor1.
				isAvaliableGuide = Single.User.IsVisitFriend().Equals(false) && Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.User.m_eCurFloor.Equals(CobjectLocation.Floor1);
				break;

			case ePanelType.LQuickmenuOpenRestaurant:
				// The left quick menu must already be open. Its "confirm" event is hooked once to
				// onCloseLeftMenu, which moves back a step when this step is current.
				if(Single.Scene.GetActiveScene().Equals(eSceneType.Restaurant) && Single.User.m_eCurFloor.Equals(CobjectLocation.Floor1) && Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.IsOpened())
				{
					isAvaliableGuide = true;
					if(!Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.HasEventListener("confirm", onCloseLeftMenu))
					{
						Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("confirm", onCloseLeftMenu);
					}
				}
				break;
			case ePanelType.RMainmenuOpenRestaurant:
				// When the right main menu is closed, this moves back one order and checks again,
				// so the step before this one is checked in its place. If that order has no entry,
				// the recursive call clears the quest.
				if(Single.Scene.GetActiveScene().Equals(eSceneType.Restaurant) && Single.User.m_eCurFloor.Equals(CobjectLocation.Floor1))
				{
					if(Single.UIRestaurant.Indicator_MainUI.Menu_Main.IsOpened())
					{
						isAvaliableGuide = true;
						// The HasEventListener guard keeps repeated calls from adding the same
						// close handler twice.
						if(!Single.UIRestaurant.Indicator_MainUI.Menu_Main.HasEventListener("close", onCloseRightMenu))
						{
							Single.UIRestaurant.Indicator_MainUI.Menu_Main.AddEventListener("close", onCloseRightMenu);
						}
					}
					else
					{
						--m_order;
						ProcessGuideQuest();
					}
				}
				break;
			case ePanelType.WorldMap:
				// The world-map step needs only the Town scene.
				isAvaliableGuide = Single.Scene.GetCurrentScene().Equals(eSceneType.Town);
				break;

// Contents
			case ePanelType.ProfileUIPanel:
				// Content steps follow one pattern: in the right scene with the matching
				// Cook2StateManager state, the guide is available. Otherwise a state-change
				// listener is set so the check runs again after the next state change. In any
				// other scene nothing is registered, and the guide waits for another event to call
				// ProcessGuideQuest.
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
 					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_ProfilePanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						// The listener runs ProcessGuideQuest on any state change, not only a
						// change to the wanted state; the state test is repeated then.
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.ChefMode:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_ChefMode))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.RecipePanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_RecipePanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.ObjectSelect:
				// Object selection has no state check, only the restaurant scene and Floor1.
				isAvaliableGuide = Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.User.m_eCurFloor.Equals(CobjectLocation.Floor1);
				break;
			case ePanelType.MyRoom:
				// The MyRoom step needs the restaurant scene on BFloor1 instead of Floor1.
				isAvaliableGuide = Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.User.m_eCurFloor.Equals(CobjectLocation.BFloor1);
				break;
			case ePanelType.Farm:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_Farm))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.AcamedyView_MainWindow:
				// The academy can be reached from both scenes, and each scene has its own state to
				// match.
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_Academy))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				else if(Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_Academy))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.PiyoShopView_MainWindow:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_PiyopiShop))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.StoreHouse:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_StoreHouse))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.GachaPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_GachaPanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.ChallengePanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_ChellangePanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.EventPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_EventPanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.QuestPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_QuestPanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.MailBoxPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_MailBoxPanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.RecipeStoragePanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_RecipeStoragePanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.CollectionPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_CollectionPanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.ShopPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.ShopPanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.FriendPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_FriendPanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			case ePanelType.HeadHuntingServicePanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
				{
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Res_HeadHuntingPanel))
					{
						isAvaliableGuide = true;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
				}
				break;
			default:
				// A panel type this switch does not handle ends the whole guide quest, not just
				// the current step.
				clearGuideQuest();
				break;
			}

			// ContainsKey is checked again because the RMainmenu case may have changed m_order and
			// run a nested ProcessGuideQuest that cleared the map.
			if(isAvaliableGuide && m_selectedGuideQuestInfoList.ContainsKey(m_order))
			{
				// When bComeBackFromTown is false, the popup is not opened now; the OpenGuidePanel
				// coroutine waits until the flag turns true.
				if(Single.User.bComeBackFromTown)
				{
					// The viewer list is pushed to an existing panel instance before OpenPopup.
					// The callback then adds the "complete" and "cancel" handlers once each.
					GuideQuestPanel panel = Single.UIPanel.Get<GuideQuestPanel>();
					if(panel != null)
					{
						panel.SetGuideViewerInfoList(m_selectedGuideQuestInfoList[m_order].GuideViewerList);
					}

					Single.UIPanel.OpenPopup<GuideQuestPanel>(delegate(GuideQuestPanel _panel)
					{										
						if(!_panel.HasEventListener("complete", onEventCurrentOrder))
						{
							_panel.AddEventListener("complete", onEventCurrentOrder);
						}
						if(!_panel.HasEventListener("cancel", onEventCurrentOrder))
						{
							_panel.AddEventListener("cancel", onEventCurrentOrder);
						}

						// Reads m_order again inside the callback, so the viewer list is whatever
						// step is current when the popup opens.
						openedPanelByButtonGuide(m_selectedGuideQuestInfoList[m_order].GuideViewerList);
					});
				}
				else
				{
					Single.Coroutine.StartCoroutine(OpenGuidePanel());
				}
			}
		}
		else
		{
			clearGuideQuest();
		}
	}

	/// <summary>
	/// Waits one second, then starts a fresh copy of itself while bComeBackFromTown is false, which
	/// gives a check about once per second. Once the flag is true, it opens the popup the same way
	/// ProcessGuideQuest does.
	/// </summary>
	IEnumerator OpenGuidePanel()
	{
		yield return new WaitForSeconds(1.0f);
		Single.Coroutine.StopCoroutine(OpenGuidePanel());

		if(!Single.User.bComeBackFromTown)
		{
			Single.Coroutine.StartCoroutine(OpenGuidePanel());
		}
		else
		{
			GuideQuestPanel panel = Single.UIPanel.Get<GuideQuestPanel>();
			if(panel != null)
			{
				// m_order is read when the popup opens, not when the coroutine was started.
				panel.SetGuideViewerInfoList(m_selectedGuideQuestInfoList[m_order].GuideViewerList);
			}

			Single.UIPanel.OpenPopup<GuideQuestPanel>(delegate(GuideQuestPanel _panel)
			{										
				if(!_panel.HasEventListener("complete", onEventCurrentOrder))
				{
					_panel.AddEventListener("complete", onEventCurrentOrder);
				}
				if(!_panel.HasEventListener("cancel", onEventCurrentOrder))
				{
					_panel.AddEventListener("cancel", onEventCurrentOrder);
				}

				openedPanelByButtonGuide(m_selectedGuideQuestInfoList[m_order].GuideViewerList);
			});
		}
	}

	/// <summary>
	/// Runs only while a quest is selected; it resets the order, the quest ID and the step map
	/// together. Menu and state listeners added earlier are not removed here.
	/// </summary>
	void clearGuideQuest()
	{
		if(0 < m_selectedQuestID)
		{
			DorsarioDebugger.Log("Complete Guide QUEST");
			m_order = 0;
			m_selectedQuestID = 0;
			m_selectedGuideQuestInfoList.Clear();
		}
	}

	/// <summary>
	/// Handles steps whose only viewer is a single ButtonGuideInfo; a null list, several viewers or
	/// another viewer type do nothing. Menu-opening buttons are settled at once, or after the menu
	/// opens. Other buttons are settled by a state-change listener that compares the new state with
	/// the button's target state.
	/// </summary>
	void openedPanelByButtonGuide(List<IGuideViewerInfo> _guideViewerList)
	{
		if(_guideViewerList == null)	
		{
			return;
		}

		if(_guideViewerList.Count.Equals(1) && _guideViewerList[0] is ButtonGuideInfo)
		{
			ButtonGuideInfo guideViewerInfo = _guideViewerList[0] as ButtonGuideInfo;
			if(guideViewerInfo.ButtonType.Equals(eButtonType.LQuickmenu) )
			{
				// If the left menu is already open, the step is done: the close hook is added,
				// m_isValid is set and "continue" is sent.
				if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.IsOpened())
				{
					if(!Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.HasEventListener("confirm", onCloseLeftMenu))
					{
						Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("confirm", onCloseLeftMenu);
					}
					
					m_isValid = true;
					DispatchEvent(new BaseEvent("continue", this));
				}
				else if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant && !Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.HasEventListener("open", onOpenLeftMenu))
				{
					// If the menu is closed, onOpenLeftMenu runs when the player opens it,
					// advancing one order and checking again. Outside the restaurant nothing is
					// hooked.
					Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("open", onOpenLeftMenu);
				}
			}
			else if(guideViewerInfo.ButtonType.Equals(eButtonType.RMainmenu))
			{
				// The right main menu works like the left one, but its open event is "opened"
				// instead of "open".
				if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.UIRestaurant.Indicator_MainUI.Menu_Main.IsOpened())
				{
					if(!Single.UIRestaurant.Indicator_MainUI.Menu_Main.HasEventListener("close", onCloseRightMenu))
					{
						Single.UIRestaurant.Indicator_MainUI.Menu_Main.AddEventListener("close", onCloseRightMenu);
					}

					m_isValid = true;
					DispatchEvent(new BaseEvent("continue", this));
				}
				else if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant && !Single.UIRestaurant.Indicator_MainUI.Menu_Main.HasEventListener("opened", onOpenRightMenu))
				{
					Single.UIRestaurant.Indicator_MainUI.Menu_Main.AddEventListener("opened", onOpenRightMenu);
				}
			}
			else
			{
				// These five buttons sit in the left quick menu, so closing that menu before
				// pressing one sends the guide back through onCloseLeftMenu.
				if(guideViewerInfo.ButtonType.Equals(eButtonType.LQuick_AcademyButton) 
				   || guideViewerInfo.ButtonType.Equals(eButtonType.LQuick_ChallengeButton)
				   || guideViewerInfo.ButtonType.Equals(eButtonType.LQuick_QuestButton)
				   || guideViewerInfo.ButtonType.Equals(eButtonType.LQuick_GachaButton)
				   || guideViewerInfo.ButtonType.Equals(eButtonType.LQuick_EventButton)
				)
				{
					if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.IsOpened() && !Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.HasEventListener("confirm", onCloseLeftMenu))
					{
						Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("confirm", onCloseLeftMenu);
					}
				}
				else if(guideViewerInfo.ButtonType.Equals(eButtonType.RMain_LayoutButton)
				        || guideViewerInfo.ButtonType.Equals(eButtonType.RMain_HeadHuntingServiceButton)
				)
				{
					// These two buttons sit in the right main menu, so its close event is hooked
					// the same way.
					if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.UIRestaurant.Indicator_MainUI.Menu_Main.IsOpened() && !Single.UIRestaurant.Indicator_MainUI.Menu_Main.HasEventListener("close", onCloseRightMenu))
					{
						Single.UIRestaurant.Indicator_MainUI.Menu_Main.AddEventListener("close", onCloseRightMenu);
					}
				}

				// The closure keeps this step's ButtonGuideInfo. Each state change resets
				// m_isValid and then sets it true only when the new state is the one this button
				// leads to.
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
					DorsarioDebugger.Log(_state + " / " + guideViewerInfo.ButtonType);
					m_isValid = false;

					// Button types with no case here leave m_isValid false; the chat and notice
					// buttons set it false outright.
					switch(guideViewerInfo.ButtonType)
					{
					case eButtonType.HUD_Profile:				m_isValid = _state.Equals(Cook2State.Res_ProfilePanel);break;

// 레스토랑
					case eButtonType.LQuick_AcademyButton:		m_isValid = _state.Equals(Cook2State.Res_Academy);break;
					case eButtonType.LQuick_ChallengeButton:	m_isValid = _state.Equals(Cook2State.Res_ChellangePanel);break;
					case eButtonType.LQuick_QuestButton:		m_isValid = _state.Equals(Cook2State.Res_QuestPanel);break;
					case eButtonType.LQuick_GachaButton:		m_isValid = _state.Equals(Cook2State.Res_GachaPanel);break;
					case eButtonType.LQuick_EventButton:		m_isValid = _state.Equals(Cook2State.Res_EventPanel);break;
					case eButtonType.RMain_LayoutButton:		m_isValid = _state.Equals(Cook2State.Res_LayoutMode);break;
					case eButtonType.RMain_RecipeStorageButton:	m_isValid = _state.Equals(Cook2State.Res_RecipeStoragePanel);break;
					case eButtonType.RMain_CollectionButton:	m_isValid = _state.Equals(Cook2State.Res_CollectionPanel);break;
					case eButtonType.RMain_ShopButton:			m_isValid = _state.Equals(Cook2State.ShopPanel);break;
					case eButtonType.RMain_MyroomButton:		m_isValid = _state.Equals(Cook2State.Res_MyRoom);break;
					// Both the town button in the menu and the town sign object count when the
					// Town state is entered.
					case eButtonType.RMain_TownButton:			m_isValid = _state.Equals(Cook2State.Town);break;
					case eButtonType.RMain_HeadHuntingServiceButton:	m_isValid = _state.Equals(Cook2State.Res_HeadHuntingPanel);break;
					case eButtonType.RMain_FriendButton:		m_isValid = _state.Equals(Cook2State.Res_FriendPanel);break;
					case eButtonType.RMain_MailBoxButton:		m_isValid = _state.Equals(Cook2State.Res_MailBoxPanel);break;
					case eButtonType.RMain_ChatButton:			m_isValid = false; break;
					case eButtonType.RMain_NoticeButton:		m_isValid = false; break;
					case eButtonType.RMain_OptionButton:		m_isValid = _state.Equals(Cook2State.Res_OptionPanel);break;
					case eButtonType.Obj_Stove:					m_isValid = _state.Equals(Cook2State.Res_RecipePanel);break;
					case eButtonType.Obj_Chef:					m_isValid = _state.Equals(Cook2State.Res_ChefMode);break;
					case eButtonType.Obj_TownSign:				m_isValid = _state.Equals(Cook2State.Town);break;
					case eButtonType.Obj_MailBox:			 	m_isValid = _state.Equals(Cook2State.Res_MailBoxPanel);break;
					case eButtonType.Obj_Myroom:			 	m_isValid = _state.Equals(Cook2State.Res_MyRoom);break;
// 마을
					case eButtonType.Town_Farm:				 	m_isValid = _state.Equals(Cook2State.Town_Farm);break;
					case eButtonType.Town_Ranch:			 	m_isValid = _state.Equals(Cook2State.Town_Ranch);break;
					case eButtonType.Town_Forest:			 	m_isValid = _state.Equals(Cook2State.Town_Forest);break;
					case eButtonType.Town_Fishing:			 	m_isValid = _state.Equals(Cook2State.Town_Fishing);break;
					case eButtonType.Town_Mine:				 	m_isValid = _state.Equals(Cook2State.Town_Mine);break;
					case eButtonType.Town_PiyopiShop:			m_isValid = _state.Equals(Cook2State.Town_PiyopiShop);break;
					case eButtonType.Town_Academy:			 	m_isValid = _state.Equals(Cook2State.Town_Academy);break;
					case eButtonType.Town_TownStorage:			m_isValid = _state.Equals(Cook2State.Town_StoreHouse);break;
					}

					// After the button has worked, both menu close hooks are removed. Closing the
					// menu afterward then no longer dismisses the popup, moves the order back or
					// checks the step again.
					if(m_isValid && Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
					{
						if(Single.UIRestaurant.Indicator_MainUI.Menu_Main.HasEventListener("close", onCloseRightMenu))
						{
							Single.UIRestaurant.Indicator_MainUI.Menu_Main.RemoveEventListener("close", onCloseRightMenu);
						}
						if(Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.HasEventListener("confirm", onCloseLeftMenu))
						{
							Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.RemoveEventListener("confirm", onCloseLeftMenu);
						}
					}

					// The popup handlers are added again if the panel exists. "continue" is sent
					// whether or not m_isValid was set, so listeners must read IsValid.
					GuideQuestPanel panel = Single.UIPanel.Get<GuideQuestPanel>();
					if(panel != null)
					{
						if(!panel.HasEventListener("complete", onEventCurrentOrder))
						{
							panel.AddEventListener("complete", onEventCurrentOrder);
						}
						if(!panel.HasEventListener("cancel", onEventCurrentOrder))
						{
							panel.AddEventListener("cancel", onEventCurrentOrder);
						}
					}

					DispatchEvent(new BaseEvent("continue", this));
				});
			}
		}
	}

	/// <summary>
	/// Removes both handlers and then dismisses the popup; it does nothing when no GuideQuestPanel
	/// instance exists.
	/// </summary>
	void closeGuideQuestPanel()
	{
		GuideQuestPanel panel = Single.UIPanel.Get<GuideQuestPanel>();
		if(panel != null)
		{
			panel.RemoveEventListener("complete", onEventCurrentOrder);
			panel.RemoveEventListener("cancel", onEventCurrentOrder);
			panel.Dismiss();
		}
	}

	/// <summary>
	/// Runs once per hook because it removes itself first. If the current step is the
	/// open-right-menu step, it moves back one order, for example 5 to 4, and then checks again, so
	/// the guide asks for the menu once more.
	/// </summary>
	void onCloseRightMenu(BaseEvent _event)
	{
		Single.UIRestaurant.Indicator_MainUI.Menu_Main.RemoveEventListener("close", onCloseRightMenu);
		closeGuideQuestPanel();

		DorsarioDebugger.Log("close right");
		if(m_selectedGuideQuestInfoList.ContainsKey(m_order) && m_selectedGuideQuestInfoList[m_order].PanelName.Equals(ePanelType.RMainmenuOpenRestaurant))
		{
			--m_order;
		}

		ProcessGuideQuest();
	}
	/// <summary>
	/// The player opened the right menu, so the guide moves to the next order, for example 4 to 5,
	/// and checks again.
	/// </summary>
	void onOpenRightMenu(BaseEvent _event)
	{
		Single.UIRestaurant.Indicator_MainUI.Menu_Main.RemoveEventListener("opened", onOpenRightMenu);
		closeGuideQuestPanel();

		++m_order;
		ProcessGuideQuest();
	}
	/// <summary>
	/// The left-menu version of onCloseRightMenu, hooked on the menu's "confirm" event.
	/// </summary>
	void onCloseLeftMenu(BaseEvent _event)
	{
		Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.RemoveEventListener("confirm", onCloseLeftMenu);
		closeGuideQuestPanel();

		DorsarioDebugger.Log("close left");
		if(m_selectedGuideQuestInfoList.ContainsKey(m_order) && m_selectedGuideQuestInfoList[m_order].PanelName.Equals(ePanelType.LQuickmenuOpenRestaurant))
		{
			--m_order;
		}
	
		ProcessGuideQuest();
	}
	/// <summary>
	/// The left-menu version of onOpenRightMenu, hooked on the menu's "open" event.
	/// </summary>
	void onOpenLeftMenu(BaseEvent _event)
	{
		Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.RemoveEventListener("open", onOpenLeftMenu);
		closeGuideQuestPanel();

		++m_order;
		ProcessGuideQuest();
	}

	/// <summary>
	/// Finds the sender's dispatcher, either the target itself or the DispatcherObject on the
	/// target GameObject, and removes this handler from it. It then calls ProcessGuideQuest only
	/// when the current step's panel or chef mode is actually showing; other step types do nothing.
	/// </summary>
	void onOpendContentsPanel(BaseEvent _event)
	{
		IEventDispatcher dispatchedObject = _event.GetTarget() as IEventDispatcher;
		if(dispatchedObject == null)
		{
			dispatchedObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		}
		if(dispatchedObject != null)
		{
			dispatchedObject.RemoveEventListener(_event.GetEventType(), onOpendContentsPanel);
		}

		bool checkEvent = false;
		if(m_selectedGuideQuestInfoList.ContainsKey(m_order))
		{		
			switch(m_selectedGuideQuestInfoList[m_order].PanelName)
			{
			case ePanelType.ProfileUIPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<ProfilePanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.ChefMode:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIRestaurant.IsChefMode())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.RecipePanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<RecipePanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.GachaPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<GachaPanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.ChallengePanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<ChallengePanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.EventPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<EventPanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.QuestPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<QuestPanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.MailBoxPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<MailBoxPanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.RecipeStoragePanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<RecipeStoragePanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.CollectionPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<CollectionPanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.ShopPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<ShopPanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.FriendPanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<FriendPanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			case ePanelType.HeadHuntingServicePanel:
				if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && Single.UIPanel.Get<HeadHuntingServicePanel>().IsOpened())
				{
					checkEvent = true;
				}
				break;
			}
		}

		if(checkEvent)
		{
			ProcessGuideQuest();
		}
	}
	void onOpenGuidePanel(BaseEvent _event)
	{
		// Removes this handler from whichever object sent the event, either directly or through
		// the GameObject's DispatcherObject.
		IEventDispatcher dispatchedObject = _event.GetTarget() as IEventDispatcher;
		if(dispatchedObject != null)
		{
			dispatchedObject.RemoveEventListener(_event.GetEventType(), onOpenGuidePanel);
		}
		else
		{
			dispatchedObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
			if(dispatchedObject != null)
			{
				dispatchedObject.RemoveEventListener(_event.GetEventType(), onOpenGuidePanel);
			}
		}

		// In the restaurant, this handler may be registered on the chef menu, the UI panel manager
		// and the LayerManager at once. It is removed from all of them so only the first event
		// that arrives is handled.
		if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
		{
			if(Single.UIRestaurant.Menu_Chef.HasEventListener("update", onOpenGuidePanel))
			{
				Single.UIRestaurant.Menu_Chef.RemoveEventListener("update", onOpenGuidePanel);
			}
			if(Single.UIPanel.HasEventListener("opened", onOpenGuidePanel))
			{
				Single.UIPanel.RemoveEventListener("opened", onOpenGuidePanel);
			}
			if(LayerManager.Instance.HasEventListener("cancel", onOpenGuidePanel))
			{
				LayerManager.Instance.RemoveEventListener("cancel", onOpenGuidePanel);
			}
			if(LayerManager.Instance.HasEventListener("visit town", onOpenGuidePanel))
			{
				LayerManager.Instance.RemoveEventListener("visit town", onOpenGuidePanel);
			}
			if(LayerManager.Instance.HasEventListener("move my room", onOpenGuidePanel))
			{
				LayerManager.Instance.RemoveEventListener("move my room", onOpenGuidePanel);
			}
		}

		bool checkEvent = false;
		if(m_selectedGuideQuestInfoList.ContainsKey(m_order))
		{		
			List<IGuideViewerInfo> guideViewerInfoList = m_selectedGuideQuestInfoList[m_order].GuideViewerList;
			// Only steps whose single viewer is a ButtonGuideInfo set m_isValid here. Other button
			// types in this switch leave it false.
			if(guideViewerInfoList.Count.Equals(1) && guideViewerInfoList[0] is ButtonGuideInfo)
			{
				m_isValid = false;
				ButtonGuideInfo guideViewerInfo = guideViewerInfoList[0] as ButtonGuideInfo;
				switch(guideViewerInfo.ButtonType)
				{
				case eButtonType.Obj_Stove:
					if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) )
					{
						// The stove and mailbox objects count when the selected panel is the
						// matching panel type.
						m_isValid = Single.UIPanel.m_selectedPanel is RecipePanel;
					}
					break;
				case eButtonType.Obj_Chef:
					if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) )
					{
						// The chef step counts only when triggered by the chef menu's "update"
						// event.
						m_isValid = _event.GetEventType().Equals("update");
					}
					break;
				case eButtonType.Obj_TownSign:				
					// The town sign and my-room objects are judged only by the event's type, in
					// any scene.
					m_isValid = _event.GetEventType().Equals("visit town");break;
				case eButtonType.Obj_MailBox:
					if(Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) )
					{
						m_isValid = Single.UIPanel.m_selectedPanel is MailBoxPanel;
					}
					break;
				case eButtonType.Obj_Myroom:
					m_isValid = _event.GetEventType().Equals("move my room");break;
				}
			}

			if(checkEvent)
			{
				Single.UIRestaurant.Menu_Chef.AddEventListener("update", onOpenGuidePanel);
				Single.UIPanel.AddEventListener("opened", onOpenGuidePanel);
				LayerManager.Instance.AddEventListener("cancel", onOpenGuidePanel);
				LayerManager.Instance.AddEventListener("visit town", onOpenGuidePanel);
				LayerManager.Instance.AddEventListener("move my room", onOpenGuidePanel);
			}
			else
			{
				// Listeners of "continue" read IsValid to learn whether the object button led to
				// the right place.
				DispatchEvent(new BaseEvent("continue", this));
			}
		}
		else
		{
			// A missing step for the current order ends the guide quest.
			clearGuideQuest();
		}
	}

	/// <summary>
	/// Handles the popup's "complete" and "cancel" events. It always closes the popup and stops
	/// m_coroutineHandler first. "complete" moves to the next order and checks again. "cancel"
	/// either waits for a state change or moves back a step.
	/// </summary>
	void onEventCurrentOrder(BaseEvent _event)
	{
		GuideQuestPanel panel = Single.UIPanel.Get<GuideQuestPanel>();
		if(panel != null)
		{
			panel.RemoveEventListener("complete", onEventCurrentOrder);
			panel.RemoveEventListener("cancel", onEventCurrentOrder);
			panel.Dismiss();
		}

		if(m_coroutineHandler != null)
		{
			m_coroutineHandler.Stop();
			m_coroutineHandler = null;
		}

		switch(_event.GetEventType())
		{
		case "complete":
			++m_order;
			ProcessGuideQuest();
			break;
		case "cancel":
			// 취소 판단해서 진행... 예를 들면 월드맵 가이드 에서 캔슬 친 경우 다시 레스토랑 가이드 가 떠야 하므로 순서를 한단계 낮춘다...
			if(m_selectedGuideQuestInfoList.ContainsKey(m_order))
			{
				switch(m_selectedGuideQuestInfoList[m_order].PanelName)
				{
				// Cancelling one of the three restaurant steps keeps the same order and checks
				// again after the next state change.
				case ePanelType.Restaurant:
				case ePanelType.LQuickmenuOpenRestaurant:
				case ePanelType.RMainmenuOpenRestaurant:
					Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
						ProcessGuideQuest();
					});
					break;
				case ePanelType.WorldMap:
					// For example, cancelling the WorldMap step at order 3 while already in the
					// Restaurant state sets m_order to 2. No check runs here, so the next event
					// must call ProcessGuideQuest.
					if(Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Restaurant))
					{
						--m_order;
					}
					else
					{
						Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.SetOnChangeListener((_state) =>{
							ProcessGuideQuest();
						});
					}
					break;
				}
			}
			break;
		}
	}

	/// <summary>
	/// A one-shot handler: it finds the sender's dispatcher, removes itself and then checks the
	/// current step again. If the target is neither a GameObject nor an IEventDispatcher, it
	/// neither removes itself nor checks again.
	/// </summary>
	void onProgressCurrentOrder(BaseEvent _event)
	{
		IEventDispatcher target = null;
		if(_event.GetTarget() is GameObject)
		{
			target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		}
		else if(_event.GetTarget () is IEventDispatcher)
		{
			target = _event.GetTarget() as IEventDispatcher;
		}

		if(target != null)
		{
			target.RemoveEventListener(_event.GetEventType(), onProgressCurrentOrder);
			ProcessGuideQuest();
		}

	}
}
