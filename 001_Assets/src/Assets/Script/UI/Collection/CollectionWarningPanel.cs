/*
 * Confirm/cancel panel whose SetEnable also enables or disables both buttons. Selection listeners
 * are attached when bring-in ends and removed when dismissal starts, so the buttons react only
 * while the panel is fully shown. Choosing Cancel dismisses the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollectionWarningPanel : BasePanel
{
    public BaseUIButton ConfirmButton;
    public BaseUIButton CancelButton;
    public Text Message;

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        this.ConfirmButton.SetEnable(_enable);
        this.CancelButton.SetEnable(_enable);
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        ConfirmButton.AddEventListener("selected", OnSelectedButtons);
        CancelButton.AddEventListener("selected", OnSelectedButtons);
    }

    protected override void onStartDismiss()
    {
        ConfirmButton.RemoveEventListener("selected", OnSelectedButtons);
        CancelButton.RemoveEventListener("selected", OnSelectedButtons);
        base.onStartDismiss();
    }

    private void OnSelectedButtons(BaseEvent _event)
    {
        // Finds which button sent the event by reading the DispatcherObject on the target
        // GameObject; targets without one are ignored.
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

        if (dispatcher == null)
        {
            return;
        }

        if (dispatcher == CancelButton)
        {
            this.Dismiss();
        }
        else if(dispatcher == ConfirmButton)
        {

        }
    }
}
