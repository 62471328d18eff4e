using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 기타 메뉴의 설정 창 : 소리와 알림 설정을 OptionManager 값으로 보여 주고, 닫을 때 바뀐 값을 서버에 저장하고 적용한다.
/// </summary>
public class OptionPanel : BasePanel
{
	public Toggle Toggle_BGM;
	public Toggle Toggle_FX;
	public Toggle Toggle_CompleteCook;
	public Toggle Toggle_RequestHelp;
	public Toggle Toggle_Recovery;
	public Toggle Toggle_RecoveryCookpoint;
	public Toggle Toggle_HarvestTown;
	public Toggle Toggle_NotifyEvent;
	public Toggle Toggle_DeleteMail;
	public Toggle Toggle_MyRoom;

	protected override void onStartBringIn()
	{
		setToggle(Toggle_BGM, OptionManager.m_EnableBGM);
		setToggle(Toggle_FX, OptionManager.m_EnableFX);
		setToggle(Toggle_CompleteCook, OptionManager.m_CompleteCook);
		setToggle(Toggle_RequestHelp, OptionManager.m_RequestHelp);
		setToggle(Toggle_Recovery, OptionManager.m_Recovery);
		setToggle(Toggle_RecoveryCookpoint, OptionManager.m_RecoveryCookpoint);
		setToggle(Toggle_HarvestTown, OptionManager.m_HarvestTown);
		setToggle(Toggle_NotifyEvent, OptionManager.m_NotifyEvent);
		setToggle(Toggle_DeleteMail, OptionManager.m_DeleteMail);
		setToggle(Toggle_MyRoom, OptionManager.m_MyRoom);

		base.onStartBringIn();
	}

	protected override void onStartDismiss()
	{
		bool changed = false;
		OptionManager.m_EnableBGM = readToggle(Toggle_BGM, OptionManager.m_EnableBGM, ref changed);
		OptionManager.m_EnableFX = readToggle(Toggle_FX, OptionManager.m_EnableFX, ref changed);
		OptionManager.m_CompleteCook = readToggle(Toggle_CompleteCook, OptionManager.m_CompleteCook, ref changed);
		OptionManager.m_RequestHelp = readToggle(Toggle_RequestHelp, OptionManager.m_RequestHelp, ref changed);
		OptionManager.m_Recovery = readToggle(Toggle_Recovery, OptionManager.m_Recovery, ref changed);
		OptionManager.m_RecoveryCookpoint = readToggle(Toggle_RecoveryCookpoint, OptionManager.m_RecoveryCookpoint, ref changed);
		OptionManager.m_HarvestTown = readToggle(Toggle_HarvestTown, OptionManager.m_HarvestTown, ref changed);
		OptionManager.m_NotifyEvent = readToggle(Toggle_NotifyEvent, OptionManager.m_NotifyEvent, ref changed);
		OptionManager.m_DeleteMail = readToggle(Toggle_DeleteMail, OptionManager.m_DeleteMail, ref changed);
		OptionManager.m_MyRoom = readToggle(Toggle_MyRoom, OptionManager.m_MyRoom, ref changed);

		if (changed)
		{
			OptionManager.SaveOptionInfo();

			// 바뀐 값 적용 : 음량, 꺼진 알림의 로컬 푸시 삭제
			Single.Audio.SetBGMVolume();
			Single.Audio.SetFXVolume();
			OptionManager.CheckLocalPush();
		}

		base.onStartDismiss();
	}

	private static void setToggle(Toggle _toggle, bool _value)
	{
		if (_toggle != null)
			_toggle.isOn = _value;
	}

	private static bool readToggle(Toggle _toggle, bool _current, ref bool _changed)
	{
		if (_toggle == null || _toggle.isOn == _current)
			return _current;

		_changed = true;
		return _toggle.isOn;
	}
}
