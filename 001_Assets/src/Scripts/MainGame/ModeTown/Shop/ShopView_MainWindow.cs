/*
 * Controls the shop window. It has four category toggles, each with a scroll list of cards, plus
 * info texts from the string table. A premium guide panel shows the remaining time, refreshed once
 * a second while the window is open. On opening, the window checks for purchases waiting to be
 * retried and handles them one at a time. An OK prompt starts RetryPurchase, and a coroutine waits
 * until no web requests are pending before it sends a receipt check. The response handler applies
 * the result, finishes the purchase and prompts again while entries remain. IsSupply and
 * PrevPremiumRemainTimeTicks carry the last response's outcome into OnRetryPurchaseResult, which
 * picks the closing message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Cook2.MVC;
using GameProtocol;
using Cook2Network;
using UnityEngine.UI;

namespace Cook2.Town
{
	public class ShopView_MainWindow : IWindowView
	{
		[System.Serializable]
		public class UIPremiumGuide
		{
			public Image titleOnImage;
			public Image titleOffImage;
			public Image timeOnImage;
			public Image timeOffImage;
			public Text fixedRemainTimeText;
			public Text remainDateText;
			public Text[] premiumValueText;

			/// <summary>
			/// Premium counts as active whenever the remaining seconds are non-zero, and the on and
			/// off images are shown in exclusive pairs.
			/// </summary>
			public void Update()
			{
				bool isPremium = (0 != Single.User.GetPremiumRemainTimeForSec());
				titleOnImage.SetVisible(isPremium);
				timeOnImage.SetVisible(isPremium);
				fixedRemainTimeText.SetVisible(isPremium);
				remainDateText.SetVisible(isPremium);
				titleOffImage.SetVisible(!isPremium);
				timeOffImage.SetVisible(!isPremium);
			}
		}

		public UGUIToggleGroup categoryToggles;
		public UGUIScrollList premiumScroll;
		public UGUIScrollList itemScroll;
		public UGUIScrollList coinScroll;
		public UGUIScrollList rubyScroll;
		public Text tradeLawText;
		public Text creditLawText;
		public Text useRuleText;
		public Text getRubyText;
		public Button m_ButtonTradeLawRemark;
		public Button m_ButtonCreditLawRemark;
		public Button m_ButtonUseRule;
		public Button m_ButtonGetRuby;
		public UIPremiumGuide premiumGuide;

		/// <summary>
		/// Remaining premium seconds read just before a retried purchase overwrote them;
		/// OnRetryPurchaseResult picks one of two closing messages by whether this is above zero.
		/// </summary>
		private long PrevPremiumRemainTimeTicks = 0;
		/// <summary>
		/// Outcome flag of the last receipt check; it starts true, and while true no closing
		/// premium message is shown.
		/// </summary>
		private bool IsSupply = true;

		protected override void OnInitialize()
		{
			// 탭 타이틀 세팅
			categoryToggles.GetToggle(0).GetComponentInChildren<Text>().text = Single.Table.GetString(9010010);
			// Toggle indices 0 to 3 stand for Premium, Item, Coin and Ruby, the same order
			// SetMenuTab uses.
			categoryToggles.GetToggle(1).GetComponentInChildren<Text>().text = Single.Table.GetString(9010011);
			categoryToggles.GetToggle(2).GetComponentInChildren<Text>().text = Single.Table.GetString(9010012);
			categoryToggles.GetToggle(3).GetComponentInChildren<Text>().text = Single.Table.GetString(9010013);

			// 안내 텍스트 세팅
			tradeLawText.text = Single.Table.GetString(9010014);
			creditLawText.text = Single.Table.GetString(9010015);
			useRuleText.text = Single.Table.GetString(9010016);
			getRubyText.text = Single.Table.GetString(9010017);

			premiumGuide.fixedRemainTimeText.text = Single.Table.GetString(1010017);
			// premiumValueText needs at least six elements.
			premiumGuide.premiumValueText[0].text = Single.Table.GetString(9010018);
			premiumGuide.premiumValueText[1].text = Single.Table.GetString(9010019);
			premiumGuide.premiumValueText[2].text = Single.Table.GetString(9010020);
			premiumGuide.premiumValueText[3].text = Single.Table.GetString(9010021);
			premiumGuide.premiumValueText[4].text = Single.Table.GetString(9010025);
			premiumGuide.premiumValueText[5].text = Single.Table.GetString(9010022);
		}

		protected override void OnOpen()
		{
			// Cancelling first keeps a reopened window from running two repeating updates at once.
			CancelInvokePremiumRemainTime();
			InvokePremiumRemainTime();
			premiumGuide.Update();

			CheckLimitContent ();
			CheckIncompleteBilling();
		}

		protected override void OnClose()
		{
			CancelInvokePremiumRemainTime();
		}
		
		public void SetMenuTab(CShopMenuTabType menuTab)
		{
			// All toggles are turned off before the chosen one is set, so a tab outside the four
			// leaves none on.
			categoryToggles.SetAllToggles(false);
			
			switch (menuTab)
			{
				case CShopMenuTabType.Premium : categoryToggles.SetToggle(0, true); break;
				case CShopMenuTabType.Item : categoryToggles.SetToggle(1, true); break;
				case CShopMenuTabType.Coin : categoryToggles.SetToggle(2, true); break;
				case CShopMenuTabType.Ruby : categoryToggles.SetToggle(3, true); break;
			}
		}

		public void LoadCards(CShopMenuTabType menuType, List<ShopItemModel> items, System.Action<ShopItemView_Card> onLoad)
		{
			UGUIScrollList scroll = GetScroll(menuType);

			// Each card is added to the tab's scroll before onLoad runs, and the layout is resized
			// and repositioned once after the loop.
			for (int i = 0; i < items.Count; ++i)
			{
				ShopItemView_Card card = ShopItemView_Card.Create(items[i]);
				scroll.AddChild(card.rectTransform);
				onLoad.Invoke(card);
			}
			scroll.ResizeContent();
			scroll.Reposition();
		}
		
		public void ClearCards(CShopMenuTabType menuType)
		{
			UGUIScrollList scroll = GetScroll(menuType);
			// Release runs on each card before its GameObject is destroyed.
			scroll.DoChildren<ShopItemView_Card>(card => { card.Release(); Object.Destroy(card.gameObject); } );
		}
		
		private UGUIScrollList GetScroll(CShopMenuTabType menuType)
		{
			switch(menuType)
			{
			case CShopMenuTabType.Premium :	return premiumScroll;
			case CShopMenuTabType.Item :		return itemScroll;
			case CShopMenuTabType.Coin :		return coinScroll;
			case CShopMenuTabType.Ruby : 		return rubyScroll;
			}
			
			return null;
		}
		
		public void UpdatePremiumRemainTime()
		{
			uint remainTimeForSec = Single.User.GetPremiumRemainTimeForSec();
			// At zero the method returns and the previous text stays on screen.
			if(remainTimeForSec <= 0)
				return;

			// Seconds are dropped: 93784 seconds is 1 day, 2 h, 3 min and 4 s, which shows the day
			// text for 1, then " 02", the coloured colon and "03".
			System.TimeSpan remainTimeSpan = System.TimeSpan.FromSeconds(remainTimeForSec);
			StringBuilder remainTime = new StringBuilder();
			if(remainTimeSpan.Days > 0)
				remainTime.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(1010013), new string[] { remainTimeSpan.Days.ToString() }));
			remainTime.Append(string.Format(" {0:00}", remainTimeSpan.Hours));
			remainTime.Append("<color=FFFFFFFF>:</color>");
			remainTime.Append(string.Format("{0:00}", remainTimeSpan.Minutes));

			premiumGuide.remainDateText.text = remainTime.ToString();
		}

		public void InvokePremiumRemainTime()
		{
			// Runs at once and then every second; the method is found by its name string, so
			// renaming UpdatePremiumRemainTime stops the updates without a compile error.
			InvokeRepeating("UpdatePremiumRemainTime", 0f, 1f);
		}
		
		public void CancelInvokePremiumRemainTime()
		{
			CancelInvoke("UpdatePremiumRemainTime");
		}

		public void CheckLimitContent()
		{
			LimitContentReturn RetValue = Single.User.IsPossibleContent(LimitType.ShopFreeRuby);
			// The free-ruby button is shown only for a NOWORK result.
			if((LimitContentReturn.NOWORK == RetValue))
			{
				m_ButtonGetRuby.gameObject.SetActive(true);
			}
			else
			{
				m_ButtonGetRuby.gameObject.SetActive(false);
			}
		}

		public void CheckIncompleteBilling()
		{
			if(SelectServerSetting.m_ShowLog) Debug.Log("*** Open shop complete -> Count : " + SelleDorManager.Instance.m_RetryPurchaseInfo.Count);

			// The prompt's OK callback starts the retry chain.
			if(0 < SelleDorManager.Instance.m_RetryPurchaseInfo.Count)
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010125), () =>
				                            {RetryPurchase(true);}, 18);
			}
		}

		private void RetryPurchase(bool result)
		{
			if( 0 < SelleDorManager.Instance.m_RetryPurchaseInfo.Count )
			{
				// Only the first of the copied pending entries is handled per pass; the rest wait
				// until OnRetryPurchaseResult loops back.
				List<RetryPurchaseInfo> GetRetryPurchaseList = new List<RetryPurchaseInfo>(SelleDorManager.Instance.m_RetryPurchaseInfo.Values);
				Single.GameScene.RequestServing(false);
				// The shop ID is looked up from the product ID for the same single market the shop
				// lists use.
				GetRetryPurchaseList[0].shopid = Single.Table.GetShopInfoByChargeCodeAndPlatform(GetRetryPurchaseList[0].product_id, MarketType.Android_PlayStore_JP);

				StartCoroutine(CheckSelleDorReceipt(GetRetryPurchaseList[0].developer_payload,
				                                     GetRetryPurchaseList[0].purchase_token,
				                                     GetRetryPurchaseList[0].transaction_id,
				                                     GetRetryPurchaseList[0].product_id,
				                                     GetRetryPurchaseList[0].shopid));
			}
		}
		
		public IEnumerator CheckSelleDorReceipt(string developer_payload, string purchase_token, string transaction_id, string product_id, uint shopID)
 		{
			// Yields one frame at a time until no web request is outstanding, so the receipt check
			// is not sent while another request is pending.
			while(0 < Single.Web.GetServerSendCount()) {
				yield return null;
			}
			
			if(0 == Single.Web.GetServerSendCount())
			{
				// The listener is added before the request so its completion event is caught; it
				// listens to the shared common completion event.
				Single.Web.AddEventListener ("common web complete", OnCompleteSelleDorReceipt);
				Single.Web.RequestCheckReceipt(Single.Web.GetProtocolSeq(), developer_payload, purchase_token, transaction_id, product_id, shopID);
			}
 		}

 		private void OnCompleteSelleDorReceipt (BaseEvent _event)
		{
			string eventName = Single.Web.GetStringResultData(PROTODEF.CheckReceipt);
 			GameProtocol.Res_CheckReceipt resultData = GameReceivePacket.ResponsePacketData<GameProtocol.Res_CheckReceipt>(eventName);

			// On a missing or failed result the listener is removed and nothing else happens:
			// FinishPurchase is not called and no prompt opens, so OnRetryPurchaseResult is not
			// reached.
			if((null == resultData) || (0 != resultData.Result) || ( string.IsNullOrEmpty(eventName) ))
 			{
				Single.Web.RemoveEventListener ("common web complete", OnCompleteSelleDorReceipt);
				return;
 			}
 			else
 			{
				// Removed on this branch too, so each request gets one handler call.
				Single.Web.RemoveEventListener ("common web complete", OnCompleteSelleDorReceipt);
				if(SelectServerSetting.m_ShowLog) Debug.Log("*** OnCompleteSelleDorReceipt() -> Product_Id : " + resultData.ProductId + ", IsSupply : " + resultData.IsSupply + ", RemainedPremiumTicks : " + resultData.RemainedPremiumTicks + ", resultData.TotalGoods.type : " + resultData.TotalGoods.GoodsType.ToString() + ", resultData.TotalGoods.value : " + resultData.TotalGoods.Resource);

				IsSupply = resultData.IsSupply;
				uint resultStringIndex;

				if( false == resultData.IsSupply )
				{
					// Taken before SetPremiumRemainTimeTicks overwrites the remaining time.
					PrevPremiumRemainTimeTicks = Single.User.GetPremiumRemainTimeForSec();

					Single.User.SetPremiumRemainTimeTicks(resultData.RemainedPremiumTicks);

					// 프리미엄 시간 갱신
					CancelInvokePremiumRemainTime();
					InvokePremiumRemainTime();
					premiumGuide.Update();

					// 보상 적용
					var goodsUpdater = new CKGoodsUpdater();
					// Goods are applied here only when IsSupply is false; a true result goes
					// straight to its message.
					goodsUpdater.TotalGoods(resultData.TotalGoods, false, true, false, false);

					resultStringIndex = 1010121;
				}
				else
				{
					resultStringIndex = 1010126;
				}

				// Runs on both IsSupply outcomes once the result is valid, before the result
				// prompt opens.
				SelleDorManager.Instance.FinishPurchase(resultData.ProductId, null);
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(resultStringIndex), () =>
		    	                            {OnRetryPurchaseResult(true);}, 18);
 			}
		}

		private void OnRetryPurchaseResult(bool result)
		{
			if(SelectServerSetting.m_ShowLog) Debug.Log("*** OnRetryPurchaseResult() -> Count : " + SelleDorManager.Instance.m_RetryPurchaseInfo.Count);

			// More entries loop back through RetryPurchase; when none remain and the last result
			// had IsSupply false, one of two messages is chosen by whether premium time was above
			// zero before the purchase.
			if((0 < SelleDorManager.Instance.m_RetryPurchaseInfo.Count))
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010125), () =>
				                            {RetryPurchase(true);}, 18);
			}
			else
			{
				if(false == IsSupply)
				{
					if(0 < PrevPremiumRemainTimeTicks)
					{
						Single.UIPanel.OpenOkWindow(Single.Table.GetString(9010029), null, 18);
					}
					else if(0 >= PrevPremiumRemainTimeTicks)
					{
						Single.UIPanel.OpenOkWindow(Single.Table.GetString(9010028), null, 18);
					}
				}
			}
		}
	}
}
