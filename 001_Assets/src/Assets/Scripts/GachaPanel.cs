/*
 * Runs the gacha panel's draw flow: opening and closing the panel, wiring listeners, confirming
 * spending, showing shortage warnings and skipping draw animations. On bring-in, CoUpdateGacha
 * opens the loading panel and then starts the list request; onEndedBringIn closes it, re-enables
 * the buttons and pushes a state that onEndedDismiss pops. A repeat draw goes through
 * onOneMoreButton, which dismisses the result panel and subscribes onCloseFromOnceMoreBtn to its
 * CLOSE event, so the server request is sent only after that panel has closed. Cost is carried in
 * the shared Temp fields, and m_ClickType picks the one-draw or ten-draw branch throughout.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using GameProtocol;
using Cook2;
using Cook2Network;

public partial class GachaPanel : BasePanel
{
	/// <summary>
	/// Stops every gacha sound, clears and hides the spine tracks, then restarts the shine and
	/// stove animations for the current m_ClickType. ONE attaches Complete handlers and opens the
	/// single result. TEN picks one of three continuations from the shine RepeatCount and
	/// _skipbackTen.
	/// </summary>
	void SkipGacha(bool _skipbackTen = false)
	{
		Single.Audio.StopFX("ef_ui_12_4", string.Empty);
		Single.Audio.StopFX("ef_ui_12_5", string.Empty);
		Single.Audio.StopFX("ef_ui_12_2", string.Empty);
		Single.Audio.StopFX("ef_ui_12_1", string.Empty);
		Single.Audio.StopFX("ef_ui_12_3", string.Empty);
		// ef_ui_12_3 is stopped again under the keys "0" to "9", as well as under the empty key
		// above, so that every keyed instance ends.
		for(int i=0 ; i< 10 ; ++i) {
			Single.Audio.StopFX("ef_ui_12_3", i.ToString());
		}

		m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].m_graphic.AnimationState.ClearTracks();
		m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].m_graphic.AnimationState.ClearTracks();

		m_dicSpineUI[SPINE_UI_TYPE.NPC][0].m_graphic.AnimationState.ClearTracks();
		m_dicSpineUI[SPINE_UI_TYPE.NPC_RARE][0].m_graphic.AnimationState.ClearTracks();
		// Writes the same full count of 10 that SkipTen writes to the egg sequence.
		m_dicSpineUI[SPINE_UI_TYPE.EGG][0].RepeatCount = 10;

		// Assumes the EGG list has at least 10 entries; a shorter list would throw here.
		for(int i = 0 ; i < 10 ; ++i) {
			m_dicSpineUI[SPINE_UI_TYPE.EGG][i].m_graphic.AnimationState.ClearTracks();
			m_dicSpineUI[SPINE_UI_TYPE.EGG][i].m_graphic.gameObject.SetActive(false);
		}

		// Reinitialising both skeletons drops their old pose before the new animations are set
		// below.
		m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].m_graphic.Initialize(true);
		m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].m_graphic.Initialize(true);
		
		m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].m_graphic.gameObject.SetActive(true);
		m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].m_graphic.gameObject.SetActive(true);

		m_NPCAnimationState = NPCAnimationState.fl_loop;

		// Cook and Pecori both hide both NPC graphics; any other kind leaves them as they were.
		switch(m_ShefKind)
		{
		case ShefKind.Cook:
			m_dicSpineUI[SPINE_UI_TYPE.NPC][0].m_graphic.gameObject.SetActive(false);
			m_dicSpineUI[SPINE_UI_TYPE.NPC_RARE][0].m_graphic.gameObject.SetActive(false);
			break;
		case ShefKind.Pecori:
			m_dicSpineUI[SPINE_UI_TYPE.NPC][0].m_graphic.gameObject.SetActive(false);
			m_dicSpineUI[SPINE_UI_TYPE.NPC_RARE][0].m_graphic.gameObject.SetActive(false);
			break;
		}

		switch(m_ClickType) {
		case ClickType.ONE:
			m_ShineAnimationState = ShineAnimationState.fl_action_gacha_0;
			m_StoveAnimationState = StoveAnimationState.fl_action;
			m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].m_graphic.AnimationState.SetAnimation(0, m_StoveAnimationState.ToString(),false);
			m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].m_graphic.AnimationState.SetAnimation(0, m_ShineAnimationState.ToString(),false);
			// Turning off both the image and the button stops taps on the animation area while the
			// single result opens.
			Button_AnimationGacha.GetComponent<Image>().enabled = false;
			Button_AnimationGacha.enabled = false;
			// These handlers let CompleteAnimation_Shine and CompleteAnimation_Stove react when
			// the non-looping animations set above finish.
			m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].m_graphic.AnimationState.Complete += new Spine.AnimationState.CompleteDelegate(CompleteAnimation_Shine);
			m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].m_graphic.AnimationState.Complete += new Spine.AnimationState.CompleteDelegate(CompleteAnimation_Stove);
			StartCoroutine(OpenGachaOne(false));
			break;
		
		case ClickType.TEN :
			// The flag is cleared right after SkipTen is attached, so later calls do not add the
			// listener again.
			if(bInitOnceSkip) {
				Button_Skip.gameObject.SetActive(true);
				Button_Skip.AddEventListener(BaseEvent.SELECTED , SkipTen);
				bInitOnceSkip = false;
			}

			// SkipTen sets this count to 10, so after a skip this branch jumps straight to the
			// ten-result view. Otherwise the draw resumes from the current count through
			// OpenGachaOne_Ten: with the stove action and false when skipping back, or with the
			// looping stove and true.
			if(m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].RepeatCount >= 10) {
				Panel_GachaGetOne_Ten.Hide();

				m_ShineAnimationState = ShineAnimationState.fl_action_gacha_0;
				PlayAnimation(m_ShineAnimationState.ToString(), SPINE_UI_TYPE.SHINE, false);
				m_StoveAnimationState = StoveAnimationState.fl_loop;
				PlayAnimation(m_StoveAnimationState.ToString(), SPINE_UI_TYPE.STOVE, true);
				
				SetSpineUIPos(true);

				SetResultGachaOpenTen(resultData_Ten);

				Button_AnimationGacha.GetComponent<Image>().enabled = false;
				Button_AnimationGacha.enabled = false;
				Button_AnimationGacha.RemoveEventListener(BaseEvent.SELECTED, onSelectedButton);

				StartCoroutine(OpenGachaTen());

				// Resets the count so the next ten-draw starts from 0. OpenGachaTen has already
				// been started above.
				m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].RepeatCount = 0;
			}
			else if(_skipbackTen) {
				Panel_GachaGetOne_Ten.Hide();

				m_ShineAnimationState = ShineAnimationState.fl_action_gacha_0;
				PlayAnimation(m_ShineAnimationState.ToString(), SPINE_UI_TYPE.SHINE, false);
				m_StoveAnimationState = StoveAnimationState.fl_action;
				PlayAnimation(m_StoveAnimationState.ToString(), SPINE_UI_TYPE.STOVE, false);
				SetSpineUIPos(true);

				SetResultGachaOpenTen(resultData_Ten);

				StartCoroutine(OpenGachaOne_Ten(m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].RepeatCount, false));
			}
			else {
				m_ShineAnimationState = ShineAnimationState.fl_action_gacha_0;
				PlayAnimation(m_ShineAnimationState.ToString(), SPINE_UI_TYPE.SHINE, false);
				m_StoveAnimationState = StoveAnimationState.fl_loop;
				PlayAnimation(m_StoveAnimationState.ToString(), SPINE_UI_TYPE.STOVE, false);
				SetSpineUIPos(true);

				SetResultGachaOpenTen(resultData_Ten);

				StartCoroutine(OpenGachaOne_Ten(m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].RepeatCount, true));
			}
			break;
		}
	}
	/// <summary>
	/// Resets the egg selection to the first entry and hides the contents until onEndedBringIn
	/// shows them again. It then starts the list refresh.
	/// </summary>
	protected override void onStartBringIn()
	{
		bStartbringIn = true;

		SelectGachaEggIndex = 0;
		EnableContents(false);
		UpdateGacha();

		if (TenBtnTransform != null)
		{
			TenBtnTransform.gameObject.SetActive(true);
		}

		Single.UIRestaurant.PreventGachaOnlyBG();
	}

	void EnableContents(bool _enable)
	{
		UpperPart.SetActive(_enable);
		Button_Close.SetVisible(_enable);
		m_GachaScrollRect.m_scrollrect.gameObject.SetActive(_enable);
		m_GachaScrollRect.Button_ArrowDown.SetVisible(_enable);
		m_GachaScrollRect.Button_ArrowUp.SetVisible(_enable);
	}

	/// <summary>
	/// The loading panel opened here stays open until onEndedBringIn closes it. The yields place
	/// the panel-state changes one frame after it opens, and the list request one frame later.
	/// </summary>
	IEnumerator CoUpdateGacha()
	{
		Single.UIGlobal.OpenLoadingPanel();
		yield return null;

		isOpened = true;
		if (Image_Period.gameObject.activeSelf)
		{
			Image_Period.gameObject.SetActive(false);
		}
		Button_AnimationGacha.gameObject.SetActive(false);
		yield return null;

		StartCoroutine(CheckRequestGetGacha2List());
	}
	
	void UpdateGacha()
	{
		StartCoroutine(CoUpdateGacha());
	}

	/// <summary>
	/// Polls once per frame by starting a fresh copy of itself until isLoaded is true. It does not
	/// loop inside one coroutine.
	/// </summary>
	IEnumerator CheckLoaded()
	{
		yield return null;

		if(isLoaded)
		{
			yield break;
		}

		StartCoroutine(CheckLoaded());
	}

	/// <summary>
	/// Mirrors onStartDismiss by re-enabling both draw buttons.
	/// </summary>
	protected override void onEndedBringIn()
	{
		Button_One.SetEnable(true);
		Button_Ten.SetEnable(true);

		base.onEndedBringIn();
		Single.UIGlobal.CloseLoadingPanel();
		bStartbringIn = false;

		// The scroll list is reset to the top only once the list has loaded.
		if (isLoaded)
		{
			m_GachaScrollRect.m_scrollrect.verticalNormalizedPosition = 1.0f;
		}
		EnableContents(true);

		// Each link is null-checked because the global UI may not exist yet. The HUD then takes
		// this panel's view state.
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
		{
			Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = m_ViewState;
		}

		// Paired with PopState in onEndedDismiss, so every completed bring-in must end in a
		// completed dismiss to keep the state stack balanced.
		SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Res_GachaPanel);
	}

	/// <summary>
	/// The remove branch mirrors the add branch, and also detaches the animation-button and skip
	/// listeners that SkipGacha adds. Result-panel listeners depend on bOneClicked and bTenClicked.
	/// Those flags must hold the same values at removal as at adding, or listeners stay attached.
	/// </summary>
	void SetEvent(bool _event)
	{
		if (_event)
		{
			Button_Catalogue.AddEventListener(BaseEvent.SELECTED, onSelectedButton);
			m_GachaScrollRect.AddEventListener(BaseEvent.SELECTED, onSelectedContents);
			Button_One.AddEventListener(BaseEvent.SELECTED, onSelectedButton);
			Button_Ten.AddEventListener(BaseEvent.SELECTED, onSelectedButton);
			Panel_Warning.AddEventListener("confirm", onConfirmButton);
			Panel_Warning.Button_Cancel.AddEventListener(BaseEvent.SELECTED, CloseWarningPanel);
						
			if (bOneClicked)
			{
				Panel_GachaGetOne.AddEventListener(BaseEvent.SELECTED, onOneMoreButton);
				Panel_OmakeOne.AddEventListener(BaseEvent.SELECTED, onOneMoreButton);
				Panel_OmakeOne.AddEventListener("gacha background effect", onBGEffect);
				Panel_PecoriOne.AddEventListener(BaseEvent.SELECTED, onOneMoreButton);
				Panel_PecoriOne.AddEventListener("gacha background effect", onBGEffect);
			}
			if (bTenClicked)
			{
				Panel_GachaGetTen.AddEventListener(BaseEvent.SELECTED, onSelectedButton);
				Panel_OmakeTen.AddEventListener (BaseEvent.SELECTED, onOneMoreButton);
				Panel_OmakeTen.AddEventListener ("gacha background effect", onBGEffect);
				Panel_PecoriTen.AddEventListener(BaseEvent.SELECTED, onOneMoreButton);
				Panel_PecoriTen.AddEventListener("gacha background effect", onBGEffect);
			}
			AddEventListener("send mail", onEventSendMail);
		}
		else
		{
			Button_AnimationGacha.RemoveEventListener(BaseEvent.SELECTED, onSelectedButton);
			Button_Catalogue.RemoveEventListener(BaseEvent.SELECTED, onSelectedButton);
			m_GachaScrollRect.RemoveEventListener(BaseEvent.SELECTED, onSelectedContents);
			Button_One.RemoveEventListener(BaseEvent.SELECTED, onSelectedButton);
			Button_Skip.RemoveEventListener(BaseEvent.SELECTED, SkipTen);
			Button_Ten.RemoveEventListener(BaseEvent.SELECTED, onSelectedButton);
			Panel_Warning.RemoveEventListener("confirm", onConfirmButton);
			Panel_Warning.Button_Cancel.RemoveEventListener(BaseEvent.SELECTED, CloseWarningPanel);

			if (bOneClicked)
			{
				Panel_GachaGetOne.RemoveEventListener(BaseEvent.SELECTED, onOneMoreButton);
				Panel_OmakeOne.RemoveEventListener (BaseEvent.SELECTED, onOneMoreButton);
				Panel_PecoriOne.RemoveEventListener(BaseEvent.SELECTED, onOneMoreButton);
				Panel_OmakeOne.RemoveEventListener ("gacha background effect", onBGEffect);
				Panel_PecoriOne.RemoveEventListener("gacha background effect", onBGEffect);
			}
			if (bTenClicked)
			{
				Panel_GachaGetTen.RemoveEventListener(BaseEvent.SELECTED, onSelectedButton);
				Panel_OmakeTen.RemoveEventListener(BaseEvent.SELECTED, onOneMoreButton);
				Panel_PecoriTen.RemoveEventListener(BaseEvent.SELECTED, onOneMoreButton);
				Panel_OmakeTen.RemoveEventListener ("gacha background effect", onBGEffect);
				Panel_PecoriTen.RemoveEventListener("gacha background effect", onBGEffect);
			}
			RemoveEventListener("send mail", onEventSendMail);
		}
	}

	/// <summary>
	/// PlaySoundSuccess is called by name through Invoke, so renaming it silently stops the sound.
	/// The 0.4 s delay lets the shine animation start first.
	/// </summary>
	void onBGEffect(BaseEvent _event)
	{
		Invoke("PlaySoundSuccess", 0.4f);
		m_ShineAnimationState = ShineAnimationState.fl_action_gacha_0;
		PlayAnimation(m_ShineAnimationState.ToString(), SPINE_UI_TYPE.SHINE, false, true);
	}
	void PlaySoundSuccess()
	{
		Single.Audio.PlayFX("ef_ui_18_1", false, string.Empty);
	}

	/// <summary>
	/// Click blocking is lifted 0.5 s after the warning is cancelled, again through Invoke by
	/// method name.
	/// </summary>
	void CloseWarningPanel(BaseEvent _event)
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log ("CloseWarningPanel");
		}
		Invoke("DisablePreventPanel", 0.5f);
	}
	void DisablePreventPanel()
	{
		PreventDoubleClick(false);
	}

	/// <summary>
	/// Runs only when no repeat draw is pending. It shows the mailed-item count in the warning,
	/// zeroes the count, then notifies the mailbox process.
	/// </summary>
	void onEventSendMail(BaseEvent _event)
	{
		if (bClickOnceMore == false)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log ("Send Mail Count = " + m_Send_MailCount);
			}
			string effectString = Single.Table.GetString(8010001);
			// The count is read through the registered GachaPanel instance, not through this.
			effectString = StringUtility.ReplaceByParameter(effectString, Single.UIPanel.Get<GachaPanel>().m_Send_MailCount.ToString());
			Panel_Warning.SetMessage(effectString, true);
			Panel_Warning.BringIn();
			m_Send_MailCount = 0;
			CKSingleton<MailBoxBackgroundProcess>.Instance.SendMailEvent.CallBack(this);
		}
	}

	/// <summary>
	/// Blocks further clicks, then handles a repeat draw from whichever result panel raised the
	/// event. Ruby costs are checked and confirmed before anything is dismissed. A gacha-point
	/// shortage shows its warning. Other costs dismiss the panel and defer the request to
	/// onCloseFromOnceMoreBtn.
	/// </summary>
	void onOneMoreButton(BaseEvent _event)
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("Confirm ONE");
		}

		bSetResult = false;
		var pl = Single.UIPanel.Get<PleasureCapturePanel>();
		pl.SetEnable(false);

		PreventDoubleClick(true);

		// The event target must be a GameObject; any other target gives null and the GetComponent
		// call throws.
		BasePanel Target_Panel = (_event.GetTarget() as GameObject).GetComponent<BasePanel>();
		switch(m_ClickType) {
		case ClickType.ONE:
			if(TempTypeOne == CGoodsType.Ruby) {
				// For example, a price of 50 against 30 rubies shows the shortage warning, brought
				// to the front, and sends no request.
				if(TempPriceOne > Single.User.Ruby) {
					bClickOnceMore = false;
					CloseWarningRuby(true);
					return;
				}
				string effectString = Single.Table.GetString(STRING_USE_RUBY);
				effectString = StringUtility.ReplaceByParameter(effectString, TempPriceOne.ToString());
				
				Single.UIPanel.OpenYesNoWindow(effectString, 
				                               () => {
					if(Target_Panel == Panel_GachaGetOne)
					{
						Panel_GachaGetOne.Dismiss();					
					}
					else if(Target_Panel == Panel_OmakeOne)
					{
						Panel_OmakeOne.Dismiss();
					}
					else if(Target_Panel == Panel_PecoriOne)
					{
						Panel_PecoriOne.Dismiss();
					}
					// The request is sent 0.5 s after the dismiss, not on CLOSE. CheckTicketUse
					// runs after the goods are set so that a held ticket can zero them.
					Single.Coroutine.WaitTime(() => {
						TempTotalGoods.GoodsType = (int)TempTypeOne;
						TempTotalGoods.Resource = TempPriceOne;
						CheckTicketUse();
						Single.GameScene.RequestServing(false);
						Single.UIGlobal.OpenLoadingPanel();
						StartCoroutine(CheckRequestSetGacha2OneOpen(m_selectedItemInfo.EggID,
						                                            TempTicketID,
						                                            TempTotalGoods,
						                                            m_selectedItemInfo.OneAbleType));
					}, 0.5f);
				}, () => {
					// Declining runs CoPreventDoubleClick instead of sending a request.
					StartCoroutine(CoPreventDoubleClick());
				});
			} else if(TempTypeOne == CGoodsType.GachaPoint && TempPriceOne > Single.User.GachaPoint) {
				bClickOnceMore = false;
				CloseWarningGachaPoint(true);
				return;
			}
			else
			{
				if(Target_Panel == Panel_GachaGetOne)
				{
					// Egg 30001 needs an extra yes/no confirmation before the panel is dismissed.
					// The CLOSE handler is attached only when the player answers yes.
					if(m_selectedItemInfo!= null && m_selectedItemInfo.EggID == 30001)
					{
						string effectString = StringUtility.ReplaceByParameter(Single.Table.GetString(8010028), "1");
						Single.UIPanel.OpenYesNoWindow(effectString,
						                               () => {
							Panel_GachaGetOne.Dismiss();
							Panel_GachaGetOne.AddEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
						},
						                               () => {
							StartCoroutine(CoPreventDoubleClick());
						}, null);
					}
					else
					{
						Panel_GachaGetOne.Dismiss();
						Panel_GachaGetOne.AddEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
					}
				}
				else if(Target_Panel == Panel_OmakeOne)
				{
					Panel_OmakeOne.Dismiss();
					Panel_OmakeOne.AddEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
				}
				else if(Target_Panel == Panel_PecoriOne)
				{
					Panel_PecoriOne.Dismiss();
					Panel_PecoriOne.AddEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
				}
			}
			break;
		
		// The ten-draw path checks no cost here; onCloseFromOnceMoreBtn applies the ten-draw price
		// when the panel closes.
		case ClickType.TEN:
			if(Target_Panel == Panel_GachaGetTen)
			{
				Panel_GachaGetTen.Dismiss();
				Panel_GachaGetTen.AddEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
			}
			else if(Target_Panel == Panel_OmakeTen)
			{
				Panel_OmakeTen.Dismiss();
				Panel_OmakeTen.AddEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);				
			}
			else if(Target_Panel == Panel_PecoriTen)
			{
				Panel_PecoriTen.Dismiss();
				Panel_PecoriTen.AddEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
			}
			break;
		}
	}

	/// <summary>
	/// Detaches itself from the closing panel so each dismiss sends exactly one request. It then
	/// sends the one-draw or ten-draw request for the selected egg.
	/// </summary>
	void onCloseFromOnceMoreBtn(BaseEvent _event)
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("onCloseFromOnceMoreBtn");
		}

		var target = _event.GetTarget() as BasePanel;
		// The egg ID is read before any request starts, and m_selectedItemInfo must not be null
		// here.
		uint eggID = m_selectedItemInfo.EggID;

		switch(m_ClickType) {
		case ClickType.ONE:
			if(target == Panel_GachaGetOne)
			{
				Panel_GachaGetOne.RemoveEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
			}
			else if(target == Panel_OmakeOne)
			{
				Panel_OmakeOne.RemoveEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
			}
			else if(target == Panel_PecoriOne)
			{
				Panel_PecoriOne.RemoveEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
			}
			TempTotalGoods.GoodsType = (int)TempTypeOne;
			TempTotalGoods.Resource = TempPriceOne;
			// Goods are assigned before CheckTicketUse, which may override them with zero when a
			// ticket is held.
			CheckTicketUse();
			Single.GameScene.RequestServing(false);
			Single.UIGlobal.OpenLoadingPanel();
			StartCoroutine(CheckRequestSetGacha2OneOpen(eggID,
			                                            TempTicketID,
			                                            TempTotalGoods,
			                                            m_selectedItemInfo.OneAbleType));
			break;
			
			case ClickType.TEN:
				if(target == Panel_GachaGetTen)
			{
				Panel_GachaGetTen.Dismiss();
				Panel_GachaGetTen.RemoveEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
			}
				else if(target == Panel_OmakeTen)
			{
				Panel_OmakeTen.Dismiss();
				Panel_OmakeTen.RemoveEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);				
			}
				else if(target == Panel_PecoriTen)
			{
				Panel_PecoriTen.Dismiss();
				Panel_PecoriTen.RemoveEventListener(BaseEvent.CLOSE,onCloseFromOnceMoreBtn);
			}
			// The ten-draw request opens no loading panel and skips the ticket check, unlike the
			// one-draw branch.
			TempTotalGoods.GoodsType = (int)TempTypeTen;
			TempTotalGoods.Resource = TempPriceTen;
			StartCoroutine(CheckRequestSetGacha2TenOpen(eggID,
			                                            TempTotalGoods,
			                                            m_selectedItemInfo.TenAbleType));
			break;
		}
	}

	/// <summary>
	/// Detaches itself before reopening the warning, so the next close of Panel_Warning does not
	/// trigger it again.
	/// </summary>
	void onCloseWarningRuby(BaseEvent _event)
	{
		Panel_Warning.RemoveEventListener(BaseEvent.CLOSE, onCloseWarningRuby);
		CloseWarningRuby();
	}
	
	/// <summary>
	/// m_Warning tells onConfirmButton to send a confirm to the ruby shop. _usingOk is false here
	/// and true for gacha points.
	/// </summary>
	void CloseWarningRuby(bool _blastsibling = false)
	{
		m_Warning = Warning.RUBY_LACK;
		string effectString = Single.Table.GetString(1010008);
		StartCoroutine(OpenWarningDelay(false, effectString, _blastsibling));
	}
	
	void onCloseWarningGachaPoint(BaseEvent _event)
	{
		Panel_Warning.RemoveEventListener(BaseEvent.CLOSE, onCloseWarningGachaPoint);
		CloseWarningGachaPoint();
	}
	
	void CloseWarningGachaPoint(bool _blastsibling = false)
	{
		m_Warning = Warning.GACHA_POINT_LACK;
		string effectString = Single.Table.GetString(8010004);
		StartCoroutine(OpenWarningDelay(true, effectString, _blastsibling));
	}

	/// <summary>
	/// Waits 0.3 s, then shows the message. As the last sibling, the warning draws above the other
	/// UI under the same parent.
	/// </summary>
	IEnumerator OpenWarningDelay(bool _usingOk = false, string _str = "", bool _blastsibling = false)
	{
		yield return new WaitForSeconds(0.3f);
				
		Panel_Warning.gameObject.SetActive(true);
		Panel_Warning.SetMessage(_str, _usingOk);
		Panel_Warning.BringIn();
		if (_blastsibling)
		{
			 Panel_Warning.transform.SetAsLastSibling();
		}
	}

	/// <summary>
	/// The overlay image blocks input while bClickOnceButton records the same state for code that
	/// checks the flag.
	/// </summary>
	public void PreventDoubleClick(bool _enable)
	{
		Image_DoubleClickPrevent.gameObject.SetActive(_enable);
		bClickOnceButton = _enable;
	}

	protected override void onStartDismiss()
	{
		base.onStartDismiss();
		Button_One.SetEnable(false);
		Button_Ten.SetEnable(false);
	}

	/// <summary>
	/// Returns the HUD to the restaurant view, null-checking each link as onEndedBringIn does.
	/// </summary>
	protected override void onEndedDismiss()
	{
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
		{
			Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Restaurant;
		}
		
		base.onEndedDismiss();
		Button_AnimationGacha.gameObject.SetActive(false);
		
		isOpened = false;
		// Detaches the scroll list listener and hides the list until the next bring-in.
		m_GachaScrollRect.RemoveSelectedListener(onSelectedContents);
		m_GachaScrollRect.m_scrollrect.gameObject.SetActive(false);

		SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
		Single.Table.UpdateGachaAlarm();	
		Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(3);
	}

	/// <summary>
	/// Routes a confirm by draw type and by the m_Warning value set when the warning opened.
	/// DEFAULT sends the draw request, a shortage opens the matching shop tab, and other warnings
	/// only close the panel. The ten-draw switch has no BLACK_GACHA_LACK case, so that value does
	/// nothing there.
	/// </summary>
	void onConfirmButton(BaseEvent _event)
	{
		if (_event.GetEventType() == "confirm")
		{
			uint eggID = m_selectedItemInfo.EggID;
			
			switch(m_ClickType)
			{
			case ClickType.ONE:
				if (SelectServerSetting.m_ShowLog)
				{
					Debug.Log("Confirm ONE");
				}

				switch (m_Warning)
				{
				case Warning.DEFAULT:
					TempTotalGoods.GoodsType = (int)TempTypeOne;
					if(TempTypeOne == CGoodsType.Ruby) {
						Single.Audio.PlayFX("ef_ui_04", false, string.Empty);
					}
					TempTotalGoods.Resource = TempPriceOne;
					Panel_Warning.Dismiss();
					Single.GameScene.RequestServing(false);
					Single.UIGlobal.OpenLoadingPanel();
					StartCoroutine(CheckRequestSetGacha2OneOpen(eggID,
					                                            TempTicketID,
					                                            TempTotalGoods,
					                                            m_selectedItemInfo.OneAbleType));
					break;
					
				case Warning.BLACK_GACHA_LACK:
					Panel_Warning.Dismiss();
					break;
					
				case Warning.GACHA_POINT_LACK:
					Panel_Warning.Dismiss();
					Single.UIPanel.OpenShopPanel(CShopMenuTabType.Point);
					break;
					
				case Warning.RUBY_LACK:
					Panel_Warning.Dismiss();
					Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);
					break;
					
				case Warning.PECORI_MEDAL_LACK:
					Panel_Warning.Dismiss();
					break;
				}
				break;
				
			case ClickType.TEN :
				if (SelectServerSetting.m_ShowLog)
				{
					Debug.Log("Confirm TEN");
				}

				switch (m_Warning)
				{
				case Warning.DEFAULT:
					if(TempTypeTen == CGoodsType.Ruby) {
						Single.Audio.PlayFX("ef_ui_04", false, string.Empty);
					}
					TempTotalGoods.GoodsType = (int)TempTypeTen;
					TempTotalGoods.Resource = TempPriceTen;
					Panel_Warning.Dismiss();
					StartCoroutine(CheckRequestSetGacha2TenOpen(eggID,
					                                            TempTotalGoods,
					                                            m_selectedItemInfo.TenAbleType));
					break;
					
				case Warning.GACHA_POINT_LACK:
					Panel_Warning.Dismiss();
					Single.UIPanel.OpenShopPanel(CShopMenuTabType.Point);
					break;
					
				case Warning.RUBY_LACK:
					Panel_Warning.Dismiss();
					Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);
					break;
					
				case Warning.PECORI_MEDAL_LACK:
					Panel_Warning.Dismiss();
					break;
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Acts only for Button_Skip while neither the skip lock nor bSkipBackTen is set. It detaches
	/// itself so one tap skips once, and UnLockSkip later releases the lock.
	/// </summary>
	void SkipTen(BaseEvent _event)
	{
		var target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (target == Button_Skip && !bLockClickAfterSkip && !bSkipBackTen)
		{
			Button_Skip.RemoveEventListener(BaseEvent.SELECTED, SkipTen);
			bSkipTenBtn = true;
			bLockClickAfterSkip = true;
			StartCoroutine(UnLockSkip());
			// Setting both counts to 10 sends SkipGacha's TEN case into the RepeatCount >= 10
			// branch, which shows all ten results at once.
			m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].RepeatCount = 10;
			m_dicSpineUI[SPINE_UI_TYPE.EGG][0].RepeatCount = 10;

			for(int i = 0 ; i < 10 ; ++i) {
				m_dicSpineUI[SPINE_UI_TYPE.EGG][i].m_graphic.AnimationState.ClearTracks();
				m_dicSpineUI[SPINE_UI_TYPE.EGG][i].m_graphic.gameObject.SetActive(false);
			}
			Button_Skip.gameObject.SetActive(false);
			SkipGacha();
		}
	}

	/// <summary>
	/// Applies only when the selected egg's one-draw type is Ticket. If TempTicketID matches a
	/// ticket the user holds at least one of, the cost is zeroed and that ticket's flag is set.
	/// Otherwise the goods the caller assigned stay as they are. For example, ID 3020000 with a
	/// BlackGachaTicket count of 2 gives goods 0 and 0 and sets bBlackGachaTicket; with a count of
	/// 0, nothing changes.
	/// </summary>
	public static void CheckTicketUse()
	{
		if(m_selectedItemInfo.OneAbleType == Gacha2OneAbleType.Ticket) {
			if(TempTicketID == 3010000 && Single.User.GachaTicket > 0) {
				TempTotalGoods.GoodsType = 0;
				TempTotalGoods.Resource = 0;
				bGachaTicket = true;
			}
		
			if(TempTicketID == 3020000 && Single.User.BlackGachaTicket > 0) {
				TempTotalGoods.GoodsType = 0;
				TempTotalGoods.Resource = 0;
				bBlackGachaTicket = true;
			}
		}
	}
}
