/*
 * Runs a scripted tutorial chapter in which the player opens the layout mode, buys one item from
 * the layout panel and confirms its placement on the room grid. Each nested state class does one
 * step of the chapter. It hands control forward by calling Run on the chapter's shared
 * stateMachine from inside a callback: curtain raised, dialogue closed, button clicked or server
 * reply. The order is fixed: load user data, dialogue, layout indicator, layout panel, place
 * trophy, save. A successful save moves the tutorial on to the BackRestaurant chapter.
 */
using System;
using System.Linq;
using System.Text;
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2.Lib;
using Cook2.Town;
using Cook2.Tutorial;
using Cook2Network;
using UniRx;

namespace Cook2.Tutorial 
{
	public class DisposeTrophyChapter : ISceneStep
	{
		[Serializable]
		public class StateMachine : CoroutineStateMachine<State> { }
		public enum State {
			LoadUserData,
			Dialogue,
			OpenLayoutIndicator,
			OpenLayoutPanel,
			DisposeTrophy,
			SendPacket
		}
		/// <summary>
		/// Reached by every state through self; only states registered in OnInitialize are ever
		/// passed to Run, and OnExit stops it when the chapter leaves.
		/// </summary>
		public StateMachine stateMachine;

		protected override void OnInitialize ()
		{

			stateMachine.Initialize (this);
			stateMachine.Register (State.LoadUserData, new State_LoadUserData ());
			stateMachine.Register (State.Dialogue, new State_Dialogue());
			stateMachine.Register (State.OpenLayoutIndicator, new State_OpenLayoutIndicator ());
			stateMachine.Register (State.OpenLayoutPanel, new State_OpenLayoutPanel ());
			stateMachine.Register (State.DisposeTrophy, new State_DisposeTrophy());
			stateMachine.Register (State.SendPacket, new State_SendPacket());
		}

		protected override void OnEnter ()
		{
			stateMachine.Run (State.LoadUserData);
		}

		protected override void OnExit ()
		{
			stateMachine.Stop ();
		}
		

		public class State_LoadUserData : ICoroutineState<DisposeTrophyChapter>
		{
			public override void OnEnter ()
			{
				// Fixed player values for this chapter; Level 4 is also the key for the four
				// level-table lookups below.
				Single.User.Level = 4;
				Single.User.Ruby = 10;
				Single.User.Coin = 300;
				
				// Both the maximum and the current vital and cooking points come from the same
				// level row, so the player starts this chapter with both bars full.
				Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
				Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
				Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;				

                Single.UITutorial.MyRoomDescription.text = Single.Table.GetString(6010055);
                Single.UITutorial.ShowReSellButton(false);

                // If the curtain is down, the dialogue waits for the curtain-up callback;
                // otherwise it starts at once, so Dialogue runs once on either path.
                if (Single.UIGlobal.IsDownCurtain())
                    Single.UIGlobal.UpCurtainUI(() =>
                    {
                        self.stateMachine.Run(State.Dialogue);
                    }, string.Empty, true);
                else
                    self.stateMachine.Run(State.Dialogue);
			}
		}

