/*
 * Lets the player pick specialty filters and a sort direction, committing them only on confirm.
 * Opening the window copies the committed specialtyFlag and direction into working copies, wires
 * the button and toggle handlers, and sets each toggle from the committed bits. The handlers edit
 * only the working copies. Confirm commits them, dismisses the window and passes both values to
 * the constructor's callback. Closing unhooks the handlers, so closing without confirming discards
 * the edits.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Cook2;
using Cook2.Town;

namespace Cook2.Town
{
	public class ChefController_FilteringWindow : Cook2.MVC.IController<ChefView_FilteringWindow>
	{
		public int specialtyFlag;
		public int direction;

		int m_specialtyFlag;
		int m_direction = 1;
		Action<int, int> m_onConfirm;

		public ChefController_FilteringWindow(Action<int, int> onConfirm)
		{
			m_onConfirm = onConfirm;
		}

		protected override void OnInitialize()
		{
			// Starts with the same full mask that the select-all checks compare against, and with
			// direction 1.
			specialtyFlag = FlagUtility.Get(1, view.specialtyToggles.count);
			direction = 1;
			view.window.onOpenStarted.AddListener(OnOpen_Window);
			view.window.onCloseStarted.AddListener(OnClose_Window);
		}

		protected override void OnRelease()
		{
			view.window.onOpenStarted.RemoveListener(OnOpen_Window);
			view.window.onCloseStarted.RemoveListener(OnClose_Window);
		}

		void OnOpen_Window(UGUIWindow window)
		{
			// 요리사 정렬 필터를 초기화한다.
			m_specialtyFlag = specialtyFlag;
			m_direction = direction;

			// 특기 토글 버튼을 초기화한다.
			view.specialtyToggles.SetAllToggles(false);

			// 버튼 클릭 이벤트를 등록한다.
			view.selectAllButton.onClick.AddListener(OnClick_SelectAll);
			// Handlers are attached only after the toggles are cleared, so that reset does not
			// reach them.
			view.directionButton.onClick.AddListener(OnClick_Direction);

			// 토글 버튼을 누르면 호출되는 이벤트 핸들러를 등록한다.
			view.specialtyToggles.onToggleOn.AddListener(OnPress_SpecialtyToggles);
			view.specialtyToggles.onToggleOff.AddListener(OnRelease_SpecialtyToggles);
			// After this, toggle i is set from bit i + 1 of the committed flag, because + binds
			// tighter than <<. For example, toggle 0 reads 1 << 1 = 2.
			view.confirmButton.onClick.AddListener(OnClick_ConfirmButton);

			// 보유 특기 정보에 따라 필터링 창의 토글을 설정한다.
			for (var i = 0; i < view.specialtyToggles.count; i++)
				view.specialtyToggles.SetToggle(i, FlagUtility.Has(ref specialtyFlag, 1 << i + 1));

			view.UpdateDirectionText(direction);
		}

		void OnClose_Window(UGUIWindow window)
		{
			// 버튼 클릭 이벤트를 해제한다.
			view.selectAllButton.onClick.RemoveListener(OnClick_SelectAll);
			view.directionButton.onClick.RemoveListener(OnClick_Direction);

			// 토글 버튼을 누르면 호출되는 이벤트 핸들러를 해제한다.
			view.specialtyToggles.onToggleOn.RemoveListener(OnPress_SpecialtyToggles);
			view.specialtyToggles.onToggleOff.RemoveListener(OnRelease_SpecialtyToggles);
			view.confirmButton.onClick.RemoveListener(OnClick_ConfirmButton);
		}

		void OnClick_SelectAll(UGUIButton button)
		{
			var flag = FlagUtility.Has(ref m_specialtyFlag, FlagUtility.Get(1, view.specialtyToggles.count));
			// If every specialty is already on, this turns all toggles off; otherwise it turns
			// them all on.
			view.specialtyToggles.SetAllToggles(!flag);
		}

		void OnClick_Direction(UGUIButton button)
		{
			// Flips between 1 and -1.
			m_direction *= -1;
			view.UpdateDirectionText(m_direction);
		}

		void OnPress_SpecialtyToggles(UGUIToggleGroup group, int index)
		{
			// Passes index + 1, the same offset used when the toggles are set on open.
			FlagUtility.Add(ref m_specialtyFlag, index + 1);

			var flag = FlagUtility.Has(ref m_specialtyFlag, FlagUtility.Get(1, view.specialtyToggles.count));
			view.UpdateSelectionText(flag);
		}

		void OnRelease_SpecialtyToggles(UGUIToggleGroup group, int index)
		{
			FlagUtility.Remove(ref m_specialtyFlag, index + 1);

			var flag = FlagUtility.Has(ref m_specialtyFlag, FlagUtility.Get(1, view.specialtyToggles.count));
			view.UpdateSelectionText(flag);
		}

		void OnClick_ConfirmButton(UGUIButton button)
		{
			specialtyFlag = m_specialtyFlag;
			direction = m_direction;
			view.Dismiss();

			if (m_onConfirm != null)
				m_onConfirm(specialtyFlag, direction);
		}
	}
}
