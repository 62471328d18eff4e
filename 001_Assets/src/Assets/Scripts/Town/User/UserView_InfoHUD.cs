/*
 * HUD for the user's name and level, with an experience bar measured within the current level.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Cook2.MVC;

namespace Cook2.Town
{
    public class UserView_InfoHUD : IView<CKUserData>
    {
		public UGUILabel labelName;
		public UGUILabel labelLevel;
		public UGUIProgressBar expProgressBar;
		
        protected override void OnNotify()
        {
			labelName.text = model.NickName.ToString();
			labelLevel.text = model.Level.ToString();
			
			// The previous level's threshold becomes the bar's zero, clamped to at least 0. For
			// example, threshold 100, max 250 and exp 160 give a 0..150 bar at 60.
			float currentRestaurantRequiredExp = Single.Table.GetRestaurantExpData(Single.User.Level - 1).exp;
			if(currentRestaurantRequiredExp < 0)
				currentRestaurantRequiredExp = 0;
			expProgressBar.minValue = 0;
			expProgressBar.maxValue = Single.User.RestaurantMaxExp - currentRestaurantRequiredExp;
			expProgressBar.value = Single.User.RestaurantExp - currentRestaurantRequiredExp;
        }
    }
}
