/*
 * Shows restaurant statistics: a premium badge, stars and main stats, and flavor bonuses grouped
 * by main category, food category and theme. Initialize assigns each theme row its icon once, by
 * matching ThemeState.m_id against the table's theme list. The bring-in coroutine fills one row
 * per frame, hides theme rows with no bonus, sizes the theme scroll content, and closes the
 * loading panel before starting the transition. The theme scroll position is saved into scrollPos
 * on dismiss and, when Defines.RenewalScrollView is set, restored after bring-in, with a
 * network-loading indicator that a 4-second timer closes.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Cook2;


public class ProfileRestaurantDetailPanel : BasePanel
{
	public UnityEngine.UI.Image Image_Premium;

	public UnityEngine.UI.Image[] Image_Star_List;
	
	public UnityEngine.UI.Text[] Text_Stat_Title_List;
	public UnityEngine.UI.Text[] Text_Main_Stat_List;
	
	public UnityEngine.UI.Text[] Text_Main_Catagory_Flavor_Stat_List;
	public UnityEngine.UI.Text[] Text_Food_Catagory_Flavor_Stat_List;
	
	public ThemeState[] Text_Theme_Flavor_Stat_List;
	
	/// <summary>
	/// m_id is the theme key used for both the icon lookup and the bonus query; the parent of
	/// m_Image is what gets toggled as the visible row.
	/// </summary>
	[System.Serializable]
	public class ThemeState
	{
		public UnityEngine.UI.Image m_Image = null;
		public UnityEngine.UI.Text m_Text = null;
		public uint m_id = 0;
	}
	
	public UnityEngine.UI.ScrollRect m_ThemeScrollRect;

	public Vector3[] OriginThemePosList;

	public RectTransform[] Contents;
	public float[] ContentsOriginPosY;

	public bool m_showLoadingWithScrolling = false;

	/// <summary>
	/// Slot 0 holds the theme scroll position between openings.
	/// </summary>
	ScrollPosBuffer scrollPos = new ScrollPosBuffer();

	protected override void Initialize()
	{
		base.Initialize();
		{
			List<ThemeInfo> m_ThemeValueList = Single.Table.GetThemeInfoToValue();
			for (int i = 0; i < Text_Theme_Flavor_Stat_List.Length; i++)
			{
				for (int j = 0; j < m_ThemeValueList.Count; j++)
				{
					if (Text_Theme_Flavor_Stat_List[i].m_id == m_ThemeValueList[j].ThemeID)
					{
						Sprite sprite = Single.Resource.GetSprite("UI/Icon/Theme/Icon_theme_" + m_ThemeValueList[j].ThemeID);
						Text_Theme_Flavor_Stat_List[i].m_Image.sprite = sprite;
						// Setting j to Count ends the inner loop after the first match; rows whose
						// id is never matched keep their current sprite.
						j = m_ThemeValueList.Count;
					}
				}
			}
		}

		#region RenewalScrollView
		scrollPos.Create(1, 1.0f);
		#endregion RenewalScrollView
	}

	protected override void onStartBringIn()
	{
		StartCoroutine(CoOnStartBringIn());
	}

	IEnumerator CoOnStartBringIn()
	{
		yield return null;

		Image_Premium.gameObject.SetActive(false);
		if (Single.User.GetPremiumRemainTimeForSec() > 0)
		{
			Image_Premium.gameObject.SetActive(true);
		}

		// Seven title ids; any beyond the length of Text_Stat_Title_List are skipped, but a frame
		// is still yielded for each.
		uint[] title_label_list =
		{
			4050001,
			4050002,
			4050003,
			4050004,
			4050005,
			4050006,
			5010013,
		};

		for (int i = 0; i < title_label_list.Length; i++)
		{
			if (i < Text_Stat_Title_List.Length)
			{
				Text_Stat_Title_List[i].text = Single.Table.GetString(title_label_list[i]);
			}
			yield return null;
		}

		ProfilePanel.SetRestaurant(Image_Star_List, Text_Main_Stat_List);

		{
			CRecipeCategory[] category_list =
			{
				CRecipeCategory.Blue,
				CRecipeCategory.Green,
				CRecipeCategory.Red,
				CRecipeCategory.All
			};
			
			for (int i = 0; i < Text_Main_Catagory_Flavor_Stat_List.Length; i++)
			{
				if (i < category_list.Length)
				{
					float statusValue = Single.User.GetBoostFlavorAtOptionListByMainCategory(category_list[i]);
					// Premium adds a flat 10 to the last row only; for example, 12.4 becomes 22.4,
					// shown as "+22".
					if (Single.User.GetPremiumRemainTimeForSec() > 0 && i == Text_Main_Catagory_Flavor_Stat_List.Length - 1)
					{
						statusValue += 10.0f;
					}
					Text_Main_Catagory_Flavor_Stat_List[i].text = "+" + Mathf.RoundToInt(statusValue);
				}
				yield return null;
			}
		}

		// 에피타이저/수프/메인스테이크/메인해산물/디저트/음료수
		{
			CRecipeFoodCategory[] category_list =
			{
				CRecipeFoodCategory.Appetizer,
				CRecipeFoodCategory.Soup,
				CRecipeFoodCategory.Main_1,
				CRecipeFoodCategory.Main_2,
				CRecipeFoodCategory.Dessert,
				CRecipeFoodCategory.Beverage
			};
			
			for (int i = 0; i < Text_Food_Catagory_Flavor_Stat_List.Length; i++)
			{
				if (i < category_list.Length)
				{
					float statusValue = Single.User.GetBoostFlavorAtOptionListByFoodCategory(category_list[i]);

					// 쿠킹 레시피 전문가 보너스
					int expertlevel = Single.User.GetRecipeExpertLevel(category_list[i]);
					RecipeExpertData _expertdata = Single.Table.GetRecipeExpertData(expertlevel);
					// The expert flavorValue is a fraction scaled to points; for example, a stat
					// of 8.3 plus 0.05 × 100 gives 13.3, shown as "+13".
					float fexpert = _expertdata.flavorValue * 100;
					int totalflavor = Mathf.RoundToInt(statusValue + fexpert);
					Text_Food_Catagory_Flavor_Stat_List[i].text = "+" + totalflavor.ToString();
				}
				yield return null;
			}
		}
		
		int positionindex = 0;
		{
			for (int i = 0; i < Text_Theme_Flavor_Stat_List.Length; i++)
			{
				float statusValue = Single.User.GetBoostFlavorAtOptionListByTheme((int)Text_Theme_Flavor_Stat_List[i].m_id);
				if (statusValue > 0)
				{
					// Shows at most one decimal: 2.50 becomes "+2.5" and 3.0 becomes "+3".
					Text_Theme_Flavor_Stat_List[i].m_Text.text = string.Format("+{0:0.#}", statusValue);
					Text_Theme_Flavor_Stat_List[i].m_Image.transform.parent.gameObject.SetActive(true);
					positionindex++;
				}
				else
				{
					Text_Theme_Flavor_Stat_List[i].m_Image.transform.parent.gameObject.SetActive(false);
				}

				yield return null;
			}
		}

		// positionindex counts visible theme rows. For example, 6 rows give a height of 210, 7
		// give 270 and 12 give 330. The content is hidden until onEndedBringIn shows it again.
		if (positionindex >= 6)
		{
			int totaladd = positionindex / 6;
			if (positionindex == 6)
			{
				totaladd = 0;
			}
			m_ThemeScrollRect.content.sizeDelta = new Vector2(0, 210 + (60 * totaladd));
			m_ThemeScrollRect.content.anchoredPosition = Vector2.zero;
			m_ThemeScrollRect.content.gameObject.SetActive(false);
		}

		Single.UIGlobal.CloseLoadingPanel();
		base.onStartBringIn();
	}

	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();

		if (Defines.RenewalScrollView)
		{
			MoveScrollRatio(this.scrollPos.GetValue(0));
		}

		this.m_ThemeScrollRect.content.gameObject.SetActive(true);
	}

	protected override void onStartDismiss()
	{
		#region RenewalScrollView
		// Saved so the next bring-in can restore the same theme scroll position.
		scrollPos.SaveScrollPos(0, GetScrollRatio());
		#endregion RenewalScrollView

		base.onStartDismiss();
	}

	#region RenewalScrollView
	/// <summary>
	/// Uses whichever axis the scroll rect scrolls on, vertical first.
	/// </summary>
	public float GetScrollRatio()
	{
		if (m_ThemeScrollRect.vertical)
		{
			return m_ThemeScrollRect.verticalNormalizedPosition;
		}
		return m_ThemeScrollRect.horizontalNormalizedPosition;
	}
	
	/// <summary>
	/// After setting the position, it nudges the scroll velocity and opens the network-loading
	/// indicator; LoadingWinTimedOut closes it after 4 seconds if m_showLoadingWithScrolling is
	/// still set.
	/// </summary>
	public void MoveScrollRatio( float scrollPos)
	{
		if (m_ThemeScrollRect.vertical)
		{
			m_ThemeScrollRect.verticalNormalizedPosition = scrollPos;
		}
		else
		{
			m_ThemeScrollRect.horizontalNormalizedPosition = scrollPos;
		}

		ForceRefreshScrollPos();
		Single.UIGlobal.OpenNetLoading(null);
	}

	public void ForceRefreshScrollPos()
	{
		m_ThemeScrollRect.velocity = Vector2.up * 10.0f;
		m_showLoadingWithScrolling = true;
		Invoke("LoadingWinTimedOut", 4.0f);
	}

	void LoadingWinTimedOut()
	{
		if (this.m_showLoadingWithScrolling)
		{
			this.m_showLoadingWithScrolling = false;
			Single.UIGlobal.CloseNetLoading(null);
		}
	}
	#endregion RenewalScrollView
}
