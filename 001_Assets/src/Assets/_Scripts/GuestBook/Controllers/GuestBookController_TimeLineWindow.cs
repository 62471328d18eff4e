/*
 * Drives the guest book timeline window. When the stored timeline list is empty, it shows only the
 * empty balloon. Otherwise it feeds the list into the scroll view and keeps the list and its
 * scroll bar hidden until the window's open animation ends. Each cell's controller reports visit
 * clicks back here, and this class asks for confirmation before visiting that user's restaurant.
 */
using System;
using System.Collections.Generic;
using Cook2;
using Cook2.MVC;
using Cook2.Framework.UI;
using UniLinq;
using UnityEngine;
using CKButton = Cook2.Framework.UI.CKButton;

public class GuestBookController_TimeLineWindow : IController<GuestBookView_MainWindow>
{
	protected override void OnInitialize()
	{
		base.OnInitialize();

		// A null or empty list returns early, so no window listeners are added and the scroll view
		// is never initialized.
		if (Single.GuestBook.TimeLineModels == null || Single.GuestBook.TimeLineModels.Count <= 0)
		{
			view.EmptyBalloon.Go.SetActive(true);
			return;
		}
		view.EmptyBalloon.Go.SetActive(false);
		view.ScrollView.SetVisible(false);
		view.ScrollView.scrollBar.SetVisible(false);

		// Both handlers remove themselves on their first call, so each runs once per
		// initialization.
		view.window.onOpeneEnded.AddListener(OnOpeneEnded);
		view.window.onCloseStarted.AddListener(OnCloseStarted);
		
		List<TimeLineModel> list = Single.GuestBook.TimeLineModels.ToList();
		view.ScrollView.Initialize<TimeLineModel>(list, InitializeScrollview, UpdateScrollView);
	}

	private void OnOpeneEnded(UGUIWindow window)
	{
		view.window.onOpeneEnded.RemoveListener(OnOpeneEnded);
		this.Reposition();
		view.ScrollView.SetVisible(true);
		view.ScrollView.scrollBar.SetVisible(true);
	}

	public void Reposition()
	{
		// Sets the content's y to half the viewport height plus half the content height; e.g. a
		// 400-high viewport and 1000-high content give y = 700, after which the scroll bar is set
		// to 0.
		view.ScrollView.contentTransform.anchoredPosition = new Vector2(view.ScrollView.contentTransform.anchoredPosition.x, view.ScrollView.transform.sizeDelta.y * 0.5f + view.ScrollView.contentTransform.sizeDelta.y * 0.5f);
		view.ScrollView.scrollBar.value = 0f;
	}

	private void OnCloseStarted(UGUIWindow window)
	{
		view.window.onCloseStarted.RemoveListener(OnCloseStarted);
		view.ScrollView.SetVisibleCell(false);
	}

	/// <summary>
	/// Builds a cell by attaching a new TimeLineItemController wired to OnClickVisitButton and
	/// refreshing it; a null model or a missing item view is skipped, and is logged only when
	/// SelectServerSetting.m_Exception is set.
	/// </summary>
	private void InitializeScrollview(CKButton button, System.Object data)
	{
		TimeLineModel model = data as TimeLineModel;
		if (model == null)
		{
			if (SelectServerSetting.m_Exception)
			{
				Debug.LogException(new Exception("[GuestBookController_TimeLineWindow - InitializeScrollview] TimeLineModel Is Null"));
			}
			return;
		}

		TimeLineItemView timeLineView = button.GetComponent<TimeLineItemView>();
		if (timeLineView == null)
		{
			if (SelectServerSetting.m_Exception)
			{
				Debug.LogException(new Exception("[GuestBookController_TimeLineWindow - InitializeScrollview] TimeLineItemView Is Null"));
			}
			return;
		}
		timeLineView.Initialize(model, new TimeLineItemController(OnClickVisitButton));
		timeLineView.Notify();
	}

	/// <summary>
	/// Unlike InitializeScrollview, this only swaps the model on the cell's existing view and
	/// refreshes it, creating no new controller.
	/// </summary>
	private void UpdateScrollView(CKButton button, System.Object data)
	{
		TimeLineModel model = data as TimeLineModel;
		if (model == null)
		{
			if (SelectServerSetting.m_Exception)
			{
				Debug.LogException(new Exception("[GuestBookController_TimeLineWindow - UpdateScrollView] TimeLineModel Is Null"));
			}
			return;
		}

		TimeLineItemView timeLineView = button.GetComponent<TimeLineItemView>();
		if (timeLineView == null)
		{
			if (SelectServerSetting.m_Exception)
			{
				Debug.LogException(new Exception("[GuestBookController_TimeLineWindow - UpdateScrollView] TimeLineItemView Is Null"));
			}
			return;
		}
		timeLineView.SetModel(model);
		timeLineView.Notify();
	}

	private void OnClickVisitButton(int userId, string userName)
	{
		// The user name is substituted into the table string; choosing yes calls
		// FriendVisitOnFloor with the user id and false.
		Single.UIPanel.OpenYesNoWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(15010020) , userName), () => Single.UIRestaurant.FriendVisitOnFloor(userId, false), null, null);
	}
}
