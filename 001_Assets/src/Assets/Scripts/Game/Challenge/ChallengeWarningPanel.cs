/*
 * Asks a yes-or-no question whose wording depends on m_WarningState, which the caller sets before
 * opening, together with IsRankingEvent and m_Hunter_ID. At the start of bring-in the message is
 * built from the string table, mostly by putting a hunter name, friend name or drink count into a
 * template. Both buttons are listened to until dismissal begins. Each button makes the panel
 * dispatch EVENT_CONFIRM or EVENT_CANCEL, and the caller decides what to do and when to close the
 * panel.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

using Cook2;


public class ChallengeWarningPanel : BasePanel
{

    /// <summary>
    /// CAN_NOT_DRINK and NO_REWARD have no case in onStartBringIn, so in those states the previous
    /// message text stays as it was.
    /// </summary>
    public enum ChallengeWarningState
    {
        CHALLENGE = 0,
        I_HELP_FRIEND,
        I_NEED_FRIENDHELP,
        RANKING_VISIT_FRIEND,
        ALL_RECEIVE,
        USE_DRINK,
        NO_DRINK_AND_BUY,
        CAN_NOT_DRINK,
        RESTORE_COOKPOINT_USE_DRING,
        NO_REWARD,
    }

    const uint STRING_I_NEED_FRIEND_HELP = 7010000;
    const uint STRING_CHALLENGE = 7010001;
    const uint STRING_VISIT_FRIEND = 7010004;
    const uint STRING_USE_DRINK = 7010002;
    const uint STRING_NO_DRINK_AND_BUY = 7010003;

    public BaseUIButton Button_Yes;
    public BaseUIButton Button_Cancel;
    public Text Text_Message;
    public Text Text_Yes;
    public ChallengeScrollRect ScrollRect_Challenge;

    public ChallengeWarningState m_WarningState;
    /// <summary>
    /// When true, the hunter comes from m_Hunter_ID; otherwise it comes from ChallengePanel's
    /// current challenge info.
    /// </summary>
    public bool IsRankingEvent = false;
    public uint m_Hunter_ID = 0;

    public override void Awake()
    {
        base.Awake();
        
    }

    /// <summary>
    /// Extends the base enable so both buttons follow the panel's enabled state.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        Button_Cancel.SetEnable(_enable);
        Button_Yes.SetEnable(_enable);
    }

    /// <summary>
    /// The text is reformatted and assigned only when the new message differs from the label's
    /// current text; 18 is passed to StringUtility.InsertNewLine as its wrapping argument.
    /// </summary>
    public void SetMessage(string _msg)
    {
        if (!Text_Message.text.Equals(_msg))
        {
            string InsertNewLine = StringUtility.InsertNewLine(_msg, 18);
            Text_Message.text = InsertNewLine;
        }
    }

    public ChallengeWarningState GetWaringState()
    {   
        return m_WarningState;
    }

    protected override void onStartBringIn()
    {
        Button_Yes.AddEventListener(Constants.EVENT_SELECTED, onSelectedButtons);
        Button_Yes.SoundMute = true;
        Button_Cancel.AddEventListener(Constants.EVENT_SELECTED, onSelectedButtons);
        Button_Cancel.SoundMute = true;

        // The hunter is looked up for every state, even states whose message does not use it. On
        // the non-ranking path, ChallengePanel's challenge info must therefore be available
        // whenever this panel opens.
        uint hunterid = 0;
        if (IsRankingEvent == true)
        {
            hunterid = m_Hunter_ID;
        }
        else
        {
            CUserChallengeInfo _ChallengegInfo = Single.UIPanel.Get<ChallengePanel>().GetChallengeInfo();
            hunterid = _ChallengegInfo.HunterID;
        }

        HunterInfo hunterinfo = Single.Table.GetHunterInfo(hunterid);

        switch (m_WarningState)
        {
            // CHALLENGE and I_HELP_FRIEND produce the same text: STRING_CHALLENGE with the
            // hunter's name inserted.
            case ChallengeWarningState.CHALLENGE:
                string msg = Single.Table.GetString(STRING_CHALLENGE);
                string hunterName = Single.Table.GetString(hunterinfo.NameIndex);
                msg = StringUtility.ReplaceByParameter(msg, hunterName);
                SetMessage(msg);
                break;
            case ChallengeWarningState.I_NEED_FRIENDHELP:
                string msg1 = Single.Table.GetString(STRING_I_NEED_FRIEND_HELP);
                SetMessage(msg1);
                break;
            case ChallengeWarningState.RANKING_VISIT_FRIEND:
                // Uses the friend currently selected in Single.User, so that selection must be
                // made before opening.
                CUserFriendInfo friendData = Single.User.GetSelectedFriendInfo();
                string msg2 = Single.Table.GetString(STRING_VISIT_FRIEND);
                string friendName = friendData.Name;
                msg2 = StringUtility.ReplaceByParameter(msg2, friendName);
                SetMessage(msg2);
                break;
            case ChallengeWarningState.I_HELP_FRIEND:
                string msg3 = Single.Table.GetString(STRING_CHALLENGE);
                string hunterName2 = Single.Table.GetString(hunterinfo.NameIndex);
                msg3 = StringUtility.ReplaceByParameter(msg3, hunterName2);
                SetMessage(msg3);
                break;
            case ChallengeWarningState.ALL_RECEIVE:
                // This state uses a fixed literal instead of a string-table entry.
                SetMessage("All Receive Rewards?");
                break;
            case ChallengeWarningState.USE_DRINK:
                string msg4 = Single.Table.GetString(STRING_USE_DRINK);
                // The drink count is read when the panel opens, so the message keeps that count
                // while the panel stays up.
                string drinkCount = Single.User.CPDrink.ToString();
                msg4 = StringUtility.ReplaceByParameter(msg4, drinkCount);
                SetMessage(msg4);
                break;
            case ChallengeWarningState.RESTORE_COOKPOINT_USE_DRING:
                string msg5 = Single.Table.GetString(7010057);
                SetMessage(msg5);
                break;
            case ChallengeWarningState.NO_DRINK_AND_BUY:
                SetMessage(Single.Table.GetString(STRING_NO_DRINK_AND_BUY));
                break;
        }

        // The message is set before the base bring-in runs, so it is already in place when the
        // opening transition starts.
        base.onStartBringIn();
    }

    protected override void onEndedBringIn()
    {

        base.onEndedBringIn();
    }

    protected override void onStartDismiss()
    {
        Button_Yes.RemoveEventListener(Constants.EVENT_SELECTED, onSelectedButtons);
        Button_Cancel.RemoveEventListener(Constants.EVENT_SELECTED, onSelectedButtons);
        base.onStartDismiss();
    }

    /// <summary>
    /// Turns a button press into a panel-level event whose target is this panel's gameObject. The
    /// panel does not dismiss itself.
    /// </summary>
    void onSelectedButtons(BaseEvent _event)
    {
        GameObject target = _event.GetTarget() as GameObject;
        DispatcherObject dispatcher = target.GetComponent<DispatcherObject>();
        if (dispatcher != null)
        {
            // Defaults to EVENT_CONFIRM, so a sender that is neither button still causes a confirm
            // event.
            string type = Constants.EVENT_CONFIRM;
            if (dispatcher == Button_Yes)
            {
                type = Constants.EVENT_CONFIRM;
            }
            else if (dispatcher == Button_Cancel)
            {
                type = Constants.EVENT_CANCEL;
            }

            if (!type.Equals(string.Empty))
            {
                DispatchEvent(new BaseEvent(type, gameObject));
            }
        }
    }
}
