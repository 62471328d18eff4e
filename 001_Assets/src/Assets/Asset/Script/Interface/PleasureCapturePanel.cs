/*
 * Shows the take-picture button over a screen and runs the capture. The button is placed according
 * to the screen type. Pressing it requests external write permission, hides and disables the
 * panel, dispatches "confirm" and starts ScreenCaptureTool. When the capture reports back, success
 * plays a white-curtain flash that fades in and out, then dispatches "update" and re-enables
 * input. Failure shows an error message box, and its OK does the same. A separate check-close map
 * lets callers mark a reason for an automatic dismissal, which Update performs once the mark is
 * old enough.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class PleasureCapturePanel : BasePanel
{
	public enum CHECK_CLOSE
	{	    
		DEFAULT,	    
		HeadHunting,
		GeneralMail,
		RecipeMail,
		AttendanceReward,
		Challenge,
		Event,
		GachaOne,
		GachaOneOmake,
		GachaTenOmake,
		GachaTen,
		GachaPecori,
		GetChef,
		WaiterLevelUp,
		RestaurantLevelUp,
		Mixer,
		Toaster,
		Waffle,
		ChefLevelUp,
		Plantation,
	}

	// 이 패널이 보내는 이벤트 이름 (찍기 확인 "confirm", 캡처 갱신 "update")
	public static class EVENT_TYPE
	{
		public const string Confirm = "confirm";
		public const string Update = "update";
	}

	private const uint STR_ID_POPUP_SAVE_FAILURE = 10030003U;

	private const int TWEEN_FLASH_ID = 353536;

	private const float CLOSE_FORCE_TIME = 1f;

	public Image Image_WhiteCurtain;

	public BaseUIButton Button_Take;

	public PleasureButtonInfo[] ButtonInfoList;

	private TwitterPostPanel.PLEASURE_SCREEN_TYPE m_type;

	private string m_sizeText;

	public DateTime _time;

	public CHECK_CLOSE m_CheckClose = CHECK_CLOSE.DEFAULT;

	/// <summary>
	/// Maps each close reason to whether an automatic dismissal is pending for it; Update watches
	/// only the reason held in m_CheckClose.
	/// </summary>
	public Dictionary<CHECK_CLOSE, bool> m_CheckCloseDic = new Dictionary<CHECK_CLOSE, bool>();

	/// <summary>
	/// Makes the reason current, stores its flag (false unless given) and stamps the time that
	/// Update measures from.
	/// </summary>
	public void SetCheckClose(CHECK_CLOSE _checkclose, bool bcheck = false)
	{
		m_CheckClose = _checkclose;
		if (!this.m_CheckCloseDic.ContainsKey(_checkclose))
		{
			this.m_CheckCloseDic.Add(_checkclose, false);
		}
		this.m_CheckCloseDic[_checkclose] = bcheck;
		_time = ServerTime.Now;
	}

	private void Update()
	{
		// TimeSpan.Seconds is the seconds part of the span, not total seconds, so the test passes
		// from 2 seconds on: 2.3 seconds gives 2 > 1, while 1.9 gives 1. The flag is cleared after
		// Dismiss, so it fires once per SetCheckClose with true.
		TimeSpan timeSpan = ServerTime.Now - this._time;
		if (this.m_CheckCloseDic != null && this.m_CheckCloseDic.ContainsKey(m_CheckClose) && this.m_CheckCloseDic[m_CheckClose] && timeSpan.Seconds > 1)
		{
			Debug.LogWarning("m_CheckCloseDic");
			this.Dismiss();
			this.m_CheckCloseDic[m_CheckClose] = false;
		}
	}

	public TwitterPostPanel.PLEASURE_SCREEN_TYPE PleasureType
	{
		get
		{
			return this.m_type;
		}
		set
		{
			this.m_type = value;
			// Keeps the button's current z, and keeps its whole position when no ButtonInfo
			// contains the type; the first matching entry wins.
			Vector3 localPosition = this.Button_Take.transform.localPosition;
			for (int i = 0; i < this.ButtonInfoList.Length; i++)
			{
				if (this.ButtonInfoList[i].Contain(this.m_type))
				{
					localPosition.x = this.ButtonInfoList[i].Position.x;
					localPosition.y = this.ButtonInfoList[i].Position.y;
					break;
				}
			}
			this.Button_Take.transform.localPosition = localPosition;
		}
	}

	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		this.Button_Take.SetEnable(_enable);
	}

	public override void SetVisible(bool _visible)
	{
		base.SetVisible(_visible);
		this.Button_Take.SetVisible(_visible);
	}

	public override void BringIn(Action onClose = null)
	{
		// Alpha is reset to 0 and the curtain hidden, so a new opening starts without a leftover
		// flash.
		this.onUpdateFlash(0f);
		this.Image_WhiteCurtain.gameObject.SetActive(false);
		this.ForcedOpen();
		
		bool visible = true;

		this.Button_Take.AddEventListener("selected", new EventListener(this.onSelectedTake));
		this.Button_Take.SetVisible(visible);
	}

	public override void Dismiss()
	{
		this.m_sizeText = string.Empty;
		this.Button_Take.RemoveEventListener("selected", new EventListener(this.onSelectedTake));
		bool visible = true;
		// ForcedClose receives false only while the gacha panel is open.
		if (Single.UIPanel.Get<GachaPanel>().IsOpened())
		{
			visible = false;
		}
		this.ForcedClose(visible);
	}

	private void onSelectedTake(BaseEvent _event)
	{
		// The loading panel opened here is closed on every path: directly when the target has no
		// DispatcherObject, otherwise in onCompleteScreenCapture.
		Single.UIGlobal.OpenLoadingPanel();
		DispatcherObject dispatcherObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (null != dispatcherObject)
		{
			if (SelleDorManager.Instance != null)
			{
				SelleDorManager.Instance.ProcessGrantPermissionForExternalWrite();
			}
            this.SetEnable(false);
			this.SetVisible(false);
			this.DispatchEvent(new BaseEvent("confirm", base.gameObject));
			// Touch effects on screen are destroyed before the capture begins.
			CKTouchEffectManager cktouchEffectManager = UnityEngine.Object.FindObjectOfType<CKTouchEffectManager>();
			if (cktouchEffectManager != null)
			{
				cktouchEffectManager.DestroyEffect();
			}
			ScreenCaptureTool.Instance.AddEventListener("complete", new EventListener(this.onCompleteScreenCapture));
			ScreenCaptureTool.Instance.ScreenCapture(null);
		}
		else
		{
			Single.UIGlobal.CloseLoadingPanel();
		}
	}

	private void onCompleteScreenCapture(BaseEvent _event)
	{
		this.SetVisible(true);
		// The listener is removed on each result, so one press handles one capture.
		ScreenCaptureTool.Instance.RemoveEventListener("complete", new EventListener(this.onCompleteScreenCapture));
		if (ScreenCaptureTool.Instance.IsSuccess)
		{
			this.Image_WhiteCurtain.gameObject.SetActive(true);
			// Flash in: alpha goes from 0 to 1 over 0.4 s after a 0.15 s delay with easeInExpo;
			// 353536 is the same value as TWEEN_FLASH_ID.
			LeanTween.value(base.gameObject, 0f, 1f, 0.4f).setId(353536U).setDelay(0.15f).setEase(LeanTweenType.easeInExpo).setOnUpdate(new Action<float>(this.onUpdateFlash)).setOnComplete(new Action(this.onCompleteFlashOn));
			Single.UIGlobal.CloseLoadingPanel();
		}
		else
		{
			// The failed capture's texture is dropped; 10030003 is the value of
			// STR_ID_POPUP_SAVE_FAILURE.
			ScreenCaptureTool.Instance.CapturedTexture2D = null;
			Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(10030003U), MESSAGE_BOX_TYPE.OK, new UIManager.MessageBoxCallBack(this.onEventMessageBoxByError));
			Single.UIGlobal.CloseLoadingPanel();
		}
	}

	private void onEventMessageBoxByError(bool _result)
	{
		this.SetEnable(true);
		this.DispatchEvent(new BaseEvent("update", base.gameObject));
	}

	private void onUpdateFlash(float _value)
	{
		Color color = this.Image_WhiteCurtain.color;
		color.a = _value;
		this.Image_WhiteCurtain.color = color;
	}

	private void onCompleteFlashOn()
	{
		Single.Audio.PlayFX("ef_ui_32", false, string.Empty);
		// Flash out: alpha goes from 1 to 0 over 0.6 s with easeOutCubic, under the same tween id,
		// and its completion ends the sequence.
		LeanTween.value(base.gameObject, 1f, 0f, 0.6f).setId(353536U).setEase(LeanTweenType.easeOutCubic).setOnUpdate(new Action<float>(this.onUpdateFlash)).setOnComplete(new Action(this.onCompleteFlashOff));
	}

	private void onCompleteFlashOff()
	{
		this.Image_WhiteCurtain.gameObject.SetActive(false);
		this.DispatchEvent(new BaseEvent("update", base.gameObject));
		this.SetEnable(true);
	}
}

[Serializable]
public class PleasureButtonInfo
{
	public Vector2 Position;

	public TwitterPostPanel.PLEASURE_SCREEN_TYPE[] IncludeTypeList;

	public bool Contain(TwitterPostPanel.PLEASURE_SCREEN_TYPE _pleasureType)
	{
		bool result = false;
		// Linear search; an empty list contains nothing, so that entry never matches.
		for (int i = 0; i < this.IncludeTypeList.Length; i++)
		{
			if (this.IncludeTypeList[i].Equals(_pleasureType))
			{
				result = true;
				break;
			}
		}
		return result;
	}
}
