/*
 * Shows a countdown window over a world object, with the remaining time and the ruby cost to
 * finish now. OnInitialize clears the texts, sets the title, places the window and hooks the open
 * and close events. On open it subscribes to the model's timer ticks and completion, to the button
 * click and to camera movement, then renders once. On close it removes those same listeners and
 * clears Target. Each tick folds days into hours and recomputes the cost from the total seconds
 * left.
 */
using UnityEngine;
using Cook2.MVC;
using Cook2.Town;
using Cook2.Lib;
using Cook2.Framework.UI;

public class PlantationController_CoolTimeWindow : IController<PlantationModel, PlantationView_CoolTimeWindow>
{
	private System.Action OnClick;

	public PlantationController_CoolTimeWindow(System.Action onClick)
	{
		this.OnClick = onClick;
	}

	/// <summary>
	/// Absolute gap between the height a 16:9 frame would have at the current width and the real
	/// height; at 1280x800, 1280/16*9 = 720, so the margin is |720 - 800| = 80.
	/// </summary>
	public float ScreenMargin
	{
		get { return Mathf.Abs((Screen.width/16f*9f) - Screen.height); }
	}

	protected override void OnInitialize()
	{
		this.view._immediatelyButton.text = string.Empty;
		this.view._time.text = string.Empty;
		this.view._title.text = string.Format("{0} :", Single.Table.GetString(11010010));


		// Placed before any camera listener exists, so the first frame already sits over the
		// target.
		SetPosition();

		this.view.window.onOpenStarted.AddListener(this.OnOpenStarted);
		this.view.window.onCloseEnded.AddListener(this.OnCloseEnded);
	}

	private void OnOpenStarted(UGUIWindow window)
	{
		if (this.view != null && this.view.window != null)
		{
			if (this.view.window.onOpenStarted != null)
			{
				// The handler unhooks itself, so the subscriptions below are added once per
				// initialize.
				this.view.window.onOpenStarted.RemoveListener(this.OnOpenStarted);
			}
		}

		if (this.model != null)
		{
			Timer timer = this.model.timer;
			if (timer != null)
			{
				if (timer.onSecondChanged != null)
				{
					timer.onSecondChanged.AddListener(this.OnChange_Timer);
				}

				if (timer.onComplete != null)
				{
					timer.onComplete.AddListener(this.OnComplete_Timer);
				}
			}
		}

		if (this.view != null)
		{
			if (this.view._immediatelyButton != null)
			{
				if (this.view._immediatelyButton.onClick != null)
				{
					this.view._immediatelyButton.onClick.AddListener(this.OnClickImmediatelyButton);
				}
			}

			if (this.view.Target != null)
			{
				if (this.view.Target.m_pCamera != null)
				{
					CameraMovement cam = this.view.Target.m_pCamera.GetComponent<CameraMovement>();
					if (cam != null)
					{
						cam.movementEvent.AddListener(SetPosition);
					}
				}
			}
		}

		if (this.model != null)
		{
			Timer timer = this.model.timer;
			if (timer != null)
			{
				// Fills the texts right away instead of leaving them blank until the first second
				// tick.
				this.OnChange_Timer(timer);
			}
		}
	}

	private void OnCloseEnded(UGUIWindow window)
	{
		this.view.window.onCloseEnded.RemoveListener(this.OnCloseEnded);
		
		this.model.timer.onSecondChanged.RemoveListener(this.OnChange_Timer);
		this.model.timer.onComplete.RemoveListener(this.OnComplete_Timer);
		
		this.view._immediatelyButton.onClick.RemoveListener(this.OnClickImmediatelyButton);

		this.view.Target.m_pCamera.GetComponent<CameraMovement>().movementEvent.RemoveListener(SetPosition);

		// With Target null, SetPosition returns early, so a late camera event cannot move the
		// closed window.
		this.view.Target = null;
	}

	private void OnChange_Timer(Timer timer)
	{
		// Days are folded into hours: 1 day and 3 hours shows as 27 hours.
		int hour = timer.remainedDay * 24;
		int remainedHour = hour + timer.remainedHour;

		string strHour = StringUtility.ReplaceByParameter(Single.Table.GetString(1010014), remainedHour.ToString());
		string strMinute = StringUtility.ReplaceByParameter(Single.Table.GetString(1010015), timer.remainedMinute.ToString());
		string strSecond = StringUtility.ReplaceByParameter(Single.Table.GetString(1010016), timer.remainedSecond.ToString());

		// The cost comes from the remaining total seconds on every tick and is stored in the
		// model, then read back for the button label.
		model.SetRubyCostForComplete((int)Single.Table.GetRecipeCompletionCost(timer.remainedTotalSecond));

		this.view._immediatelyButton.text = string.Format("{0}", this.model.GetRubyCostForComplete());
		this.view._time.text = string.Format("{0}{1}{2}", strHour, strMinute, strSecond);
	}

	private void OnComplete_Timer(Timer timer)
	{
		this.model.CompletePlanting();
	}

	private void OnClickImmediatelyButton(CKButton button)
	{
		if (this.OnClick != null)
		{
			this.OnClick();
		}
	}

	private void SetPosition()
	{
		if (this.view.Target == null)
		{
			return;
		}

		Vector2 screenPosition = this.view.Target.m_pCamera.WorldToScreenPoint(this.view.Target.position + Vector3.up * 0.55f);
		Vector2 viewport = this.view.Target.m_pCamera.ScreenToViewportPoint(screenPosition);

		// Maps the viewport onto a 1280-wide canvas centred on the origin, with height 720 plus
		// the margin; viewport (0.75, 0.5) with margin 0 gives (320, 0).
		this.view.Transform.anchoredPosition = new Vector2(viewport.x * 1280f - 640f, viewport.y * (720f + this.ScreenMargin) - (720f + this.ScreenMargin) * 0.5f);
	}
}
