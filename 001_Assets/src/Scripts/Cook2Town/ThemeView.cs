/*
 * Filter toggle for a theme. Create takes the component from the loaded prefab and sets its model.
 * Each notify writes the name through StringUtility.CheckRecipeName and then adjusts the text
 * position, passing 6 to both.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Cook2.Town;
using Cook2.MVC;

namespace Cook2.Town
{
	#region ThemeView
	[RequireComponent(typeof(UGUIToggle))]
	public class ThemeView_FilterToggle : IView<ThemeModel>
	{
		public UGUIToggle toggle
		{
			get
			{
				// GetComponent runs only on first access; the result is cached in m_toggle.
				if (null == m_toggle)
				{
					m_toggle = GetComponent<UGUIToggle>();
				}
				return m_toggle;
			}
		}
		UGUIToggle m_toggle = null;

		public Text nameText;

		public static ThemeView_FilterToggle Create(ThemeModel theme)
		{
			ThemeView_FilterToggle view = Single.Resource.GetGameObject("ThemeView_FilterToggle").GetComponent<ThemeView_FilterToggle>();

			view.SetModel(theme);
			
			return view;
		}
		
        protected override void OnNotify()
		{
			nameText.text = StringUtility.CheckRecipeName(model.GetName(), 6);
			CKUtil.TextPosAdjust(nameText, 6);
		}

	}
	#endregion
}
