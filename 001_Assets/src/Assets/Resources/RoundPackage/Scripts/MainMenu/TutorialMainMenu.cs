/*
 * Shows and hides the MainMenu object by scaling it with LeanTween: it grows to full size in 0.3 s
 * with an overshoot ease and shrinks to zero in 0.132 s linearly. Each direction reports
 * completion through an optional callback and then the matching UnityEvent. Start closes the menu,
 * so it begins hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Cook2.MVC;

public class Tutorial_MainMenu : IView
{
    public enum STATE
    {
        None,
        Open,
        Close,
    }

    private const float TIME_BY_OPEN = 0.3f;
    private const float TIME_BY_CLOSE = 0.132f;

    public Button LayoutButton;
    public Button MenuButton;

    public UnityEvent onOpend = new UnityEvent();
    public UnityEvent onClosed = new UnityEvent();

    public GameObject MainMenu;

    /// <summary>
    /// Starts as None, the enum default, so the first CloseMenu call from Start does not take the
    /// already-closed shortcut and runs the shrink tween.
    /// </summary>
    private STATE State;

    public override void Start()
    {
        CloseMenu(null);
    }

    public void OpenMenu(System.Action Complete)
    {
        // If the menu is already open, the tween is skipped but the callback and the event still
        // fire, so callers get a completion signal either way.
        if (State == STATE.Open)
        {
            if (Complete != null)
                Complete();

            onOpend.Invoke();
            return;
        }

        // State changes only in the completion handler. While the tween runs, State still holds
        // the previous value.
        LeanTween.scale(MainMenu, Vector3.one, TIME_BY_OPEN).setEase(LeanTweenType.easeOutBack).setOnComplete(
            delegate()
            {
                State = STATE.Open;
                if (Complete != null)
                    Complete();

                onOpend.Invoke();
            }
        );
    }

    public void CloseMenu(System.Action Complete = null)
    {
        if (State == STATE.Close)
        {
            if (Complete != null)
                Complete();

            onClosed.Invoke();
            return;
        }

        LeanTween.scale(MainMenu, Vector3.zero, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnComplete(
            delegate()
            {
                State = STATE.Close;
                if (Complete != null)
                    Complete();

                onClosed.Invoke();
            }
        );
    }
}
