/*
 * Base uGUI window that runs an open and close sequence, with optional scale or slide tweens
 * applied to its panel. A static stack tracks open windows and exposes the top one as current.
 * Open pushes the window, makes it visible and starts a tween whose start and end callbacks drive
 * StartOpening and EndOpening. Close pops the stack and mirrors this with StartClosing and
 * EndClosing. The state field blocks reopening or reclosing mid-sequence, and the background and
 * close-button listeners exist only between the end of opening and the start of closing.
 * Subclasses hook in through the protected virtual methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.Events;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;


public class UGUIWindow : UGUIBase {

    public class UGUIWindowEvent : UnityEvent<UGUIWindow> {}

    public enum State {
        None,
        OpenStarted,
        Opened,
        CloseStarted,
        Closed
    }

    public enum OpenTween {
        None,
        ScaleUp,
        ScaleUpBound,
        RightToCenter,
        TopToCenter,
        BottomToCenter
    }

    public enum CloseTween {
        None,
        ScaleDown,
        ScaleDownBound,
        CenterToRight,
        CenterToLeft,
        CenterToTop,
        CenterToBottom
    }

    /// <summary>
    /// Open overwrites both fields with the current screen resolution on every call.
    /// </summary>
    public static float RESOLUTION_WIDTH = 1280f;
    public static float RESOLUTION_HEIGHT = 720f;

    /// <summary>
    /// Shared by all windows. Open pushes, and Close pops whatever is on top, which need not be the
    /// window being closed.
    /// </summary>
    static Stack<UGUIWindow> windowStack = new Stack<UGUIWindow> ();
    public static UGUIWindow current {
        // Null when no window is open.
        get { return windowStack.Count <= 0 ? null : windowStack.Peek (); }
    }

    /// <summary>
    /// When set, StartOpening calls Initialize on every open. releaseOnClose makes EndClosing call
    /// Release.
    /// </summary>
    public bool initializeOnOpen { get; set; }
    public bool releaseOnClose { get; set; }

    public OpenTween tweenOpen;
    public CloseTween tweenClose;

    /// <summary>
    /// Scale presets keep z at 1 and animate only x and y. The Bound variants use back easing,
    /// which overshoots past the end value before settling.
    /// </summary>
    public readonly static UGUITweenScale tweenScaleUp = new UGUITweenScale {
        startScale = new Vector3 (0, 0, 1),
        endScale = new Vector3 (1, 1, 1),
        duration = 0.5f,
        tweenType = LeanTweenType.easeOutCubic,
    };
    public readonly static UGUITweenScale tweenScaleDown = new UGUITweenScale {
        startScale = new Vector3 (1, 1, 1),
        endScale = new Vector3 (0, 0, 1),
        duration = 0.3f,
        tweenType = LeanTweenType.easeInCubic,
    };

    public readonly static UGUITweenScale tweenScaleUpBound = new UGUITweenScale {
        startScale = new Vector3 (0, 0, 1),
        endScale = new Vector3 (1, 1, 1),
        duration = 0.3f,
        tweenType = LeanTweenType.easeOutBack,
    };

    public readonly static UGUITweenScale tweenScaleDownBound = new UGUITweenScale {
        startScale = new Vector3 (1, 1, 1),
        endScale = new Vector3 (0, 0, 1),
        duration = 0.3f,
        tweenType = LeanTweenType.easeInBack
    };

    /// <summary>
    /// Slide presets offset the panel's local position by one full width or height from the centre,
    /// in the direction their names give.
    /// </summary>
    public readonly static UGUITweenPosition tweenRightToCenter = new UGUITweenPosition {
        startPosition = new Vector3 (RESOLUTION_WIDTH, 0, 0),
        endPosition = new Vector3 (0, 0, 0),
        duration = 0.5f,
        tweenType = LeanTweenType.easeOutCubic
    };
    public readonly static UGUITweenPosition tweenCenterToRight = new UGUITweenPosition {
        startPosition = new Vector3 (0, 0, 0),
        endPosition = new Vector3 (RESOLUTION_WIDTH, 0, 0),
        duration = 0.5f,
        tweenType = LeanTweenType.easeInCubic
    };

    public readonly static UGUITweenPosition tweenCenterToLeft = new UGUITweenPosition {
        startPosition = new Vector3 (0, 0, 0),
        endPosition = new Vector3 (-RESOLUTION_WIDTH, 0, 0),
        duration = 0.5f,
        tweenType = LeanTweenType.easeInCubic
    };

    public readonly static UGUITweenPosition tweenTopToCenter = new UGUITweenPosition {
        startPosition = new Vector3 (0, RESOLUTION_HEIGHT, 0),
        endPosition = new Vector3 (0, 0, 0),
        duration = 0.5f,
        tweenType = LeanTweenType.easeOutCubic
    };
    public readonly static UGUITweenPosition tweenCenterToTop = new UGUITweenPosition {
        startPosition = new Vector3 (0, 0, 0),
        endPosition = new Vector3 (0, RESOLUTION_HEIGHT, 0),
        duration = 0.5f,
        tweenType = LeanTweenType.easeInCubic
    };

    public readonly static UGUITweenPosition tweenBottomToCenter = new UGUITweenPosition {
        startPosition = new Vector3 (0, -RESOLUTION_HEIGHT, 0),
        endPosition = new Vector3 (0, 0, 0),
        duration = 0.5f,
        tweenType = LeanTweenType.easeOutCubic
    };
    public readonly static UGUITweenPosition tweenCenterToBottom = new UGUITweenPosition {
        startPosition = new Vector3 (0, 0, 0),
        endPosition = new Vector3 (0, -RESOLUTION_HEIGHT, 0),
        duration = 0.5f,
        tweenType = LeanTweenType.easeInCubic
    };

    public UGUIWindowEvent onOpenStarted = new UGUIWindowEvent ();
    public UGUIWindowEvent onOpeneEnded = new UGUIWindowEvent ();
    public UGUIWindowEvent onCloseStarted = new UGUIWindowEvent ();
    public UGUIWindowEvent onCloseEnded = new UGUIWindowEvent ();
    public UGUIWindowEvent onCloseClicked = new UGUIWindowEvent ();

    public UGUIButton background;
    public UGUIPanel panel;
    public UGUIButton closeButton;
    /// <summary>
    /// When true, Open moves the window to the last sibling, so it draws above its siblings.
    /// </summary>
    public bool autoDepth = true;

    /// <summary>
    /// Runs inside StartClosing, which for tweened closes is the tween's start callback, before the
    /// panel moves.
    /// </summary>
    public Action onCloseBefTween;
    public Action onOpenTweenFinish;

    /// <summary>
    /// Defaults to None, which neither Open nor Close blocks.
    /// </summary>
    UGUIWindow.State m_state;

    public void Open () {
        Resolution r = Screen.currentResolution;
        RESOLUTION_WIDTH = r.width;
        RESOLUTION_HEIGHT = Screen.currentResolution.height;

        // Reopening while opening or opened is ignored, but a window that is mid-close can be
        // reopened, and it is pushed again.
        if ((m_state == State.OpenStarted) ||
            (m_state == State.Opened)) {
            return;
        }

        if (autoDepth) {
            transform.SetAsLastSibling ();
        }
        windowStack.Push (this);

        SetVisible (true);
        // None runs both steps immediately. Each tween case calls StartOpening from its start
        // callback and EndOpening on completion, so the panel becomes visible before being snapped
        // to the tween's start value.
        switch(tweenOpen) {
        case OpenTween.None:
            StartOpening ();
            EndOpening ();
            break;
        case OpenTween.ScaleUp:
            tweenScaleUp.Begin(panel, ()=> {
                StartOpening ();
            }, ()=> {
                EndOpening ();
            });
            break;
        case OpenTween.ScaleUpBound:
            tweenScaleUpBound.Begin(panel, ()=> {
                StartOpening ();
            }, ()=> {
                EndOpening ();
            });
            break;
        case OpenTween.RightToCenter:
            tweenRightToCenter.Begin(panel, ()=> {
                StartOpening ();
            }, ()=> {
                EndOpening ();
            });
            break;
        case OpenTween.TopToCenter:
            tweenTopToCenter.Begin(panel, ()=> {
                StartOpening ();
            }, ()=> {
                EndOpening ();
            });
            break;
        case OpenTween.BottomToCenter:
            tweenBottomToCenter.Begin(panel, ()=> {
                StartOpening ();
            }, ()=> {
                EndOpening ();
            });
            break;
        }
    }

    public void Close() {
        if ((m_state == State.CloseStarted) || (m_state == State.Closed)) {
            return;
        }

        // The stack is popped before the visibility check, so a hidden window still removes the
        // top entry.
        if (windowStack != null && 0 < windowStack.Count) {
            windowStack.Pop ();
        }


        // A hidden window skips any tween and finishes closing at once, still firing every close
        // event.
        if (IsVisible () == false) {
            StartClosing();
            EndClosing();
            return;
        }

        switch (tweenClose) {
        case CloseTween.None:
            StartClosing();
            EndClosing();
            break;

        case CloseTween.ScaleDown:
            tweenScaleDown.Begin (panel, () => {
                StartClosing ();
            }, () => {
                EndClosing ();
            });
            break;
        case CloseTween.ScaleDownBound:
            tweenScaleDownBound.Begin (panel, () => {
                StartClosing ();
            }, () => {
                EndClosing ();
            });
            break;
        case CloseTween.CenterToRight:
            tweenCenterToRight.Begin (panel, () => {
                StartClosing ();
            }, () => {
                EndClosing ();
            });
            break;
        case CloseTween.CenterToLeft:
            tweenCenterToLeft.Begin (panel, () => {
                StartClosing ();
            }, () => {
                EndClosing ();
            });
            break;
        case CloseTween.CenterToTop:
            tweenCenterToTop.Begin (panel, () => {
                StartClosing ();
            }, () => {
                EndClosing ();
            });
            break;
        case CloseTween.CenterToBottom:
            tweenCenterToBottom.Begin (panel, () => {
                StartClosing ();
            }, () => {
                EndClosing ();
            });
            break;
        }
    }

    /// <summary>
    /// True from the start of opening until closing begins.
    /// </summary>
    public bool IsOpened() {
        return  (m_state == State.OpenStarted) ||
                (m_state == State.Opened);
    }

    void StartOpening() {
        if (initializeOnOpen) {
            Initialize();
        }
        SetVisible (true);
        panel.SetVisible (true);

        m_state = State.OpenStarted;
        onOpenStarted.Invoke (this);
        OnOpenStarted ();
    }

    void EndOpening() {
        m_state = State.Opened;

        onOpeneEnded.Invoke (this);
        OnOpenEnded();

        if (onOpenTweenFinish != null) {
            onOpenTweenFinish ();
        }

        // Listeners are added only once opening ends, so clicks during the open tween do nothing.
        // StartClosing removes them again.
        if (background != null) {
            background.onClick.AddListener (OnClick_Background);
        }
        // A close button that is also the background is skipped, because OnClick_Background
        // already handles closing in that case.
        if (closeButton != null && closeButton != background) {
            closeButton.onClick.AddListener (OnClick_CloseButton);
        }
    }

    void StartClosing() {
        m_state = State.CloseStarted;

        if (onCloseBefTween != null) {
            onCloseBefTween ();
        }

        onCloseStarted.Invoke (this);
        OnCloseStarted();

        if (background != null) {
            background.onClick.RemoveListener (OnClick_Background);
        }
        if (closeButton != null && closeButton != background) {
            closeButton.onClick.RemoveListener (OnClick_CloseButton);
        }
    }

    /// <summary>
    /// Subscribers and the hook run while the window is still visible. Hiding and the optional
    /// release come last.
    /// </summary>
    void EndClosing() {
        m_state = State.Closed;

        onCloseEnded.Invoke (this);
        OnCloseEnded();

        panel.SetVisible (false);
        SetVisible (false);

        if (releaseOnClose) {
            Release ();
        }
    }

    void OnClick_Background(UGUIButton button) {
        OnBackgroundClick ();
        // The background always reaches OnBackgroundClick, but it closes the window only when it
        // is also the close button.
        if(background == closeButton) {
            onCloseClicked.Invoke (this);
            Close ();
        }
    }

    public void OnClick_CloseButton(UGUIButton button) {
        OnCloseButtonClick ();
        onCloseClicked.Invoke (this);
        Close ();
    }

    /// <summary>
    /// Lets callers attach or detach close handling directly, outside the open and close sequence.
    /// </summary>
    public void AddEventCloseButton() {
        if (closeButton == null) {
            return;
        }
        closeButton.onClick.AddListener (OnClick_CloseButton);
    }

    public void ReleaseEventCloseButton() {
        if (closeButton == null) {
            return;
        }
        closeButton.onClick.RemoveListener (OnClick_CloseButton);
    }

    /// <summary>
    /// Empty hooks for subclasses. Each runs right after the matching UnityEvent, or after the
    /// matching click.
    /// </summary>
    protected virtual void OnOpenStarted() {}
    protected virtual void OnOpenEnded() {}
    protected virtual void OnCloseStarted() {}
    protected virtual void OnCloseEnded() {}
    protected virtual void OnBackgroundClick() {}
    protected virtual void OnCloseButtonClick() {}
}
