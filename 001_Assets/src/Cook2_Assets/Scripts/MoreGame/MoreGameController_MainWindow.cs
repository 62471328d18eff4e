/*
 * Runs the more-games window: a banner list, the selected game's title and screenshots, and a
 * download button. It fills the scroll view from MoreGame's list and auto-clicks the first banner.
 * Button listeners are added when the window starts opening and removed when it starts closing.
 * Selecting a banner marks it selected, resets the screenshot index and shows download only if a
 * market URL exists. Left and right cycle the screenshots with wrap-around.
 */
using System;
using UniLinq;

using Cook2.MVC;
using Cook2.Town;
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;
using Cook2.CommonReward;
using Cook2.Framework.UI;

public class MoreGameController_MainWindow : IController<MoreGameView_MainWindow>
{
	#region Field

	/// <summary>
	/// Range is 0 to _maxScreenShotIndex, and a maximum of -1 means the selected game has no
	/// screenshots.
	/// </summary>
	private int _currentScreenShotIndex = 0;
	private int _maxScreenShotIndex = 0;
	private MoreGameModel _selectedModel = null;

	#endregion

	#region Constructor

	public MoreGameController_MainWindow() { }

	#endregion

	#region Private Method

	protected override void OnInitialize()
	{
		base.OnInitialize();

		this.view.window.onOpenStarted.AddListener(this.OnOpenStarted);
		this.view.window.onOpeneEnded.AddListener(this.OnOpenEnded);
		this.view.window.onCloseStarted.AddListener(this.OnCloseStarted);

		// Initialize callbacks wire each new cell, and Update callbacks only rebind its model.
		this.view._scrollView.Initialize(Single.MoreGame._collection.Values.ToList(), this.InitializeScrollview, this.UpdateScrollView);
		var child = this.view._scrollView.GetChild(0);

		// Invoking the first cell's click selects the first game, so the window opens with
		// content.
		if (child != null)
		{
			if (child.onClick != null)
				child.onClick.Invoke(child);
		}
	}

	private void OnOpenStarted(UGUIWindow window)
	{
		// The list is hidden during the opening animation and shown again in OnOpenEnded.
		UGUIExtension.SetVisible(this.view._scrollView, false);

		this.view._downloadButton.onClick.AddListener(this.OnClickDownloadButton);
		this.view._leftButton.onClick.AddListener(this.OnClickLeftButton);
		this.view._rightButton.onClick.AddListener(this.OnClickRightButton);
	}

	private void OnOpenEnded(UGUIWindow window)
	{
		UGUIExtension.SetVisible(this.view._scrollView, true);
	}

	private void OnCloseStarted(UGUIWindow window)
	{
		// Clearing the selection makes the download and arrow handlers do nothing until another
		// banner is picked.
		this._selectedModel = null;

		this.view.window.onOpenStarted.RemoveListener(this.OnOpenStarted);
		this.view.window.onOpeneEnded.RemoveListener(this.OnOpenEnded);
		this.view.window.onCloseStarted.RemoveListener(this.OnCloseStarted);
		this.view._downloadButton.onClick.RemoveListener(this.OnClickDownloadButton);
		this.view._leftButton.onClick.RemoveListener(this.OnClickLeftButton);
		this.view._rightButton.onClick.RemoveListener(this.OnClickRightButton);

		// Banner listeners added in InitializeScrollview are taken off here.
		this.ReleaseScrollView();
	}

	private void InitializeScrollview(CKButton button, object data)
	{
		var info = data as MoreGameModel;
		if (info == null)
		{
			if (SelectServerSetting.m_Exception)
				Debug.LogException(new Exception("[MoreGameController_MainWindow - InitializeScrollview] BannerModel Is Null"));
			return;
		}

		var slot = button.GetComponent<MoreGameView_Banner>();
		if (slot == null)
		{
			if (SelectServerSetting.m_Exception)
				Debug.LogException(new Exception("[MoreGameController_MainWindow - InitializeScrollview] MoreGameView_Banner Is Null"));
			return;
		}

		slot.SetModel(info);
		// The click listener is added only when a cell is first created, so rebinding in
		// UpdateScrollView does not add it twice.
		button.onClick.AddListener(this.OnClickBannerButton);
		slot.Notify();
	}

