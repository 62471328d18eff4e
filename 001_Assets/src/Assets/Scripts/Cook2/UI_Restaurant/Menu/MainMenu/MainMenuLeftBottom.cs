/*
 * Runs a quick menu whose seven content buttons fly out from one shared point and fold back, plus
 * bouncing marks that flag pending items. initialize records where each button was placed in the
 * editor as its open target and collapses every button to zero. Open and Close tween between those
 * points, and the Invoke-scheduled onCompleteOpen and onCompleteClose set m_isOpened, add or
 * remove the "selected" listeners and enable or disable the buttons. Only one of Button_Open and
 * Button_Close is active at a time, and each tapped toggle gets its listener back when the
 * opposite transition finishes. While open, CheckLimitContent locks and labels content that is not
 * available, and the menu closes itself after 30 seconds.
 */
using UnityEngine;
using GameProtocol;
using UnityEngine.UI;
using Cook2;
using Cook2Network;

public class MainMenuLeftBottom : BaseUIObject
{
    /// <summary>
    /// Length in seconds of the fly-out tween. The same value delays onCompleteOpen, so m_isOpened
    /// stays false and button taps are not wired until the buttons have landed.
    /// </summary>
    const float TIME_BY_OPEN = 0.35f;
    /// <summary>
    /// Length of the fold-back tween and of the background slot fade in both Open and Close. It
    /// also delays onCompleteClose.
    /// </summary>
    const float TIME_BY_CLOSE = 0.132f;

    /// <summary>
    /// All seven buttons collapse to their parent's local origin and start each fly-out from there.
    /// </summary>
    Vector2 POSITION_BY_CLOSE = Vector2.zero;

    /// <summary>
    /// Open targets, filled once in initialize from the buttons' editor positions. They are still
    /// zero until initialize has run.
    /// </summary>
    Vector2 COMPOSITION_POSITION_BY_OPEN;
    Vector2 GACHA_POSITION_BY_OPEN;
    Vector2 CHALLENGE_POSITION_BY_OPEN;
    Vector2 QUEST_POSITION_BY_OPEN;
    Vector2 EVENT_POSITION_BY_OPEN;
    Vector2 GUEST_POSITION_BY_OPEN;
    Vector2 CHALLENGEBOARD_POSITION_BY_OPEN;


    /// <summary>
    /// Resting local Y of each alarm mark. The bounce loop moves a mark between 61 (51 + 10) and 41
    /// (51 - 10).
    /// </summary>
    float OriginLocalPosition = 51f;

	readonly Vector2 DOTS_Y_SIZE = new Vector2(44f, 150f);
	readonly Vector2 DOTS_POSITION_CLOSE = new Vector2(44f, 45f);
	readonly float DOTS_WIDTH = 11f;

	// button
    public BaseUIButton Button_Composition      = null;
    public BaseUIButton Button_Gacha            = null;
    public BaseUIButton Button_Challenge        = null;
    public BaseUIButton Button_Quest            = null;
    public BaseUIButton Button_EventHunter      = null;
    public BaseUIButton Button_GuestBook		= null;
    public BaseUIButton Button_ChallengeBoard	= null;
    public BaseUIButton Button_LandscapeBGSlot  = null;
    public BaseUIButton Button_PortraitBGSlot   = null;
    public BaseUIButton Button_Open             = null;
    public BaseUIButton Button_Close            = null;

    /// <summary>
    /// Indices 0 to 3 are used directly. 1 is friend help, 2 is a new quest, 3 is a new gacha, and
    /// 0 lights whenever any of those three does. The list needs at least four entries or
    /// StopAnimation throws.
    /// </summary>
    public Image[] Image_MarkList;

    /// <summary>
    /// Becomes true only in onCompleteOpen and false only in onCompleteClose. During either tween
    /// it still holds the old state, so Open and Close called mid-animation do nothing.
    /// </summary>
    public bool m_isOpened = false;

	/// <summary>
	/// Lock overlays that CheckLimitContent shows over a button whose content is not yet available.
	/// </summary>
	public GameObject m_AcademyDisable = null;
	public GameObject m_GachaDisable = null;
	public GameObject m_ChallengeDisable = null;
	public GameObject m_EventDisable = null;
	public GameObject m_QuestDisable = null;
	public GameObject m_GuestBookDisable = null;
	public GameObject m_ChallengeBoardDisable = null;

	/// <summary>
	/// Labels on the lock overlays. CheckLimitContent writes a table string, "LV n", or empty text
	/// here.
	/// </summary>
	public Text m_TextAcademyDisable = null;
	public Text m_TextGachaDisable = null;
	public Text m_TextChallengeDisable = null;
	public Text m_TextEventDisable = null;
	public Text m_TextQuestDisable = null;
	public Text m_TextGuestBookDisable = null;
	public Text m_TextChallengeBoardDisable = null;

    /// <summary>
    /// Resets the open flag and syncs the alarm marks before Start runs, so the marks reflect the
    /// user's state from the first frame.
    /// </summary>
    public override void Awake()
    {
        base.Awake ();

        m_isOpened = false;

        PlayAllAlarmAnimation();
    }

    /// <summary>
    /// initialize must run before Open, because Open tweens toward the positions initialize
    /// captures. Called in the other order, every button would tween from zero to zero. As a result
    /// the menu starts out open.
    /// </summary>
    public override void Start ()
    {
        base.Start ();

		initialize();
		Open();
    }

