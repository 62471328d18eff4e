/*
 * Drives the shop window. When it opens, cards are loaded for the Premium, Item, Coin and Ruby
 * tabs and each card gets a click controller; when it closes, all four lists are cleared. Clicking
 * a card either starts a cash purchase or, for in-game currency, asks for confirmation or reports
 * a shortage and afterwards switches to the matching top-up tab. A cash purchase goes through the
 * store purchase call only for the release bundle with billing on; desktop and every other build
 * call the server directly. Server requests wait until nothing is being sent, then register a
 * completion listener that removes itself and applies the returned balances.
 */
using Cook2.MVC;
using Cook2Network;
using GameProtocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Cook2.Town
{
    public class ShopController_MainWindow : IController<IModel, ShopView_MainWindow>
    {
        /// <summary>
        /// Tab selected when the window opens.
        /// </summary>
        private CShopMenuTabType m_menuTab;
        /// <summary>
        /// Set together with m_LackRuby when a shortage popup opens, and read when that popup
        /// closes to pick a tab; at most one of the two is true.
        /// </summary>
        private bool m_LackCoin = false;
        private bool m_LackRuby = false;

        /// <summary>
        /// Shop ID of the latest purchase request, used by the analytics calls when the response
        /// arrives.
        /// </summary>
        private uint _tempshopid;
        private bool m_RequestInven = false;

        public ShopController_MainWindow(CShopMenuTabType menuTab)
        {
            m_menuTab = menuTab;
        }

		/// <summary>
		/// Every listener added here is removed in OnRelease, so the two lists must stay matched
		/// for no handler to outlive the view.
		/// </summary>
		protected override void OnInitialize()
		{
            view.categoryToggles.onToggleOn.AddListener(OnPress_CategoryToggles);
            view.window.onOpenStarted.AddListener(OnOpen_Window);
            view.window.onCloseStarted.AddListener(OnClose_Window);

            view.m_ButtonTradeLawRemark.onClick.AddListener(OnOpenTradeLawRemarkUrl);
            view.m_ButtonCreditLawRemark.onClick.AddListener(OnOpenCreditLawRemarkUrl);
            view.m_ButtonUseRule.onClick.AddListener(OnOpenUseRuleUrl);
            view.m_ButtonGetRuby.onClick.AddListener(OnOpenGetRubyUrl);
		}

		protected override void OnRelease()
		{
            view.categoryToggles.onToggleOn.RemoveListener(OnPress_CategoryToggles);
            view.window.onOpenStarted.RemoveListener(OnOpen_Window);
            view.window.onCloseStarted.RemoveListener(OnClose_Window);

            view.m_ButtonTradeLawRemark.onClick.RemoveListener(OnOpenTradeLawRemarkUrl);
            view.m_ButtonCreditLawRemark.onClick.RemoveListener(OnOpenCreditLawRemarkUrl);
            view.m_ButtonUseRule.onClick.RemoveListener(OnOpenUseRuleUrl);
            view.m_ButtonGetRuby.onClick.RemoveListener(OnOpenGetRubyUrl);
		}

		private void OnOpen_Window(UGUIWindow window)
        {
            // All four tabs are loaded on open, not just the starting tab, so switching tabs only
            // changes which scroll area is visible.
            view.LoadCards(CShopMenuTabType.Premium, Single.User.m_pTownShop.GetItems(CShopMenuTabType.Premium), OnLoad_ItemCard);
            view.LoadCards(CShopMenuTabType.Item, Single.User.m_pTownShop.GetItems(CShopMenuTabType.Item), OnLoad_ItemCard);
            view.LoadCards(CShopMenuTabType.Coin, Single.User.m_pTownShop.GetItems(CShopMenuTabType.Coin), OnLoad_ItemCard);
            view.LoadCards(CShopMenuTabType.Ruby, Single.User.m_pTownShop.GetItems(CShopMenuTabType.Ruby), OnLoad_ItemCard);
            view.SetMenuTab(m_menuTab);
        }

        private void OnClose_Window(UGUIWindow window)
        {
            view.ClearCards(CShopMenuTabType.Premium);
            view.ClearCards(CShopMenuTabType.Item);
            view.ClearCards(CShopMenuTabType.Coin);
            view.ClearCards(CShopMenuTabType.Ruby);
        }

        /// <summary>
        /// Toggle index maps to a scroll area: 0 Premium, 1 Item, 2 Coin, 3 Ruby. Exactly one area
        /// is shown, or none for any other index.
        /// </summary>
        private void OnPress_CategoryToggles(UGUIToggleGroup group, int index)
        {
            UGUIExtension.SetVisible(view.premiumScroll, (index == 0));
            UGUIExtension.SetVisible(view.itemScroll,    (index == 1));
            UGUIExtension.SetVisible(view.coinScroll,    (index == 2));
            UGUIExtension.SetVisible(view.rubyScroll,    (index == 3));
        }
        
        private void OnLoad_ItemCard(ShopItemView_Card card)
        {
            // Each loaded card gets its own controller, which sends clicks back to
            // OnClick_ShopCard.
            card.SetController<ShopItemController_Card>(new ShopItemController_Card(OnClick_ShopCard));
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Shop Card Click
        private void OnClick_ShopCard(ShopItemView_Card card)
        {
            // Cash price types skip the balance check, an in-game price the user can afford asks
            // for confirmation, and any other price opens a shortage popup.
            MONEY money = card.model.GetMoney();
            if (money.GetTag() == CGoodsType.Cash_YEN || money.GetTag() == CGoodsType.Cash_WON || money.GetTag() == CGoodsType.Cash_DOLLAR)
            {
                // 데스크톱인 경우 서버와 바로 통신
                if (SystemInfo.deviceType == DeviceType.Desktop)
                {
                    // Each click buys a quantity of 1.
                    view.StartCoroutine(CheckPurchaseShopItem(1, card.model.GetMoney(), card.model.GetRefID(), card.model.GetShopID(), card.model.GetItemType()));
                }
                else if (Application.bundleIdentifier == "com.valrevo.cook2" && SelectServerSetting.m_Billing == true)
                {
                    // The store result goes only to OnPurchaseResult.
                    SelleDorManager.Instance.Purchase(card.model.GetChargeCode(), OnPurchaseResult);
                }
                else    // 개발, 스테이지인 경우 바로 서버와 통신
                {
                    view.StartCoroutine(CheckPurchaseShopItem(1, card.model.GetMoney(), card.model.GetRefID(), card.model.GetShopID(), card.model.GetItemType()));
                }
            }
            else if (Single.User.HasMoney(money) == true)
            {
                // The purchase request starts only from the yes callback.
                Single.UIPanel.OpenYesNoWindow(
                    card.model.GetPurchaseText(),
                  () =>
                  {
                      view.StartCoroutine(CheckPurchaseShopItem(1, card.model.GetMoney(), card.model.GetRefID(), card.model.GetShopID(), card.model.GetItemType()));
                  },
                  null,
                  null);
            }
            else
            {
                // A coin shortage leads to the Coin tab; every other currency counts as a ruby
                // shortage and leads to the Ruby tab.
                switch (money.GetTag())
                {
                    case CGoodsType.Coin:
                        Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010007), OnCloseOKPopup, 18);

                        m_LackCoin = true;
                        m_LackRuby = false;
                        break;
                    default:
                        Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010008), OnCloseOKPopup, 18);

                        m_LackCoin = false;
                        m_LackRuby = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Switches to the matching top-up tab, then clears both flags so a later popup without a
        /// shortage does not switch tabs.
        /// </summary>
        public void OnCloseOKPopup()
        {
            if(m_LackCoin == true)
            {
                view.SetMenuTab(CShopMenuTabType.Coin);
            }
            else if(m_LackRuby == true)
            {
                view.SetMenuTab(CShopMenuTabType.Ruby);
            }

            m_LackCoin = false;
            m_LackRuby = false;
        }

        /// <summary>
        /// Waits one frame at a time until the send count is zero, then registers the completion
        /// listener and sends the buy request.
        /// </summary>
        private IEnumerator CheckPurchaseShopItem(int qty, MONEY money, uint refID, uint shopID, UnitType unitType)
        {
            _tempshopid = shopID;
            while (Single.Web.GetServerSendCount() > 0)
                yield return null;

            if (Single.Web.GetServerSendCount() == 0)
            {
                if (SelectServerSetting.m_ShowLog)
                    Debug.Log("shop purchase : amount(" + qty + ") goodsType(" + money.GetTag() + ") itemID(" + refID + ") price(" + money.GetValue() + ") shopID(" + shopID + ") shopUnitType(" + unitType + ")");

                // The listener is added just before the request so that it catches this response;
                // the handler removes it on both its success and failure paths.
                Single.Web.AddEventListener("common web complete", new EventListener(OnCompletePurchaseShopItem));
                Single.Web.RequestBuyShopItem(Single.Web.GetProtocolSeq(), qty, (int)money.GetTag(), refID, money.GetValue(), shopID, (int)unitType);
            }
        }

        /// <summary>
        /// Handles the buy response: closes the loading panel, parses the result, stops on failure,
        /// otherwise updates premium time and currency balances and shows a success popup.
        /// </summary>
        private void OnCompletePurchaseShopItem(BaseEvent _event)
        {
            m_RequestInven = false;

            if (CKSingleton<UIManager>.IsExists)
                Single.UIGlobal.CloseLoadingPanel();

            string _response = Single.Web.GetStringResultData(PROTODEF.BuyShopItem);
            Res_BuyShopItem _result = GameReceivePacket.ResponsePacketData<Res_BuyShopItem>(_response);

            // A null parse, a nonzero result code or an empty response each count as failure; the
            // listener is removed and nothing else changes.
            if (_result == null || _result.Result != 0 || string.IsNullOrEmpty(_response))
            {
                Single.Web.RemoveEventListener("common web complete", OnCompletePurchaseShopItem);
                return;
            }

            Single.Web.RemoveEventListener("common web complete", OnCompletePurchaseShopItem);

            // 곰돌이쿠키 3개월(프리미엄권) 구매시 무료프리미엄 시간이 계속 남아 있었을 경우, PKServer쪽에서 잔여 무료프리미엄 시간을 무조건 0으로 맞추어 줌.
            // 클라이언트로 그 데이타가 오지 않아서, 강제로 0으로 맞추어 줌.
            // 게임을 재접속-다시부팅하면 서버쪽에서 1시간을 부여함.
            bool initRemainedPremiumTimeForDailyReward = false;

            // A positive premium time replaces the stored value, and the view's countdown is
            // cancelled and started again.
            if (_result.RemainedPremiumTimeTicks > 0)
            {
                if (Single.User.GetPremiumRemainTimeForSec() <= 0)  // 잔여 무료프리미엄 시간이 모두 소진된 경우
                {
                    initRemainedPremiumTimeForDailyReward = true;
                }

                Single.User.SetPremiumRemainTimeTicks(_result.RemainedPremiumTimeTicks);
                view.CancelInvokePremiumRemainTime();
                view.InvokePremiumRemainTime();
                view.premiumGuide.Update();
            }
            
            if (_result.TotalGoodsList != null && 0 < _result.TotalGoodsList.Count)
            {
                for (int j = 0; j < _result.TotalGoodsList.Count; j++)
                {
                    NTotalGoods _TotalGoods = _result.TotalGoodsList[j];
                    // Goods type 1 updates rubies and type 2 updates coins; any other type is
                    // ignored.
                    switch (_TotalGoods.GoodsType)
                    {
                        case 1:     // 루비
                            int ruby = Single.User.Ruby;

                            // When a game scene manager exists, the balance is set even if the
                            // value is zero; otherwise only a positive value is applied.
                            if (_TotalGoods.Resource > 0)
                                Single.User.Ruby = _TotalGoods.Resource;

                            if (CKSingleton<GameSceneManager>.IsExists)
                                Single.User.Ruby = _TotalGoods.Resource;

                            // Rubies spent are the old balance minus the new one; for example, 500
                            // before and 300 after gives 200. A gain or no change skips the spend
                            // handling.
                            int resourceCount = ruby - Single.User.Ruby;
                            if (resourceCount > 0)
                            {
                                // APPSFLYER
                                Dictionary<string, string> eventValue = new Dictionary<string, string>();
                                eventValue.Add("af_shopid", _tempshopid.ToString());
                                AppsFlyer.trackRichEvent("af_ruby_type", eventValue);

                                // FreeRubyZero records whether free rubies were already 0 before
                                // the spend is subtracted from them.
                                if (Single.User.FreeRuby == 0)
                                    Single.User.FreeRubyZero = true;
                                else
                                    Single.User.FreeRubyZero = false;

                                Single.User.FreeRuby -= resourceCount;

                                if (AppsFlyerManager.Instance != null)
                                    AppsFlyerManager.Instance.MeasureUseNormalAndFreeRuby(resourceCount, "af_shop", true, _tempshopid, false);
                            }
                            break;

                        case 2:     // 코인
                            if (_TotalGoods.Resource > 0)
                                Single.User.Coin = _TotalGoods.Resource;

                            if (CKSingleton<GameSceneManager>.IsExists)
                                Single.User.Coin = _TotalGoods.Resource;
                            break;
                    }
                }
            }

            Single.UIPanel.OpenOkWindow(Single.Table.GetString(12010001), null, 18);

        }

        /// <summary>
        /// Only the cancel and error codes open a popup here; any other result is only logged.
        /// </summary>
        public void OnPurchaseResult(PURCHASE_RESULT_CODE result, string developer_payload, string purchase_token, string transaction_id, string product_id)
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.Log("*** OnPurchaseResult() -> result : " + result.ToString() + ", developer_payload : " + developer_payload + ", transaction_id : " + transaction_id + ", product_id : " + product_id);

            if (result == PURCHASE_RESULT_CODE.CANCEL)
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010122), null, 18);
            }
            else if (result == PURCHASE_RESULT_CODE.ERROR)
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010123), null, 18);
            }
        }

        /// <summary>
        /// Uses the same wait-then-request pattern as the purchase, here to fetch the object option
        /// effect lists.
        /// </summary>
        public IEnumerator CheckGetAllCobjectOptionEffectList()
        {
            while (Single.Web.GetServerSendCount() > 0)
                yield return null;

            if (Single.Web.GetServerSendCount() == 0)
            {
                Single.Web.AddEventListener("common web complete", OnGetAllCobjectOptionEffectList);
                Single.Web.RequestGetAllCobjectOptionEffectList(Single.Web.GetProtocolSeq());
            }
        }

        /// <summary>
        /// On success it stores four option lists on the user: per object, per theme, per recipe
        /// category and per food category; on failure it stores nothing.
        /// </summary>
        private void OnGetAllCobjectOptionEffectList(BaseEvent _event)
        {
            if (CKSingleton<UIManager>.IsExists)
                Single.UIGlobal.CloseLoadingPanel();

            string response = Single.Web.GetStringResultData(PROTODEF.GetAllCobjectOptionEffectList);
            Res_GetAllCobjectOptionEffectList result = GameReceivePacket.ResponsePacketData<Res_GetAllCobjectOptionEffectList>(response);

            if (null == result || result.Result != 0 || string.IsNullOrEmpty(response))
            {
                Single.Web.RemoveEventListener("common web complete", OnGetAllCobjectOptionEffectList);
                return;
            }

            Single.Web.RemoveEventListener("common web complete", OnGetAllCobjectOptionEffectList);

            Single.User.SetCobjectOption(result.m_pCobjectOption);
            Single.User.SetCobjectOptionCobjectTheme(result.m_pCobjectThemeOption);
            Single.User.SetCobjectOptionRecipeCategory(result.m_pCobjectRecipeCategory);
            Single.User.SetCobjectOptionRecipeFoodCategory(result.m_pCobjectRecipeFoodCategory);
        }

        /// <summary>
        /// Opens the in-app web view popup and sets its page address in the popup's setup callback.
        /// </summary>
        private void OnOpenTradeLawRemarkUrl()
        {
            Single.UIPanel.OpenPopup<WebViewPanel>((w) => { 
                w.URL = "http://news.example/PROD/news/cook2news_specificrule.html";
            },
            null);
        }

        private void OnOpenCreditLawRemarkUrl()
        {
            Single.UIPanel.OpenPopup<WebViewPanel>((w) => {
                w.URL = "http://news.example/PROD/news/cook2news_settlement.html";
            },
            null);
        }

        private void OnOpenUseRuleUrl()
        {
            Single.UIPanel.OpenPopup<WebViewPanel>((w) => {
                w.URL = "http://news.example/PROD/news/cook2news_kiyaku.html";
            },
            null);
        }

        private void OnOpenGetRubyUrl()
        {
        }

    }

}
