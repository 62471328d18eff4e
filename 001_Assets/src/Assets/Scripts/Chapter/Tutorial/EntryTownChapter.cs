/*
 * Drives the tutorial chapter that sends the player into town, using states that advance by
 * calling Run on the shared stateMachine from callbacks. Entering starts Load, which sets fixed
 * stats and shows the HUD. Dialogue shows the chapter's first line and moves to GoTown, which
 * waits for one tap on the sign object. SendPacket saves progress, logs an analytics event and
 * switches the tutorial to GoFarm, and exiting stops the state machine. ExitPecori, a walk-off
 * animation for one character, is registered under its own key.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using Cook2.Lib;
using Cook2.Town;
using UniRx;
using UniRx.Triggers;

namespace Cook2.Tutorial
{
public class EntryTownChapter : ISceneStep
{
	public enum State
	{
		Load, Dialogue, ExitPecori, GoTown, SendPacket
	}
	[Serializable] public class StateMachine : CoroutineStateMachine<State> {}
	/// <summary>
	/// Character index that ExitPecori looks up, animates and releases; hidden from the Inspector,
	/// default 4.
	/// </summary>
	[HideInInspector] public uint PecoriIndex = 4;
	
	public StateMachine stateMachine;
	
	public EntryTownChapter() {}
	protected override void OnInitialize()
	{
		stateMachine.Initialize(this);
		stateMachine.Register(State.Load, new State_LoadUserData());
		stateMachine.Register(State.Dialogue, new State_Dialogue());
		stateMachine.Register(State.ExitPecori, new State_ExitPecori());
		stateMachine.Register(State.GoTown,	new State_GoTown());
		stateMachine.Register(State.SendPacket,	new State_SendPacket());		
	}

	protected override void OnEnter()
	{
		stateMachine.Run(State.Load);
	}

	protected override void OnExit()
	{
		stateMachine.Stop();
	}
	
	public class State_LoadUserData : ICoroutineState<EntryTownChapter>
	{
		public State_LoadUserData() {}
		public override void OnEnter()
		{
			// Fixed tutorial stats; vital and cooking points are filled to the level-4 maximums
			// from the level table.
			Single.User.Level = 4;
			Single.User.Ruby = 1;
			Single.User.Coin = 400;

			Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
			Single.User.BodyPowerPoint    = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
			
			Single.User.MaxCookPoint      = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
			Single.User.CookPoint         = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

			Single.UITutorial.SetVisibleHUD(true);
			Single.UITutorial.SetVisibleMainMenu(true);
			Single.UITutorial.SetVisibleQuickMenu(true);
			Single.UITutorial.MainMenu.CloseMenu(null);
			
			if(Single.UIGlobal.IsDownCurtain() == true)
			{
				Single.UIGlobal.UpCurtainUI(()=>{self.stateMachine.Run(State.Dialogue);},string.Empty,true);
			}
			else
			{
				self.stateMachine.Run(State.Dialogue);
			}
		}		
	}
	
	public class State_Dialogue : ICoroutineState<EntryTownChapter>
	{
		public State_Dialogue() {}
		public override void OnEnter()
		{
			Single.UITutorial.Open<Tutorial_DialoguePanel>((window)=>{
				window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));
			},()=>{
				// The second callback given to Open goes straight to GoTown.
				self.stateMachine.Run(State.GoTown);
			});
		}
	}
	
	public class State_ExitPecori : ICoroutineState<EntryTownChapter>
	{
		public State_ExitPecori() {}
		public override void OnEnter()
		{
			var pecorio = Single.TutorialLayer.InteriorLayer.GetCharacterObjectByIndex(self.PecoriIndex);
			// The walk keeps the character's current x and y but forces z to 1, and the tween ends
			// off to the left at (-1000, 300, 1).
			var pos = pecorio.GetLocalPos(); var start = new Vector3(pos.x, pecorio.GetLocalPos().y, 1); var end = new Vector3(-1000, 300, 1);
			pecorio.SetLocalPos(start); pecorio.SetAnimation(AnimationType.RL_Walk);

			// After the 2-second tween the character is released from the tutorial layer before
			// GoTown runs.
			LeanTween.moveLocal(pecorio.gameObject, end, 2).setOnComplete(()=>{
				Single.TutorialLayer.ReleaseCharacter(self.PecoriIndex);	
				self.stateMachine.Run(State.GoTown);
			});
		}		
	}
	
	public class State_GoTown : ICoroutineState<EntryTownChapter>
	{
		public State_GoTown() {}
		public override void OnEnter()
		{
			var warpObject = Single.TutorialLayer.DecoLayer.SignObject as SpineObject;
			// Throws only when the sign is missing and SelectServerSetting.m_Exception is set.
			if(warpObject == null && SelectServerSetting.m_Exception == true) {
				throw new Exception("[EntryTownChapter- State_GoTown] Sign Is Null!!");
			}			
			var screenPoint = Camera.main.WorldToViewportPoint(warpObject.transform.position);
			// Same 1280x720 centred mapping as a viewport point, raised by 45 so the cursor sits
			// above the sign; viewport y 0.5 gives 45.
			Single.UITutorial.Cursor.Play(new Vector2((screenPoint.x * 1280) - 640, (screenPoint.y * 720) - 360 + 45), false);
			
			// The rectangle starts 0.2 of the height below the sign's position, so with height 10
			// it spans y-2 to y+8 instead of being centred.
			var bound = new Rect(warpObject.transform.position.x - (warpObject.GetBounds().width  * 0.5f),
			                     warpObject.transform.position.y - (warpObject.GetBounds().height * 0.2f),
			                     warpObject.GetBounds().width, warpObject.GetBounds().height);
			
			// Only the first mouse-down inside the rectangle triggers, and the subscription also
			// ends when the chapter object is destroyed.
			warpObject.UpdateAsObservable().Select(_ => Camera.main.ScreenToWorldPoint(Input.mousePosition))
				.Where(v => Input.GetMouseButtonDown(0) && (bound.Contains(v) == true))
				.First()
				.TakeUntilDestroy(self).Subscribe(_=>
			{
				Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
				Single.UITutorial.Cursor.Stop();

				Single.UIGlobal.DownCurtainUI(()=> {
					self.stateMachine.Run(State.SendPacket);
				},true);
			});			
		}
	}
	
	public class State_SendPacket : ICoroutineState<EntryTownChapter>
	{
		public State_SendPacket() {}
		public override void OnEnter()
		{
			Single.Web.RequestTutorialSaveChapter((GameProtocol.Res_SaveTutorial result)=>{ 
				// On a non-zero Result the callback returns, so neither the GoFarm layer load nor
				// the chapter change happens.
				if(result.Result != 0)
					return;
				Dictionary<string, string> tutorial = new Dictionary<string, string>();
				// AppsFlyer event sent with an empty parameter dictionary.
				AppsFlyer.trackRichEvent ("af_tutorial_town", tutorial );
				Single.TutorialLayer.Load(Cook2Network.TutorialChapter.GoFarm);
				Single.Tutorial.GoTo(Cook2Network.TutorialChapter.GoFarm);
			}, (int)Single.User.m_eCurrentTutorialChapter);
		}
	}
}
}
