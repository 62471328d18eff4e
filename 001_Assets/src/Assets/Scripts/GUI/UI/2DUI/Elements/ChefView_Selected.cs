/*
 * Shows the selected chef's name and idle Spine icon, and greys it with the disable image while
 * the chef's state is not None. Tapping its button opens the chef list popup with a new list
 * controller. RegistListener and UnRegistListener add and remove that tap handler.
 */
using Cook2.MVC;
using UnityEngine;

namespace Cook2.Town
{
	public class ChefView_Selected : IView<ChefModel>
	{
		public UGUILabel labelName;

		public SpineUI spineIcon;

		public UGUIImage imageDisable;

		public UGUIButton buttonSelect;

		public void RegistListener()
		{
			buttonSelect.onClick.AddListener(OnChefSelected);
		}

		public void UnRegistListener()
		{
			buttonSelect.onClick.RemoveListener(OnChefSelected);
		}

		protected override void OnSetModel()
		{
			spineIcon.SetSpineObject(model.GetSpineData());
			spineIcon.PlayAnimationLoop("fl_idle");
		}
		
		protected override void OnNotify()
		{
			labelName.text = model.GetName();
			imageDisable.gameObject.SetActive(model.state != ChefState.None);
		}

		private void OnChefSelected(UGUIButton button)
		{
			Single.UIPanel.OpenPopup<ChefView_ListWindow>((window) =>
			{
				window.SetController<ChefController_ListWindow>(new ChefController_ListWindow());
			});
		}
	}
}
