/*
 * Shows the result panel for a completed head-hunting purchase, driven by a coroutine state
 * machine that runs Entrance, then Stamping, then Exit. Entrance fades in the backdrop, slides the
 * panel down and starts the stamp animation. Stamping snaps everything to its final layout, plays
 * the stamp action and may open a capture popup. Exit waits for a screen tap to dismiss this panel
 * and the capture panel. InitializeWaiterObject fills the waiter visuals and skill rows from
 * tables, and the capture "update" event can open a post panel whose close event restores this
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Xml.Serialization;
using Cook2.Framework;
using Cook2.Framework.UI;
using Cook2.Lib;
using Cook2.Town;

/// <summary>
/// Widgets for one skill row; go is switched on only when the row has a skill to show.
/// </summary>
[System.Serializable]
public class WaiterSkillInfo
{
	public GameObject go;
	public Image Icon;
	public Text Name;
	public Text Level;
}

public class HeadHuntingPurchaseCompletePanel : IWindowView
{
	public enum State
	{
		None,
		Entrance,
		Stamping,
		Exit,
	}

	[System.Serializable]
	public class StateMachine : CoroutineStateMachine<State> {}

	public class State_Entrance : ICoroutineState<HeadHuntingPurchaseCompletePanel>
	{
		/// <summary>
		/// Both tweens use this duration, so the backdrop and the panel slide finish together.
		/// </summary>
		float entranceTime = 0.396f;
		public override void OnEnter()
		{
			Single.Audio.PlayFX("ef_ui_43_1");

			// Tapping to skip works only after 0.2 s; taps before that do nothing.
			Single.Coroutine.WaitTime(() =>
			{
				self.ScreenButton.onClick.AddListener(OnClick);
			}, 0.2f);

			TweenBackground();
			TweenPanel();

			PlayStartStamping();

			// Clears the HeadHunting close-check on the capture panel for as long as this panel
			// runs; the tap in Exit sets it back to true.
			var _view = Single.UIPanel.Get<PleasureCapturePanel>();
			_view.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.HeadHunting, false);
		}

		void TweenBackground()
		{
			// Alpha goes linearly from 0 to 200/255 (about 0.78).
			self.BackgroundImage.color = new Color(0f, 0f, 0f, 0f);
			LeanTween.value(self.BackgroundImage.gameObject, (Color c) =>
			{
				self.BackgroundImage.color = c;
			}, new Color(0f, 0f, 0f, 0f), new Color(0f, 0f, 0f, 200f/255f), entranceTime).setEase(LeanTweenType.linear);
		}

		void TweenPanel()
		{
			// The panel starts 720 units above its resting place and slides to local Y 0.
			self.window.panel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 720f);
			LeanTween.moveLocalY(self.window.panel.gameObject, 0f, entranceTime).setEase(LeanTweenType.linear);
		}

		void PlayStartStamping()
		{
			self.Stamp.SetVisible(true);

			// Whether the fl_start animation finishes or the skip tap comes first, the skip
			// listener is removed and Stamping runs.
			self.Stamp.PlayAnimation("fl_start", null, () =>
			{
				self.ScreenButton.onClick.RemoveListener(OnClick);
				self.stateMachine.Run(State.Stamping);
			});
		}

		/// <summary>
		/// Skip: stops both tweens and the stamp animation mid-way; Stamping then sets the final
		/// values directly.
		/// </summary>
		void OnClick(CKButton button)
		{
			LeanTween.cancel(self.BackgroundImage.gameObject);
			LeanTween.cancel(self.window.panel.gameObject);
			self.Stamp.Cancel();

			self.ScreenButton.onClick.RemoveListener(OnClick);
			self.stateMachine.Run(State.Stamping);
		}
	}

	public class State_Stamping : ICoroutineState<HeadHuntingPurchaseCompletePanel>
	{
		public override void OnEnter()
		{
			Single.Audio.PlayFX("ef_ui_43_2");

			// Final values are assigned outright because Entrance may have been cut short
			// mid-tween.
			self.BackgroundImage.color = new Color( 0f, 0f, 0f, 200f/255f);
			self.window.panel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
			self.Brand.SetVisible(true);
			self.Stamp.SetVisible(true);
			self.Waiter.PlayAnimation("fl_joy", null, null, true);

			self.Stamp.PlayAnimation("fl_action", null, () =>
			{
				// The capture popup opens only when capture is not disabled; Exit runs in both
				// cases once fl_action ends.
				if(!SelectServerSetting.m_DisableCaptureScreen)
				{
					Single.UIPanel.OpenPopup<PleasureCapturePanel>((w) =>
					{
						w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Waiter;
						w.AddEventListener("confirm", self.onEventPleasureCapture);
						w.AddEventListener("update", self.onEventPleasureCapture);
					});
				}
				self.stateMachine.Run(State.Exit);
			});
		}
	}

	public class State_Exit : ICoroutineState<HeadHuntingPurchaseCompletePanel>
	{
		public override void OnEnter()
		{
			// Exit only arms the screen button; the panel stays open until it is tapped.
			self.ScreenButton.onClick.AddListener(OnClick);
		}

		void OnClick(CKButton button)
		{
			self.ScreenButton.onClick.RemoveListener(OnClick);
			self.Dismiss();

			// Closes the capture panel too and sets its HeadHunting close-check back to true.
			PleasureCapturePanel _view = Single.UIPanel.Get<PleasureCapturePanel>();
			_view.RemoveEventListener("confirm", self.onEventPleasureCapture);
			_view.RemoveEventListener("update", self.onEventPleasureCapture);
			_view.Dismiss();
			_view.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.HeadHunting, true);
		}
	}

	public CKButton ScreenButton;          // 스크린버튼

	/// <summary>
	/// Not assigned in the inspector; OnInitialize takes it from ScreenButton's Image.
	/// </summary>
	Image BackgroundImage;
	public Text Title;							// 타이틀 (유인성공/유인실패)
	public Text WaiterName;						// 웨이터 영입 이름
	public WaiterSkillInfo[] SkillInfo;	// 웨이터 스킬 정보
	public Image Genius;						// 천재 표시 이미지	
	public Image Brand;							// 도장 이미지
	public SpineUI Waiter;
	public SpineUI Stamp;

	[HideInInspector]
	public StateMachine stateMachine;

	protected override void OnInitialize()
	{
		base.OnInitialize();

		BackgroundImage = ScreenButton.GetComponent<Image>();

		if(Stamp != null)
		{
			Stamp.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_waiter_contract"), 0.01f);
			
			if(Stamp.graphic != null)
			{
				Stamp.graphic.raycastTarget = false;
			}
		}

		// The machine is registered here but sits at None until OnOpen runs Entrance.
		stateMachine.Initialize(this);
		stateMachine.Register(State.Entrance, new State_Entrance());
		stateMachine.Register(State.Stamping, new State_Stamping());
		stateMachine.Register(State.Exit, new State_Exit());
		stateMachine.current = State.None;
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		CKSingleton<AudioManager>.Instance.PlayFX("ef_ui_06");

		Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(Waiter.graphic, 0.01f, Waiter.transform.localPosition.x, Waiter.transform.localPosition.y));
		Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(Stamp.graphic, 0.01f, 0, 0));

		// Brand and Stamp start hidden; the states make them visible.
		Brand.SetVisible(false);
		Stamp.SetVisible(false);

		stateMachine.Run(State.Entrance);
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Removing all listeners also clears any skip or exit handler a state added but never
		// removed.
		stateMachine.Stop();
		ScreenButton.onClick.RemoveAllListeners();
	}

	/// <summary>
	/// If the waiter id has no character info, nothing is changed and the previous contents stay.
	/// </summary>
	public void InitializeWaiterObject(uint waiterId, List<GameProtocol.NWaiterSkillInfo> skillList)
	{
		CCharacterInfo _characterInfo = Single.Table.GetCharacterInfo(waiterId);
		if(_characterInfo == null) return;

		InitializeWaiterSpineObject(_characterInfo.ResourcePath);
		InitializeWaiterData(_characterInfo.NameIndex, _characterInfo.abilityID, skillList);
	}

	void InitializeWaiterSpineObject(string resourcePath)
	{
		Waiter.SetSpineObject(Single.Resource.GetSkeleton(resourcePath), 0.01f);
		Waiter.PlayAnimation("fl_idle", null, null, true);
	}

	void InitializeWaiterData(uint nameStringId, uint abilityId, List<GameProtocol.NWaiterSkillInfo> skillList)
	{
		WaiterData _waiterData = Single.Table.GetWaiterData(abilityId);
		if(_waiterData == null) return;

		WaiterName.text = Single.Table.GetString(nameStringId);

		Genius.gameObject.SetActive(false);
		if(_waiterData.Genius == true)
		{
			Genius.gameObject.SetActive(true);
		}

		// Each row is hidden first and shown only if skillList has an entry at that index with
		// skill data. Skills beyond SkillInfo.Length are ignored. Example: 3 rows and 2 skills
		// leaves row 2 hidden.
		for(int i=0; i<SkillInfo.Length; ++i)
		{
			SkillInfo[i].go.SetActive(false);
			if(i >= skillList.Count) continue;

			WaiterSkillData _waiterSkillData = Single.Table.GetWaiterSkillData(skillList[i].Id );
			if(_waiterSkillData == null) continue;

			SkillInfo[i].go.SetActive(true);
			SkillInfo[i].Icon.sprite = Single.Resource.GetSprite(_waiterSkillData.ResourcePath);
			SkillInfo[i].Name.text = Single.Table.GetString(_waiterSkillData.NameStringId);
			
			// The level label is table string 1010018, then ". ", then the numeric level.
			System.Text.StringBuilder _sb = new System.Text.StringBuilder();
			_sb.Append(Single.Table.GetString(1010018));
			_sb.Append(". ");
			_sb.Append(skillList[i].Level.ToString());
			SkillInfo[i].Level.text = _sb.ToString();
		}
	}

	void onEventPleasureCapture(BaseEvent _event)
	{
		// The handler unsubscribes itself from the event type that fired, so confirm and update
		// each arrive at most once per registration.
		var _dispatcher = _event.GetTarget() as IEventDispatcher;
		if(_dispatcher != null)
		{
			_dispatcher.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
		}

		var _evenType = _event.GetEventType();
		if(_evenType != null)
		{
 			// Only "update" does work; "confirm" just unsubscribes.
 			switch(_evenType)
			{
				case "update":
				{
					// With a captured texture, the capture panel is disabled and the post panel
					// opens with the same pleasure type; without one, this panel is made visible
					// again.
					if(ScreenCaptureTool.Instance.CapturedTexture2D != null)
					{
						Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);

						Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
						Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
						Single.UIPanel.OpenPopup<TwitterPostPanel>();
					}
					else
					{
						if(SelectServerSetting.m_ShowLog)
						{
							Debug.LogWarning("Captured failed from <" + name + ">");
						}
						SetVisible(true);
					}
				}
				break;
			}
		}
	}

 	/// <summary>
 	/// Reverses the "update" branch: it unsubscribes, re-enables the capture panel and shows this
 	/// panel.
 	/// </summary>
 	void onCloseTwitterPostPanel(BaseEvent _event)
	{
		Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
		Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);

		SetVisible(true);
	}
}
