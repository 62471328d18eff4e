/*
 * Shows a message panel that closes when its confirm button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

using Cook2;

public class ChallengeRewardPanel : BasePanel
{
    public BaseUIButton Button_Confirm;
    public override void Awake()
    {
        base.Awake();
        
    }

    protected override void onStartBringIn()
    {
        
        Button_Confirm.AddEventListener(Constants.EVENT_SELECTED, onSelectedItem);
        base.onStartBringIn();
        
    }

    void onSelectedItem(BaseEvent _event)
    {
        GameObject target = _event.GetTarget() as GameObject;
        DispatcherObject dispatcher = target.GetComponent<DispatcherObject>();
        // Any incoming event removes the listener before the sender is checked. The next
        // onStartBringIn adds it again.
        Button_Confirm.RemoveEventListener(Constants.EVENT_SELECTED, onSelectedItem);
        if (dispatcher != null)
        {
            if (dispatcher == Button_Confirm)
            {
                Dismiss();
                return ;
            }
        }
    }
}
