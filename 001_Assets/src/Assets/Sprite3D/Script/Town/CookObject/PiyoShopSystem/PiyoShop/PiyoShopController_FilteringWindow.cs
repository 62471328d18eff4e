/*
 * Edits the filter and sort settings for a shop list in a popup window and passes them to a
 * caller-supplied callback when confirmed. The state lives on the view: a category bit flag, a
 * list of selected theme ids, a sort type and a theme "select all" flag. This controller mutates
 * that state from toggle and button events. Each time the window starts opening, the toggles and
 * labels are rebuilt from that state. The confirm button hands the current values to the callback
 * and dismisses the window.
 */
namespace Cook2.Town
{
	using System;
	using System.Collections.Generic;
	using Cook2.MVC;

	public class PiyoShopController_FilteringWindow : IController<PiyoShopView_FilteringWindow>
	{
		/// <summary>
		/// Receives the category flag, theme id list, sort type and theme select-all flag on
		/// confirm; may be null, in which case confirming only dismisses the window.
		/// </summary>
		private Action<int, List<uint>, SORT_TYPE, bool> m_onConfirm;

		public PiyoShopController_FilteringWindow(System.Action<int, List<uint>, SORT_TYPE, bool> onConfirm)
		{
			m_onConfirm = onConfirm;
		}

		/// <summary>
		/// Every listener added here is removed in OnRelease, so any new subscription needs a
		/// matching removal there.
		/// </summary>
		protected override void OnInitialize()
		{
			this.view.categoryToggles.onToggleOn.AddListener(OnPress_CategoryToggles);
			this.view.categoryToggles.onToggleOff.AddListener(OnRelease_CategoryToggles);
			this.view.themeToggles.onToggleOn.AddListener(OnPress_ThemeToggles);
			this.view.themeToggles.onToggleOff.AddListener(OnRelease_ThemeToggles);

			this.view.selectAllCategoryButton.onClick.AddListener(OnClick_SelectAllCategory);
			this.view.selectAllThemeButton.onClick.AddListener(OnClick_SelectAllTheme);
			this.view.sortButton.onClick.AddListener(OnClick_CategorySort);
			this.view.confirmButton.onClick.AddListener(OnClick_Confirm);

			this.view.window.onOpenStarted.AddListener(OnStartOpen_Window);
			this.view.window.onOpeneEnded.AddListener(OnEndOpen_Window);

			this.view.selectAllCategoryText.text = Single.Table.GetString(1010054);
			this.view.selectAllThemeText.text = Single.Table.GetString(1010054);
			this.view.sortText.text = Single.Table.GetString(1010056);
		}

		protected override void OnRelease()
		{
			this.view.categoryToggles.onToggleOn.RemoveListener(OnPress_CategoryToggles);
			this.view.categoryToggles.onToggleOff.RemoveListener(OnRelease_CategoryToggles);
			this.view.themeToggles.onToggleOn.RemoveListener(OnPress_ThemeToggles);
			this.view.themeToggles.onToggleOff.RemoveListener(OnRelease_ThemeToggles);

			this.view.selectAllCategoryButton.onClick.RemoveListener(OnClick_SelectAllCategory);
			this.view.selectAllThemeButton.onClick.RemoveListener(OnClick_SelectAllTheme);
			this.view.sortButton.onClick.RemoveListener(OnClick_CategorySort);
			this.view.confirmButton.onClick.RemoveListener(OnClick_Confirm);

			this.view.window.onOpenStarted.RemoveListener(OnStartOpen_Window);
			this.view.window.onOpeneEnded.RemoveListener(OnEndOpen_Window);
		}

		/// <summary>
		/// The button scroll stays hidden from the start of the open animation until
		/// OnEndOpen_Window shows it again, so the toggles are synced and the content resized
		/// before it appears.
		/// </summary>
		private void OnStartOpen_Window(UGUIWindow window)
		{
			UGUIExtension.SetVisible(this.view.buttonScroll, false);

			SetCategoryToggles(view.m_CategoryFlag);
			SetThemeToggles(view.m_ThemeIds, view.m_themeSelectAll);
			InitializeSort();

			view.buttonScroll.ResizeFilteringContent();
			view.buttonScroll.RepositionFilteringContent();
		}

		private void OnEndOpen_Window(UGUIWindow window)
		{
			UGUIExtension.SetVisible(this.view.buttonScroll, true);
		}

		/// <summary>
		/// After setting this toggle's bit, compares the flag against the mask for all category
		/// toggles so the select-all label reflects whether every category is now on.
		/// </summary>
		private void OnPress_CategoryToggles(UGUIToggleGroup group, int index)
		{
			FlagUtility.Add(ref this.view.m_CategoryFlag, index);
			var allToggle = FlagUtility.Has(ref this.view.m_CategoryFlag, FlagUtility.GetAll(this.view.categoryToggles.count));
			this.view.UpdateSelectAllText(allToggle);
		}

		private void OnRelease_CategoryToggles(UGUIToggleGroup group, int index)
		{
			FlagUtility.Remove(ref this.view.m_CategoryFlag, index);
			var allToggle = FlagUtility.Has(ref this.view.m_CategoryFlag, FlagUtility.GetAll(this.view.categoryToggles.count));
			this.view.UpdateSelectAllText(allToggle);
		}

		/// <summary>
		/// The contains check keeps m_ThemeIds free of duplicates even if a toggle-on event repeats
		/// for the same theme.
		/// </summary>
		private void OnPress_ThemeToggles(UGUIToggleGroup group, int index)
		{
			var toggle = group.GetToggle(index).GetComponent<ThemeView_FilterToggle>();
			var theme = toggle.model;
			if (!this.view.m_ThemeIds.Contains(theme.GetID()))
			{
				this.view.m_ThemeIds.Add(theme.GetID());
			}
		}

