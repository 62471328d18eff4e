/*
 * Runs the cobject sell tab of the shop window. It lists the sellable cobjects from the town
 * inventory, lets the player pick a quantity and confirm, sends the sale to the server, then
 * refreshes the list and the money. Open attaches the window, toggle and inventory listeners and
 * selects the stored category, and Close detaches the same handlers, so the two must stay paired.
 * Every card reload goes through GetCobjectList, which sorts and filters by the sort type,
 * category flag and theme ids kept on the view, and uses the scroll value stored per category in
 * scrollPos. A sale passes through popups in order: the sell window, the notice window and, for a
 * possession limit of 1, a check window.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using UnityEngine.UI;
using Cook2Network;
using Cook2.MVC;
using UniLinq;
using GameProtocol;

namespace Cook2.Town
{
	public class PiyoShopController_SellWindow : IController<PiyoShopView_SellWindow>
	{
        /// <summary>
        /// Holds one scroll value per category, indexed by the category cast to int. Reloads read
        /// from it, and sales, filtering and SaveScroll write to it.
        /// </summary>
        ScrollPosBuffer scrollPos = new ScrollPosBuffer();

        /// <summary>
        /// The current tab and the scrollPos index; only Cobject loads cards, and the toggle
        /// handler never changes this field.
        /// </summary>
        private PiyoShopView_SellWindow.Category m_category = PiyoShopView_SellWindow.Category.Cobject;

		bool firstOpen = true;

		public ScrollPosBuffer ScrollPos {
			get {
				return scrollPos;
			}
		}

		/// <summary>
		/// Both delegates are built once in OnInitialize, so the public properties hand out the
		/// same instances each time and are null before initialization.
		/// </summary>
		private System.Action saveScrollPosition;

		public System.Action SaveScrollPosition {
			get {
				return saveScrollPosition;
			}
		}

		private System.Action moveScrollPosition;

		public System.Action MoveScrollPosition {
			get {
				return moveScrollPosition;
			}
		}

		protected override void OnInitialize ()
		{
			// Seeds the buffer with 1 when the cobject list scrolls vertically and 0 otherwise.
			scrollPos.Create (1, view.cobjectScroll.ScrollRect.vertical ? 1f : 0f);
			saveScrollPosition = SaveScroll;
			moveScrollPosition = MoveScroll;
		}

		protected override void OnRelease ()
		{
		}

		public override void Close ()
		{
			base.Close ();

			view.window.onOpenStarted.RemoveListener(OnOpen_Window);
			view.window.onCloseStarted.RemoveListener(OnClose_Window);

			view.categoryButton.onClick.RemoveListener(OnClick_Category);
			view.categoryTogglges.onToggleOn.RemoveListener(OnPress_CategoryToggles);
            // Leaves every toggle off until the next Open selects the stored category again.
            view.categoryTogglges.SetAllTogglesOff();

            Single.User.m_pTownCobjectInven.onInvenChange.RemoveListener(OnCobjectInvenChanged);

            firstOpen = true;
		}

		public override void Open ()
		{
			base.Open ();

			// Listeners are attached before SetCategory so that a toggle event raised while
			// selecting the category can reach OnPress_CategoryToggles.
			view.window.onOpenStarted.AddListener(OnOpen_Window);
			view.window.onCloseStarted.AddListener(OnClose_Window);

			view.categoryButton.onClick.AddListener(OnClick_Category);
			view.categoryTogglges.onToggleOn.AddListener(OnPress_CategoryToggles);

			SetCategory (m_category);

			// While the window is open, any change to the town cobject inventory rebuilds the card
			// list at the saved scroll value.
			Single.User.m_pTownCobjectInven.onInvenChange.AddListener(OnCobjectInvenChanged);

			firstOpen = false;
		}

		private void OnOpen_Window (UGUIWindow window)
		{
		}

		private void OnClose_Window (UGUIWindow window)
		{
		}

        private void OnCobjectInvenChanged()
        {
            view.LoadCobjectCards(scrollPos.GetValue((int)m_category), GetCobjectList(), OnLoad_CobjectCard, OnUpdate_CobjectCard);
        }

        /// <summary>
        /// Newly created cards get a sell-card controller whose click opens the sell popup; reused
        /// cards only receive the new model.
        /// </summary>
        private void OnLoad_CobjectCard(CobjectView_Card card, CobjectModel model)
        {
            card.Initialize(model, new PiyoShopItemController_SellCobjectCard(OnClick_CobjectCard));
        }

        private void OnUpdate_CobjectCard(CobjectView_Card card, CobjectModel model)
        {
            card.SetModel(model);
        }

        private void OnClick_CobjectCard(CobjectView_Card card)
		{
			// The sell popup starts at quantity 1 with the unit price, and its plus, minus and
			// sell buttons route back to this controller.
			Single.UIPanel.OpenPopup<CommonView_SellItemWindow>(w =>
            {
				w.SetModel (card.model);
				w.SetItemName(card.model.GetName());
				w.SetItemSpine (card.model);
				w.SetPlusMinusButton(true);
				w.SetMoney (card.model.GetMoney(), 1);
				w.SetOnSell(OnSell_CobjectItem);
				w.SetOnPlus(OnPlus_CobjectItem);
				w.SetOnMinus(OnMinus_CobjectItem);
			}, null);
		}

		private void OnSell_CobjectItem(CommonView_SellItemWindow window){
			// The sell window is dismissed first, but its model, quantity and money are still read
			// inside the notice popup's setup callback.
			window.Dismiss ();
			CobjectModel cobject = window.model as CobjectModel;
			Single.UIPanel.OpenPopup<CommonView_SellItemNoticeWindow> (w => {
				w.SetModel (window.model);
				w.SetMessage (window.quantity, window.money);
				w.SetOnCancel(OnCancel_SellCobjectItem);
				w.SetOnConfirm(OnConfirm_SellCobjectItem);
			}, null);
		}

		private void OnPlus_CobjectItem(CommonView_SellItemWindow window){
			CobjectModel cobject = window.model as CobjectModel;

			// Caps the quantity at the number of enabled copies of this cobject id; with 3
			// enabled, pressing plus at 3 does nothing.
			if (window.quantity < Single.User.m_pTownCobjectInven.GetEnabledCount(cobject.GetID())) {
				window.PlusQuantity();
			}
		}
			
		private void OnMinus_CobjectItem(CommonView_SellItemWindow window){
			// Keeps the quantity at 1 or more.
			if (window.quantity > 1) {
				window.MinusQuantity ();
			}
		}

		private void OnCancel_SellCobjectItem(CommonView_SellItemNoticeWindow window){
			window.Dismiss();
		} 

		private void OnConfirm_SellCobjectItem(CommonView_SellItemNoticeWindow window){
			CobjectModel cobject = window.model as CobjectModel;
			//如果限制数不等于-1 弹出提示报
			if(cobject.GetPossessionLimit() != -1 && cobject.GetPossessionLimit() == 1) {

                Single.UIPanel.OpenPopup<CommonView_SellItemWindowCheck>(w =>
                {
                    w.SetModel (window.model);
                    w.SetItemName(cobject.GetName());
                    w.SetItemSpine (cobject);
                    w.SetMoney (window.m_Money , 1);
                    w.SetMessage(window.m_quantity , window.m_Money);
                    w.SetOnConfirm(OnConfirm_SellPossessionLimitCobjectItem);
                    // The notice window is dismissed inside the check popup's setup, after its
                    // quantity and money have been copied.
                    window.Dismiss();
                }, null);
			} else {
				// Picks the unique ids of enabled copies for the chosen quantity and shows the
				// loading panel, which OnSuccess_SellCobject closes.
				List<ulong> idList = Single.User.m_pTownCobjectInven.GetEnabledCobjectIDs (cobject.GetID (), window.m_quantity);
				Single.UIGlobal.OpenLoadingPanel ();
				Single.Web.SellCobject (idList, OnSuccess_SellCobject);
				window.Dismiss();
			}
		}

		private void OnConfirm_SellPossessionLimitCobjectItem(CommonView_SellItemWindowCheck window){
			CobjectModel cobject = window.model as CobjectModel;
			List<ulong> idList = Single.User.m_pTownCobjectInven.GetEnabledCobjectIDs (cobject.GetID (), window.GetQuantity ());
			Single.UIGlobal.OpenLoadingPanel ();
			Single.Web.SellCobject (idList, OnSuccess_SellCobject);
			window.Dismiss();
		}

		public void OnSuccess_SellCobject (RES_SELLCOBJECT result)
		{
			if (result == null) {
				return;
			}

			int money = 0;
			CGoodsType tag = CGoodsType.Empty;
			// Each sold id's price is read before the id is removed, because the model comes from
			// the same inventory. Ids no longer present are still removed but add nothing. For
			// example, two sold cobjects priced 30 give money 60, and tag takes the money tag of
			// the last one found.
			for (int index = 0; index < result.CobjectUniqueIdList.Count; index++) {
				ulong uniqueID = result.CobjectUniqueIdList [index];
				CobjectModel model = Single.User.m_pTownCobjectInven.Get (uniqueID);
				if (model != null) {
					money += model.GetMoney ().GetValue ();
					tag = model.GetMoney ().GetTag ();
				}
				Single.User.m_pTownCobjectInven.Remove (uniqueID);
				Single.User.RemoveObjectInventoryByUniqueID (uniqueID);
			}

            // Saves the scroll position before the rebuild so the reload keeps the player's place.
            ScrollPos.SaveScrollPos((int)m_category, view.cobjectScroll);
			Single.UIGlobal.CloseLoadingPanel();

            // Shows the completion message, applies the server's total goods as the user's money,
            // and rebuilds the list.
            System.Action applyResult = () =>
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(12010005u), null, 18);
                Single.User.SetMoney(new MONEY(result.TotalGoods.GoodsType, result.TotalGoods.Resource));
                view.LoadCobjectCards(scrollPos.GetValue((int)m_category), GetCobjectList(), OnLoad_CobjectCard, OnUpdate_CobjectCard);
            };

            // PiyoStamp sales hand the summed amount and applyResult to the stamp effect, while
            // other currencies apply the result at once.
            if (tag == CGoodsType.PiyoStamp) {
				PiyoShopView_StampEffect.Play (money, applyResult);
            }
            else {
                applyResult();
			}
		}

		void OnClick_Category (UGUIButton button)
		{
			// The filter popup is seeded with the view's current filter state and reports back
			// through OnConfirm_FilteringWindow.
			Single.UIPanel.OpenPopup<PiyoShopView_FilteringWindow> (w => {
                 w.SetController <PiyoShopController_FilteringWindow>(new PiyoShopController_FilteringWindow(OnConfirm_FilteringWindow));
                 w.SetCategoryFlag(view.m_categoryflag);
                 w.SetThemeIds(view.m_themeIds);
                 w.SetSortType(view.m_sortType);
                 w.SetThemeSelectAll(view.m_themeSelectAll);
            }, null);            
        }

        private void OnConfirm_FilteringWindow(int categoryFlag, List<uint> themeIds, SORT_TYPE sortType, bool themeSelectAll)
		{
			view.m_categoryflag = categoryFlag;
            // Copies the theme ids into the view's own list instead of keeping the caller's list.
            view.m_themeIds.Clear();
            for (int i = 0; i < themeIds.Count; i++)
            {
                view.m_themeIds.Add(themeIds[i]);
            }
            view.m_sortType = sortType;
            view.m_themeSelectAll = themeSelectAll;

            // 필터링 결과가 없을 경우
            List<CobjectModel> resultList = GetCobjectList();
            if (resultList.Count == 0)
            {
                // Stores 2 when the filter leaves nothing, and the else branch below checks for
                // that value.
                ScrollPos.SetValue((int)m_category, 2);
                
              // 필터링 결과가 나왔을 경우
            }
            else
			{
                // After an empty result, the next non-empty one resets the value to 1 instead of
                // saving the scroll of an empty list; otherwise the current position is saved.
                if (ScrollPos.GetValue((int)m_category) == 2)
                {
                    ScrollPos.SetValue((int)m_category, 1);
                }
                
                else
                {
                    ScrollPos.SaveScrollPos((int)m_category, view.cobjectScroll);
                }
			}
            view.LoadCobjectCards(scrollPos.GetValue((int)m_category), GetCobjectList(), OnLoad_CobjectCard, OnUpdate_CobjectCard);
		}

		/// <summary>
		/// Groups models by CobjectCategory in enum declaration order and orders each group by id:
		/// ascending for Shopping_Order_Senior and descending for any other sort type. For example,
		/// ids 5, 3, 9 in one category become 3, 5, 9 or 9, 5, 3. Only models whose category equals
		/// a declared enum value are included.
		/// </summary>
		private List<CobjectModel> Sort(List<CobjectModel> list, SORT_TYPE sortType)
		{
			Dictionary<CobjectCategory, List<CobjectModel>> categoryList = new Dictionary<CobjectCategory, List<CobjectModel>> ();
			foreach (CobjectCategory category in System.Enum.GetValues(typeof(CobjectCategory))) {
				List<CobjectModel> subList = (from v in list where v.GetCategory () == category select v).ToList ();
				categoryList.Add (category, subList);
			}

			List<CobjectModel> result = new List<CobjectModel> ();

			//高级过滤时从小到大
			if (sortType == SORT_TYPE.Shopping_Order_Senior) {
				foreach(CobjectCategory category in System.Enum.GetValues(typeof(CobjectCategory))) {
					List<CobjectModel> subResult =  (from v in categoryList[category] orderby v.GetID() ascending select v).ToList();
					for(int index = 0 ; index < subResult.Count; index ++){
						result.Add(subResult[index]);
					}
				}
			} else {
				foreach(CobjectCategory category in System.Enum.GetValues(typeof(CobjectCategory))) {
					List<CobjectModel> sub1Result = (from v in categoryList[category] orderby v.GetID() descending select v).ToList();
					for (int index = 0; index < sub1Result.Count; index++)
					{
						result.Add(sub1Result[index]);
					}
				}
			}
			return result;
		}

		public void MoveScroll()
		{
            view.cobjectScroll.MoveScrollRatio(ScrollPos.GetValue((int)m_category));
		}

		private void SaveScroll()
		{
            ScrollPos.SaveScrollPos((int)m_category, view.cobjectScroll);
		}

		void OnPress_CategoryToggles(UGUIToggleGroup group, int index)
		{
			// Only the Cobject toggle loads cards; Recipe and Item do nothing here.
			switch ((PiyoShopView_SellWindow.Category)index) {
				case PiyoShopView_SellWindow.Category.Cobject:
					view.LoadCobjectCards (scrollPos.GetValue((int)m_category), GetCobjectList(), OnLoad_CobjectCard, OnUpdate_CobjectCard);
					break;

				case PiyoShopView_SellWindow.Category.Recipe:
					break;

				case PiyoShopView_SellWindow.Category.Item:
					break;
			}
		}

		void SetCategory (PiyoShopView_SellWindow.Category category)
		{
			m_category = category;
			view.categoryTogglges.SetToggle((int)category, true);
		}

		private List<CobjectModel> GetCobjectList(){
			
			// Sorting comes first and the three filters only drop entries, so the sorted order
			// survives; an empty inventory gives an empty list.
			List<CobjectModel> objectModelList = Sort (Single.User.m_pTownCobjectInven.ToList(), view.m_sortType);

			//필터링
			objectModelList = (from v in objectModelList where (v.HasCategory (view.m_categoryflag) == true) select v).ToList ();
			objectModelList = (from v in objectModelList where (v.HasTheme (view.m_themeIds) == true) select v).ToList ();
			objectModelList = (from v in objectModelList where (v.IsPossibleSell () == true) select v).ToList ();

			return objectModelList;
		}
	}
}
