/*
 * Shows a return-user login bonus. BringIn(xmlId, loginCount) looks up the bonus table entry,
 * writes its grace-time deadline into a text, fills the reward slots and then opens the panel.
 * Listeners on the slots and the mail button are attached on each bring-in and removed on dismiss.
 * When a slot's stamp animation finishes, a PleasureCapturePanel popup may open, and its "update"
 * event can lead on to a post panel. This panel is disabled while those popups run and is
 * re-enabled when they close or the capture fails.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;
using System.Collections.Generic;
using GameProtocol;
using DateTime = System.DateTime;

public class AttendanceReturnEventRewardPanel : BasePanel
{
	private const int DURING_FINAL_DATE_TEXT_MESSAGE = 1030007;
	private const int PIYOKO_TEXT_MESSAGE = 1030011;
	private const int OPEN_MAIL_BOX_TEXT_MESSAGE = 1030008;

	public Text PiyokoText;
	public Text DuringFinalDateText;
	public Text OpenMailBoxText;
	public AttendanceRewardItemButton[] DailyRewardItem;
	public BaseUIButton OpenMailBoxButton;
	public Text m_TextTitle;

	/// <summary>
	/// Number of slots filled by the last SetDailyRewardItem call, which is the count of units with
	/// a positive Id.
	/// </summary>
	private int TotalLoginDay = 0;
	private int CurrentLoginCount;

	protected override void Initialize()
	{
		base.Initialize();

		InitializeFixedText();
	}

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
		// The capture popup's listeners point back into this panel, so they are detached before
		// the popup is dismissed along with it.
		PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
		pleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
		pleasurePanel.RemoveEventListener("update", onEventPleasureCapture);
		pleasurePanel.Dismiss();

		StopAnimation();
		UnRegistEvent();

		base.onStartDismiss();
	}

	private void InitializeFixedText()
	{
		PiyokoText.text = Single.Table.GetString(PIYOKO_TEXT_MESSAGE);
		OpenMailBoxText.text = Single.Table.GetString(OPEN_MAIL_BOX_TEXT_MESSAGE);
		m_TextTitle.text = Single.Table.GetString(1030013U);
	}

	private void RegistEvent()
	{
		// Listeners are added on every bring-in, and UnRegistEvent removes them on dismiss, so a
		// second bring-in does not stack duplicates.
		for (int i = 0; i < DailyRewardItem.Length; ++i)
		{
			DailyRewardItem[i].AddEventListener("stamp ani complete", OnDailyRewardCompleteStampAnimation);
		}

		OpenMailBoxButton.AddEventListener("selected", OnOpenMailBoxPanel);
	}

	private void UnRegistEvent()
	{
		for (int i = 0; i < DailyRewardItem.Length; ++i)
		{
			// RemoveAllEventListener clears every listener on each slot, not only the
			// stamp-animation one added in RegistEvent.
			DailyRewardItem[i].RemoveAllEventListener();
		}

		OpenMailBoxButton.RemoveEventListener("selected", OnOpenMailBoxPanel);
	}

	public void BringIn(uint xmlId, int loginCount)
	{
		ReturnUserEventLoginBonusData rueLoginBonusTable = Single.Table.GetReturnUserLoginBonusEventInfo(xmlId);
		// With no table entry for xmlId, the method returns before any field is set and the panel
		// is not brought in.
		if (null == rueLoginBonusTable)
		{
			return;
		}

		CurrentLoginCount = loginCount;
		SetDuringFinalDateText(rueLoginBonusTable.GraceTime);
		SetDailyRewardItem(rueLoginBonusTable.Units, loginCount);
		
		// The texts and slots are filled before the base BringIn, so they are ready when the panel
		// appears.
		BringIn();
	}

	private void SetDuringFinalDateText(string endDateTime)
	{
		// Expects the shape "yyyy-MM-dd HH:mm:ss": one space, at least three dash parts and at
		// least two colon parts, or indexing throws. Year, month, day, hour and minute fill the
		// message parameters in that order, and the seconds are dropped.
		string[] _temp = endDateTime.Split(' ');
		string[] _yymmdd = _temp[0].Split('-');
		string[] _hhmmss = _temp[1].Split(':');
		DuringFinalDateText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(DURING_FINAL_DATE_TEXT_MESSAGE)
																		, new string[] { _yymmdd[0], _yymmdd[1], _yymmdd[2], _hhmmss[0], _hhmmss[1] });
	}

	private void SetDailyRewardItem(List<AttendanceUnit> units, int loginCount)
	{
		// Every slot is hidden first, so slots left over from a longer previous list do not stay
		// visible.
		for (int index = 0; index < DailyRewardItem.Length; ++index)
		{
			DailyRewardItem[index].SetVisible(false);
		}

		TotalLoginDay = 0;
		for (int index = 0; index < units.Count; ++index)
		{
			// Units with Id 0 or below are skipped, which packs the valid units into consecutive
			// slots. For example, Ids 5, 0, 7 fill slot 0 as day 1 and slot 1 as day 2, leaving
			// TotalLoginDay at 2. The count of valid units must not exceed DailyRewardItem.Length.
			if (units[index].Id <= 0)
			{
				continue;
			}

			DailyRewardItem[TotalLoginDay].SetVisible(true);
			DailyRewardItem[TotalLoginDay].SetRewardItem(units[index], TotalLoginDay + 1, loginCount);
			++TotalLoginDay;
		}
	}

	private void OnDailyRewardCompleteStampAnimation(BaseEvent _event)
	{
		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (dispatcher == null)
		{
			return;
		}

		// The capture popup is skipped when screen capture is disabled in the server settings.
		if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
		{
			Single.UIPanel.OpenPopup<PleasureCapturePanel>((_panel) =>
			{
				_panel.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Login_Event;
				_panel.AddEventListener("confirm", onEventPleasureCapture);
				_panel.AddEventListener("update", onEventPleasureCapture);
			});
		}
	}

	private void onEventPleasureCapture(BaseEvent _event)
	{
		// Each handler detaches itself for the event type it received, so each registration
		// handles one "confirm" or one "update".
		IEventDispatcher disp = _event.GetTarget() as IEventDispatcher;
		if (disp != null)
		{
			disp.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
		}

		switch (_event.GetEventType())
		{
			case "confirm":
				{
					SetEnable(false);
				}
				break;

			case "update":
				{
					// A non-null texture means the capture succeeded. The capture panel is
					// disabled, its pleasure type is copied to the post panel, and a close
					// listener is added before that popup opens.
					if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
					{
						Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
						Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
						Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
						Single.UIPanel.OpenPopup<TwitterPostPanel>();
					}
					else
					{
						if (SelectServerSetting.m_ShowLog)
						{
							Debug.LogWarning("Captured failed from <" + name + ">");
						}
						// When the capture fails, this panel is re-enabled right away because no
						// post popup follows.
						SetEnable(true);
					}
				}
				break;

			default:
				break;
		}
	}

	private void onCloseTwitterPostPanel(BaseEvent _event)
	{
		// Detaches itself and re-enables both the capture panel and this panel, undoing the
		// "update" step.
		Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
		Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);

		SetEnable(true);
	}

	private void StopAnimation()
	{
		for (int i = 0; i < DailyRewardItem.Length; ++i)
		{
			DailyRewardItem[i].StampAnimation.StopAnimation();
		}
	}

	private void OnOpenMailBoxPanel(BaseEvent _event)
	{
		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (dispatcher == null)
		{
			return;
		}

		// The user flag is set before this panel is dismissed and the mailbox popup opens.
		Single.User.bOpenMailPanel = true;
		Dismiss();

		Single.UIPanel.OpenPopup<MailBoxPanel>();
	}
}
