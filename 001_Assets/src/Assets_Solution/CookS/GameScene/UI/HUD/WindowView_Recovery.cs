/*
 * Recovery window view that closes itself 10 seconds after opening; closing it earlier cancels
 * that pending close.
 */
using UnityEngine.UI;
using Cook2.Town;

public class WindowView_Recovery : IWindowView
{
	public Image		m_TimerImage;
	public Text			m_DescriptionText;
	public Button		m_RecoveryButton;
	public Button		m_ShopButton;

	protected override void OnOpen()
	{
		base.OnOpen();
		Invoke("CloseWindow", 10.0f);
	}

	protected override void OnClose()
	{
		base.OnClose();
		CancelInvoke("CloseWindow");
	}

	private void CloseWindow()
	{
		window.Close();
	}
}
