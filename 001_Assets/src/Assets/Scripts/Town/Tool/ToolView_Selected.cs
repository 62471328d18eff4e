/*
 * Shows the chosen tool in the work panel: its name, its icon, and a disabled overlay when none is
 * owned. Once RegistListener has been called, the select button opens the tool list popup for the
 * model's plantation tag; UnRegistListener undoes this.
 */
using System;
using UnityEngine;
using Cook2.MVC;

namespace Cook2.Town
{
	public class ToolView_Selected : IView<ToolModel>
	{
		public UGUILabel labelName;

		public UGUIImage imageIcon;

		public UGUIImage imageDisable;

		public UGUIButton buttonSelect;

		public UGUILabel labelDisable;

		protected override void OnNotify()
		{
			if (model == null)
			{
				return;
			}
			if (!String.IsNullOrEmpty(model.GetName()))
			{
				this.labelName.text = model.GetName();
			}
			else
			{
				this.labelName.text = String.Empty;
			}
			if (model.GetSprite() != null)
			{
				this.imageIcon.sprite = model.GetSprite();
				// The icon appears only when a sprite exists and the tool is owned.
				UGUIExpansion.SetVisible(this.imageIcon, model.GetQuantity() > 0);
			}
			else
			{
				UGUIExpansion.SetVisible(imageIcon, false);
			}
			// A zero or negative quantity shows the disable overlay together with its text.
			bool isFocusable = model.GetQuantity() <= 0;
			if (isFocusable)
			{
				UGUIExpansion.SetVisible(imageDisable, true);
				UGUIExpansion.SetVisible(labelDisable, true);
				labelDisable.text = Single.Table.GetString(11010064u);
			}
			else
			{
				UGUIExpansion.SetVisible(imageDisable, false);
				UGUIExpansion.SetVisible(labelDisable, false);
			}
		}

		public void RegistListener()
		{
			buttonSelect.onClick.AddListener(OnClick_SelectButton);
		}

		public void UnRegistListener()
		{
			buttonSelect.onClick.RemoveListener(OnClick_SelectButton);
		}

		private void OnClick_SelectButton(UGUIButton button)
		{
			if (model != null)
			{
				// The controller is set inside the popup callback, so each opening gets a new list
				// controller bound to this tool's tag.
				Single.UIPanel.OpenPopup<ToolView_ListWindow>((w) =>
				{
					w.SetController(new ToolController_ListWindow(model.GetPlantationType()));
				});
			}
		}
	}
}