    /// <summary>
    /// Stops all four marks first, so a mark whose condition no longer holds ends up hidden, then
    /// restarts the ones that apply. For example, with only a new quest, marks 0 and 2 bounce and
    /// marks 1 and 3 stay hidden. Mark 0 may be requested up to three times; PlayAnimation ignores
    /// the repeats.
    /// </summary>
    public void PlayAllAlarmAnimation()
    {
        StopAnimation(0); 
        StopAnimation(1); 
        StopAnimation(2); 
        StopAnimation(3); 

        // The friend mark needs both the help flag and the Friend content being Possible. A locked
        // feature never shows a mark.
        if(Single.User.IsHelpFriend == true &&
           Single.User.IsPossibleContent(Cook2Network.LimitType.Friend) == Cook2.LimitContentReturn.Possible)
        {
            PlayAnimation(0); 
            PlayAnimation(1); 
        }

        if(Single.User.IsNewQuest == true &&
            Single.User.IsPossibleContent(Cook2Network.LimitType.Quest) == Cook2.LimitContentReturn.Possible)
        {
            PlayAnimation(0); 
            PlayAnimation(2); 
        }

        if(Single.Table.IsNewGacha() == true)
        {
            PlayAnimation(0); 
            PlayAnimation(3); 
        }
    }

    /// <summary>
    /// The index must be inside Image_MarkList, because this method indexes the list before any
    /// bounds check.
    /// </summary>
    public void PlayAnimation(int index)
    {
        // If a tween is already on this mark, the bounce loop is already running. Returning here
        // keeps a second loop from being stacked on top.
        if(LeanTween.isTweening(Image_MarkList[index].gameObject))
            return;

        Image_MarkList[index].gameObject.SetActive(true);
        OnStartJumpAnimation(index);
    }

    /// <summary>
    /// First half of an endless bounce. After a 0.5 s delay the mark rises to OriginLocalPosition +
    /// 10 over 0.3 s, then hands the same boxed index to OnStartLandingAnimation. The int is passed
    /// through LeanTween's object parameter, so it is unboxed here.
    /// </summary>
    void OnStartJumpAnimation(object _value)
    {
        int index = (int)_value;
        if(Image_MarkList != null && index < Image_MarkList.Length)
            LeanTween.moveLocalY( Image_MarkList[ index ].gameObject, OriginLocalPosition + 10f, 0.3f ).setEase( LeanTweenType.easeOutQuad ).setDelay( 0.5f ).setOnComplete( OnStartLandingAnimation, _value );
    }

    /// <summary>
    /// Second half of the loop. The mark falls to OriginLocalPosition - 10 over 0.55 s with a
    /// bounce ease, then calls OnStartJumpAnimation again. One full cycle takes 0.5 + 0.3 + 0.55 =
    /// 1.35 s and repeats until StopAnimation cancels it.
    /// </summary>
    void OnStartLandingAnimation(object _value)
    {
        int index = (int)_value;
        if(Image_MarkList != null && index < Image_MarkList.Length)
            LeanTween.moveLocalY( Image_MarkList[ index ].gameObject, OriginLocalPosition - 10f, 0.55f ).setEase( LeanTweenType.easeOutBounce ).setOnComplete( OnStartJumpAnimation, _value );
    }

    /// <summary>
    /// Hides the mark and cancels its tweens, which ends the jump/land loop. The mark keeps
    /// whatever Y it had reached, and the next PlayAnimation tweens on from there.
    /// </summary>
    public void StopAnimation(int index)
    {
        Image_MarkList[index].gameObject.SetActive(false);
        LeanTween.cancel(Image_MarkList[ index ].gameObject);
    }



    /// <summary>
    /// Covers only the seven content buttons. Open, Close and the background slots are controlled
    /// through SetActive elsewhere.
    /// </summary>
    public override void SetEnable (bool _enable)
    {
        base.SetEnable (_enable);

        Button_Composition     .SetEnable(_enable);
        Button_Gacha           .SetEnable(_enable);
        Button_Challenge       .SetEnable(_enable);
        Button_Quest           .SetEnable(_enable);
        Button_EventHunter     .SetEnable(_enable);
        Button_GuestBook       .SetEnable(_enable);
        Button_ChallengeBoard  .SetEnable(_enable);
    }

    /// <summary>
    /// Shows or hides only the seven content buttons, the same set that SetEnable covers.
    /// </summary>
    public override void SetVisible (bool _visible)
    {
        Button_Composition.gameObject   .SetActive(_visible);
        Button_Gacha.gameObject         .SetActive(_visible);
        Button_Challenge.gameObject     .SetActive(_visible);
        Button_Quest.gameObject         .SetActive(_visible);
        Button_EventHunter.gameObject   .SetActive(_visible);
        Button_GuestBook.gameObject     .SetActive(_visible);
        Button_ChallengeBoard.gameObject.SetActive(_visible);
    }

