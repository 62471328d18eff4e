/*
 * Runs the shop's purchase window, which has four categories of cards (recipes, interior objects,
 * items and packages), each in its own scroll list filled from the user's shop data. Selecting a
 * category hides the other lists, shows the chosen one and restores its last scroll ratio, which
 * is kept per category in a buffer. Buying follows one path for every card type: a click checks
 * space and money, a yes/no window confirms, a loading panel covers the web request, and the
 * success callback applies the new goods, refreshes the currency HUD, shows a done message and
 * sends AppsFlyer events for medal spending. Open and Close must alternate, because Open adds
 * listeners that only Close removes.
 */
namespace Cook2.Town
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Cook2.MVC;
	using GameProtocol;

	public class PiyoShopController_BuyWindow : IController<PiyoShopView_BuyWindow>
	{
		/// <summary>
		/// Kept across Open and Close, so reopening the window returns to the last selected
		/// category.
		/// </summary>
		private PiyoShopView_BuyWindow.Category m_category;
		/// <summary>
		/// Holds one saved scroll ratio per category, indexed by the category's int value.
		/// </summary>
		private ScrollPosBuffer scrollPos = new ScrollPosBuffer();
		/// <summary>
		/// True while Open is loading lists and selecting the first category, so that pass neither
		/// saves nor moves scroll positions; Open sets it false at the end and Close sets it true
		/// again.
		/// </summary>
		private bool firstOpen = true;
		/// <summary>
		/// Exposed through properties so other code can save or restore the current category's
		/// scroll position without holding this controller's methods directly.
		/// </summary>
		private Action saveScrollPosition;
		private Action moveScrollPosition;

		public ScrollPosBuffer ScrollPos { get { return scrollPos; } }

		public Action SaveScrollPosition { get { return saveScrollPosition; } }

		public Action MoveScrollPosition { get { return moveScrollPosition; } }

		protected override void OnInitialize()
		{
			// Sized to PackageItem + 1 with every slot starting at 0, so each category value up to
			// PackageItem has a slot.
			scrollPos.Create((int)PiyoShopView_BuyWindow.Category.PackageItem + 1, 0.0f);
			saveScrollPosition = SaveNowScrollPos;
			moveScrollPosition = MoveScroll;
		}

		protected override void OnRelease()
		{
		}

		/// <summary>
		/// Adds the window and category listeners on each call; calling Open twice without Close
		/// would register them twice.
		/// </summary>
		public override void Open()
		{
			base.Open();
			this.view.window.onOpenStarted.AddListener(OnOpen_Window);
			this.view.window.onCloseStarted.AddListener(OnClose_Window);
			this.view.categoryTogglges.onToggleOn.AddListener(OnPress_CategoryToggles);

			// Each list is loaded with its category's saved scroll ratio, the user's shop items of
			// the matching unit type, and a pair of callbacks: one for new cards and one for
			// reused cards.
			this.view.LoadRecipeCards(scrollPos.GetValue((int)PiyoShopView_BuyWindow.Category.Recipe), Single.User.m_pPiyoShop.GetItems(UnitType.Recipe), OnLoad_RecipeCard, OnUpdate_RecipeCard);
			this.view.LoadInteriorCards(scrollPos.GetValue((int)PiyoShopView_BuyWindow.Category.Interior), Single.User.m_pPiyoShop.GetItems(UnitType.CookObject), OnLoad_InteriorCard, OnUpdate_InteriorCard);
			this.view.LoadItemCards(scrollPos.GetValue((int)PiyoShopView_BuyWindow.Category.Item), Single.User.m_pPiyoShop.GetItems(UnitType.ShopItem), OnLoad_ItemCard, OnUpdate_ItemCard);
			this.view.LoadPackageItemCards(scrollPos.GetValue((int)PiyoShopView_BuyWindow.Category.PackageItem), Single.User.m_pPiyoShop.GetItems(UnitType.Package), OnLoad_PackageItemCard, OnUpdate_PackageItemCard);
			// Runs while firstOpen is still true, so the category switch here only shows the right
			// list and notice without touching scroll positions.
			SetCategory(m_category);

			firstOpen = false;
		}

		public override void Close()
		{
			this.view.window.onOpenStarted.RemoveListener(OnOpen_Window);
			this.view.window.onCloseStarted.RemoveListener(OnClose_Window);
			this.view.categoryTogglges.onToggleOn.RemoveListener(OnPress_CategoryToggles);

			firstOpen = true;
		}

		private void OnOpen_Window(UGUIWindow window)
		{
		}

		private void OnClose_Window(UGUIWindow window)
		{
		}

		/// <summary>
		/// Builds a card controller for a new card, wiring its tap and long-press back to this
		/// controller's buy and info handlers.
		/// </summary>
		void OnLoad_RecipeCard(PiyoShopItemView_RecipeCard card, PiyoShopItemModel model)
		{
			card.Initialize(model, new PiyoShopItemController_RecipeCard(OnClick_RecipeCard, OnPress_RecipeCard));
		}

		/// <summary>
		/// A reused card keeps its existing controller; it only takes the new model and
		/// re-initializes.
		/// </summary>
		void OnUpdate_RecipeCard(PiyoShopItemView_RecipeCard card, PiyoShopItemModel model)
		{
			card.SetModel(model);
			card.Initialize();
		}

		/// <summary>
		/// The recipe inventory is checked before money, so a full inventory shows its own message
		/// even when the user also cannot afford the recipe.
		/// </summary>
		void OnClick_RecipeCard(PiyoShopItemView_RecipeCard card)
		{
			if (Single.User.IsFullRecipeInven() == true)
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(5050011), null);
				return;
			}
			if (Single.User.HasMoney(card.model.GetMoney()) == false)
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010030), null);
				return;
			}

			// The purchase runs only from the yes button; declining does nothing.
			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(12010000).ReplaceByParameter(card.model.recipe.GetName()), () =>
				{
					OnYes_BuyRecipe(card.model);
				});
		}

		void OnPress_RecipeCard(PiyoShopItemView_RecipeCard card)
		{
			// Clears the popup before giving it this card's recipe data and a new info controller.
			Single.UIPanel.OpenPopup<RecipeView_InfoWindow>((window) =>
				{
					window.Release();
					window.Initialize(card.model.recipe.m_pRecipeData, new RecipeController_RecipeInfoWindow(true));
				});
		}

		void OnYes_BuyRecipe(PiyoShopItemModel shopItem)
		{
			Single.UIGlobal.OpenLoadingPanel();
			Single.Web.BuyRecipe(shopItem.GetID(), shopItem.GetMoney(),shopItem.GetQuantity(), OnSuccess_BuyRecipe);
		}

		/// <summary>
		/// The medal count is read before the goods update so that subtracting the count afterward
		/// gives the amount just spent. For example, 500 before and 380 after logs 120.
		/// </summary>
		void OnSuccess_BuyRecipe(Res_BuyRecipe result)
		{
			Single.UIGlobal.CloseLoadingPanel();

			CKGoodsUpdater goodsProcessor = new CKGoodsUpdater();
			var cost = Single.User.PecoriMedal;
			goodsProcessor.TotalGoods(result.TotalGoods, addEffect: false);
			goodsProcessor.NewRecipe(result.RecipeInfo, addEffect: false);
			Single.UIPanel.OpenOkWindow(Single.Table.GetString(12010001), null);
			// Only the HUD label for the currency the server reports is rewritten, using the total
			// the response carries.
			if(result.TotalGoods.GoodsType == (int)CGoodsType.PekoriMedal)
			{
				Dictionary<string,string> value = new Dictionary<string, string>();
				var usePekoriMedal = cost-Single.User.PecoriMedal;
				value.Add("af_pekorimedal",usePekoriMedal.ToString());
				AppsFlyer.trackRichEvent("af_user_pekorimedal", value);
				Dictionary<string,string> recipeInfo = new Dictionary<string, string>();
				recipeInfo.Add("af_recipeid",result.RecipeInfo.RecipeId.ToString());
				AppsFlyer.trackRichEvent("af_user_pekorimedal_exchange",recipeInfo);
				this.view.pecoriMedalHud.moneyLabel.text = result.TotalGoods.Resource.ToString();
			}
			else if(result.TotalGoods.GoodsType == (int)CGoodsType.PiyoStamp)
			{
				this.view.piyoStampHud.moneyLabel.text = result.TotalGoods.Resource.ToString();
			}
		}

		void OnLoad_InteriorCard(PiyoShopItemView_CobjectCard card, PiyoShopItemModel model)
		{
			card.Initialize(model, new PiyoShopItemController_CobjectCard(OnClick_InteriorCard));
		}

		void OnUpdate_InteriorCard(PiyoShopItemView_CobjectCard card, PiyoShopItemModel model)
		{
			card.SetModel(model);
			card.Initialize();
		}

		/// <summary>
		/// Refuses the purchase when the town object inventory reports this object's id as over its
		/// total count, before money is checked.
		/// </summary>
		void OnClick_InteriorCard(PiyoShopItemView_CobjectCard card)
		{
			if (Single.User.m_pTownCobjectInven.IsOverTotalCount(card.model.cobject.GetID()))
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(6010013), null);
				return;
			}
			if (Single.User.HasMoney(card.model.GetMoney()) == false)
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010030), null);
				return;
			}

			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(12010000).ReplaceByParameter(card.model.cobject.GetName()), () =>
				{
					OnYes_BuyInterior(card.model);
				});
		}

		void OnYes_BuyInterior(PiyoShopItemModel shopItem)
		{
			Single.UIGlobal.OpenLoadingPanel();
			Single.Web.BuyPiyopiCobject(shopItem.GetID(), OnSuccess_BuyInterior);
		}

		void OnSuccess_BuyInterior(Res_BuyPiyopiCobject result)
		{
			Single.UIGlobal.CloseLoadingPanel();

			// Each object in the response is added to the town inventory and to the user's object
			// inventory info under its unique id; with medal payment each one also sends its own
			// exchange event.
			for (int ii = 0; ii < result.CobjectList.Count; ++ii)
			{
				var newCobject = new CobjectModel(result.CobjectList[ii]);
				Single.User.m_pTownCobjectInven.Add(newCobject);
				if (result.TotalGoods.GoodsType == (int)CGoodsType.PekoriMedal)
				{
					Dictionary<string,string> value = new Dictionary<string, string>();
					value.Add("af_cobjectid",result.CobjectList[ii].CobjectId.ToString());
					AppsFlyer.trackRichEvent("af_user_pekorimedal_exchange", value);
				}
				Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo(newCobject.GetUniqueID(), newCobject.GetID()));
			}

			CKGoodsUpdater goodsProcessor = new CKGoodsUpdater();
			var cost = Single.User.PecoriMedal;
			goodsProcessor.TotalGoods(result.TotalGoods, addEffect: false);
			Single.UIPanel.OpenOkWindow(Single.Table.GetString(12010001), null);
			if(result.TotalGoods.GoodsType == (int)CGoodsType.PekoriMedal)
			{
				Dictionary<string,string> value = new Dictionary<string, string>();
				var usePekoriMedal = cost-Single.User.PecoriMedal;
				value.Add("af_pekorimedal",usePekoriMedal.ToString());
				AppsFlyer.trackRichEvent("af_user_pekorimedal", value);
				this.view.pecoriMedalHud.moneyLabel.text = result.TotalGoods.Resource.ToString();
			}
			else if(result.TotalGoods.GoodsType == (int)CGoodsType.PiyoStamp)
			{
				this.view.piyoStampHud.moneyLabel.text = result.TotalGoods.Resource.ToString();
			}
		}

		void OnLoad_ItemCard(PiyoShopItemView_ItemCard card, PiyoShopItemModel model)
		{
			card.Initialize(model, new PiyoShopItemController_ItemCard(OnClick_ItemCard));
		}

		void OnUpdate_ItemCard(PiyoShopItemView_ItemCard card, PiyoShopItemModel model)
		{
			card.SetModel(model);
			card.Initialize();
		}

		void OnClick_ItemCard(PiyoShopItemView_ItemCard card)
		{
			if (Single.User.HasMoney(card.model.GetMoney()) == false)
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010030), null);
				return;
			}

			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(12010000).ReplaceByParameter(card.model.item.GetName()), () =>
				{
					OnYes_BuyItem(card.model);
				});
		}

		/// <summary>
		/// The response callback only receives the result, so the currency type and starting medal
		/// count are held in fields between the request and its reply.
		/// </summary>
		private int _tempcost;
		void OnYes_BuyItem(PiyoShopItemModel shopItem)
		{
			// The starting medal count is captured only for medal purchases; for other currencies
			// _tempcost keeps its previous value and is not used.
			_tempType = shopItem.GetMoney().GetTag();
			if(_tempType == CGoodsType.PekoriMedal)
			{
				_tempcost = Single.User.PecoriMedal;
			}
			Single.UIGlobal.OpenLoadingPanel();
			Single.Web.BuyShopItem(shopItem.GetID(), OnSuccess_BuyItem);
		}

		private CGoodsType _tempType = CGoodsType.PekoriMedal;
		void OnSuccess_BuyItem(Res_BuyShopItem result)
		{
			Single.UIGlobal.CloseLoadingPanel();

			var convertor = new CKGoodsUpdater();
			// Unlike recipe and interior purchases, items update the HUDs through Notify rather
			// than by writing their labels directly.
			convertor.Update(result, addEffect: true);
			view.pecoriMedalHud.Notify();
			view.piyoStampHud.Notify();
			if(_tempType == CGoodsType.PekoriMedal)
			{
				Dictionary<string,string> value = new Dictionary<string, string>();
				// Reset to 0 once logged so the next medal purchase starts from a fresh snapshot.
				var usePekoriMedal = _tempcost-Single.User.PecoriMedal;
				value.Add("af_pekorimedal",usePekoriMedal.ToString());
				AppsFlyer.trackRichEvent("af_user_pekorimedal", value);
				_tempcost = 0;
			}
			Single.UIPanel.OpenOkWindow(Single.Table.GetString(12010001), null);
		}

		void OnLoad_PackageItemCard(PiyoShopItemView_PackageItemCard card, PiyoShopItemModel model)
		{
			card.Initialize(model, new PiyoShopItemController_PackageItemCard(OnClick_PackageItemCard, OnPress_PackageItemCard));
		}

		void OnUpdate_PackageItemCard(PiyoShopItemView_PackageItemCard card, PiyoShopItemModel model)
		{
			card.SetModel(model);
			card.Initialize();
		}

		void OnClick_PackageItemCard(PiyoShopItemView_PackageItemCard card)
		{
			if (Single.User.HasMoney(card.model.GetMoney()) == false)
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010030), null);
				return;
			}

			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(12010000).ReplaceByParameter(card.model.GetName()), () =>
				{
					OnYes_BuyPackageItem(card.model);
				});
		}

		/// <summary>
		/// Ignores presses on a card without a model; otherwise opens the package detail popup with
		/// the shop id and unit id.
		/// </summary>
		void OnPress_PackageItemCard(PiyoShopItemView_PackageItemCard card)
		{
			if (card != null && card.model != null)
			{
				Single.UIPanel.OpenPopup<ShopPackageItemConfirmPanel>((w) =>
					{
						w.m_ShopID = card.model.GetID();
						w.m_ID = card.model.GetUnitID();
					});
			}
		}

		/// <summary>
		/// A separate type and cost pair from the item purchase, so a package purchase does not
		/// share its snapshot with an item purchase.
		/// </summary>
		private int _tempcost2;
		void OnYes_BuyPackageItem(PiyoShopItemModel shopItem)
		{
			_tempType2 = shopItem.GetMoney().GetTag();
			if(_tempType2 == CGoodsType.PekoriMedal)
			{
				_tempcost2 = Single.User.PecoriMedal;
			}
			Single.UIGlobal.OpenLoadingPanel();
			Single.Web.BuyShopItem(shopItem.GetID(), OnSuccess_BuyPackageItem);
		}

		private CGoodsType _tempType2 = CGoodsType.PekoriMedal;
		void OnSuccess_BuyPackageItem(Res_BuyShopItem result)
		{
			Single.UIGlobal.CloseLoadingPanel();

			var convertor = new CKGoodsUpdater();
			convertor.Update(result, addEffect: true);
			view.pecoriMedalHud.Notify();
			view.piyoStampHud.Notify();

			if(_tempType2 == CGoodsType.PekoriMedal)
			{
				Dictionary<string,string> value = new Dictionary<string, string>();
				var usePekoriMedal = _tempcost2-Single.User.PecoriMedal;
				value.Add("af_pekorimedal",usePekoriMedal.ToString());
				AppsFlyer.trackRichEvent("af_user_pekorimedal", value);
				_tempcost2 = 0;
			}

			Single.UIPanel.OpenOkWindow(Single.Table.GetString(12010001), null);
		}

		/// <summary>
		/// Does nothing until the view and all four scroll lists exist. The position of the
		/// category being left is saved first, while m_category still names it, and the new
		/// category's saved ratio is restored after its list is shown.
		/// </summary>
		private void OnPress_CategoryToggles(UGUIToggleGroup group, int index)
		{
			if(this.view == null)
			{
				return;
			}
			if(view.recipeScroll == null ||
				view.interiorScroll == null ||
				view.itemScroll == null ||
				view.packageItemScroll == null)
			{
				return;
			}
			if (firstOpen != true)
			{
				SaveNowScrollPos();
			}
			// All four lists are hidden before one is shown; an index that matches no category
			// leaves all four hidden.
			view.recipeScroll.SetVisible(false);
			view.interiorScroll.SetVisible(false);
			view.itemScroll.SetVisible(false);
			view.packageItemScroll.SetVisible(false);
			switch(index)
			{
			case (int)PiyoShopView_BuyWindow.Category.Recipe:
				view.recipeScroll.SetVisible(true);
				if (firstOpen != true)
				{
					view.recipeScroll.MoveScrollRatio(scrollPos.GetValue(index));
				}
				break;
			case (int)PiyoShopView_BuyWindow.Category.Interior:
				view.interiorScroll.SetVisible(true);
				if (firstOpen != true)
				{
					view.interiorScroll.MoveScrollRatio(scrollPos.GetValue(index));
				}
				break;
			case (int)PiyoShopView_BuyWindow.Category.Item:
				view.itemScroll.SetVisible(true);
				if (firstOpen != true)
				{
					view.itemScroll.MoveScrollRatio(scrollPos.GetValue(index));
				}
				break;
			case (int)PiyoShopView_BuyWindow.Category.PackageItem:
				view.packageItemScroll.SetVisible(true);
				if (firstOpen != true)
				{
					view.packageItemScroll.MoveScrollRatio(scrollPos.GetValue(index));
				}
				break;
			}

			// Updated only after the save above, so SaveNowScrollPos stored the previous
			// category's position rather than the new one's.
			m_category = (PiyoShopView_BuyWindow.Category)index;

			// The empty notice gets the item count of the category now shown.
			if(index == (int)PiyoShopView_BuyWindow.Category.Recipe)
			{
				view.emptyNotice.SetNotice(view.recipecount);
			}
			else if(index == (int)PiyoShopView_BuyWindow.Category.Interior)
			{
				view.emptyNotice.SetNotice(view.interiorcount);
			}
			else if(index == (int)PiyoShopView_BuyWindow.Category.Item)
			{
				view.emptyNotice.SetNotice(view.itemcount);
			}
			else if(index == (int)PiyoShopView_BuyWindow.Category.PackageItem)
			{
				view.emptyNotice.SetNotice(view.packageitemcount);
			}
		}

		/// <summary>
		/// Restores the saved ratio for the current category's list.
		/// </summary>
		public void MoveScroll()
		{
			UGUIScrollView scroll = null;
			switch(m_category)
			{
			case PiyoShopView_BuyWindow.Category.Recipe:
				scroll = view.recipeScroll;
				break;
			case PiyoShopView_BuyWindow.Category.Interior:
				scroll = view.interiorScroll;
				break;
			case PiyoShopView_BuyWindow.Category.Item:
				scroll = view.itemScroll;
				break;
			case PiyoShopView_BuyWindow.Category.PackageItem:
				scroll = view.packageItemScroll;
				break;
			default:
				break;
			}
			scroll.MoveScrollRatio(ScrollPos.GetValue((int)m_category));
		}

		/// <summary>
		/// Turns the toggle on and then calls the handler directly, so the list switch happens even
		/// if the toggle raises no event for this change.
		/// </summary>
		private void SetCategory(PiyoShopView_BuyWindow.Category category)
		{
			m_category = category;
			view.categoryTogglges.SetToggle((int)category, true);
			OnPress_CategoryToggles(view.categoryTogglges, (int)category);
		}

		/// <summary>
		/// Stores the current category list's scroll position in that category's slot, which the
		/// next visit to that category reads back.
		/// </summary>
		public void SaveNowScrollPos()
		{
			UGUIScrollView scroll = null;
			switch(m_category)
			{
			case PiyoShopView_BuyWindow.Category.Recipe:
				scroll = view.recipeScroll;
				break;
			case PiyoShopView_BuyWindow.Category.Interior:
				scroll = view.interiorScroll;
				break;
			case PiyoShopView_BuyWindow.Category.Item:
				scroll = view.itemScroll;
				break;
			case PiyoShopView_BuyWindow.Category.PackageItem:
				scroll = view.packageItemScroll;
				break;
			default:
				break;
			}
			scrollPos.SaveScrollPos((int)m_category, scroll);
		}
	}
}
