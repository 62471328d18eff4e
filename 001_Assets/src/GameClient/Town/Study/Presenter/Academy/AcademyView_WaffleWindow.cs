/*
 * Builds the academy waffle window, which pairs one main recipe with one sub recipe and sends them
 * to the academy's upgrade call. The main and powder picker popups return their choices through
 * OnSelect_MainRecipe and OnSelect_SubRecipe. The price comes only from the main recipe. Click
 * handlers are registered with UGUIEvent_Click and are turned off while any popup or message is
 * open. On confirm the sub is checked for protection, then coins are checked, then a powder's
 * flavor and quantity gains are checked against the main recipe's caps.
 */
using System;
using System.Collections.Generic;
using Cook2.Framework.UI;
using UnityEngine;

namespace Cook2.Town
{
	public class AcademyView_WaffleWindow : IWindowView
	{
		public UGUIImage moneyImage;

		public UGUILabel moneyLabel;

		public UGUILabel descriptionLabel;

		public UGUILabel mainRecipeLabel;

		public UGUILabel subRecipeLabel;

		public UGUIImage mainRecipeImage;

		public UGUIImage subRecipeImage;

		public UGUIImage okButton;

		public RecipeView_CommonCard mainCard;

		private AcademyController_WaffleMainRecipes waffleMainRecipes;

		public RecipeView_CommonCard subCard;

		private AcademyController_WaffleSubRecipes waffleSubRecipes;

		private int m_price;

		public int m_FoodCategoryFlag = 126;

		/// <summary>
		/// OnInitialize replaces this starting list with the theme table's IDs.
		/// </summary>
		public List<uint> m_ThemeIDs = new List<uint>
		{
			10u, 20u, 30u, 40u, 50u, 60u, 70u, 80u, 90u, 100u,
			110u, 120u, 130u, 140u, 150u, 160u, 170u, 180u, 190u, 200u,
			210u, 220u, 230u, 240u, 250u, 260u, 270u, 280u, 290u, 300u,
			310u, 320u, 330u, 340u, 350u, 360u, 370u, 380u, 390u, 400u,
			410u, 420u, 430u, 440u, 450u, 460u, 470u, 480u, 490u, 500u
		};

		protected override void OnInitialize()
		{
			// Rebuilds the theme list from the table, skipping entries whose ID is 0.
			m_ThemeIDs.Clear();
			List<RecipeThemeData> recipeThemeList = Single.Table.GetRecipeThemeList();
			for (int i = 0; i < recipeThemeList.Count; i++)
			{
				if (recipeThemeList[i].Id > 0)
				{
					m_ThemeIDs.Add(recipeThemeList[i].Id);
				}
			}
			descriptionLabel.text = Single.Table.GetString(14010008u);
			mainRecipeLabel.text = Single.Table.GetString(14010009u);
			subRecipeLabel.text = Single.Table.GetString(14010010u);
			moneyLabel.text = "0";
			if (waffleMainRecipes == null)
			{
				waffleMainRecipes = new AcademyController_WaffleMainRecipes
				{
					selectedMainRecipe = null,
					onSelected = OnSelect_MainRecipe
				};
			}
			if (waffleSubRecipes == null)
			{
				// The main recipe captured here may be stale; OnClick_SubRecipe refreshes it
				// before each use.
				waffleSubRecipes = new AcademyController_WaffleSubRecipes
				{
					mainRecipe = ((mainCard != null) ? mainCard.model : null),
					onSelected = OnSelect_SubRecipe
				};
			}
		}

		protected override void OnOpen()
		{
			EnableUGUIEvent();
			AcademyView_MainWindow academyView_MainWindow = Single.UIPanel.Get<AcademyView_MainWindow>();
			if (academyView_MainWindow != null)
			{
				academyView_MainWindow.DisableClickIcon();
			}
			OpenController();
		}

		protected override void OnClose()
		{
			AcademyView_MainWindow academyView_MainWindow = Single.UIPanel.Get<AcademyView_MainWindow>();
			if (academyView_MainWindow != null)
			{
				academyView_MainWindow.EnableClickIcon();
			}
			DisableUGUIEvent();
			CloseController();
		}

		private void EnableUGUIEvent()
		{
			UGUIEvent_Click.Enable(mainRecipeImage, OnClick_MainRecipe);
			UGUIEvent_Click.Enable(subRecipeImage, OnClick_SubRecipe);
			UGUIEvent_Click.Enable(okButton, OnClick_Confirm);
		}

		private void DisableUGUIEvent()
		{
			UGUIEvent_Click.Disable(mainRecipeImage, OnClick_MainRecipe);
			UGUIEvent_Click.Disable(subRecipeImage, OnClick_SubRecipe);
			UGUIEvent_Click.Disable(okButton, OnClick_Confirm);
		}

		public void ResetUI()
		{
			SetPrice(0);
			SetMainRecipe(null);
			SetSubRecipe(null);
		}

		public void SetPrice(int price)
		{
			m_price = price;
			moneyLabel.text = m_price.ToString();
		}

		public void SetMainRecipe(CUserRecipeInfo mainRecipe)
		{
			DestroyMainCard();
			// Changing the main recipe also discards the sub recipe, so every sub is chosen
			// against the current main.
			DestroySubCards();
			if (mainRecipe != null)
			{
				mainCard = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();
				mainCard.Initialize();
				mainCard.SetModel(mainRecipe);
				mainCard.SetParent(mainRecipeImage, true);
				mainCard.position = mainRecipeImage.transform.position;
				// The price depends only on the main recipe's waffle price. Passing null leaves
				// the price as it was, so ResetUI sets it to 0 first.
				SetPrice(mainRecipe.GetWafflePrice());
			}
		}

