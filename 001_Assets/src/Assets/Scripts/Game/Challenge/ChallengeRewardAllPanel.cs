/*
 * Shows the user's full reward list in a scroll view with one confirm button that closes the
 * panel. The list is emptied before the opening transition and filled from Single.User.RewardList
 * only after that transition ends. The confirm listener is active from the start of bring-in until
 * dismissal starts.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

using Cook2;


public class ChallengeRewardAllPanel : BasePanel
{
    public Image Image_Title;
    public ChallengeRewardAllScrollRect Panel_ScrollRect;
    public BaseUIButton Button_Confirm;
    public List<uint> selectedRewardgrupIDList = new List<uint>();

    protected override void onStartBringIn()
    {
        // Emptying the list first keeps entries from a previous opening off screen while the panel
        // animates in.
        Panel_ScrollRect.SetChallengeItemInfo(null);
        base.onStartBringIn();
        Button_Confirm.AddEventListener(Constants.EVENT_SELECTED, onSelectedButton);
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
        // The list is read at this point, so it reflects RewardList as it is when the opening
        // transition finishes.
        Panel_ScrollRect.SetChallengeItemInfo(Single.User.RewardList);
    }

    protected override void onStartDismiss()
    {
        base.onStartDismiss();
        Button_Confirm.RemoveEventListener(Constants.EVENT_SELECTED, onSelectedButton);
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();
        // Re-enables the panel once it is fully dismissed.
        SetEnable(true);
    }

    void onSelectedButton(BaseEvent _event)
    {
        switch (_event.GetEventType())
        {
            case Constants.EVENT_SELECTED:
                {
                    Dismiss();
                }
                break;
        }
    }
}
