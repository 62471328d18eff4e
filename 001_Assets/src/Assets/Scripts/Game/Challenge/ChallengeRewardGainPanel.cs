/*
 * Presents the rewards gained from a challenge. The confirm button stays disabled until the
 * opening transition ends, so it can't be pressed while the panel animates. OpenPileClear opens
 * the panel in a layout that hides the reward scroll view and shows the pile button. Confirming
 * dismisses the panel, restores the default layout for the next opening and passes on the quest
 * panel set through SetQuestPanel.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

using Cook2;


public class ChallengeRewardGainPanel : BasePanel
{
    public BaseUIButton Button_Confirm;
    public Image Image_Title;
    public Text Text_FinishCount;

    public static int FinishCount;
    public static int PresentCount;

    public ChallengePileRewardScrollRect ScrollRect;

    public ChallengePileItemButton Button_PileShow;

    public QuestPanel m_QuestPanel;

    public override void Awake()
    {
        base.Awake();
        Button_PileShow.gameObject.SetActive(false);
        
    }

    /// <summary>
    /// The layout is set before BringIn so it is already in place during the opening transition;
    /// outside this path, Awake keeps the pile button hidden.
    /// </summary>
    public void OpenPileClear()
    {
        ScrollRect.gameObject.SetActive(false);
        Button_PileShow.gameObject.SetActive(true);
        BringIn();
    }

    public void SetQuestPanel(QuestPanel questPanel)
    {
        m_QuestPanel = questPanel;
    }

    protected override void onStartBringIn()
    {
        Button_Confirm.SetEnable(false);
        base.onStartBringIn();
        // Only the display is cleared; the scroll view's rewardlist is kept and shown when the
        // transition ends.
        ScrollRect.SetRewardInfo(null);
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
        // Refills the view from the list already stored on the scroll view, so callers fill
        // ScrollRect.rewardlist before opening.
        ScrollRect.SetRewardInfo(ScrollRect.rewardlist);

        if (SelectServerSetting.m_ShowLog)
            Debug.Log("rewardlist = " + ScrollRect.rewardlist.Count);

        Button_Confirm.SetEnable(true);
        Button_Confirm.AddEventListener(Constants.EVENT_SELECTED, onSelectedItem);
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();
        // The confirm listener is added only after bring-in ends and removed only after dismissal
        // ends.
        Button_Confirm.RemoveEventListener(Constants.EVENT_SELECTED, onSelectedItem);
    }

    void onSelectedItem(BaseEvent _event)
    {
        GameObject target = _event.GetTarget() as GameObject;
        DispatcherObject dispatcher = target.GetComponent<DispatcherObject>();
        if (dispatcher != null)
        {
            if (dispatcher == Button_Confirm)
            {
                Dismiss();
                Button_Confirm.SetEnable(false);

                
                // 챌린지완료 보상상자 UI 세팅
                ScrollRect.gameObject.SetActive(true);
                // Hands the quest panel to the scroll view. It is null unless SetQuestPanel was
                // called.
                ScrollRect.m_QuestPanel = m_QuestPanel;

                Button_PileShow.gameObject.SetActive(false);
            }
        }
    }
}