		public void SetSubRecipe(CUserRecipeInfo subRecipe)
		{
			DestroySubCards();
			if (subRecipe != null)
			{
				subCard = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();
				subCard.Initialize();
				subCard.SetModel(subRecipe);
				subCard.SetParent(subRecipeImage, true);
			}
		}

		private void OnClick_MainRecipe()
		{
			DisableUGUIEvent();
			CUserRecipeInfo mainRecipe = ((mainCard != null) ? mainCard.model : null);
			if (waffleMainRecipes != null)
			{
				waffleMainRecipes.selectedMainRecipe = mainRecipe;
				Single.UIPanel.OpenPopup<AcademyView_MainRecipeWindow>((Action<AcademyView_MainRecipeWindow>)delegate(AcademyView_MainRecipeWindow w)
				{
					w.SetRecipeInven(Single.User.GetCountRecipeHave(), Single.User.CountRecipeInventory);
					w.SetController(waffleMainRecipes);
					w.SetWindowView(this, 3);
				}, delegate
				{
					EnableUGUIEvent();
				});
			}
		}

		private void OnSelect_MainRecipe(CUserRecipeInfo recipe)
		{
			SetMainRecipe(recipe);
		}

		private void OnClick_SubRecipe()
		{
			DisableUGUIEvent();
			// A sub recipe cannot be picked until a main recipe is set.
			if (mainCard == null)
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010025u), delegate
				{
					EnableUGUIEvent();
				}, 18);
			}
			else
			{
				// Passes the current main recipe on, so the powder picker can judge sub choices
				// against it.
				waffleSubRecipes.mainRecipe = ((mainCard != null) ? mainCard.model : null);
				Single.UIPanel.OpenPopup<AcademyView_PowderRecipeWindow>((Action<AcademyView_PowderRecipeWindow>)delegate(AcademyView_PowderRecipeWindow w)
				{
					w.SetRecipeInven(Single.User.GetCountRecipeHave(), Single.User.CountRecipeInventory);
					w.SetController(waffleSubRecipes);
					w.SetWindowView(this, 4);
				}, delegate
				{
					EnableUGUIEvent();
				});
			}
		}

		private void OnSelect_SubRecipe(CUserRecipeInfo recipe)
		{
			SetSubRecipe(recipe);
		}

		private void OnClick_Confirm()
		{
			// Without both a main card and a sub card the click does nothing and clicks stay
			// enabled.
			if (!(mainCard == null) && !(subCard == null))
			{
				DisableUGUIEvent();
				if (subCard.model.m_bIsProtection)
				{
					Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010054u), delegate
					{
						EnableUGUIEvent();
					}, 18);
				}
				else if (!Single.User.HasMoney(CGoodsType.Coin, m_price))
				{
					Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(1010007u), delegate
					{
						Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin, delegate
						{
							EnableUGUIEvent();
						});
					}, delegate
					{
						EnableUGUIEvent();
					});
				}
				else
				{
					uint num = 0u;
					uint num2 = 0u;
					// For a powder sub, the flavor and quantity gains are summed over all of its
					// chance rows. Rows (2,0) and (0,1) give num = 2 and num2 = 1. If there are no
					// rows, the error is logged, both sums stay 0 and the cap checks below pass.
					if (subCard.model.GetRecipeType() == RecipeUseType.Powder)
					{
						List<PowderChanceInfo> powderChanceInfo = Single.Table.GetPowderChanceInfo(subCard.model.GetRecipeID());
						if (powderChanceInfo == null || powderChanceInfo.Count <= 0)
						{
							Debug.LogException(new Exception("[AcademyView_WaffleWindow - OnClick_Confirm] PowderChanceInfo Is 0"));
						}
						else
						{
							foreach (PowderChanceInfo chanceInfos in powderChanceInfo)
							{
								num += chanceInfos.uiDeepFlavor_UP;
								num2 += chanceInfos.uiQuantity_UP;
							}
						}
					}
					// The powder is rejected if it could raise a stat that the main recipe already
					// has at maximum. Subs that are not powders skip these checks.
					if (mainCard.model.IsMaxFlavor() && num > 0)
					{
						Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010047u), delegate
						{
							EnableUGUIEvent();
						}, 18);
					}
					else if (mainCard.model.IsMaxQuantity() && num2 > 0)
					{
						Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010048u), delegate
						{
							EnableUGUIEvent();
						}, 18);
					}
					else
					{
						DoSynthesis();
					}
				}
			}
		}

		private void DoSynthesis()
		{
			Single.User.m_pAcademy.UpgradeRecipe(mainCard.model.m_ulRecipeUID, subCard.model.m_ulRecipeUID);
			// The cards are destroyed here because this window's OnClose does not destroy them.
			DestroyMainCard();
			DestroySubCards();
			window.Close();
		}

		private void DestroyMainCard()
		{
			if (mainCard != null)
			{
				mainCard.Release();
				mainCard.DestroyGameObject();
				mainCard = null;
			}
		}

		private void DestroySubCards()
		{
			if (subCard != null)
			{
				subCard.Release();
				subCard.DestroyGameObject();
				subCard = null;
			}
		}
	}
}
