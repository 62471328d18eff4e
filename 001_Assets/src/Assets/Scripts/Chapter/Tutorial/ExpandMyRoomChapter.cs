/*
 * Walks the player through buying a room expansion, with each state advancing by calling Run on
 * the shared stateMachine from a UI callback. After LoadUserData and Dialogue, OpenMenu guides
 * taps on the menu and layout buttons. OpenLayoutIndicator puts the HUD in layout mode and guides
 * a tap on the panel button. OpenLayoutPanel guides the buy toggle and the third content button,
 * then applies the expansion under the curtain. Each guided control is enabled only for its step
 * and disabled on its first click, and SendPacket saves progress and moves the tutorial to
 * EntryMyRoom.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UniRx;
using Cook2.Lib;
using Cook2.Town;

namespace Cook2.Tutorial
{
public class ExpandMyRoomChapter : ISceneStep
{
	public enum State
	{
		LoadUserData, Dialogue, OpenMenu, OpenLayoutIndicator, OpenLayoutPanel, SendPacket
	}
	[Serializable] public class StateMachine : CoroutineStateMachine<State> {}

	public StateMachine stateMachine;

	public ExpandMyRoomChapter() {}
	protected override void OnInitialize()
	{
		stateMachine.Initialize(this);
		stateMachine.Register(State.LoadUserData, new State_LoadUserData());
		stateMachine.Register(State.Dialogue, new State_Dialogue());
		stateMachine.Register(State.OpenMenu, new State_OpenMenu());
		stateMachine.Register(State.OpenLayoutIndicator, new State_OpenLayoutIndicator());
		stateMachine.Register(State.OpenLayoutPanel, new State_OpenLayoutPanel());
		stateMachine.Register(State.SendPacket, new State_SendPacket());
	}

	protected override void OnEnter()
	{
		stateMachine.Run(State.LoadUserData);
	}

	protected override void OnExit()
	{
		stateMachine.Stop();
	}
	
	public class State_LoadUserData : ICoroutineState<ExpandMyRoomChapter>
	{
		public State_LoadUserData() {}
		public override void OnEnter()
		{
			// Coin starts at 400 here; the expansion purchase later sets it to 300.
			Single.User.Level = 4;
			Single.User.Ruby = 10;
			Single.User.Coin = 400;
			
			Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
			Single.User.BodyPowerPoint    = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
			
			Single.User.MaxCookPoint      = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
			Single.User.CookPoint         = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
			
			Single.UITutorial.SetVisibleHUD(true);
			Single.UITutorial.SetVisibleMainMenu(true);
			Single.UITutorial.SetVisibleQuickMenu(true);
			Single.UITutorial.MainMenu.CloseMenu(null);
			
			// Dialogue starts after the curtain rises if it is down, otherwise at once.
			if(Single.UIGlobal.IsDownCurtain()) 
			{
				Single.UIGlobal.UpCurtainUI(()=>{self.stateMachine.Run(State.Dialogue);},string.Empty,true);
			}
			else
			{
				self.stateMachine.Run(State.Dialogue);
			}
		}		
	}
	
	public class State_Dialogue : ICoroutineState<ExpandMyRoomChapter>
	{
		public State_Dialogue() {}
		public override void OnEnter()
		{
			Single.UITutorial.Open<Tutorial_DialoguePanel>((window)=>{
				window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));
			},()=>{
				self.stateMachine.Run(State.OpenMenu);
			});
		}
	}

	public class State_OpenMenu : ICoroutineState<ExpandMyRoomChapter>
	{
		public State_OpenMenu() {}
		public override void OnEnter()
		{
			// Cursor points at the menu button, which is enabled only for this one tap.
			Single.UITutorial.Cursor.Play(new Vector2(580, -280), true);
			Single.UITutorial.MainMenu.MenuButton.interactable = true;

			// First limits each button to one handled click, and TakeUntilDestroy drops the
			// subscription if the chapter object is destroyed.
			Single.UITutorial.MainMenu.MenuButton.onClick
			.AsObservable().First().TakeUntilDestroy(self)
			.Subscribe(_=>
			{
				Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
				Single.UITutorial.MainMenu.MenuButton.interactable = false;
				Single.UITutorial.Cursor.Stop();
				
				// The layout button's cursor and listener are set up only after the menu has
				// finished opening.
				Single.UITutorial.MainMenu.OpenMenu(()=> {	
					Single.UITutorial.Cursor.Play(new Vector2(245, 240), false);
					Single.UITutorial.MainMenu.LayoutButton.interactable = true;
					
					Single.UITutorial.MainMenu.LayoutButton.onClick
					.AsObservable().First().TakeUntilDestroy(self)
					.Subscribe(__=>
					{
						Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
						Single.UITutorial.MainMenu.LayoutButton.interactable = false;
						Single.UITutorial.Cursor.Stop();
						
						// OpenLayoutIndicator runs only after the menu close finishes, so the two
						// do not overlap.
						Single.UITutorial.MainMenu.CloseMenu(()=>{self.stateMachine.Run(State.OpenLayoutIndicator);});
					});					
				});
			});			
		}
	}

	public class State_OpenLayoutIndicator : ICoroutineState<ExpandMyRoomChapter>
	{
		public State_OpenLayoutIndicator() {}
		public override void OnEnter()
		{
			// Layout mode for the HUD; OpenLayoutPanel switches it back to Restaurant.
			Single.UITutorial.HUD.m_State = HUDView.State.Layout;
			
			Single.UITutorial.SetVisibleMainMenu(false);
			Single.UITutorial.SetVisibleQuickMenu(false);
			Single.UITutorial.SetVisibleLayoutIndicator(true);

			// This ground effect is turned off again with (false, 0, 0) in OpenLayoutPanel's close
			// path.
			Single.TutorialLayer.ShowLayoutGroundEffect(true, 6, 6);

			// The cursor and the panel button are set up 0.3 seconds later, once the indicator is
			// showing.
			Single.Coroutine.WaitTime(()=>{
				Single.UITutorial.Cursor.Play(new Vector2(-545, -280), false);
				Single.UITutorial.LayoutIndicator.LayoutPanelButton.interactable = true;
				
				Single.UITutorial.LayoutIndicator.LayoutPanelButton.onClick
				.AsObservable().First().TakeUntilDestroy(self)
				.Subscribe(_=>
				{
					Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
					Single.UITutorial.LayoutIndicator.LayoutPanelButton.interactable = false;
					Single.UITutorial.Cursor.Stop();
					
					// The menu opened here is closed again at the start of OpenLayoutPanel, before
					// the layout panel opens.
					Single.UITutorial.MainMenu.OpenMenu(()=>{
						self.stateMachine.Run(State.OpenLayoutPanel);
					});
				});
			},0.3f);
		}
	}
	
	public class State_OpenLayoutPanel : ICoroutineState<ExpandMyRoomChapter>
	{
		public State_OpenLayoutPanel() {}
		public override void OnEnter()
		{						
			Single.UITutorial.MainMenu.CloseMenu(()=>
			{
				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				Single.UITutorial.SetVisibleLayoutIndicator(false);

				// Clears listeners left from earlier opens so only this handler runs, and adds it
				// before Open below so it is in place when the panel finishes opening.
				Single.UITutorial.Get<Tutorial_LayoutPanel>().window.onOpeneEnded.RemoveAllListeners();
				Single.UITutorial.Get<Tutorial_LayoutPanel>().window.onOpeneEnded.AddListener((window)=>
				{
					Single.UITutorial.Cursor.Play(new Vector2(-325,  180), false);
				
					// The buy toggle reacts to clicks only during this step; its event type goes
					// back to None once it fires.
					Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.SetEventType(UGUIToggle.EventType.Click);
					Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.interactable = true;
				
					Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.onValueChanged.AsObservable().First().TakeUntilDestroy(self)
					.Subscribe(_=>
					{
						Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
						Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.SetEventType(UGUIToggle.EventType.None);
						Single.UITutorial.Get<Tutorial_LayoutPanel>().BuyToggle.interactable = false;
						Single.UITutorial.Get<Tutorial_LayoutPanel>().OpenBuyExpandMyRoom();
					
						Single.UITutorial.Cursor.Play(new Vector2(150, -70), false);
						// Contents[2] is the only content button enabled for this step.
						Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[2].GetComponent<Button>().interactable = true;
						Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[2].GetComponent<Button>().onClick.AsObservable().First().TakeUntilDestroy(self)
						.Subscribe(__=>
						{
							Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
							Single.UITutorial.Cursor.Stop();
							Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[2].GetComponent<Button>().interactable = false;

							// Coins go from 400 to 300, the value EntryMyRoomChapter's
							// LoadUserData also sets, and then the window passed to this listener
							// is closed.
							Single.User.Coin = 300;
							window.Close();
						});
					});
				});
				Single.UITutorial.Open<Tutorial_LayoutPanel>((window)=>{
					window.OpenLayout();
					// Only Contents[0] and Contents[1] get amounts when the panel opens;
					// Contents[2] is the one the buy step enables.
					window.Contents[0].SetLayoutContentAmount(0, 3);
					window.Contents[1].SetLayoutContentAmount(0, 3);				
				},()=>{
					// Under the curtain the expansion is applied to Floor1, the normal menus
					// return and the ground effect is removed, and only then does SendPacket run.
					Single.UIGlobal.DownCurtainUI(()=>{
						Single.TutorialLayer.DisposeWarpLayer(true, Cook2Network.CobjectLocation.Floor1);
						
						Single.UITutorial.SetVisibleLayoutIndicator(false);
						Single.UITutorial.SetVisibleMainMenu(true);
						Single.UITutorial.SetVisibleHUD(true);
	
						Single.TutorialLayer.ShowLayoutGroundEffect(false, 0, 0);
						self.stateMachine.Run(State.SendPacket);
					},true);
				});
			});
		}
	}
	
	public class State_SendPacket : ICoroutineState<ExpandMyRoomChapter>
	{
		public State_SendPacket() {}
		public override void OnEnter()
		{
			Single.Web.RequestTutorialSaveChapter((GameProtocol.Res_SaveTutorial result)=>{ 
				// A non-zero Result returns without moving to EntryMyRoom.
				if(result.Result != 0)
					return;
				Single.Tutorial.GoTo(Cook2Network.TutorialChapter.EntryMyRoom);
			}, (int)Single.User.m_eCurrentTutorialChapter);
		}
	}
}
}
