/*
 * A singleton that lives across scene loads and counts down the user's remaining premium time.
 * Play starts the Timer from GetPremiumRemainTimeTicks only when that value is positive. Update
 * advances the Timer each frame while it runs. Second changes raise onUpdatePremiumTime while time
 * remains, and completion raises onCompletePremiumTime.
 */
using UnityEngine;
using UnityEngine.Events;
using Cook2;

public class PremiumTimer : CKSingleton<PremiumTimer>
{
	private Timer _timer = new Timer();

	public class RemainPremiumTickEvent : UnityEvent<Timer> {}
	public RemainPremiumTickEvent onUpdatePremiumTime = new RemainPremiumTickEvent();
	public RemainPremiumTickEvent onCompletePremiumTime = new RemainPremiumTickEvent();
	public UnityEvent onShowEffect = new UnityEvent();

	public bool _showEffect { get; set; }

	public override void OnInitialize()
	{
		SetDontDestroy();
		Stop();
	}

	public override void OnFinalize()
	{
		Stop();
		onUpdatePremiumTime.RemoveAllListeners();
		onCompletePremiumTime.RemoveAllListeners();
	}

	public void Play()
	{
		if (Single.User.GetPremiumRemainTimeTicks() <= 0)
			return;

		// Stop runs first so a second Play does not attach the handlers twice.
		Stop();

		_timer.onSecondChanged.AddListener(OnSecondChanged);
		_timer.onComplete.AddListener(OnCompleteTimer);
		_timer.Start(Single.User.GetPremiumRemainTimeTicks());
	}

	public void Stop()
	{
		if (_timer == null) return;

		_timer.Stop();
		_timer.onSecondChanged.RemoveListener(OnSecondChanged);
		_timer.onComplete.RemoveListener(OnCompleteTimer);
	}

	private void Update()
	{
		if (_timer == null) return;

		// The Timer is advanced only while it is neither stopped nor complete.
		if (_timer.state == Timer.State.STOP || _timer.state == Timer.State.COMPLETE)
			return;

		_timer.Update(0f);
	}

	private void OnSecondChanged(Timer timer)
	{
		// Ticks are forwarded only while the user still has premium time left.
		if (Single.User.GetPremiumRemainTimeTicks() <= 0) return;
		onUpdatePremiumTime.Invoke(timer);
	}

	private void OnCompleteTimer(Timer timer)
	{
		onCompletePremiumTime.Invoke(timer);
	}


	/// <summary>
	/// Reuses the notice window popup: its current controller is released, then it is initialised
	/// with an extension controller whose action opens the shop on the Premium tab.
	/// </summary>
	private void OpenPremiumExtensionWindow(string message)
	{
		Single.UIPanel.OpenPopup<PremiumView_NoticeWindow>((w) =>
		{
			w.Release();
			w.Initialize(null, new PremiumController_ExtensionWindow(message, () =>
			{
				Single.UIPanel.OpenShopPanel(CShopMenuTabType.Premium);
			}));
		});
	}
}