    /// <summary>
    /// Returns false whenever the menu is hidden. Otherwise the Open and Close toggles are always
    /// tested, and the other buttons are tested only once m_isOpened is true. The chain stops at
    /// the first hit.
    /// </summary>
    public override bool IsIntersect (Vector2 _touchPosByCanvas)
    {
        bool result = false;

        if(IsVisible())
        {
            result = (Button_Open.IsIntersect(_touchPosByCanvas) || Button_Close.IsIntersect(_touchPosByCanvas));
            if(m_isOpened && result.Equals(false))
            {
                result = Button_Composition.IsIntersect(_touchPosByCanvas);
                if(result.Equals(false))
                {
                    result = Button_Gacha.IsIntersect(_touchPosByCanvas);
                    if(result.Equals(false))
                    {
                        result = Button_Challenge.IsIntersect(_touchPosByCanvas);
                        if(result.Equals(false))
                        {
                            result = Button_Quest.IsIntersect(_touchPosByCanvas);
                            if(result.Equals(false))
                            {
                                result = Button_EventHunter.IsIntersect(_touchPosByCanvas);
                                if(result.Equals(false))
                                {
                                    result = Button_LandscapeBGSlot.IsIntersect(_touchPosByCanvas);
                                }
                            }
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Captures each button's editor-placed local position as its open target (the Vector2
    /// conversion drops z), then stacks all buttons on POSITION_BY_CLOSE. It runs once, from Start.
    /// </summary>
    void initialize()
    {
        GACHA_POSITION_BY_OPEN = Button_Gacha.transform.localPosition;
        CHALLENGE_POSITION_BY_OPEN = Button_Challenge.transform.localPosition;
        COMPOSITION_POSITION_BY_OPEN = Button_Composition.transform.localPosition;
        QUEST_POSITION_BY_OPEN = Button_Quest.transform.localPosition;
        EVENT_POSITION_BY_OPEN = Button_EventHunter.transform.localPosition;
        GUEST_POSITION_BY_OPEN = Button_GuestBook.transform.localPosition;
        CHALLENGEBOARD_POSITION_BY_OPEN = Button_ChallengeBoard.transform.localPosition;

        // Collapsing must happen after the capture above, or the open targets would all read zero.
        Button_Challenge.transform.localPosition = POSITION_BY_CLOSE;
        Button_Composition.transform.localPosition = POSITION_BY_CLOSE;
        Button_Gacha.transform.localPosition = POSITION_BY_CLOSE;
        Button_Quest.transform.localPosition = POSITION_BY_CLOSE;
        Button_EventHunter.transform.localPosition = POSITION_BY_CLOSE;
        Button_GuestBook.transform.localPosition = POSITION_BY_CLOSE;
        Button_ChallengeBoard.transform.localPosition = POSITION_BY_CLOSE;

        // Buttons start collapsed, hidden and unclickable until Open is called.
        SetEnable(false);
        SetVisible(false);
        
        // This listener is the entry point for user-driven opening. OnOpenMenuCallback removes it
        // on use, and onCompleteClose adds it back.
        Button_Open.AddEventListener("selected", OnOpenMenuCallback);


        // Moving the toggle to the end of its sibling list draws it above the collapsed buttons,
        // which share its origin.
        Button_Open.transform.SetAsLastSibling();

        Button_Close.gameObject.SetActive(false);
    }

    /// <summary>
    /// Starts the fly-out. The m_isOpened guard makes repeat calls during the tween no-ops, since
    /// the flag only flips in onCompleteOpen. bOpenFinish_MenuBottom marks the open as in progress
    /// and blocks OnOpenMenuCallback until onCompleteOpen clears it.
    /// </summary>
    public void Open()
    {
        if(m_isOpened == false)
        {
            Single.User.bOpenFinish_MenuBottom = true;

            Button_LandscapeBGSlot.gameObject.SetActive(true);
            Button_PortraitBGSlot.gameObject.SetActive(true);
            Single.Coroutine.StartCoroutine(CKUtil.AlphaBGShaded(Button_LandscapeBGSlot.GetComponent<Image>(), TIME_BY_CLOSE, 150f, null, false));
            Single.Coroutine.StartCoroutine(CKUtil.AlphaBGShaded(Button_PortraitBGSlot.GetComponent<Image>(), TIME_BY_CLOSE, 150f, null, false));

            // The Close toggle goes to the end of its sibling list so it draws on top once it is
            // activated below.
            Button_Close.transform.SetAsLastSibling();

            if(Single.UIRestaurant.IsOpenedCookMenu() == true)
            {
                Single.UIRestaurant.CloseCookMenu();
            }

            // Buttons become visible for the fly-out. CheckLimitContent then re-enables the
            // unlocked ones, but no "selected" listeners exist until onCompleteOpen, so taps
            // during the tween dispatch nothing.
            SetEnable(false);
            SetVisible(true);

            Button_Close.gameObject.SetActive(true);
            // "opened" is dispatched at the start of the tween. The separate "open" event follows
            // in onCompleteOpen once the buttons have arrived.
            DispatchEvent(new BaseEvent("opened", Button_Open.gameObject));
            Button_Open.gameObject.SetActive(false);

            // Each tween is keyed to its button's GameObject, so Close can cancel it with
            // LeanTween.cancel on the same object. The easeOutBack curve overshoots the target
            // slightly before settling.
            LeanTween.value(Button_Challenge.gameObject, POSITION_BY_CLOSE, 
                CHALLENGE_POSITION_BY_OPEN, TIME_BY_OPEN)
                .setEase(LeanTweenType.easeOutBack)
                .setOnUpdateVector2(onUpdateChallenge);

            LeanTween.value(Button_Composition.gameObject, POSITION_BY_CLOSE, 
                COMPOSITION_POSITION_BY_OPEN, TIME_BY_OPEN)
                .setEase(LeanTweenType.easeOutBack)
                .setOnUpdateVector2(onUpdateComposition);

            LeanTween.value(Button_Gacha.gameObject, POSITION_BY_CLOSE, 
                GACHA_POSITION_BY_OPEN, TIME_BY_OPEN)
                .setEase(LeanTweenType.easeOutBack)
                .setOnUpdateVector2(onUpdateGacha);

            LeanTween.value(Button_Quest.gameObject, POSITION_BY_CLOSE,
                QUEST_POSITION_BY_OPEN, TIME_BY_OPEN)
                .setEase(LeanTweenType.easeOutBack)
                .setOnUpdateVector2(onUpdateQuest)
                .setOnComplete(onOpenQuest);

            LeanTween.value(Button_EventHunter.gameObject, POSITION_BY_CLOSE,
               EVENT_POSITION_BY_OPEN, TIME_BY_OPEN)
               .setEase(LeanTweenType.easeOutBack)
               .setOnUpdateVector2(onUpdateEvent);


            LeanTween.value(Button_GuestBook.gameObject, POSITION_BY_CLOSE,
                GUEST_POSITION_BY_OPEN, TIME_BY_OPEN)
                .setEase(LeanTweenType.easeOutBack)
                .setOnUpdateVector2(onUpdateGuestBook);

            LeanTween.value(Button_ChallengeBoard.gameObject, POSITION_BY_CLOSE,
                CHALLENGEBOARD_POSITION_BY_OPEN, TIME_BY_OPEN)
                .setEase(LeanTweenType.easeOutBack)
                .setOnUpdateVector2(onUpdateChallengeBoard);

			// Invoke finds the method by its name string. Renaming onCompleteOpen would silently
			// stop the open from ever completing.
			Invoke("onCompleteOpen", TIME_BY_OPEN);

            CheckLimitContent();

            // Cancelling first keeps repeated opens from stacking several 30-second timers. Only
            // the newest countdown survives.
            CancelInvoke("CloseAuto");
            Invoke("CloseAuto", 30f);


            // Closing the main menu here keeps it and this menu from being open at once.
            Single.UIRestaurant.Indicator_MainUI.Menu_Main.Close(true);
        }
    }

    /// <summary>
    /// Timer target for the 30-second auto close that Invoke reaches by name. It goes through
    /// Close, so its guards apply.
    /// </summary>
    private void CloseAuto()
    {
        Close();
    }

    /// <summary>
    /// Folds the buttons back. This does nothing unless the open has fully completed. Listeners
    /// come off first and the tweens run linearly over TIME_BY_CLOSE, after which onCompleteClose
    /// resets the state.
    /// </summary>
    public void Close()
    {
        if(m_isOpened == true)
        {
            // HideClose is handed to both slot coroutines. Deactivating the slots a second time
            // has no further effect.
            Single.Coroutine.StartCoroutine(CKUtil.AlphaBGShaded(Button_LandscapeBGSlot.GetComponent<Image>(), TIME_BY_CLOSE, 150f, HideClose, true));
            Single.Coroutine.StartCoroutine(CKUtil.AlphaBGShaded(Button_PortraitBGSlot.GetComponent<Image>(), TIME_BY_CLOSE, 150f, HideClose, true));

            Button_Open.transform.SetAsLastSibling();

            // Drops any tween still attached to a button so it cannot fight the fold-back tween
            // below for the same localPosition.
            LeanTween.cancel(Button_Challenge.gameObject);
            LeanTween.cancel(Button_Composition.gameObject);
            LeanTween.cancel(Button_Gacha.gameObject);
            LeanTween.cancel(Button_Quest.gameObject);
            LeanTween.cancel(Button_EventHunter.gameObject);
            LeanTween.cancel(Button_GuestBook.gameObject);
            LeanTween.cancel(Button_ChallengeBoard.gameObject);

            // Disabled at once so nothing can be pressed while the buttons retract.
            SetEnable(false);

            Button_Open.gameObject.SetActive(true);
            DispatchEvent(new BaseEvent("close", Button_Close.gameObject));
            Button_Close.gameObject.SetActive(false);

			// Removed before the fold-back so a tap on a retreating button dispatches nothing.
			// onCompleteOpen adds these back on the next open.
			Button_Challenge.RemoveEventListener("selected", onSelectedButton);
			Button_Composition.RemoveEventListener("selected", onSelectedButton);
			Button_Gacha.RemoveEventListener("selected", onSelectedButton);
			Button_Quest.RemoveEventListener("selected", onSelectedButton);
			Button_EventHunter.RemoveEventListener("selected", onSelectedButton);
            Button_GuestBook.RemoveEventListener("selected", onSelectedButton);
            Button_ChallengeBoard.RemoveEventListener("selected", onSelectedButton);

            // Each close tween starts from the stored open target, not from the button's current
            // position.
            LeanTween.value(Button_Challenge.gameObject, CHALLENGE_POSITION_BY_OPEN, POSITION_BY_CLOSE, TIME_BY_CLOSE)
                .setEase(LeanTweenType.linear)
                .setOnUpdateVector2(onUpdateChallenge);

			LeanTween.value(Button_Composition.gameObject, COMPOSITION_POSITION_BY_OPEN, POSITION_BY_CLOSE, TIME_BY_CLOSE)
				.setEase(LeanTweenType.linear)
				.setOnUpdateVector2(onUpdateComposition);

			LeanTween.value(Button_Gacha.gameObject, GACHA_POSITION_BY_OPEN, POSITION_BY_CLOSE, TIME_BY_CLOSE)
				.setEase(LeanTweenType.linear)
				.setOnUpdateVector2(onUpdateGacha);

			LeanTween.value(Button_Quest.gameObject, QUEST_POSITION_BY_OPEN, POSITION_BY_CLOSE, TIME_BY_CLOSE)
				.setEase(LeanTweenType.linear)
				.setOnUpdateVector2(onUpdateQuest)
				.setOnComplete(onCloseQuest);

			LeanTween.value(Button_EventHunter.gameObject, EVENT_POSITION_BY_OPEN, POSITION_BY_CLOSE, TIME_BY_CLOSE)
				.setEase(LeanTweenType.linear)
				.setOnUpdateVector2(onUpdateEvent);

			LeanTween.value(Button_GuestBook.gameObject, GUEST_POSITION_BY_OPEN, POSITION_BY_CLOSE, TIME_BY_CLOSE)
				.setEase(LeanTweenType.linear)
				.setOnUpdateVector2(onUpdateGuestBook);

            LeanTween.value(Button_ChallengeBoard.gameObject, CHALLENGEBOARD_POSITION_BY_OPEN, POSITION_BY_CLOSE, TIME_BY_CLOSE)
                .setEase(LeanTweenType.linear)
                .setOnUpdateVector2(onUpdateChallengeBoard);

			// Invoke looks the method up by name. onCompleteClose is what clears m_isOpened and
			// re-arms Button_Open.
			Invoke("onCompleteClose", TIME_BY_CLOSE);

            // A manual close also cancels the pending auto close, so it cannot fire into a later
            // open.
            CancelInvoke("CloseAuto");
        }
    }

	void onOpenQuest()
	{

	}

	void onCloseQuest()
	{
	}

    public bool IsOpened()
    {
        return m_isOpened;
    }


    /// <summary>
    /// LeanTween supplies an x/y pair. The button's existing z is read back each frame so the tween
    /// never changes depth. The six handlers below do the same for their own buttons.
    /// </summary>
    void onUpdateChallenge(Vector2 _value)
    {
        Vector3 position = new Vector3(_value.x, _value.y, Button_Challenge.transform.localPosition.z);
        Button_Challenge.transform.localPosition = position;
    }

    void onUpdateComposition(Vector2 _value)
    {
        Vector3 position = new Vector3(_value.x, _value.y, Button_Composition.transform.localPosition.z);
        Button_Composition.transform.localPosition = position;
    }

    void onUpdateGacha(Vector2 _value)
    {
        Vector3 position = new Vector3(_value.x, _value.y, Button_Gacha.transform.localPosition.z);
        Button_Gacha.transform.localPosition = position;
    }

    void onUpdateQuest(Vector2 _value)
    {
        Vector3 position = new Vector3(_value.x, _value.y, Button_Quest.transform.localPosition.z);
        Button_Quest.transform.localPosition = position;
    }

    void onUpdateEvent(Vector2 _value)
    {
        Vector3 position = new Vector3(_value.x, _value.y, Button_EventHunter.transform.localPosition.z);
        Button_EventHunter.transform.localPosition = position;
    }

    void onUpdateGuestBook(Vector2 _value)
    {
        Vector3 position = new Vector3(_value.x, _value.y, Button_GuestBook.transform.localPosition.z);
        Button_GuestBook.transform.localPosition = position;
    }

    void onUpdateChallengeBoard(Vector2 _value)
    {
        Vector3 position = new Vector3(_value.x, _value.y, Button_ChallengeBoard.transform.localPosition.z);
        Button_ChallengeBoard.transform.localPosition = position;
    }

    /// <summary>
    /// Runs TIME_BY_OPEN after Open. It sets the open flag, wires the taps, and finally lets
    /// OnOpenMenuCallback accept input again through bOpenFinish_MenuBottom.
    /// </summary>
    void onCompleteOpen()
    {
        m_isOpened = true;

        // Every content button shares one handler, which tells them apart by the event target.
        Button_Challenge     .AddEventListener("selected", onSelectedButton);
        Button_Composition   .AddEventListener("selected", onSelectedButton);
        Button_Gacha         .AddEventListener("selected", onSelectedButton);
        Button_Quest         .AddEventListener("selected", onSelectedButton);
        Button_EventHunter   .AddEventListener("selected", onSelectedButton);
        Button_GuestBook     .AddEventListener("selected", onSelectedButton);
        Button_ChallengeBoard.AddEventListener("selected", onSelectedButton);

        // This listener is removed again in OnCloseMenuCallback, the only place that consumes it.
        Button_Close    .gameObject.SetActive(true);
        Button_Close    .AddEventListener("selected", OnCloseMenuCallback);

        // Enables all seven buttons. CheckLimitContent below must run afterwards to re-lock the
        // ones whose content is unavailable.
        SetEnable(true);
        SetVisible(true);

        DispatchEvent(new BaseEvent("open", gameObject));

        CheckLimitContent();

        Single.User.bOpenFinish_MenuBottom = false;
    }

    /// <summary>
    /// Runs TIME_BY_CLOSE after Close. It clears the open flag, so Open and Close are accepted
    /// again, and restores the Open toggle with its listener.
    /// </summary>
    void onCompleteClose()
    {
        m_isOpened = false;

        // "confirm" marks the end of the fold-back, while "close" was dispatched when the
        // fold-back began.
        DispatchEvent(new BaseEvent("confirm", this));

        Button_Open.gameObject.SetActive(true);

        Button_Open.AddEventListener("selected", OnOpenMenuCallback);

        SetEnable(false);
        SetVisible(false);
    }

    /// <summary>
    /// Handles a tap on any content button. It first closes the guide, cook and distribution menus,
    /// then picks an event type only when that content is Possible, and dispatches a GameEvent
    /// under that type. If the content is locked, the type stays empty and nothing is dispatched,
    /// but the other menus have already been closed.
    /// </summary>
    void onSelectedButton(BaseEvent _event)
    {
        // When this mode constant is on, every content tap is ignored before any menu is touched.
        if(Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE)
        {
            if(SelectServerSetting.m_ShowLog)
                Debug.Log("Pecori Mode");
            return;
        }

        if(Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
        {
            Single.UIGlobal.m_pGlobalCanvas.m_GuideInfo.Close();
        }

        if(Single.UIRestaurant.IsOpenedCookMenu() == true)
        {
            Single.UIRestaurant.CloseCookMenu();
        }

        Single.UIRestaurant.CloseDistributionMenu();
		// The event target is expected to be a GameObject carrying a DispatcherObject, which is
		// then compared by reference against each button field.
		DispatcherObject target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if(target != null)
		{
            string eventType = string.Empty;

            // Called for any button tap that gets this far, before the branch checks whether the
            // content is available.
            Single.UIRestaurant.Menu_Chef.SetPreventChefMode();

			if(target == Button_Challenge)
			{
				if(Single.User.IsPossibleContent(LimitType.Challenge) == LimitContentReturn.Possible)
				{
					eventType = "main menu challenge";
                    if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
                    {
                        GAManager.Instance.LogMenu("Quick Menu : Challenge Menu");
                    }
				}
            }
            else if (target == Button_Composition)
            {
				if(Single.User.IsPossibleContent(LimitType.InAcademy) == LimitContentReturn.Possible)
				{
	                eventType = "main menu composition";
	                if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
	                {
	                    GAManager.Instance.LogMenu("Quick Menu : Academy Menu");
	                }
				}
            }
            else if (target == Button_Gacha)
            {
				if(Single.User.IsPossibleContent(LimitType.Gacha) == LimitContentReturn.Possible)
				{
	                eventType = "main menu gacha";
	                if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
	                {
	                    GAManager.Instance.LogMenu("Quick Menu : Gacha Menu");
	                }
				}
            }
            else if (target == Button_Quest)
            {
                if(Single.User.IsPossibleContent(LimitType.Quest) == LimitContentReturn.Possible)
                {
					eventType = "main quest";

                    // The quest mark stays if another new quest is still pending. It is only
                    // stopped once the user flag is cleared.
                    if(Single.User.IsNewQuest == false)
                        StopAnimation(2);

                    if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
                    {
                        GAManager.Instance.LogMenu("Quick Menu : Quest Menu");
                    }
                }
            }
			else if (target == Button_EventHunter)
			{
                // The event button sets no eventType. It opens the event panel itself through
                // ClickEventBtn, so no GameEvent is dispatched for it.
                if(Single.User.IsPossibleContent(LimitType.RankingEvent) == LimitContentReturn.Possible)
				{
	                ClickEventBtn ();

	                if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
	                {
	                    GAManager.Instance.LogMenu("Quick Menu : Event Menu");
	                }
				}
			} 
            else if (target == Button_GuestBook)
            {
                if(Single.User.IsPossibleContent(LimitType.GuestBook) == LimitContentReturn.Possible)
                {
                    eventType = "main menu guestbook";
                    if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
                    {
                        GAManager.Instance.LogMenu("Quick Menu : Guestbook Menu");
                    }
                }
            }
            else if (target == Button_ChallengeBoard)
            {
                if(Single.User.IsPossibleContent(LimitType.ChallengeBoard) == LimitContentReturn.Possible)
                {
                    eventType = "main menu challengeboard";
                    if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
                    {
                        GAManager.Instance.LogMenu("Quick Menu : ChallengeBoard Menu");
                    }
                }
            }

            // An empty type means the content was locked or the target matched none of the seven
            // buttons.
            if(eventType != string.Empty)
            {
                DispatchEvent(new GameEvent(eventType, gameObject));
            }
        }
    }

    /// <summary>
    /// Opens the event panel on the tab for the first ranking entry whose window contains the
    /// current server time. _pecori lets a caller override the tab index afterwards. If no entry is
    /// active, the index stays 0, SetRankingType is not called, and the panel still opens.
    /// </summary>
    public void ClickEventBtn(bool _pecori = false, int _index = 0)
    {
		if(Single.User.IsPossibleContent(LimitType.RankingEvent) != LimitContentReturn.Possible)
			return;

        // Default tab. It is also the index used for Sales, which sets no index of its own.
        Single.UIPanel.Get<EventPanel>().m_Current_Index = 0;
        int i;

        for (i = 0; i < Single.User.m_pRankingData.Count; i++)
        {
            // Both bounds are inclusive, so an entry whose EndDateTicks equals now still counts.
            // Entries outside the window fall through to continue.
            if( (Single.User.m_pRankingData[i].StartDateTicks <= ServerTime.Now.Ticks &&
                Single.User.m_pRankingData[i].EndDateTicks >= ServerTime.Now.Ticks) )
            {
            }
            else continue;
            switch (Single.User.m_pRankingData[i].RankingType)
            {
                case RankingType.Sales:
                    Single.UIRestaurant.SetRankingType(RankingType.Sales);
                    // Setting i to Count ends the for loop after this pass. A plain break here
                    // only leaves the switch.
                    i = Single.User.m_pRankingData.Count;
                    break;
                case RankingType.Collection:
                    // Tabs by size type are Quantity 0, MaxSize 1 and TotalSize 2. For example, an
                    // active Collection entry with MaxSize selects tab 1. A size type not listed
                    // leaves i alone, so the search moves on to the next entry.
                    switch (Single.User.m_pRankingData[i].RankingSizeType)
                    {
                        case RankingSizeType.Quantity:
                            Single.UIPanel.Get<EventPanel>().m_Current_Index = 0;
                            Single.UIRestaurant.SetRankingType(RankingType.Collection);

                            i = Single.User.m_pRankingData.Count;
                            break;
                        case RankingSizeType.MaxSize:
                            Single.UIPanel.Get<EventPanel>().m_Current_Index = 1;
                            Single.UIRestaurant.SetRankingType(RankingType.Collection);

                            i = Single.User.m_pRankingData.Count;
                            break;
                        case RankingSizeType.TotalSize:
                            Single.UIPanel.Get<EventPanel>().m_Current_Index = 2;
                            Single.UIRestaurant.SetRankingType(RankingType.Collection);

                            i = Single.User.m_pRankingData.Count;
                            break;
                    }
                    break;
                case RankingType.Challenge:
                    Single.UIPanel.Get<EventPanel>().m_Current_Index = 0;
                    Single.UIRestaurant.SetRankingType(RankingType.Challenge);

                    i = Single.User.m_pRankingData.Count;
                    break;
                case RankingType.Delivery:
                    Single.UIPanel.Get<EventPanel>().m_Current_Index = 3;
                    Single.UIRestaurant.SetRankingType(RankingType.Delivery);

                    i = Single.User.m_pRankingData.Count;
                    break;
            }
        }
			
        // Applied after the search, so the caller's index wins over the one picked from the
        // ranking data.
        if (_pecori)
            Single.UIPanel.Get<EventPanel>().m_Current_Index = _index;

        Single.UIPanel.OpenPanel<EventPanel>();
    }

    /// <summary>
    /// User tap on the Open toggle. It is ignored for multi-touch, while an open is still
    /// finishing, while the profile panel is open, in TakeAPicture layer mode, or when the target
    /// is another button.
    /// </summary>
    void OnOpenMenuCallback(BaseEvent _event)
    {
        if(Input.touchCount > 1 || Single.User.bOpenFinish_MenuBottom)
            return;

        if(Single.UIPanel.m_OpenProfilePanel == true)
            return;

        DispatcherObject target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(target != Button_Open || LayerManager.Instance.GetLayerMode().Equals(LayerModeType.TakeAPicture))
            return;
        
        // The listener is removed before Open so repeated taps cannot re-enter. onCompleteClose
        // adds it back.
        Button_Open.RemoveEventListener ("selected", OnOpenMenuCallback);

        Open();
		// Mark 0 stays if a friend-help or new-quest flag is still set. Otherwise it is stopped
		// once the menu is opened.
		if(Single.User.IsHelpFriend == false && Single.User.IsNewQuest == false)
        {
            StopAnimation(0);
        }

        if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
        {
            GAManager.Instance.LogScreen( "Open Quick Menu" );
        }
    }
    
    /// <summary>
    /// User tap on the Close toggle. It removes its own listener so it fires once per open, and
    /// onCompleteOpen restores it.
    /// </summary>
    void OnCloseMenuCallback(BaseEvent _event)
    {
        DispatcherObject target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(target != Button_Close)
            return;
        
        Button_Close.RemoveEventListener ("selected", OnCloseMenuCallback);

        Close();
        if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
        {
            GAManager.Instance.LogScreen( "Close Quick Menu" );
        }
    }

    /// <summary>
    /// Hides both background slots once their fade in Close has been handed this callback.
    /// </summary>
    void HideClose()
    {
        Button_LandscapeBGSlot.gameObject.SetActive(false);
        Button_PortraitBGSlot.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs the same check for each of the seven contents. Possible hides the overlay and enables
    /// the button. Any other result shows the overlay and disables the button. LimitDate shows
    /// table string 1010144, and other results show "LV n" when the limit info belongs to this
    /// content, or else empty text. For example, a locked gacha with a matching info and LimitLevel
    /// 12 reads "LV 12".
    /// </summary>
    public void CheckLimitContent()
    {
		LimitContentReturn result;
		
		result = Single.User.IsPossibleContent(LimitType.Challenge);
		if(result == LimitContentReturn.Possible)
		{
			m_ChallengeDisable.SetActive(false);
			Button_Challenge.SetEnable(true);
		}
		else
		{
			m_ChallengeDisable.SetActive(true);
			Button_Challenge.SetEnable(false);

			if(result == LimitContentReturn.LimitDate)
			{
				m_TextChallengeDisable.text = Single.Table.GetString(1010144);	// 준비중인 컨텐츠 입니다.
			}
			else
			{
				// The info's ContentType is matched against this content's own LimitContentIndex.
				// On a mismatch the label is cleared instead of showing another content's level.
				NLimitInfo info = Single.User.GetLimitContentInfo(LimitType.Challenge);
				if(info.ContentType == (int)LimitContentIndex.Challenge)
				{
					m_TextChallengeDisable.text = "LV " + info.LimitLevel;
				}
				else
				{
					m_TextChallengeDisable.text = string.Empty;
				}
			}
		}
		
		result = Single.User.IsPossibleContent(LimitType.Gacha);
		if(result == LimitContentReturn.Possible)
		{
			m_GachaDisable.SetActive(false);
			Button_Gacha.SetEnable(true);
		}
		else
		{
			m_GachaDisable.SetActive(true);
			Button_Gacha.SetEnable(false);

			if(result == LimitContentReturn.LimitDate)
			{
				m_TextGachaDisable.text = Single.Table.GetString(1010144);	// 준비중인 컨텐츠 입니다.
			}
			else
			{
				NLimitInfo info = Single.User.GetLimitContentInfo(LimitType.Gacha);
				if(info.ContentType == (int)LimitContentIndex.Gacha)
				{
					m_TextGachaDisable.text = "LV " + info.LimitLevel;
				}
				else
				{
					m_TextGachaDisable.text = string.Empty;
				}
			}
		}

		result = Single.User.IsPossibleContent(LimitType.InAcademy);
		if(result == LimitContentReturn.Possible)
		{
			m_AcademyDisable.SetActive(false);
			Button_Composition.SetEnable(true);
		}
		else
		{
			m_AcademyDisable.SetActive(true);
			Button_Composition.SetEnable(false);
			
			if(result == LimitContentReturn.LimitDate)
			{
				m_TextAcademyDisable.text = Single.Table.GetString(1010144);	// 준비중인 컨텐츠 입니다.
			}
			else
			{
				NLimitInfo info = Single.User.GetLimitContentInfo(LimitType.InAcademy);
				if(info.ContentType == (int)LimitContentIndex.InAcademy)
				{
					m_TextAcademyDisable.text = "LV " + info.LimitLevel;
				}
				else
				{
					m_TextAcademyDisable.text = string.Empty;
				}
			}
		}

		result = Single.User.IsPossibleContent(LimitType.RankingEvent);
		if(result == LimitContentReturn.Possible)
		{
			m_EventDisable.SetActive(false);
			Button_EventHunter.SetEnable(true);
		}
		else
		{
			m_EventDisable.SetActive(true);
			Button_EventHunter.SetEnable(false);
			
			if(result == LimitContentReturn.LimitDate)
			{
				m_TextEventDisable.text = Single.Table.GetString(1010144);	// 준비중인 컨텐츠 입니다.
			}
			else
			{
				// The event button is matched against LimitContentIndex.Ranking, not an index
				// named after RankingEvent.
				NLimitInfo info = Single.User.GetLimitContentInfo(LimitType.RankingEvent);
				if(info.ContentType == (int)LimitContentIndex.Ranking)
				{
					m_TextEventDisable.text = "LV " + info.LimitLevel;
				}
				else
				{
					m_TextEventDisable.text = string.Empty;
				}
			}
		}

		result = Single.User.IsPossibleContent(LimitType.Quest);
		if(result == LimitContentReturn.Possible)
		{
			m_QuestDisable.SetActive(false);
			Button_Quest.SetEnable(true);
		}
		else
		{
			m_QuestDisable.SetActive(true);
			Button_Quest.SetEnable(false);
			
			if(result == LimitContentReturn.LimitDate)
			{
				m_TextQuestDisable.text = Single.Table.GetString(1010144);	// 준비중인 컨텐츠 입니다.
			}
			else
			{
				NLimitInfo info = Single.User.GetLimitContentInfo(LimitType.Quest);
				if(info.ContentType == (int)LimitContentIndex.Quest)
				{
					m_TextQuestDisable.text = "LV " + info.LimitLevel;
				}
				else
				{
					m_TextQuestDisable.text = string.Empty;
				}
			}
		}

        result = Single.User.IsPossibleContent(LimitType.GuestBook);
        if(result == LimitContentReturn.Possible)
        {
            m_GuestBookDisable.SetActive(false);
            Button_GuestBook.SetEnable(true);
        }
        else
        {
            m_GuestBookDisable.SetActive(true);
            Button_GuestBook.SetEnable(false);
            
            if(result == LimitContentReturn.LimitDate)
            {
                m_TextGuestBookDisable.text = Single.Table.GetString(1010144);	// 준비중인 컨텐츠 입니다.
            }
            else
            {
                NLimitInfo info = Single.User.GetLimitContentInfo(LimitType.GuestBook);
                if(info.ContentType == (int)LimitContentIndex.GuestBook)
                {
                    m_TextGuestBookDisable.text = "LV " + info.LimitLevel;
                }
                else
                {
                    m_TextGuestBookDisable.text = string.Empty;
                }
            }
        }

        result = Single.User.IsPossibleContent(LimitType.ChallengeBoard);
        if(result == LimitContentReturn.Possible)
        {
            m_ChallengeBoardDisable.SetActive(false);
            Button_ChallengeBoard.SetEnable(true);
        }
        else
        {
            m_ChallengeBoardDisable.SetActive(true);
            Button_ChallengeBoard.SetEnable(false);
            
            if(result == LimitContentReturn.LimitDate)
            {
                m_TextChallengeBoardDisable.text = Single.Table.GetString(1010144);	// 준비중인 컨텐츠 입니다.
            }
            else
            {
                NLimitInfo info = Single.User.GetLimitContentInfo(LimitType.ChallengeBoard);
                // ChallengeBoard is matched against LimitContentIndex.NewChallengeBoard.
                if(info.ContentType == (int)LimitContentIndex.NewChallengeBoard)
                {
                    m_TextChallengeBoardDisable.text = "LV " + info.LimitLevel;
                }
                else
                {
                    m_TextChallengeBoardDisable.text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Tap handler for the academy lock overlay. LimitDate gets message 1010146, and any other
    /// result gets 1010145. The four handlers below work the same way for their own contents.
    /// </summary>
    public void OnClickAcademyDisable()
    {
        if(Single.User.IsPossibleContent(LimitType.InAcademy) == LimitContentReturn.LimitDate)
        {
            Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);	// [C40000]준비기간입니다.
        }
        else
        {
            Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);	// [C40000]해금되어있지 않습니다.
        }
    }

    public void OnClickGachaDisable()
    {
        if(Single.User.IsPossibleContent(LimitType.Gacha) == LimitContentReturn.LimitDate)
        {
            Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);	// [C40000]준비기간입니다.
        }
        else
        {
            Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);	// [C40000]해금되어있지 않습니다.
        }
    }

    public void OnClickEventDisable()
    {
        if(Single.User.IsPossibleContent(LimitType.RankingEvent) == LimitContentReturn.LimitDate)
        {
            Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);	// [C40000]준비기간입니다.
        }
        else
        {
            Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);	// [C40000]해금되어있지 않습니다.
        }
    }

    public void OnClickQuestDisable()
    {
        if(Single.User.IsPossibleContent(LimitType.Quest) == LimitContentReturn.LimitDate)
        {
            Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);	// [C40000]준비기간입니다.
        }
        else
        {
            Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);	// [C40000]해금되어있지 않습니다.
        }
    }

    public void OnClickChallengeDisable()
    {
        if(Single.User.IsPossibleContent(LimitType.Challenge) == LimitContentReturn.LimitDate)
        {
            Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);	// [C40000]준비기간입니다.
        }
        else
        {
            Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);	// [C40000]해금되어있지 않습니다.
        }
    }

    /// <summary>
    /// Both fields start at 3.0, so the first Update while open runs CheckLimitContent at once.
    /// After that it reruns every 3 seconds.
    /// </summary>
    float m_MaxTime = 3.0f;
    float m_CurTime = 3.0f;
    /// <summary>
    /// Rechecks content locks periodically while the menu is open, but not while visiting a friend.
    /// The counter keeps its value across closes.
    /// </summary>
    void Update()
    {
        if(m_isOpened == true && Single.User.IsVisitFriend() == false)
        {
            m_CurTime += Time.deltaTime;
            // Resetting to 0 instead of subtracting m_MaxTime drops any time overshoot, so checks
            // run at least 3 s apart.
            if(m_CurTime >= m_MaxTime)
            {
                m_CurTime = 0.0f;
                CheckLimitContent();
            }
        }
    }

    /// <summary>
    /// Returns false while the menu is not fully open. Otherwise it checks whether the
    /// EventSystem's currently selected object carries one of the listed buttons of this menu.
    /// </summary>
    public bool CheckUIHit()
    {
        if(false == m_isOpened)
            return false;

        // currentSelectedGameObject can be null, and then no hit is reported.
        GameObject target = Single.UIRestaurant.m_EventSystem.currentSelectedGameObject;

        bool bHit = false;
        if(target)
        {
            BaseUIButton button = target.GetComponent<BaseUIButton>();
            if(button)
            {
                if(Button_Close == button)
                {
                    bHit = true;
                }
                else if(Button_Open == button)
                {
                    bHit = true;
                }
                else if(Button_EventHunter == button)
                {
                    bHit = true;
                }
                else if(Button_LandscapeBGSlot == button)
                {
                    bHit = true;
                }
                else if(Button_PortraitBGSlot == button)
                {
                    bHit = true;
                }
                else if(Button_Quest == button)
                {
                    bHit = true;
                }
                else if(Button_Gacha == button)
                {
                    bHit = true;
                }
                else if(Button_Composition == button)
                {
                    bHit = true;
                }
            }
        }

        return bHit;
    }
}
