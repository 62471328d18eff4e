/*
 * Shows up to five representative rewards taken from chance-group IDs that a caller puts in
 * selectedRewardgrupIDList before opening. The scroll view stays hidden during the opening
 * transition. When that transition ends, SetRewardList rebuilds the selected-info list held by
 * Single.User and passes it to the scroll view, which is then shown. Confirm dismisses the panel,
 * and the scroll view is hidden again once dismissal has finished.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

using Cook2;


public class ChallengeRewardConfirmPanel : BasePanel
{

    public Image Image_Title;
    public ChallengeRewardConfirmScrollRect Panel_ScrollRect;
    public BaseUIButton Button_Confirm;
    public List<uint> selectedRewardgrupIDList = new List<uint>();
    
    public Text Text_Title;

    public override void Awake()
    {
        base.Awake();
        
        // The title text is set once here, not on each opening.
        Text_Title.text = Single.Table.GetString(7010041);
    }

    protected override void onStartBringIn()
    {
        // Hidden until SetRewardList has filled it at the end of the opening transition.
        Panel_ScrollRect.gameObject.SetActive(false);

        base.onStartBringIn();
        Button_Confirm.AddEventListener(Constants.EVENT_SELECTED, onSelectedButton);
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
        // selectedRewardgrupIDList is read now, so callers must fill it before the opening
        // transition ends.
        SetRewardList(selectedRewardgrupIDList);

        Panel_ScrollRect.gameObject.SetActive(true);
    }

    protected override void onStartDismiss()
    {
        base.onStartDismiss();
        Button_Confirm.RemoveEventListener(Constants.EVENT_SELECTED, onSelectedButton);
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();
        Panel_ScrollRect.gameObject.SetActive(false);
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
    /// <summary>
    /// The result is built in Single.User's chance-group selected list. That list is cleared first,
    /// so each call starts empty, and a null argument hands the scroll view an empty list. Only
    /// entries with IsRepresent true count. Example: if two groups yield 3 and 4 representative
    /// entries, all 3 from the first are added, then 2 from the second, and the sixth makes the
    /// loop break.
    /// </summary>
    public void SetRewardList(List<uint> _rewardgroupid)
    {
        Single.User.ClearChanceGroupSelectedInfoList();
        int rewardCount = 0;
        if (_rewardgroupid != null)
        {
            for (int i = 0; i < _rewardgroupid.Count; i++)
            {
                List<ChanceGroupInfo> groupInfoList = Single.Table.GetChanceGroupInfo(_rewardgroupid[i]);
                for (int k = 0; k < groupInfoList.Count; k++)
                {
                    // Entries that are not representative are skipped and do not count toward the
                    // limit.
                    if (groupInfoList[k].IsRepresent.Equals(false))
                    {
                        continue;
                    }
                    rewardCount++;

                    // The break exits only the inner loop. In later groups the first
                    // representative entry raises the count past 5 again, so no more than five
                    // entries are added overall.
                    if (rewardCount > 5)
                    {
                        break;
                    }
                    // Each of the seven listed unit types is added the same way. An entry of any
                    // other type still uses up one of the five slots but is not added.
                    switch (groupInfoList[k].Type)
                    {
                        case UnitType.CookObject:
                            {
                                Single.User.AddChanceGroupSelectedInfo(groupInfoList[k]);
                            }
                            break;
                        case UnitType.Exp:
                            {
                                Single.User.AddChanceGroupSelectedInfo(groupInfoList[k]);
                            }
                            break;
                        case UnitType.ShopItem:
                            {
                                Single.User.AddChanceGroupSelectedInfo(groupInfoList[k]);
                            }
                            break;
                        case UnitType.Recipe:
                            {
                                Single.User.AddChanceGroupSelectedInfo(groupInfoList[k]);
                            }
                            break;
                        case UnitType.Character:
                            {
                                Single.User.AddChanceGroupSelectedInfo(groupInfoList[k]);
                            }
                            break;
                        case UnitType.Material:
                            {
                                Single.User.AddChanceGroupSelectedInfo(groupInfoList[k]);
                            }
                            break;
                        case UnitType.Tool:
                            {
                                Single.User.AddChanceGroupSelectedInfo(groupInfoList[k]);
                            }
                            break;
                    }
                }
            }
        }

        // The scroll view receives the shared list held by Single.User, exactly as the loop above
        // left it.
        Panel_ScrollRect.SetChallengeItemInfo(Single.User.GetChanceGroupSelectedInfoList());
    }
}
