/*
 * Keeps the HUD level label equal to the user's level in town scenes. It wires no profile button,
 * so OnRelease only disposes the subscription.
 */
using System;
using UniRx;
using Cook2.MVC;

public class IndicatorController_TownUserInfo : IController<IndicatorView_UserInfo>
{
	private IDisposable			m_Disposable;

	protected override void OnInitialize()
	{
		m_Disposable = Single.User.ObserveEveryValueChanged(x => x.Level)
							.DistinctUntilChanged()
							.Subscribe(_ =>
							{
								OnChangedLevel();
							});
	}

	protected override void OnRelease()
	{
		m_Disposable.Dispose();
		m_Disposable = null;
	}

	private void OnChangedLevel()
	{
		view.m_LevelText.text = Single.User.Level.ToString();
	}
}
