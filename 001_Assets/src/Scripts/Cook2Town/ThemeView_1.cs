/*
 * Toggle for a recipe theme that writes the model's name as it is, without CheckRecipeName, then
 * adjusts its text position; the toggle is fetched once and cached.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Town;
using Cook2.MVC;

namespace Cook2.Town
{
	[RequireComponent(typeof(UGUIToggle))]
	public class ThemeView_RecipeToggle : IView<RecipeThemeModel>
	{
		public UGUIToggle toggle
		{
			get
			{
				if (null == m_toggle)
				{
					m_toggle = GetComponent<UGUIToggle>();
				}
				return m_toggle;
			}
		}
		private UGUIToggle m_toggle = null;

		public Text nameText;

		protected override void OnNotify()
		{
			nameText.text = model.GetName();
			CKUtil.TextPosAdjust(nameText, 6);
		}
	}
}
