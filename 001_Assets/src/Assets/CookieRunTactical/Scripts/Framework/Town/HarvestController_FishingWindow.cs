/*
 * Sets up the fishing harvest popup. OnInitialize registers the nine harvest states on the view's
 * state machine and hooks the window's open and close events. Opening starts the Intro state and
 * switches to the harvest music. Closing releases the state machine and restores the music that
 * was playing before.
 */
using UnityEngine;
using Cook2.Lib;
using Cook2.MVC;
using Cook2.Town;
using Cook2;
using Cook2.Framework.UI;

public class HarvestController_FishingWindow : IController<PlantationModel, HarvestView_FishingWindow> {
	/// <summary>
	/// Name of the background music playing when the window opened, replayed on close.
	/// </summary>
	private string _previousBGMName;
	
	protected override void OnInitialize () {
		view._stateMachine.Initialize(view);
		view._stateMachine.Register(HarvestView_FishingWindow.State.Intro, new State_Intro());
		view._stateMachine.Register(HarvestView_FishingWindow.State.Shuffle, new State_Shuffle());
		view._stateMachine.Register(HarvestView_FishingWindow.State.Select, new State_Select());
		view._stateMachine.Register(HarvestView_FishingWindow.State.Normal, new State_Normal());
		view._stateMachine.Register(HarvestView_FishingWindow.State.Fake, new State_Fake());
		view._stateMachine.Register(HarvestView_FishingWindow.State.Harvest, new State_Harvest());
		view._stateMachine.Register(HarvestView_FishingWindow.State.Success, new State_Success());	
		view._stateMachine.Register(HarvestView_FishingWindow.State.Jackpot, new State_Jackpot());	
		view._stateMachine.Register(HarvestView_FishingWindow.State.Exit, new State_Exit());	
		
		view.window.onOpenStarted.AddListener(OnOpenStarted);
		view.window.onCloseStarted.AddListener(OnCloseStarted);
	}
	
	private void OnOpenStarted(UGUIWindow window) 
	{
		// Each handler removes itself, so it runs once per controller. Old touch-button listeners
		// are cleared before Intro starts.
		view.window.onOpenStarted.RemoveListener(OnOpenStarted);
		view._touchButton.onClick.RemoveAllListeners();
		view._stateMachine.Run(HarvestView_FishingWindow.State.Intro);
		
		_previousBGMName = Single.Audio.GetCurrentBGMName();
		Single.Audio.PlayBGM("ef_ui_45.ogg", true, 1f);
	}
	
	private void OnCloseStarted(UGUIWindow window) {
		view.window.onCloseStarted.RemoveListener(OnCloseStarted);
		view._stateMachine.Release();
		Single.Audio.PlayBGM(_previousBGMName, true, 1f);
	}
}