		public class State_Dialogue : ICoroutineState<DisposeTrophyChapter>
		{
			public override void OnEnter ()
			{					
				// The first callback fills the panel with entry 0 of the current chapter's
				// dialogue; the second runs when the panel is done and advances the chapter.
				Single.UITutorial.Open<Tutorial_DialoguePanel> (window =>
				{
                    window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));
                },
				() =>	{
                    self.stateMachine.Run(State.OpenLayoutIndicator);                                        					
				});	
			}							
		}
		
		public class State_OpenLayoutIndicator : ICoroutineState<DisposeTrophyChapter>
		{
			public override void OnEnter ()
			{
                // After a 0.3 second delay this sets up a two-tap sequence, the layout button and
                // then the layout panel button. Each subscription uses First so it fires at most
                // once, and TakeUntilDestroy(self) so it is dropped if the chapter object is
                // destroyed.
                Single.Coroutine.WaitTime(() =>
                {
                    Single.UITutorial.Cursor.Play(new Vector2(-570f, -290f));
                    // The button is enabled only for this step and disabled again as soon as it is
                    // tapped.
                    Single.UITutorial.MyRoomMenu.LayoutButton.interactable = true;
                    Single.UITutorial.MyRoomMenu.LayoutButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(_ =>
                    {
						Single.Audio.PlayFX("ef_ui_01", false);
                        Single.UITutorial.MyRoomMenu.LayoutButton.interactable = false;
                        Single.UITutorial.Cursor.Stop();
                        

                        // Switches the HUD into Layout mode and replaces the room menu with the
                        // layout indicator, with Save hidden and Store All shown.
                        Single.UITutorial.HUD.m_State = HUDView.State.Layout;
                        Single.UITutorial.SetVisibleMyRoomMenu(false);
                        Single.UITutorial.SetVisibleLayoutIndicator(true);
						Single.UITutorial.LayoutIndicator.ShowSaveButton(false);
                        
                        Single.UITutorial.LayoutIndicator.ShowStoreAllButton(true);
                        Single.UITutorial.ShowReSellButton(false);


                        
                        // This ground effect stays on through the panel and placement steps;
                        // State_DisposeTrophy turns it off with (false, 0, 0).
                        Single.TutorialLayer.ShowLayoutGroundEffect(true, 6, 6);                        
                        Single.UITutorial.Cursor.Play(new Vector2(-550f, -295f));
                        Single.UITutorial.LayoutIndicator.LayoutPanelButton.interactable = true;
                        Single.UITutorial.LayoutIndicator.LayoutPanelButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(__ =>
                        {   
							Single.Audio.PlayFX("ef_ui_01", false);							
                            Single.UITutorial.LayoutIndicator.LayoutPanelButton.interactable = false;
                            Single.UITutorial.Cursor.Stop();
                            

                            // While the layout panel is open, the HUD returns to Restaurant and
                            // the indicator is hidden; State_OpenLayoutPanel puts Layout mode back
                            // when the panel closes.
                            Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
                            Single.UITutorial.SetVisibleLayoutIndicator(false);
                            Single.UITutorial.ShowReSellButton(false);
                            self.stateMachine.Run(State.OpenLayoutPanel);                            
                        });
                    });
                }, 0.3f);
			}
		}

		public class State_OpenLayoutPanel : ICoroutineState<DisposeTrophyChapter>
		{
			public override void OnEnter ()
			{
				// Clearing the panel's onOpeneEnded listeners first keeps handlers from stacking
				// if this state is entered again. The handler is added before Open so it is in
				// place when the opening animation ends.
				Single.UITutorial.Get<Tutorial_LayoutPanel>().window.onOpeneEnded.RemoveAllListeners();
				Single.UITutorial.Get<Tutorial_LayoutPanel>().window.onOpeneEnded.AddListener(window =>
				{
                    Single.UITutorial.Cursor.Play(new Vector2(-460f, -50f));
					// Only the first content entry is made tappable. Tapping it sets Coin to 400
					// and closes the window, which fires the close callback passed to Open below.
					Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[0].GetComponent<Button>().interactable = true;
					Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[0].GetComponent<Button>().onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(__ =>
					{	
                        Single.Audio.PlayFX("ef_ui_01", false);
						Single.User.Coin = 400;						

                        Single.UITutorial.Cursor.Stop();
                        Single.UITutorial.Get<Tutorial_LayoutPanel>().Contents[0].GetComponent<Button>().interactable = false;
                        Single.UITutorial.Get<Tutorial_LayoutPanel>().window.Close();
					});
				});	
				// The setup callback shows the room-purchase content. The close callback restores
				// the Layout HUD and indicator, with Store All hidden, and moves on to placing the
				// item.
				Single.UITutorial.Open<Tutorial_LayoutPanel>(w =>
				{
					w.OpenBuyMyRoom();
				}, () =>
				{
					Single.UITutorial.HUD.m_State = HUDView.State.Layout;					
					Single.UITutorial.SetVisibleLayoutIndicator(true);
					Single.UITutorial.LayoutIndicator.ShowStoreAllButton(false);
                    self.stateMachine.Run(State.DisposeTrophy);
				});				
			}
		}
		
		public class State_DisposeTrophy : ICoroutineState<DisposeTrophyChapter>
		{
			private uint ObjectId = 179090500u;
            private Grid ClickGrid = new Grid(2, 0);

			public override void OnEnter ()
			{
				// The item is placed at grid (3, 3) facing Front_Left and then fetched back from
				// that same cell. The guide calls below use the same grid, so all of them must
				// change together.
				Single.TutorialLayer.DisposeObject(ObjectId, new Grid(3, 3), ObjectDirection.Front_Left);
				var Object = Single.TutorialLayer.InteriorLayer.GetDisposeObjectByGrid(new Grid (3, 3)) as SpineObject;
				// The exception is thrown only when SelectServerSetting.m_Exception is set.
				if (Object == null && SelectServerSetting.m_Exception)
					throw new Exception("[DisposeTrophyChapter - State_DisposeTrophy] SpineObject Is Null");
				Object.EnableSelectedMode(true);
				
				Single.TutorialLayer.DisposeGridGuide(new Grid(3, 3), true);
				Single.UITutorial.LayoutIndicator.ShowLayoutButton(false);
				// The dispose menu is placed 100 units above the object's local position.
				Single.UITutorial.SetVisibleObjectDisposeMenu(true, Object.GetLocalPos() + Vector3.up * 100);
                Single.UITutorial.Cursor.Play (new Vector2 (0f, 130f));
				Single.UITutorial.ObjectDisposeMenu._placementButton.GetComponent<Button>().interactable = true;
				Single.UITutorial.ObjectDisposeMenu._placementButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(_ =>
				{
					Single.UITutorial.ObjectDisposeMenu._placementButton.GetComponent<Button>().interactable = false;
                    Single.Audio.PlayFX("ef_ui_01", false);
                    Single.UITutorial.Cursor.Stop();

                    // These calls undo the setup step by step: guide off, menu hidden, layout
                    // button back, the ground effect from the indicator step turned off, and
                    // selection mode ended.
                    Single.TutorialLayer.DisposeGridGuide(new Grid(3, 3), false);
                    Single.UITutorial.SetVisibleObjectDisposeMenu(false, Vector2.zero);
                    Single.UITutorial.LayoutIndicator.ShowLayoutButton(true);					
                    Single.UITutorial.LayoutIndicator.ShowStoreAllButton(true);
                    Single.UITutorial.ShowReSellButton(false);                    
					Single.TutorialLayer.ShowLayoutGroundEffect(false, 0, 0);
                    Object.EnableSelectedMode(false);
                    self.stateMachine.Run(State.SendPacket);
                });
			}
		}

        public class State_SendPacket : ICoroutineState<DisposeTrophyChapter>
        {
            public override void OnEnter()
            {
                // Saves the current chapter number. Only a Result of 0 moves the tutorial to
                // BackRestaurant; any other result returns without a transition, so the chapter
                // stays in this state.
                Single.Web.RequestTutorialSaveChapter((Res_SaveTutorial result) =>
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(TutorialChapter.BackRestaurant);

                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
        }
    }
}
