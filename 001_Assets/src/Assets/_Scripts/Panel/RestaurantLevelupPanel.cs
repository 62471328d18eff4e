/*
 * Plays a restaurant level-up presentation and chains the follow-up windows. On enable it blocks
 * the capture panel's RestaurantLevelUp close check, starts the left and right Spine intros and
 * fades in the background. When the left intro ends, the centre skeleton plays and the UI scales
 * open. In the Restaurant scene a capture popup is also offered after 0.5 s. SetCurLevel followed
 * by SetLevelupInfo fills the texts from the level table. Closing releases the capture panel, runs
 * OnPanelEventCallback, deactivates the object and then may show an OK window and a new-gacha
 * notice.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class RestaurantLevelupPanel : CKMonoBehaviour, IBringIn, IDismiss
{
	private const string m_AniNameAction = "fl_action";
	private const string m_AniNameLoop = "fl_loop";

	public GameObject m_ObjUI;
	public Button m_CloseButton;

	public Text m_TextLevel;
	public Image m_ImageIcon;
	public Text m_TextDescription;

	public Image m_ImageIcon2;
	public Text m_TextDescription2;

	public Spine.Unity.SkeletonGraphic m_SkeletonGraphic;
	public Spine.Unity.SkeletonGraphic m_SkeletonGraphicLeft;
	public Spine.Unity.SkeletonGraphic m_SkeletonGraphicRight;
	public Image m_ImageBackground;

	public Sprite[] m_SpriteIcon;

	private bool m_enableClose = false;
	/// <summary>
	/// ID given to the open scale tweens started in CompleteAnimationLeft and showUI;
	/// closePleasureCapturePanel passes it to LeanTween.cancel.
	/// </summary>
	private const int TWEEN_ID_OPEN = 369369;

	private int m_CurLevel;

	public void BringIn(System.Action onClose = null)
	{

	}

	public void Dismiss()
	{

	}

	void Awake()
	{
		// The UI starts collapsed, and the three skeletons are initialized here so their
		// AnimationState exists before OnEnable subscribes to it.
		m_ObjUI.transform.localScale = new Vector3(0f, 0f, 1f);
		m_SkeletonGraphicLeft.Initialize (true);
		m_SkeletonGraphicRight.Initialize (true);
		m_SkeletonGraphic.Initialize (true);
	}

	public Action OnPanelEventCallback;
	
	public void SetCurLevel(int level)
	{
		m_CurLevel = level;
	}

	public int GetCurLevel()
	{
		return m_CurLevel;
	}

	/// <summary>
	/// Reads the level row for m_CurLevel, so SetCurLevel must come first. Each description string
	/// goes through two StringUtility helpers: one returns the display text, the other a texture
	/// index where -1 means no icon. Indexes are 1-based, so 3 picks m_SpriteIcon[2].
	/// </summary>
	public void SetLevelupInfo()
	{
		LevelDataInfo LevelUpInfoData = Single.Table.GetLevelDataInfo((uint)m_CurLevel);
		m_TextLevel.text = string.Format("{0}",m_CurLevel);
		var temp1 = StringUtility.GetStringExceptRestaurantLevelupParam(Single.Table.GetString (LevelUpInfoData.StringIndex));
		m_TextDescription.text = temp1;
		var texIndex1 = StringUtility.GetTextureIndexOfRestaurantLevelupPanel (Single.Table.GetString (LevelUpInfoData.StringIndex));
		if (texIndex1 != -1) {
			m_ImageIcon.gameObject.SetActive (true);
			m_ImageIcon.sprite = m_SpriteIcon[texIndex1-1];
		} else {
			m_ImageIcon.gameObject.SetActive (false);
		}

		if (LevelUpInfoData.StringIndex2 == 0) {		//☆レベルアップ説明が何もなければ空欄で表示
			m_ImageIcon2.gameObject.SetActive (false);
			m_TextDescription2.text = string.Empty;
		}else{
			m_ImageIcon2.gameObject.SetActive (true);
			var temp2 = StringUtility.GetStringExceptRestaurantLevelupParam(Single.Table.GetString (LevelUpInfoData.StringIndex2));
			m_TextDescription2.text = temp2;
			var texIndex2 = StringUtility.GetTextureIndexOfRestaurantLevelupPanel (Single.Table.GetString (LevelUpInfoData.StringIndex2));	
			// If the second string yields no icon, its text is still shown and only the icon is
			// hidden.
			if (texIndex2 != -1) {
				m_ImageIcon2.sprite = m_SpriteIcon[texIndex2-1];
			} else {
				m_ImageIcon2.gameObject.SetActive (false);
			}
		}
	}

	void OnEnable()
	{

		PleasureCapturePanel pc = Single.UIPanel.Get<PleasureCapturePanel>();
		// Holds the capture panel's RestaurantLevelUp close check at false while this panel shows;
		// closePleasureCapturePanel sets it back to true.
		pc.SetCheckClose (PleasureCapturePanel.CHECK_CLOSE.RestaurantLevelUp, false);

		// The UI has zero width and full height until an open tween scales it to 1.
		m_ObjUI.transform.localScale = new Vector3(0f,1f,1f);
		m_enableClose = true;

		m_ImageBackground.color = new Color(0f,0f,0f,0f);

		m_SkeletonGraphic.gameObject.SetActive (false);


		// Both intro handlers unsubscribe on their first completion, so each intro chains to its
		// action animation once per enable.
		m_SkeletonGraphicLeft.AnimationState.Complete += CompleteAnimationLeft;
		m_SkeletonGraphicLeft.AnimationState.SetAnimation(0, "fl_start_left", false);

		m_SkeletonGraphicRight.AnimationState.Complete += CompleteAnimationRight;
		m_SkeletonGraphicRight.AnimationState.SetAnimation(0, "fl_start_right", false);

		// Fades the background from transparent to 200/255 black over 1.66 s.
		LeanTween.value(m_ImageBackground.gameObject, ( Color c ) => {
			m_ImageBackground.color = c; }, new Color( 0f, 0f, 0f, 0f ) ,new Color( 0f, 0f, 0f, 200f/255f ) ,1.66f);

	}

	/// <summary>
	/// When the left intro ends, the left side switches to its action and the centre skeleton
	/// appears and plays the action animation, which CompleteAnimation turns into the loop. The UI
	/// then scales open with a back ease over 0.3 s. In the Restaurant scene a sound plays and
	/// showUI is scheduled 0.5 s later.
	/// </summary>
	void CompleteAnimationLeft(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		m_SkeletonGraphicLeft.AnimationState.Complete -= CompleteAnimationLeft;
		m_SkeletonGraphicLeft.AnimationState.SetAnimation(0, "fl_action_left", false);
		m_SkeletonGraphic.gameObject.SetActive (true);
		m_SkeletonGraphic.AnimationState.Complete += CompleteAnimation;
		m_SkeletonGraphic.AnimationState.SetAnimation(0, m_AniNameAction, false);

		if (Single.Scene.GetCurrentScene () == eSceneType.Restaurant) {
			Single.Audio.PlayFX ("ef_ui_05");
		}

		LeanTween.scale(m_ObjUI, new Vector3(1f, 1f, 1f), 0.3f).setId(TWEEN_ID_OPEN).setEase(LeanTweenType.easeOutBack).setOnComplete(OnEventLevelUpPanel);

		if (Single.Scene.GetCurrentScene () == eSceneType.Restaurant) {
			Invoke ("showUI", 0.5f);
		}
	}

	void CompleteAnimationRight(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		m_SkeletonGraphicRight.AnimationState.Complete -= CompleteAnimationRight;
		m_SkeletonGraphicRight.AnimationState.SetAnimation(0, "fl_action_right", false);
	}

	/// <summary>
	/// The capture popup opens only if the panel exists, is not already open and screen capture is
	/// not disabled. Its CONFIRM and UPDATE events go to onEventPleasureCapture.
	/// </summary>
	void showUI()
	{
		PleasureCapturePanel pc = Single.UIPanel.Get<PleasureCapturePanel>();

		if (pc != null && pc.IsOpened () == false && SelectServerSetting.m_DisableCaptureScreen.Equals(false)) {
			Single.UIPanel.OpenPopup<PleasureCapturePanel> ((PleasureCapturePanel w) => {
				w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.LevelUp_Restaurant;
				w.AddEventListener (ComponentEventName.CONFIRM, onEventPleasureCapture);
				w.AddEventListener (ComponentEventName.UPDATE, onEventPleasureCapture);
			});
		}

		LeanTween.scale (m_ObjUI, new Vector3 (1f, 1f, 1f), 0.3f).setId (TWEEN_ID_OPEN).setEase (LeanTweenType.easeOutBack).setOnComplete (OnEventLevelUpPanel);
	}

	void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		m_SkeletonGraphic.AnimationState.Complete -= CompleteAnimation;
		m_SkeletonGraphic.AnimationState.SetAnimation(0, m_AniNameLoop, true);
	}


	public void onCloseButton()
	{
		m_enableClose = false;
		closePleasureCapturePanel ();

		if (m_ObjUI != null) {
			LeanTween.scale (m_ObjUI, new Vector3 (0f, 0f, 1f), 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(onEndedClose);
		}
	}


	/// <summary>
	/// Cancels a pending showUI, restores the capture panel's close check, and if that panel is
	/// open, removes both listeners and dismisses it. It runs both when closing starts and after
	/// the close tween ends.
	/// </summary>
	void closePleasureCapturePanel()
	{
		if( LeanTween.isTweening(gameObject) ){
			LeanTween.cancel(gameObject, TWEEN_ID_OPEN);
		}

		CancelInvoke ("showUI");

		PleasureCapturePanel pc = Single.UIPanel.Get<PleasureCapturePanel>();

		if (pc != null) {
			pc.SetCheckClose (PleasureCapturePanel.CHECK_CLOSE.RestaurantLevelUp, true);
			if (pc.IsOpened () == true) {
				pc.RemoveEventListener (ComponentEventName.CONFIRM, onEventPleasureCapture);
				pc.RemoveEventListener (ComponentEventName.UPDATE, onEventPleasureCapture);
				pc.Dismiss ();
			}
		}
	}

	/// <summary>
	/// Runs after the close tween. It releases the capture panel and clears the restaurant level-up
	/// flag before the callback and deactivation. When m_CurLevel is 11, an OK window shows first
	/// and the gacha notice follows 0.5 s after it is closed. Otherwise the notice check follows
	/// after 0.5 s.
	/// </summary>
	void onEndedClose()
	{
		closePleasureCapturePanel ();


		if (Single.Scene.GetCurrentScene () == eSceneType.Restaurant && Single.UIRestaurant != null) {
			Single.UIRestaurant.SetShowLevelup (false);
		}

		if (OnPanelEventCallback != null) {
			OnPanelEventCallback ();
		}


		SetActive (false);

		ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>() as ChallengePanel;
		if (challengePanel != null) 
		{
			challengePanel.CheckSendMail();
		}

		if (m_CurLevel == 11) {
			Single.UIPanel.OpenOkWindow (Single.Table.GetString (3030039), () => {
				Single.Coroutine.WaitTime(() => {
					OpenNewGachaNoticeWindow ();
				}, 0.5f);
			});
		} else {
			Single.Coroutine.WaitTime (() => {
				OpenNewGachaNoticeWindow ();
			}, 0.5f);
		}
	}

	void OpenNewGachaNoticeWindow()
	{
		// Nothing shows unless the table reports a new gacha. In the Restaurant scene the main
		// menu's bottom-left alarm animations also play.
		if (Single.Table.IsNewGacha () == false) {
			return;
		}

		Single.UIPanel.OpenOkWindow2 (Single.Table.GetString(8010029));
		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant) {
			Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAllAlarmAnimation ();
		}
	}

	void OnEventLevelUpPanel()
	{
	}

	void onEventPleasureCapture(BaseEvent _event)
	{
		// Removes this handler for the received event type from the sender, so CONFIRM and UPDATE
		// are each handled once per subscription made in showUI.
		IEventDispatcher dispatcher = _event.GetTarget() as IEventDispatcher;
		if (dispatcher != null)
			dispatcher.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

		switch (_event.GetEventType())
		{
		case ComponentEventName.CONFIRM:
		{
			m_enableClose = false;
		}
		break;
		case ComponentEventName.UPDATE:
		{
			// With a captured texture, the capture panel is disabled and its pleasure type is
			// passed to TwitterPostPanel, which opens with a CLOSE listener. Without one, only a
			// warning is logged.
			if( ScreenCaptureTool.Instance.CapturedTexture2D != null ){
				// Pleasure Capture開く
				Single.UIPanel.Get<PleasureCapturePanel> ().SetEnable(false);
				Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
				Single.UIPanel.Get<TwitterPostPanel>().AddEventListener(ComponentEventName.CLOSE, onCloseTwitterPostPanel);
				Single.UIPanel.OpenPopup<TwitterPostPanel>();
			} else {
				if (SelectServerSetting.m_ShowLog) {Debug.LogWarning("Captured failed from <" + name + ">");}
				m_enableClose = true;
			}
		}
		break;
		}
	}

	/// <summary>
	/// Once the post panel closes, the listener is removed and the capture panel is enabled again.
	/// </summary>
	void onCloseTwitterPostPanel(BaseEvent _event)
	{
		Single.UIPanel.Get<TwitterPostPanel> ().RemoveEventListener (ComponentEventName.CLOSE, onCloseTwitterPostPanel);
		Single.UIPanel.Get<PleasureCapturePanel> ().SetEnable(true);
		m_enableClose = true;
	}
}
