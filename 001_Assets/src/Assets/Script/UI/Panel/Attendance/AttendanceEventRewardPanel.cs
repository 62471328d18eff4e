/*
 * Shows the event attendance rewards and the end time of the event, and can hand off to a
 * screenshot popup and the mail box. BringIn(xmlId, loginCount, returnUserExist) looks up the
 * event data, writes the end-date text, fills the daily reward slots and then opens the panel.
 * Opening registers listeners on each reward slot and on the mail box button. Closing removes
 * those listeners, dismisses the capture popup, stops stamp animations and clears the return-user
 * flag. When a stamp animation finishes, a PleasureCapturePanel may open; its "confirm" and
 * "update" events disable this panel or pass the capture on to TwitterPostPanel, whose "close"
 * re-enables both.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

using Cook2;

public class AttendanceEventRewardPanel : BasePanel
{
    /// <summary>
    /// Ids of strings in the string table, read through Single.Table.GetString.
    /// </summary>
    private const int DURING_FINAL_DATE_TEXT_MESSAGE    = 1030007;
    private const int PIYOKO_TEXT_MESSAGE               = 1030011;
    private const int OPEN_MAIL_BOX_TEXT_MESSAGE        = 1030008;    

    public Text PiyokoText;
    public Text DuringFinalDateText;
    public Text OpenMailBoxText;

    public AttendanceRewardItemButton[] DailyRewardItem;
    public BaseUIButton                 OpenMailBoxButton;
    
    /// <summary>
    /// Number of slots that SetDailyRewardItem has filled, and also the index of the next free slot
    /// while it runs.
    /// </summary>
    private int TotalLoginDay;
    private int CurrentLoginCount;
    /// <summary>
    /// When true, the mail box button is hidden and no capture popup opens after a stamp;
    /// onStartDismiss sets it back to false.
    /// </summary>
    private bool m_ReturnUserExist = false;

    protected override void Initialize()
    {
        base.Initialize();

        InitializeFixedText();
    }

    #region Open/Close Function

    protected override void onStartBringIn()
    {
        RegistEvent();

        base.onStartBringIn();
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
    }

    protected override void onStartDismiss()
    {
        // The capture listeners are removed before the popup is dismissed, so its events can no
        // longer reach this panel once it starts closing.
        PleasureCapturePanel pleasureCapture = Single.UIPanel.Get<PleasureCapturePanel>();
        pleasureCapture.RemoveEventListener("confirm", this.onEventPleasureCapture);
        pleasureCapture.RemoveEventListener("update", this.onEventPleasureCapture);

        pleasureCapture.Dismiss();

        StopAnimation();
        UnRegistEvent();

        m_ReturnUserExist = false;

        base.onStartDismiss();
    }

    #endregion

    #region Set Event
    private void InitializeFixedText()
    {
        PiyokoText.text = Single.Table.GetString(PIYOKO_TEXT_MESSAGE);
        OpenMailBoxText.text = Single.Table.GetString(OPEN_MAIL_BOX_TEXT_MESSAGE);
    }

    private void RegistEvent()
    {
        for (int i = 0; i < DailyRewardItem.Length; ++i)
        {
            // Every slot reports the end of its stamp animation to the same handler, which may
            // open the capture popup.
            DailyRewardItem[i].AddEventListener("stamp ani complete", OnDailyRewardCompleteStampAnimation);
        }

        // The mail box button is shown and wired only when there is no return user.
        if (m_ReturnUserExist == false)
        {
            OpenMailBoxButton.gameObject.SetActive(true);
            OpenMailBoxButton.AddEventListener("selected", this.OnOpenMailBoxPanel);
        }
        else
        {
            OpenMailBoxButton.gameObject.SetActive(false);
        }
    }

    private void UnRegistEvent()
    {
        for (int i = 0; i < DailyRewardItem.Length; ++i)
        {
            DailyRewardItem[i].RemoveAllEventListener();
        }

        OpenMailBoxButton.RemoveEventListener("selected", this.OnOpenMailBoxPanel);
    }
    #endregion Set Event

    #region Set Description

    public void BringIn(uint xmlId, int loginCount, bool returnUserExist = false)
    {
        EventLoginBonusData eventLoginBonusData = Single.Table.GetLoginBonusEventInfo(xmlId);

        // When the lookup equals null, the method returns and the panel is not opened.
        if (eventLoginBonusData.Equals(null))
        {
            return;
        }

        // RegistEvent reads this flag during opening, so it is set before BringIn() runs.
        m_ReturnUserExist = returnUserExist;

        CurrentLoginCount = loginCount;

        SetDuringFinalDateText(eventLoginBonusData.EndTime);
        SetDailyRewardItem(eventLoginBonusData.Units, loginCount);

        BringIn();
    }

    /// <summary>
    /// The end time must have a date part and a time part separated by a space, for example "Y-M-D
    /// h:m:s". This gives the parameters [Y, M, D, h, m]; the seconds are dropped. Without a space,
    /// reading tempSplitDateTime[1] throws.
    /// </summary>
    private void SetDuringFinalDateText(string endDateTime)
    {
        string[] tempSplitDateTime = endDateTime.Split(' ');

        string[] tempYearMonthDate = tempSplitDateTime[0].Split('-');
        string[] tempHourMinSecond = tempSplitDateTime[1].Split(':');

        DuringFinalDateText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(DURING_FINAL_DATE_TEXT_MESSAGE),
            new string[]
            {
                tempYearMonthDate[0],
                tempYearMonthDate[1],
                tempYearMonthDate[2],
                tempHourMinSecond[0],
                tempHourMinSecond[1]
            });
    }

    /// <summary>
    /// Every slot is hidden first, so slots that are not filled this time stay hidden. Units whose
    /// Id is 0 or less are skipped and take no slot. For ids [5, 0, 7], slots 0 and 1 are shown as
    /// days 1 and 2. The number of units with a positive Id must not exceed DailyRewardItem.Length.
    /// </summary>
    private void SetDailyRewardItem(List<AttendanceUnit> units, int loginCount)
    {
        for (int i = 0; i < DailyRewardItem.Length; ++i)
        {
            DailyRewardItem[i].SetVisible(false);
        }

        TotalLoginDay = 0;

        for (int i = 0; i < units.Count; ++i)
        {
            if (units[i].Id <= 0)
                continue;

            DailyRewardItem[TotalLoginDay].SetVisible(true);
            DailyRewardItem[TotalLoginDay].SetRewardItem(units[i], TotalLoginDay + 1, loginCount);
            ++TotalLoginDay;
        }
    }
    #endregion Set Description

    #region Screenshot Function

    private void OnDailyRewardCompleteStampAnimation(BaseEvent _event)
    {
        // The event target must be a GameObject; the handler goes on only when that object has a
        // DispatcherObject.
        DispatcherObject paramObj = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (paramObj == null)
            return;

        // The capture popup opens only for non-return users and only when screen capture is not
        // disabled by the server setting.
        if (m_ReturnUserExist == false && SelectServerSetting.m_DisableCaptureScreen.Equals(false))
        {
            Single.UIPanel.OpenPopup<PleasureCapturePanel>(delegate(PleasureCapturePanel w) {
                w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Login_Event;
                w.AddEventListener("confirm", this.onEventPleasureCapture);
                w.AddEventListener("update", this.onEventPleasureCapture);
            });
        }
    }

    private void onEventPleasureCapture(BaseEvent _event)
    {
        // The handler removes itself from the dispatcher for this event type, so each registration
        // fires at most once.
        IEventDispatcher eventDispatcher = _event.GetTarget() as IEventDispatcher;
        if (eventDispatcher != null)
        {
            eventDispatcher.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
        }
        switch (_event.GetEventType())
        {
            case "confirm":
                {
                    // While the capture is taken, this panel is disabled.
                    SetEnable(false);
                    break;
                }

            case "update":
                {
                    // When the capture succeeded, the capture panel is disabled and
                    // TwitterPostPanel opens with the same pleasure type. When it failed, only
                    // this panel is re-enabled.
                    if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                    {
                        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                        Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                        Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", this.onCloseTwitterPostPanel);
                        Single.UIPanel.OpenPopup<TwitterPostPanel>();
                    }
                    else
                    {
                        if (SelectServerSetting.m_ShowLog)
                        {
                            Debug.LogWarning("Captured failed from <" + name + ">");
                        }

                        SetEnable(true);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Removes its own "close" listener, then re-enables both the capture panel and this panel.
    /// </summary>
    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);

        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);

        SetEnable(true);
    }
    #endregion Screenshot Function

    private void StopAnimation()
    {
        for (int i = 0; i < DailyRewardItem.Length; ++i)
        {
            DailyRewardItem[i].StampAnimation.StopAnimation();
        }
    }

    private void OnOpenMailBoxPanel(BaseEvent _event)
    {
        // Sets bOpenMailPanel on the user, dismisses this panel, then opens the mail box popup.
        DispatcherObject paramObj = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (paramObj == null)
            return;

        Single.User.bOpenMailPanel = true;
        Dismiss();
        Single.UIPanel.OpenPopup<MailBoxPanel>();
    }
}
