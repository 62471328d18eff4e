/*
 * Builds the academy level-up window, where one main recipe card and any number of sub recipe
 * cards are chosen and then sent together to the academy's level-up call. Picker popups for the
 * main and sub slots hand their choices back through OnSelect_MainRecipe and OnConfirm_SubRecipes.
 * Both lead into SetMainRecipe and SetSubRecipe, which rebuild the cards and recompute the coin
 * price. Click listeners are removed while any popup or message is open, and re-added when it
 * closes. The main recipe's unique ID outlives a close, so the main slot is filled again when the
 * window reopens.
 */
using System;
using System.Collections.Generic;
using UniLinq;
using Cook2.Framework.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Town
{
	public class AcademyView_ToastWindow : IWindowView
	{
		public Text descriptionLabel;

		public Image moneyImage;

		public Text moneyLabel;

		public CKButton okButton;

		public CKButton mainSlot;

		public Text mainRecipeLabel;

		public CKButton subSlot;

		public Text subRecipeLabel;

		public UGUIScrollList subCardScroll;

		public GameObject subEmptySlot;

		private int m_price;

		[HideInInspector]
		public RecipeView_CommonCard mainCard;

		/// <summary>
		/// Unique ID of the current main recipe; zero means no main recipe. OnClose does not clear
		/// it, which lets OnOpen restore the main slot.
		/// </summary>
		private ulong _mainSlotRecipeId;

		[HideInInspector]
		public List<RecipeView_CommonCard> subCards;

		public Transform _mainSlotTransform;

		public Image m_pSingleSubCardBack;

		public Image m_pDoubleSubCardBack;

		/// <summary>
		/// Widths given to the sub card scroll: the first for zero or one sub card, the second for
		/// two or more.
		/// </summary>
		public int iSubCardSingleScrollSize = 320;

		public int iSubCardDoubleScrollSize = 380;

		/// <summary>
		/// Recipes shown in the sub slot, in order. SetSubRecipe replaces this list, and
		/// DestroySubCards clears it.
		/// </summary>
		private List<CUserRecipeInfo> subRecipeInfos = new List<CUserRecipeInfo>();

		private AcademyController_ToastMainRecipeWindow mainRecipeWindow;

		private AcademyController_ToastSubRecipeWindow subRecipeWindow;

		protected override void OnInitialize()
		{
			descriptionLabel.text = Single.Table.GetString(14010000u);
			mainRecipeLabel.text = Single.Table.GetString(14010001u);
			subRecipeLabel.text = Single.Table.GetString(14010002u);
			moneyLabel.text = "0";
			// The picker controllers are created only once and reused on later initializations.
			if (mainRecipeWindow == null)
			{
				mainRecipeWindow = new AcademyController_ToastMainRecipeWindow(OnSelect_MainRecipe, null, null);
			}
			if (subRecipeWindow == null)
			{
				subRecipeWindow = new AcademyController_ToastSubRecipeWindow(null, null);
			}
		}

		protected override void OnOpen()
		{
			EnableUGUIEvent();
			Single.UIPanel.Get<AcademyView_MainWindow>().DisableClickIcon();
			// Runs one frame later, so it resets the scroll after anything set up during this
			// frame.
			Single.Coroutine.NextFrame(delegate
			{
				subCardScroll.horizontal = false;
				subCardScroll.content.anchoredPosition = Vector2.zero;
			});
			// Restores the main slot from the kept ID. If the user no longer owns that recipe, the
			// lookup's UID is zero or less and the slot is left empty.
			if (_mainSlotRecipeId != 0)
			{
				CUserRecipeInfo recipeInfoByUniqueID = Single.User.GetRecipeInfoByUniqueID(_mainSlotRecipeId);
				if (recipeInfoByUniqueID.m_ulRecipeUID <= 0)
				{
					_mainSlotRecipeId = 0uL;
				}
				else
				{
					SetMainRecipe(recipeInfoByUniqueID);
				}
			}
		}

		protected override void OnClose()
		{
			DestroyMainCard();
			DestroySubCards();
			// Clears the selection toggle on every owned recipe, so no picker opens with stale
			// selections.
			List<CUserRecipeInfo> recipeInfo = Single.User.GetRecipeInfo();
			for (int i = 0; i < recipeInfo.Count; i++)
			{
				recipeInfo[i].m_bToggle = false;
			}
			AcademyView_MainWindow academyView_MainWindow = Single.UIPanel.Get<AcademyView_MainWindow>();
			if (academyView_MainWindow != null)
			{
				academyView_MainWindow.EnableClickIcon();
			}
			DisableUGUIEvent();
		}

		private void EnableUGUIEvent()
		{
			mainSlot.onClick.AddListener(OnClick_MainRecipe);
			subSlot.onClick.AddListener(OnClick_SubRecipe);
			okButton.onClick.AddListener(OnClick_ConfirmButton);
		}

		public void DisableUGUIEvent()
		{
			mainSlot.onClick.RemoveListener(OnClick_MainRecipe);
			subSlot.onClick.RemoveListener(OnClick_SubRecipe);
			okButton.onClick.RemoveListener(OnClick_ConfirmButton);
		}

		public void ResetUI()
		{
			SetPrice(0);
			subRecipeInfos.Clear();
			// subRecipeInfos is cleared first, so SetMainRecipe passes an empty array on and no
			// sub cards are rebuilt.
			SetMainRecipe(null);
			SetSubRecipe(new CUserRecipeInfo[0]);
		}

		public void SetPrice(int price)
		{
			m_price = price;
			moneyLabel.text = m_price.ToString();
		}

		public void SetMainRecipe(CUserRecipeInfo mainRecipe)
		{
			DestroyMainCard();
			if (mainRecipe != null)
			{
				mainCard = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();
				mainCard.Initialize(mainRecipe);
				mainCard.ShowToggle(false);
				mainCard.Notify();
				mainCard.SetParent(mainSlot, true);
				mainCard.localPosition = _mainSlotTransform.localPosition;
				SetPrice(0);
				_mainSlotRecipeId = mainCard.model.m_ulRecipeUID;
			}
			// Only the main card is destroyed above, so existing sub recipes are rebuilt here and
			// repriced against the new main recipe. ToArray takes a copy before SetSubRecipe
			// clears the list.
			SetSubRecipe(subRecipeInfos.ToArray());
		}

		public void SetSubRecipe(params CUserRecipeInfo[] recipes)
		{
			DestroySubCards();
			subRecipeInfos = recipes.ToList();
			subEmptySlot.SetActive(recipes.Length == 0);
			// Horizontal scrolling is allowed only when two or more sub cards are present.
			if (recipes.Length >= 2)
			{
				subCardScroll.horizontal = true;
			}
			else
			{
				subCardScroll.horizontal = false;
			}
			SetPrice(0);
			// The price is main price times the sum of the sub prices. With a main price of 100
			// and subs of 3 and 5, the price is 100 × 8 = 800. With no subs the price stays 0, and
			// the main card is not read.
			if (recipes.Length > 0)
			{
				int num = 0;
				subCards = new List<RecipeView_CommonCard>(recipes.Length);
				for (int i = 0; i < recipes.Length; i++)
				{
					RecipeView_CommonCard component = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();
					component.Initialize(recipes[i]);
					component.ShowToggle(false);
					component.Notify();
					subCards.Add(component);
					// Clicking a sub card image reopens the sub picker through the parameterless
					// OnClick_SubRecipe.
					UGUIEvent_Click.Enable(component.cardImage, OnClick_SubRecipe);
					subCardScroll.AddChild(component.rectTransform);
					num += recipes[i].GetSubPrice();
				}
				SetPrice(mainCard.model.GetMainPrice() * num);
			}
			if (recipes.Length <= 1)
			{
				UGUIExpansion.SetVisible(m_pSingleSubCardBack, true);
				UGUIExpansion.SetVisible(m_pDoubleSubCardBack, false);
			}
			else
			{
				UGUIExpansion.SetVisible(m_pSingleSubCardBack, false);
				UGUIExpansion.SetVisible(m_pDoubleSubCardBack, true);
			}
			Vector2 sizeDelta = ((RectTransform)subCardScroll.transform).sizeDelta;
			sizeDelta.x = ((1 >= recipes.Length) ? iSubCardSingleScrollSize : iSubCardDoubleScrollSize);
			((RectTransform)subCardScroll.transform).sizeDelta = sizeDelta;
			subCardScroll.ResizeContent();
			subCardScroll.Reposition();
		}

		private void OnSelect_MainRecipe(RecipeView_CommonCard card)
		{
			// Reselecting the recipe that is already the main one does nothing. A fully maxed
			// recipe (max level and max breakthrough level) or a non-Food recipe gets a message
			// instead of being placed.
			if (!(mainCard != null) || mainCard.model.m_ulRecipeUID != card.model.m_ulRecipeUID)
			{
				if (card.model.IsMaxLevel() && card.model.IsBreakthroughMaxLevel())
				{
					Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010046u), null, 18);
				}
				else if (RecipeUseType.Food != card.model.GetRecipeType())
				{
					Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010027u), null, 18);
				}
				else
				{
					SetMainRecipe(card.model);
				}
			}
		}

		public void OnClick_MainRecipe(CKButton button)
		{
			DisableUGUIEvent();
			CUserRecipeInfo uSelectedRecipeUID = ((mainCard != null) ? mainCard.model : null);
			mainRecipeWindow.m_selectedMainRecipe = uSelectedRecipeUID;
			// The picker receives the current main recipe and the UIDs of the chosen subs, so it
			// can mark or exclude them.
			mainRecipeWindow.m_selectedSubRecipes = subRecipeInfos.Select((CUserRecipeInfo v) => v.m_ulRecipeUID).ToList();
			Single.UIPanel.OpenPopup<AcademyView_MainRecipeWindow>((Action<AcademyView_MainRecipeWindow>)delegate(AcademyView_MainRecipeWindow w)
			{
				w.SetRecipeInven(Single.User.GetCountRecipeHave(), Single.User.CountRecipeInventory);
				w.SetController(mainRecipeWindow);
				w.SetWindowView(this, 1);
			}, delegate
			{
				EnableUGUIEvent();
			});
		}

		/// <summary>
		/// Handler for the sub slot button. The parameterless overload below does the same for
		/// clicks on sub card images.
		/// </summary>
		public void OnClick_SubRecipe(CKButton button)
		{
			DisableUGUIEvent();
			// Sub recipes cannot be chosen before a main recipe; the message's callback re-enables
			// clicks.
			if (!(mainCard != null))
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010016u), delegate
				{
					EnableUGUIEvent();
				}, 18);
			}
			else
			{
				subRecipeWindow.SetRecipeAction(OnConfirm_SubRecipes, subRecipeInfos);
				Single.UIPanel.OpenPopup<AcademyView_SubRecipeWindow>((Action<AcademyView_SubRecipeWindow>)delegate(AcademyView_SubRecipeWindow w)
				{
					w.SetRecipeInven(Single.User.GetCountRecipeHave(), Single.User.CountRecipeInventory);
					w.SetController(subRecipeWindow);
					w.SetWindowView(this, 2);
				}, delegate
				{
					EnableUGUIEvent();
				});
			}
		}

		public void OnClick_SubRecipe()
		{
			DisableUGUIEvent();
			if (!(mainCard != null))
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010016u), delegate
				{
					EnableUGUIEvent();
				}, 18);
			}
			else
			{
				subRecipeWindow.SetRecipeAction(OnConfirm_SubRecipes, subRecipeInfos);
				Single.UIPanel.OpenPopup<AcademyView_SubRecipeWindow>((Action<AcademyView_SubRecipeWindow>)delegate(AcademyView_SubRecipeWindow w)
				{
					w.SetRecipeInven(Single.User.GetCountRecipeHave(), Single.User.CountRecipeInventory);
					w.SetController(subRecipeWindow);
					w.SetWindowView(this, 2);
				}, delegate
				{
					EnableUGUIEvent();
				});
			}
		}

		private void OnConfirm_SubRecipes(CUserRecipeInfo[] recipes)
		{
			SetSubRecipe(recipes);
		}

		private void OnClick_ConfirmButton(CKButton button)
		{
			// Without a main card and at least one sub card the click does nothing. Checks run in
			// order: protected subs, then coins, then the max-level rule.
			if (!(mainCard == null) && subCards != null && subCards.Count != 0)
			{
				DisableUGUIEvent();
				if (subCards.Where((RecipeView_CommonCard v) => true == v.model.m_bIsProtection).ToList().Count > 0)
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
					// Set when any sub is a Breakthrough recipe or shares the main recipe's ID;
					// the loop stops at the first match.
					bool flag = false;
					for (int i = 0; i < subCards.Count; i++)
					{
						if (subCards[i].model.GetRecipeType() == RecipeUseType.Breakthrough)
						{
							flag = true;
							break;
						}
						if (subCards[i].model.GetRecipeID() == mainCard.model.GetRecipeID())
						{
							flag = true;
							break;
						}
					}
					// A max-level main recipe may only go ahead if its breakthrough level is not
					// maxed and a sub found above can raise it.
					if (mainCard.model.IsMaxLevel() && (mainCard.model.IsBreakthroughMaxLevel() || !flag))
					{
						Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010044u), delegate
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
			// Closing the window runs OnClose, which destroys the cards after the request has been
			// sent.
			Single.User.m_pAcademy.LevelUpRecipe(mainCard.model.m_ulRecipeUID, GetSelectedSubRecipeIDs());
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
			// Each card image's click handler is removed before the card is released; then the
			// scroll's children and both lists are cleared.
			for (int i = 0; i < subCards.Count; i++)
			{
				UGUIEvent_Click.Disable(subCards[i].cardImage, OnClick_SubRecipe);
				subCards[i].Release();
			}
			subCardScroll.DestroyChildren();
			subCards.Clear();
			subRecipeInfos.Clear();
		}

		/// <summary>
		/// The IDs follow the order of subCards, which is the order SetSubRecipe received.
		/// </summary>
		public List<ulong> GetSelectedSubRecipeIDs()
		{
			List<ulong> list = new List<ulong>();
			for (int i = 0; i < subCards.Count; i++)
			{
				list.Add(subCards[i].model.m_ulRecipeUID);
			}
			return list;
		}
	}
}
