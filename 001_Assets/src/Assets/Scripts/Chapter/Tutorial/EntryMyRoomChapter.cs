/*
 * Runs one tutorial chapter as a coroutine state machine whose states hand control on by calling
 * Run on the shared stateMachine from UI or input callbacks. Entering starts LoadUserData, which
 * sets fixed stats and shows the HUD. Dialogue shows the chapter's first line, EntryMyRoom waits
 * for one tap on the warp object, and SendPacket saves progress before moving the tutorial to
 * DisposeTrophy. Exiting stops the state machine.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UniRx;
using UniRx.Triggers;
using Cook2.Lib;
using Cook2.Town;

namespace Cook2.Tutorial
{
public class EntryMyRoomChapter : ISceneStep
{
	public enum State
	{
		LoadUserData, Dialogue, EntryMyRoom, SendPacket
	}
	[Serializable] public class StateMachine : CoroutineStateMachine<State> {}

	public StateMachine stateMachine;

	public EntryMyRoomChapter() {}
	protected override void OnInitialize()
	{
		stateMachine.Initialize(this);
		stateMachine.Register(State.LoadUserData, new State_LoadUserData());
		stateMachine.Register(State.Dialogue, new State_Dialogue());
		stateMachine.Register(State.EntryMyRoom, new State_EntryMyRoom());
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
	
	public class State_LoadUserData : ICoroutineState<EntryMyRoomChapter>
	{
		public State_LoadUserData() {}
		public override void OnEnter()
		{
			// Fixed tutorial values rather than server data; vital and cooking points, current and
			// maximum, come from the level-table row for level 4, so the player starts full.
			Single.User.Level = 4;
			Single.User.Ruby = 10;
			Single.User.Coin = 300;
			
			Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
			Single.User.BodyPowerPoint    = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
			
			Single.User.MaxCookPoint      =   Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
			Single.User.CookPoint         =   Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
			
			Single.UITutorial.SetVisibleHUD(true);
			Single.UITutorial.SetVisibleMainMenu(true);
			Single.UITutorial.SetVisibleQuickMenu(true);
			Single.UITutorial.MainMenu.CloseMenu(null);
			
			// When the curtain is down, Dialogue starts only after it has been lifted; otherwise
			// it starts at once.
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
	
	public class State_Dialogue : ICoroutineState<EntryMyRoomChapter>
	{
		public State_Dialogue() {}
		public override void OnEnter()
		{
			Single.UITutorial.Open<Tutorial_DialoguePanel>((window)=>{
				// Row 0 of the dialogue table for the current chapter; the second callback given
				// to Open advances to EntryMyRoom.
				window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));
			},()=>{
				self.stateMachine.Run(State.EntryMyRoom);
			});
		}
	}
	
	public class State_EntryMyRoom : ICoroutineState<EntryMyRoomChapter>
	{
		public State_EntryMyRoom() {}
		public override void OnEnter()
		{
			var warpObject = Single.TutorialLayer.DecoLayer.WarpObject as SpineObject;
			var screenPoint = Camera.main.WorldToViewportPoint(warpObject.transform.position);
			// Maps the viewport point (0..1) onto a 1280x720 space centred on zero, e.g. viewport
			// (0.75, 0.5) gives (320, 0).
			Single.UITutorial.Cursor.Play(new Vector2((screenPoint.x * 1280) - 640, (screenPoint.y * 720) - 360), false);
			
			// World-space rectangle centred on the warp object's position, sized by GetBounds;
			// taps are tested against it in world coordinates.
			var bound = new Rect(warpObject.transform.position.x - (warpObject.GetBounds().width  * 0.5f),
								 warpObject.transform.position.y - (warpObject.GetBounds().height * 0.5f),
								 warpObject.GetBounds().width, warpObject.GetBounds().height);

			// Checks each frame for a mouse-down inside the rectangle; First ends the stream after
			// one hit so the transition fires once, and TakeUntilDestroy drops it if the chapter
			// object is destroyed.
			Single.TutorialLayer.DecoLayer.WarpObject.UpdateAsObservable().Select(_ => Camera.main.ScreenToWorldPoint(Input.mousePosition))
				.Where(v => Input.GetMouseButtonDown(0) && (bound.Contains(v) == true))
				.First()
				.TakeUntilDestroy(self).Subscribe(_=>
			{
				Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
				Single.UITutorial.Cursor.Stop();
				Single.UIGlobal.DownCurtainUI(()=> {
					// The next chapter's layer is loaded while the curtain is down, before the
					// save request goes out.
					Single.TutorialLayer.Load(Cook2Network.TutorialChapter.DisposeTrophy);
					self.stateMachine.Run(State.SendPacket);
				},true);
			});			
		}
	}
	
	public class State_SendPacket : ICoroutineState<EntryMyRoomChapter>
	{
		public State_SendPacket() {}
		public override void OnEnter()
		{
			Single.Web.RequestTutorialSaveChapter((GameProtocol.Res_SaveTutorial result)=>{ 
				// A non-zero Result returns here, and no chapter change follows.
				if(result.Result != 0)
					return;
				Single.Tutorial.GoTo(Cook2Network.TutorialChapter.DisposeTrophy);
			}, (int)Single.User.m_eCurrentTutorialChapter);
		}
	}
}
}