		private void OnRelease_ThemeToggles(UGUIToggleGroup group, int index)
		{
			var toggle = group.GetToggle(index).GetComponent<ThemeView_FilterToggle>();
			var theme = toggle.model;
			if (this.view.m_ThemeIds.Contains(theme.GetID()))
			{
				this.view.m_ThemeIds.Remove(theme.GetID());
			}
		}

		/// <summary>
		/// Acts as a switch: when every category bit is already set it turns all toggles off,
		/// otherwise it turns them all on. The label is then set to the text for the new state.
		/// </summary>
		private void OnClick_SelectAllCategory()
		{
			var allToggle = FlagUtility.Has(ref this.view.m_CategoryFlag, FlagUtility.GetAll(this.view.categoryToggles.count));
			this.view.categoryToggles.SetAllToggles(!allToggle);

			if (allToggle)
			{
				this.view.selectAllCategoryText.text = Single.Table.GetString(1010053);
			}					
			else
			{
				this.view.selectAllCategoryText.text = Single.Table.GetString(1010054);
			}
		}

		/// <summary>
		/// Flips the stored theme select-all flag first, then uses the new value for both the label
		/// and the state of every theme toggle.
		/// </summary>
		private void OnClick_SelectAllTheme()
		{
			this.view.m_themeSelectAll = !this.view.m_themeSelectAll;

			if (this.view.m_themeSelectAll)
			{
				this.view.selectAllThemeText.text = Single.Table.GetString(1010054);
			}
			else
			{
				this.view.selectAllThemeText.text = Single.Table.GetString(1010053);
			}

			this.view.themeToggles.SetAllToggles(this.view.m_themeSelectAll);
		}

		/// <summary>
		/// Cycles the sort order, with the first press from None going to Descending; after that it
		/// alternates Ascending and Descending, each with its own label string.
		/// </summary>
		private void OnClick_CategorySort()
		{
			if (this.view.m_SortType == SORT_TYPE.None || this.view.m_SortType == SORT_TYPE.Ascending)
			{
				this.view.m_SortType = SORT_TYPE.Descending;
				this.view.sortText.text = Single.Table.GetString(1010055);
			}
			else if (this.view.m_SortType == SORT_TYPE.Descending)
			{
				this.view.m_SortType = SORT_TYPE.Ascending;
				this.view.sortText.text = Single.Table.GetString(1010056);
			}
		}

		/// <summary>
		/// m_ThemeIds is a List, so the callback receives the same instance the view keeps and
		/// later toggle changes will show through it.
		/// </summary>
		private void OnClick_Confirm()
		{
			if (m_onConfirm != null)
			{
				m_onConfirm(this.view.m_CategoryFlag, this.view.m_ThemeIds, this.view.m_SortType, this.view.m_themeSelectAll);
			}

			this.view.Dismiss();
		}

		/// <summary>
		/// Clears every toggle, then turns each one back on from its bit in the flag.
		/// </summary>
		private void SetCategoryToggles(int categoryFalg)
		{
			this.view.categoryToggles.SetAllToggles(false);

			for (int ii = 0; ii < this.view.categoryToggles.count; ++ii)
			{
				// For example, a flag of 5 (binary 101) turns on toggles 0 and 2 and leaves toggle
				// 1 off.
				this.view.categoryToggles.SetToggle(ii, FlagUtility.Has(ref categoryFalg, 1 << ii));
			}

			// An empty flag shows the same label as when select-all clears everything; any set bit
			// shows the other label.
			if (categoryFalg == 0)
			{
				this.view.selectAllCategoryText.text = Single.Table.GetString(1010053);
			}
			else
			{
				this.view.selectAllCategoryText.text = Single.Table.GetString(1010054);
			}
		}

		/// <summary>
		/// Shows a theme toggle only when it is theme id 10 or when at least one object in the
		/// user's town object inventory has that theme. Its on state comes from the view's
		/// m_ThemeIds list.
		/// </summary>
		private void SetThemeToggles(List<uint> themeIds, bool themeSelectAll)
		{
			var toggles = this.view.themeToggles.GetToggls();
			for (int ii = 0; ii < toggles.Count; ++ii)
			{
				var toggle = toggles[ii];
				var themeView = toggle.GetComponent<ThemeView_FilterToggle>();

				bool visible = false;
				if (themeView.model.GetID() == 10u)
				{
					visible = true;
				}
				else
				{
					// Walks the whole inventory for each toggle; visible stays true once any match
					// is found.
					Single.User.m_pTownCobjectInven.ToList().ForEach(
						v =>
						{
							if (v.GetThemeID() == themeView.model.GetID())
							{
								visible = true;
							}
						});
				}

				themeView.SetVisible(visible);
				themeView.toggle.isOn = this.view.m_ThemeIds.Contains(themeView.model.GetID());
			}
			if (themeSelectAll)
				this.view.selectAllThemeText.text = Single.Table.GetString(1010054);
			else
				this.view.selectAllThemeText.text = Single.Table.GetString(1010053);
		}

		/// <summary>
		/// Sets the sort label for None and Descending only; the text for None is the same string
		/// used for Ascending in OnClick_CategorySort.
		/// </summary>
		void InitializeSort()
		{
			if (this.view.m_SortType == SORT_TYPE.None)
			{
				this.view.sortText.text = Single.Table.GetString(1010056);
			}
			else if (this.view.m_SortType == SORT_TYPE.Descending)
			{
				this.view.sortText.text = Single.Table.GetString(1010055);
			}
		}
	}
}
