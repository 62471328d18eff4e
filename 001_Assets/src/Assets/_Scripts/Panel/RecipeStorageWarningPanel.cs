/*
 * Shows a warning message with either a lone confirm button or a confirm and cancel pair, and
 * turns the player's choice into a CONFIRM or CANCEL event dispatched with the panel as its
 * target. The button listeners exist only from the start of bring-in to the start of dismissal.
 * SetMessage sets both the text and the button layout, so it is called for each message shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecipeStorageWarningPanel : BasePanel
{
    private const float OK_POSITION = 0f;
    private const float CONFIRM_POSITION = 130f;

    [SerializeField] public Text Message;
    [SerializeField] public BaseUIButton Confirm;
    [SerializeField] public BaseUIButton Cancel;

    public enum ButtonType
    {
        OK,
        BOTH,
    }

    protected override void onStartBringIn()
    {
        base.onStartBringIn();

        // event Listener＆BaseUIButtonに登録したボタンはここで登録
        Confirm.AddEventListener(ComponentEventName.SELECTED, OnSelectedButtons);
        Cancel.AddEventListener(ComponentEventName.SELECTED, OnSelectedButtons);
    }

    protected override void onStartDismiss()
    {
        base.onStartDismiss();

        // event Listener＆BaseUIButtonに登録したボタンはここで削除
        Confirm.RemoveEventListener(ComponentEventName.SELECTED, OnSelectedButtons);
        Cancel.RemoveEventListener(ComponentEventName.SELECTED, OnSelectedButtons);
    }


    /// <summary>
    /// Finds which button fired through the DispatcherObject on the event's target GameObject, and
    /// ignores targets that have none. Dismiss starts before CONFIRM or CANCEL is dispatched, so
    /// listeners get the result after the panel has begun closing.
    /// </summary>
    private void OnSelectedButtons(BaseEvent _event)
    {
        // 押されたObjectの判断
        var dispatcher =(_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (dispatcher == null)
        {
            // 見つからないので、何もしない
            return;
        }

        //行動の決定
        Dismiss();
        if (dispatcher == Confirm)
        {
            DispatchEvent(new BaseEvent(ComponentEventName.CONFIRM, this));
        }
        else if (dispatcher == Cancel)
        {
            DispatchEvent(new BaseEvent(ComponentEventName.CANCEL, this));
        }
    }

    /// <summary>
    /// Only the x of Confirm's local position changes. BOTH shows Cancel and moves Confirm to x 130
    /// so the two sit side by side. OK hides Cancel and centres Confirm at x 0.
    /// </summary>
    public void SetMessage(string message, ButtonType type)
    {
        Message.text = message;
        Vector3 confirmPos = Confirm.transform.localPosition;
        if (type == ButtonType.BOTH)
        {
            Cancel.SetVisible(true);
            confirmPos.x = CONFIRM_POSITION;
            Confirm.transform.localPosition = confirmPos;
        }
        else if (type == ButtonType.OK)
        {
            Cancel.SetVisible(false);
            confirmPos.x = OK_POSITION;
            Confirm.transform.localPosition = confirmPos;
        }
    }
}