	private void UpdateScrollView(CKButton button, object data)
	{
		var info = data as MoreGameModel;
		if (info == null)
		{
			if (SelectServerSetting.m_Exception)
				Debug.LogException(new Exception("[MoreGameController_MainWindow - UpdateScrollView] BannerModel Is Null"));
			return;
		}

		var slot = button.GetComponent<MoreGameView_Banner>();
		if (slot == null)
		{
			if (SelectServerSetting.m_Exception)
				Debug.LogException(new Exception("[MoreGameController_MainWindow - UpdateScrollView] MoreGameView_Banner Is Null"));
			return;
		}

		slot.SetModel(info);
		slot.Notify();
	}

	private void ReleaseScrollView()
	{
		this.view._scrollView.GetChildren().ForEach(
		(v) =>
		{
			if (v == null)
				return;

			v.onClick.RemoveListener(this.OnClickBannerButton);
		});
	}

	/// <summary>
	/// Every banner is deselected, then the clicked one is selected and its title and first
	/// screenshot are shown. For 3 screenshots, the index resets to 0 and the maximum becomes 2.
	/// Download is hidden first and shown again only for a non-empty market URL.
	/// </summary>
	public void OnClickBannerButton(CKButton button)
	{
		if (this.view != null)
		{
			UGUIExtension.SetVisible(this.view._downloadButton, false);

			this.view._scrollView.GetChildren().ForEach(
			(v) =>
			{
				var slot = v.GetComponent<MoreGameView_Banner>();
				if (slot == null)
					return;

				if (slot.model == null)
					return;

				slot.model.IsSelected = false;
				slot.Notify();
			});

			this._selectedModel = null;
			this._selectedModel = button.GetComponent<MoreGameView_Banner>().model;

			if (this._selectedModel != null)
			{
				this._selectedModel.IsSelected = true;
				this._selectedModel.Notify();

				this.view._gameTitle.text = this._selectedModel.Title;

				this._currentScreenShotIndex = 0;
				this._maxScreenShotIndex = this._selectedModel.ScreenShotList.Count - 1;
				if (this._maxScreenShotIndex >= 0)
					this.view._screenShot.sprite = this._selectedModel.ScreenShotList[this._currentScreenShotIndex];

				if (!string.IsNullOrEmpty(this._selectedModel.MarketUrl))
					UGUIExtension.SetVisible(this.view._downloadButton, true);
			}
		}
	}

	public void OnClickDownloadButton(CKButton button)
	{
		if (this._selectedModel == null)
			return;

		if (string.IsNullOrEmpty(this._selectedModel.MarketUrl))
			return;

		Single.UIGlobal.OpenLoadingPanel();

		// The server is told about the download by game key, and the market URL opens only in the
		// response callback.
		Single.Web.RequestNikuzumeGuideDownloadApp(
		(result) =>
		{
			Single.UIGlobal.CloseLoadingPanel();
			Application.OpenURL(this._selectedModel.MarketUrl);
		}, this._selectedModel.Key);
	}

	public void OnClickLeftButton(CKButton button)
	{
		if (this._selectedModel == null || this._maxScreenShotIndex < 0)
			return;

		// Wraps backwards: from index 0 with maximum 2, the next index is 2.
		this._currentScreenShotIndex--;
		if (this._currentScreenShotIndex < 0)
		{
			this._currentScreenShotIndex = this._maxScreenShotIndex;
		}

		this.view._screenShot.sprite = this._selectedModel.ScreenShotList[this._currentScreenShotIndex];
	}

	public void OnClickRightButton(CKButton button)
	{
		if (this._selectedModel == null || this._maxScreenShotIndex < 0)
			return;

		// Wraps forwards: past maximum 2, the next index is 0.
		this._currentScreenShotIndex++;
		if (this._currentScreenShotIndex > this._maxScreenShotIndex)
		{
			this._currentScreenShotIndex = 0;
		}

		this.view._screenShot.sprite = this._selectedModel.ScreenShotList[this._currentScreenShotIndex];
	}
	#endregion
}
