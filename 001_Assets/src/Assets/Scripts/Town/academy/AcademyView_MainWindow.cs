/*
 * Drives the academy hub window. On open it saves and swaps the background music, wires the three
 * synthesis buttons and shows the enabled or locked variant of each according to the user's
 * content limits. On the next update it picks a dialogue and pushes an academy state. While the
 * object is active, Update re-runs the limit check every three seconds, so buttons can unlock
 * without reopening the window. An enabled button opens its own panel only if the limit still
 * reads Normal at click time. A locked button instead explains the limit in a message box or OK
 * window chosen by the current scene. Closing removes the listeners, pops the pushed state, sets
 * the HUD state for the current scene and replays the saved music.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UniLinq;
using Cook2Network;
using Cook2.Framework.UI;

namespace Cook2.Town{
	public class AcademyView_MainWindow : IWindowView{

		/// <summary>
		/// Enabled variants of the three buttons; for each pair, CheckLimitContent keeps exactly
		/// one of the enabled and disabled objects active.
		/// </summary>
		public CKButton toastGraphic;
		public CKButton puffsGraphic;
		public CKButton mixerGraphic;

		public CKButton toastGraphicDisable;
		public CKButton puffsGraphicDisable;
		public CKButton mixerGraphicDisable;

		/// <summary>
		/// Labels on the disabled variants, filled with either a table string for date limits, an
		/// "LV n" requirement, or nothing.
		/// </summary>
		public UnityEngine.UI.Text textToastGraphicDisable;
		public UnityEngine.UI.Text textPuffsGraphicDisable;
		public UnityEngine.UI.Text textMixerGraphicDisable;

		/// <summary>
		/// Music name captured in OnOpen before the track is switched, and replayed by OnClose.
		/// </summary>
		string prevBGMName;

		/// <summary>
		/// Accumulates frame time in Update. Once it reaches m_MaxTime it resets to 0 and the limit
		/// check runs again; at 60 fps that is roughly every 180 frames.
		/// </summary>
		float m_CurTime = 0.0f;
		float m_MaxTime = 3.0f;

		#region IWindowController
		protected override void OnOpen(){
			// Must be read before PlayBGM replaces the track, otherwise OnClose would restore the
			// academy music instead.
			prevBGMName = Single.Audio.GetCurrentBGMName ();
			Single.Audio.PlayBGM( "bgm_town_07",true,1f);
			EnableClickIcon ();
			CheckLimitContent ();
			// Deferred by one update through the coroutine helper rather than run inline.
			Single.Coroutine.NextUpdate (() => {
				CheckSynthesisState();
			});
			// The HUD state is switched only when the whole chain of global UI objects exists;
			// otherwise it is left as it was.
			if( Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && 
			   Single.UIGlobal.m_pGlobalCanvas.m_pHUD ) 
			{
				Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Academy;
			}

			OpenController();
		}

		protected override void OnClose(){
			// Every AddListener made by EnableClickIcon in OnOpen has a matching RemoveListener
			// here; this also turns the close button off.
			DisableClickIcon ();
			// Balances the PushState calls made from CheckSynthesisState when the window opened.
			SingletonWithoutMono<Cook2StateManager>.Instance.PopState ();
			// In the restaurant, input is switched back on (CheckSynthesisState's callback turns
			// it off there) and chef data is requested again. Any other scene only returns the HUD
			// to Town.
			if( Single.Scene.GetCurrentScene () == eSceneType.Restaurant ){
				Single.Input.SetActive (true);
				if( Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && 
				   Single.UIGlobal.m_pGlobalCanvas.m_pHUD ) 
				{
					Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Restaurant;
				}
				Single.Web.RequestGetChef();
			}
			else {
				if( Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && 
				   Single.UIGlobal.m_pGlobalCanvas.m_pHUD ) 
				{
					Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Town;
				}
			}

			// Restores the track captured in OnOpen.
			Single.Audio.PlayBGM( prevBGMName,true,1f);
		}
		#endregion

		#region UI_Spine_View_Event
		/// <summary>
		/// Hit test of the mouse against a Spine skeleton's bounding box. The mouse is shifted to a
		/// screen-centre origin, scaled by the camera's inverse resolution ratio, offset by the
		/// object's local position, then scaled by _objScale. Example: width 1280, mouse x 740,
		/// ratio 1, local x 60, scale 0.01 gives ((740-640)*1-60)*0.01 = 0.4. Returns false when
		/// the object has no SkeletonGraphic.
		/// </summary>
		private bool isIntersectByGraphicSpineObj( UnityEngine.UI.Graphic _obj, float _objScale = 0.01f)
		{
			bool isHit = false;
			Spine.Unity.SkeletonGraphic spineObj = _obj.gameObject.GetComponent<Spine.Unity.SkeletonGraphic>();
			if( spineObj != null)
			{
				Spine.SkeletonBounds bounds = new Spine.SkeletonBounds();
				bounds.Update(spineObj.Skeleton, true);
				
				Vector2 point = new Vector2();
				float m_rescale = CameraManager.Instance.GetInvertResolutionRatio();
				Vector2 mp = Input.mousePosition;
				Vector2 ws = CameraManager.Instance.GetScreenSize();
				Vector2 objPos = _obj.transform.localPosition;
				point.x =( (mp.x - ws.x * 0.5f) *m_rescale - objPos.x) * _objScale;
				point.y =( (mp.y - ws.y * 0.5f) *m_rescale- objPos.y) * _objScale;
				isHit = bounds.AabbContainsPoint(point.x , point.y );
			}
			return isHit;
		}
		#endregion
		#region UI_Event
		/// <summary>
		/// Date limits and level limits each map to their own string ID. That string is shown as a
		/// restaurant message box or a town OK window depending on the scene. Any other result, or
		/// any other scene, shows nothing.
		/// </summary>
		public void ProcessLimitContent( LimitType limitType )
		{
			if( Single.User.IsPossibleContent( limitType ) == LimitContentReturn.LimitDate ){
				if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant ){
					Single.UIRestaurant.OpenMessageBox( 1010146, MESSAGE_BOX_TYPE.OK);
				}
				else if( Single.Scene.GetCurrentScene() == eSceneType.Town ){
					Single.UIPanel.OpenOkWindow( Single.Table.GetString( 1010146), null);
				}
			}
			else if( Single.User.IsPossibleContent( limitType ) == LimitContentReturn.LimitLevel ){
				if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant ){
					Single.UIRestaurant.OpenMessageBox( 1010145, MESSAGE_BOX_TYPE.OK);
				}
				else if( Single.Scene.GetCurrentScene() == eSceneType.Town ){
					Single.UIPanel.OpenOkWindow( Single.Table.GetString( 1010145), null);
				}
			}
		}
		/// <summary>
		/// Also re-enables the window's close button, which DisableClickIcon turns off.
		/// </summary>
		public void EnableClickIcon(){
			if( window != null && window.closeButton != null ){
				window.closeButton.interactable = true;
			}
			toastGraphic.onClick.AddListener( OnClick_ToastButton );
			puffsGraphic.onClick.AddListener( OnClick_PuffsButton );
			mixerGraphic.onClick.AddListener( OnClick_MixerButton );
			toastGraphicDisable.onClick.AddListener( OnClick_ToastButtonDisable );
			puffsGraphicDisable.onClick.AddListener( OnClick_PuffsButtonDisable );
			mixerGraphicDisable.onClick.AddListener( OnClick_MixerButtonDisable );
		}
		public void DisableClickIcon(){
			if( window != null && window.closeButton != null ){
				window.closeButton.interactable = false;
			}
			toastGraphic.onClick.RemoveListener( OnClick_ToastButton );
			puffsGraphic.onClick.RemoveListener( OnClick_PuffsButton );
			mixerGraphic.onClick.RemoveListener( OnClick_MixerButton );
			toastGraphicDisable.onClick.RemoveListener( OnClick_ToastButtonDisable );
			puffsGraphicDisable.onClick.RemoveListener( OnClick_PuffsButtonDisable );
			mixerGraphicDisable.onClick.RemoveListener( OnClick_MixerButtonDisable );
		}
		/// <summary>
		/// Re-checks the limit at click time, because between the three-second refreshes in Update
		/// the enabled button can still be showing after a limit applies.
		/// </summary>
		public void OnClick_ToastButton( CKButton button ){
			if( Single.User.IsPossibleContent( LimitType.DoSynthesisToast ) != LimitContentReturn.Normal ){
				return;
			}
			Single.UIPanel.OpenPanel< AcademyView_ToastWindow>( (AcademyView_ToastWindow w) => {
				w.ResetUI();
			});
		}
		public void OnClick_ToastButtonDisable( CKButton button ){
			ProcessLimitContent( LimitType.DoSynthesisToast );
		}
		public void OnClick_PuffsButton( CKButton button ){
			if( Single.User.IsPossibleContent( LimitType.DoSynthesisWaffle ) != LimitContentReturn.Normal ){
				return;
			}
			Single.UIPanel.OpenPanel< AcademyView_WaffleWindow>( (AcademyView_WaffleWindow w) => {
				w.ResetUI();
			});
		}
		public void OnClick_PuffsButtonDisable( CKButton button ){
			ProcessLimitContent( LimitType.DoSynthesisWaffle );
		}
		/// <summary>
		/// The synthesis panel gets the user's synthesis inventory as its model on every open. It
		/// gets a new controller only when none is attached yet.
		/// </summary>
		public void OnClick_MixerButton( CKButton button ){
			if( Single.User.IsPossibleContent( LimitType.DoSynthesisMixer ) != LimitContentReturn.Normal ){
				return;
			}
			Single.UIPanel.OpenPanel< AcademyView_SynthesisWindow>( (AcademyView_SynthesisWindow w) => {
				w.SetModel( Single.User.m_pSynthesisInven );
				if( w.controller == null ){
					w.SetController<AcademyController_SynthesisWindow>( new AcademyController_SynthesisWindow());
				}
			});
		}
		public void OnClick_MixerButtonDisable( CKButton button ){
			ProcessLimitContent( LimitType.DoSynthesisMixer );
		}
		#endregion

		/// <summary>
		/// Polls only while this GameObject is itself active. m_CurTime is not reset on open, so
		/// the first refresh after opening can come sooner than three seconds.
		/// </summary>
		void Update(){
			if (this.gameObject.activeSelf) {
				m_CurTime += Time.deltaTime;
				if (m_CurTime >= m_MaxTime) {
					m_CurTime = 0.0f;
					CheckLimitContent ();
				}
			}
		}

		/// <summary>
		/// Applies the same logic to toast, waffle and mixer. Normal shows the enabled button; any
		/// other result shows the disabled one. Its label gets the date-limit string for LimitDate,
		/// "LV n" when the limit info's ContentType equals that button's fixed value, and is empty
		/// otherwise. Example: a level-limited mixer with LimitLevel 15 and a matching ContentType
		/// shows "LV 15".
		/// </summary>
		public void CheckLimitContent(){
			// Academy
			LimitContentReturn r = Single.User.IsPossibleContent(LimitType.DoSynthesisToast);
			if( r == LimitContentReturn.Normal ){
				toastGraphicDisable.gameObject.SetActive( false );
				toastGraphic.gameObject.SetActive( true );
			}
			else{
				toastGraphicDisable.gameObject.SetActive( true );
				toastGraphic.gameObject.SetActive( false );
				if (r == LimitContentReturn.LimitDate) {
					textToastGraphicDisable.text = Single.Table.GetString( 1010144);
				}
				else {
					GameProtocol.NLimitInfo limitInfo = Single.User.GetLimitContentInfo( LimitType.DoSynthesisToast );
					if (limitInfo.ContentType == 57) {
						textToastGraphicDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
					}
					else {
						textToastGraphicDisable.text = string.Empty;
					}
				}
			}
			r = Single.User.IsPossibleContent(LimitType.DoSynthesisWaffle);
			if( r == LimitContentReturn.Normal ){
				puffsGraphicDisable.gameObject.SetActive( false );
				puffsGraphic.gameObject.SetActive( true );
			}
			else{
				puffsGraphicDisable.gameObject.SetActive( true );
				puffsGraphic.gameObject.SetActive( false );
				if (r == LimitContentReturn.LimitDate) {
					textPuffsGraphicDisable.text = Single.Table.GetString( 1010144);
				}
				else {
					GameProtocol.NLimitInfo limitInfo = Single.User.GetLimitContentInfo( LimitType.DoSynthesisWaffle );
					if (limitInfo.ContentType == 58) {
						textPuffsGraphicDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
					}
					else {
						textPuffsGraphicDisable.text = string.Empty;
					}
				}
			}
			r = Single.User.IsPossibleContent(LimitType.DoSynthesisMixer);
			if( r == LimitContentReturn.Normal ){
				mixerGraphicDisable.gameObject.SetActive( false );
				mixerGraphic.gameObject.SetActive( true );
			}
			else{
				mixerGraphicDisable.gameObject.SetActive( true );
				mixerGraphic.gameObject.SetActive( false );
				if (r == LimitContentReturn.LimitDate) {
					textMixerGraphicDisable.text = Single.Table.GetString( 1010144);
				}
				else {
					GameProtocol.NLimitInfo limitInfo = Single.User.GetLimitContentInfo( LimitType.DoSynthesisMixer );
					if (limitInfo.ContentType == 59) {
						textMixerGraphicDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
					}
					else {
						textMixerGraphicDisable.text = string.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Any Event recipe short-circuits: it sets a None dialogue and pushes Res_Academy at once,
		/// in either scene. Otherwise state starts as Uncultivate and becomes CompletePlant if a
		/// Jackpot or Success recipe has both its materials and its money available.
		/// </summary>
		void CheckSynthesisState(){
			PlantationState state = PlantationState.Uncultivate;

			if (Single.User.m_pSynthesisInven.ToList (SynthesisCategory.Event).Count() > 0) {
				Single.UIPanel.SetDialogue (PlantationTag.Academy, PlantationState.None);
				SingletonWithoutMono<Cook2StateManager>.Instance.PushState (Cook2State.Res_Academy);
				return;
			}

			// 생성 가능 체크
			List<SynthesisModel> sythesisList = Single.User.m_pSynthesisInven.Jackpot.ToList ();
			// Both loops set the same flag and each stops at the first affordable entry, so the
			// Success loop only changes the outcome when no Jackpot entry qualified.
			for (int i = 0; i < sythesisList.Count; ++i) {
				if (!Single.User.HasMaterialsForSynthesis (sythesisList [i])) {
					continue;
				}
				if (!Single.User.HasMoney (sythesisList [i].Money)) {
					continue;
				}

				state = PlantationState.CompletePlant;
				break;
			}
			sythesisList = Single.User.m_pSynthesisInven.Success.ToList();
			for (int i = 0; i < sythesisList.Count; ++i) {
				if (!Single.User.HasMaterialsForSynthesis (sythesisList [i])) {
					continue;
				}
				if (!Single.User.HasMoney (sythesisList [i].Money)) {
					continue;
				}
				
				state = PlantationState.CompletePlant;
				break;
			}
			// The callback pushes Town_Academy, or Res_Academy with input disabled when in the
			// restaurant scene. OnClose later re-enables input there and pops the state.
			Single.UIPanel.SetDialogue ( PlantationTag.Academy , state, () => {
				Cook2State state2 = Cook2State.Town_Academy;
				if( Single.Scene.GetCurrentScene () == eSceneType.Restaurant ){
					state2 = Cook2State.Res_Academy;
					Single.Input.SetActive( false );
				}
				SingletonWithoutMono<Cook2StateManager>.Instance.PushState ( state2 );
			});
		}
	}// class AcademyView_MainWindow
}// namespace Cook2.Town
