/*
 * Animates a tutorial quick menu whose seven shortcut buttons spring out from the local origin to
 * their editor-placed positions on open and slide back to the origin on close. During each
 * animation two background images fade and an open/close button pair swaps. Start records each
 * button's resting position and subscribes to the tutorial main menu, so that the main menu
 * opening closes this menu and its closing reopens it. Destroy removes those listeners and has to
 * be called by the owner. OpenMenu and CloseMenu share the State field, so a repeated call in the
 * same direction returns at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Tutorial_QuickMenu : Cook2.MVC.IView
{
    /// <summary>
    /// Records which direction the menu last moved. It stays None until the first OpenMenu or
    /// CloseMenu, so either call runs its full animation the first time.
    /// </summary>
    public enum STATE
    {
        None,
        Open,
        Close,
    }
    
    /// <summary>
    /// Open tweens run for 0.35 s with easeOutBack. TIME_BY_CLOSE (0.132 s) drives the close tweens
    /// and both background fades in either direction.
    /// </summary>
    private const float TIME_BY_OPEN = 0.35f;
    private const float TIME_BY_CLOSE = 0.132f;
    
    public Button AcademyButton;
    public Button ChallengeButton;
    public Button QuestButton;
    public Button GachaButton;
    public Button EventButton;
    public Button GuestBookButton;
    public Button ChallengeBoardButton;
    public Image LandscapeBackground;
    public Image PortraitBackground;

    public Button OpenButton;
    public Button CloseButton;

    /// <summary>
    /// Resting local positions captured in Start. They are the targets of the open tweens and the
    /// start points of the close tweens, so OpenMenu and CloseMenu rely on Start having run first.
    /// </summary>
    private Vector2 AcademyOrigPosition;
    private Vector2 ChallengeOrigPosition;
    private Vector2 QuestOrigPosition;
    private Vector2 GachaOrigPosition;
    private Vector2 EventOrigPosition;
    private Vector2 GuestBookOrigPosition;
    private Vector2 ChallengeBoardPosition;

    private STATE State = STATE.None;

    public override void Start()
    {
        AcademyOrigPosition = AcademyButton.transform.localPosition;
        ChallengeOrigPosition = ChallengeButton.transform.localPosition;
        QuestOrigPosition = QuestButton.transform.localPosition;
        GachaOrigPosition = GachaButton.transform.localPosition;
        EventOrigPosition = EventButton.transform.localPosition;
        GuestBookOrigPosition = GuestBookButton.transform.localPosition;
        ChallengeBoardPosition = ChallengeBoardButton.transform.localPosition;

        Single.UITutorial.MainMenu.onOpend.AddListener(OnOpenMainMenu);
        Single.UITutorial.MainMenu.onClosed.AddListener(OnCloseMainMenu);        
    }
    
    public void Destroy()
    {
        Single.UITutorial.MainMenu.onOpend.RemoveListener(OnOpenMainMenu);
        Single.UITutorial.MainMenu.onClosed.RemoveListener(OnCloseMainMenu);
    }

    /// <summary>
    /// Toggles only the seven shortcut buttons. The backgrounds and the Open/Close buttons are
    /// handled separately in OpenMenu and CloseMenu.
    /// </summary>
    public override void SetVisible(bool visible)
    {
        AcademyButton.SetVisible(visible);
        ChallengeButton.SetVisible(visible);
        QuestButton.SetVisible(visible);
        GachaButton.SetVisible(visible);
        EventButton.SetVisible(visible);
        GuestBookButton.SetVisible(visible);
        ChallengeBoardButton.SetVisible(visible);
    }
    
    public void OpenMenu( Action Complete )
    {
        // When the menu is already open the callback still fires, so callers can chain on it, but
        // no animation restarts.
        if( State == STATE.Open )
        {
            if (Complete != null)
                Complete();
            return;
        }

        LandscapeBackground.SetVisible(true);
        PortraitBackground.SetVisible(true);

        // Making CloseButton the last sibling draws it above the other children of its parent
        // before it takes OpenButton's place.
        CloseButton.transform.SetAsLastSibling();
        CloseButton.gameObject.SetActive(true);
        OpenButton.gameObject.SetActive(false);

        SetVisible(true);

        // Alpha
        Single.Coroutine.StartCoroutine(CKUtil.AlphaBGShaded(LandscapeBackground, TIME_BY_CLOSE, 255f, () =>
        {
            LandscapeBackground.SetVisible(true);
        }));
        Single.Coroutine.StartCoroutine(CKUtil.AlphaBGShaded(PortraitBackground, TIME_BY_CLOSE, 255f, () =>
        {
            PortraitBackground.SetVisible(true);
        }));

        // Each button tweens from Vector2.zero, the parent's local origin, to its stored position.
        // easeOutBack overshoots the target slightly before settling, and the update callback
        // writes every intermediate value to localPosition.
        LeanTween.value(
            AcademyButton.gameObject,                           //게임오브젝트
            Vector2.zero,                                       //시작 포지션
            AcademyOrigPosition,                                //종료 포지션
            TIME_BY_OPEN
        ).setEase(LeanTweenType.easeOutBack).setOnUpdateVector2(
            (Vector2 p) => {                                    //이동 명령을 계속 날려주는 애.. 람다식
                AcademyButton.transform.localPosition = p;
            });

        LeanTween.value(ChallengeButton.gameObject, Vector2.zero, ChallengeOrigPosition, TIME_BY_OPEN).setEase(LeanTweenType.easeOutBack).setOnUpdateVector2(
            (Vector2 p) => {
                ChallengeButton.transform.localPosition = p;
            });

        LeanTween.value(QuestButton.gameObject, Vector2.zero, QuestOrigPosition, TIME_BY_OPEN).setEase(LeanTweenType.easeOutBack).setOnUpdateVector2(
            (Vector2 p) => {
                QuestButton.transform.localPosition = p;
            });

        LeanTween.value(GachaButton.gameObject, Vector2.zero, GachaOrigPosition, TIME_BY_OPEN).setEase(LeanTweenType.easeOutBack).setOnUpdateVector2(
            (Vector2 p) =>
            {
                GachaButton.transform.localPosition = p;
            });

        LeanTween.value(EventButton.gameObject, Vector2.zero, EventOrigPosition, TIME_BY_OPEN).setEase(LeanTweenType.easeOutBack).setOnUpdateVector2(
            (Vector2 p) => {
                EventButton.transform.localPosition = p;
            });

        LeanTween.value(GuestBookButton.gameObject, Vector2.zero, GuestBookOrigPosition, TIME_BY_OPEN).setEase(LeanTweenType.easeOutBack).setOnUpdateVector2(
            (Vector2 p) => {
                GuestBookButton.transform.localPosition = p;
            });

        LeanTween.value(ChallengeBoardButton.gameObject, Vector2.zero, ChallengeBoardPosition, TIME_BY_OPEN).setEase(LeanTweenType.easeOutBack).setOnUpdateVector2(
            (Vector2 p) => {
                ChallengeBoardButton.transform.localPosition = p;
            });

        // State and the callback are set as soon as the tweens start, not when they finish, so
        // Complete runs while the buttons are still moving.
        State = STATE.Open;

        if (Complete != null)
            Complete();
    }

    public void CloseMenu( Action Complete )
    {
        if( State == STATE.Close )
        {
            if (Complete != null)
                Complete();
            return;
        }

        // Mirrors the open path: OpenButton goes on top and replaces CloseButton.
        OpenButton.transform.SetAsLastSibling();
        OpenButton.gameObject.SetActive(true);
        CloseButton.gameObject.SetActive(false);

        SetVisible(false);

        // These background fades pass an extra true argument that the open path leaves out. Their
        // completion callbacks hide both images once the coroutine ends.
        Single.Coroutine.StartCoroutine(CKUtil.AlphaBGShaded(LandscapeBackground, TIME_BY_CLOSE, 255f, () =>
        {
            LandscapeBackground.SetVisible(false);
        }, true));
        Single.Coroutine.StartCoroutine(CKUtil.AlphaBGShaded(PortraitBackground, TIME_BY_CLOSE, 255f, () =>
        {
            PortraitBackground.SetVisible(false);
        }, true));

        // Cancelling the tweens on each button first keeps a still-running open animation from
        // writing positions alongside the close tween below.
        LeanTween.cancel(AcademyButton.gameObject);
        LeanTween.cancel(ChallengeButton.gameObject);
        LeanTween.cancel(QuestButton.gameObject);
        LeanTween.cancel(GachaButton.gameObject);
        LeanTween.cancel(EventButton.gameObject);
        LeanTween.cancel(GuestBookButton.gameObject);
        LeanTween.cancel(ChallengeBoardButton.gameObject);

        // Close tweens are linear and start from the stored resting position rather than the
        // current one. A button caught mid-open therefore jumps to its resting spot before sliding
        // back to the origin.
        LeanTween.value(AcademyButton.gameObject, AcademyOrigPosition, Vector2.zero, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnUpdateVector2(
                (Vector2 p) => {
                    AcademyButton.transform.localPosition = p;
                });

        LeanTween.value(ChallengeButton.gameObject, ChallengeOrigPosition, Vector2.zero, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnUpdateVector2(
           (Vector2 p) => {
               ChallengeButton.transform.localPosition = p;
           });

        LeanTween.value(QuestButton.gameObject, QuestOrigPosition, Vector2.zero, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnUpdateVector2(
            (Vector2 p) => {
                QuestButton.transform.localPosition = p;
            });

        LeanTween.value(GachaButton.gameObject, GachaOrigPosition, Vector2.zero, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnUpdateVector2(
            (Vector2 p) => {
                GachaButton.transform.localPosition = p;
            });

        LeanTween.value(EventButton.gameObject, EventOrigPosition, Vector2.zero, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnUpdateVector2(
            (Vector2 p) => {
                EventButton.transform.localPosition = p;
            });

        LeanTween.value(GuestBookButton.gameObject, GuestBookOrigPosition, Vector2.zero, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnUpdateVector2(
            (Vector2 p) => {
                GuestBookButton.transform.localPosition = p;
            });

        LeanTween.value(ChallengeBoardButton.gameObject, ChallengeBoardPosition, Vector2.zero, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnUpdateVector2(
        (Vector2 p) => {
            ChallengeBoardButton.transform.localPosition = p;
         });
        
        // As in OpenMenu, State and Complete change before the close tweens and fades have
        // finished.
        State = STATE.Close;
        
        if (Complete != null)
            Complete();
    }

    /// <summary>
    /// Together these two listeners keep the main menu and the quick menu from being open at the
    /// same time.
    /// </summary>
    private void OnOpenMainMenu()
    {
        CloseMenu(null);
    }

    private void OnCloseMainMenu()
    {
        OpenMenu(null);
    }
}
