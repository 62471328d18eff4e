/*
 * Runs the in-game shop screen. It lists shop entries for the selected category tab, checks limits
 * and balances when an entry is picked, and carries a confirmed purchase through to the server.
 * Opening the panel is a chain of steps: BringIn fetches the remaining premium time, then the
 * per-item purchase counts, and only then does onStartBringIn fill the tabs. Every server call
 * follows the same order: wait until no request is pending, listen on the shared "common web
 * complete" event, send, and have the handler remove its own listener. Cash purchases go either
 * through store billing and receipt verification, or through a direct buy request; both end by
 * re-fetching item counts so the cards can refresh. PurchaseShopID, m_DataToBuy,
 * TempPrice/TempType and the two scroll buffers carry state between these steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

public class ShopPanel : BasePanel
{
	/// <summary>
	/// String-table indices for the fixed tab and footer labels; InitializeFixedText passes each
	/// one to Single.Table.GetString once.
	/// </summary>
	private const uint PREMIUM_CATEGORY_TEXT_MESSAGE = 9010010;
	private const uint ITEM_CATEGORY_TEXT_MESSAGE = 9010011;
	private const uint COIN_CATEGORY_TEXT_MESSAGE = 9010012;
	private const uint RUBY_CATEGORY_TEXT_MESSAGE = 9010013;
	private const uint TRADE_LAW_TEXT_MESSAGE = 9010014;
	private const uint CREDIT_LAW_TEXT_MESSAGE = 9010015;
	private const uint USE_RULE_TEXT_MESSAGE = 9010016;
	private const uint GET_RUBY_TEXT_MESSAGE = 9010017;

	/// <summary>
	/// String-table indices for the shortage messages and purchase questions built in
	/// OnSelectedItemCallback.
	/// </summary>
	private const uint STRING_INDEX_LACK_COIN = 1010007;
	private const uint STRING_INDEX_LACK_RUBY = 1010008;
	private const uint STRING_INDEX_ERROR = 1010012;
	private const uint STRING_INDEX_QUESTION_PURCHASE = 9010000;
	private const uint STRING_INDEX_QUESTION_PURCHASE_IN_RESTRICTION = 9010001;
	private const uint STRING_INDEX_QUESTION_PURCHASE_FRIENDSHIP_CANDY = 9010002;
	private const uint STRING_INDEX_QUESTION_PURCHASE_RECIPE_BOOK = 9010003;
	private const uint STRING_INDEX_PURCHASE_THRU_MAILBOX = 9010005;

	private const uint STRING_INDEX_RESTRICTION_COUNT = 9010006;

	private enum InvalidType
	{
		Valid = 0,
		CoinLack,
		RubyLack,
		PurchaseError,
	}

	[HideInInspector]
	public Cook2.CShopMenuTabType CurrentShopCategory = Cook2.CShopMenuTabType.Premium;

    public ToggleButtonGroup CategoryGroup = null;
    public Text PremiumCategoryText = null;
    public Text ItemCategoryText = null;
    public Text CoinCategoryText = null;
    public Text RubyCategoryText = null;

    public UGUIScrollView ShopScrollRect = null;
    public GameObject AreaShopPartIn = null;
    public UGUIScrollView PremiumScrollRect = null;
    public GameObject AreaPremiumPartIn = null;

    public ShopPremiumGuidePanel PremiumGuidePanel = null;

	/// <summary>
	/// A single fixed market is used both for loading listings and for mapping a pending store
	/// product ID back to a shop ID in RetryPurchase.
	/// </summary>
	private const Cook2.MarketType MARKET_TYPE = Cook2.MarketType.Android_PlayStore_JP;

	public BaseUIButton TradeLawButton;
	public BaseUIButton CreditLawButton;
	public BaseUIButton UseRuleButton;
	public BaseUIButton GetRubyButton;

	public Text TradeLawText;
	public Text CreditLawText;
	public Text UseRuleText;
	public Text GetRubyText;

	/// <summary>
	/// Saved scroll ratios, keyed by the integer tab value. The premium buffer serves the Premium
	/// tab and the item buffer serves every other tab. Both are seeded in Initialize and written by
	/// SaveScrollPos.
	/// </summary>
	ScrollPosBuffer m_ScrollPosPremium			= new ScrollPosBuffer();
	ScrollPosBuffer m_ScrollPosItem				= new ScrollPosBuffer();

	public GameObject m_ObjectNoList;
	public GameObject m_ObjectNoListPremium;

	[HideInInspector]
	private uint PurchaseShopID = 0;

	/// <summary>
	/// Holds a count taken before a purchase so the completion message can show the before and
	/// after values for shop IDs 2010011 and 2020011.
	/// </summary>
	private int m_PrevCount;

	/// <summary>
	/// Static price and currency of the last cash purchase. They are assigned only in the cash
	/// branch of OnConfirmPurchase and read by the analytics calls after a purchase completes.
	/// </summary>
	public static int TempPrice = 0;
	public static Cook2.CGoodsType TempType;

	/// <summary>
	/// Gate checked by tab changes and by card selections. ProcessButtonOnPurchaseRestrictionsPanel
	/// clears it while the age-restriction popup is open.
	/// </summary>
	public bool m_EnableButtonClick = true;

	/// <summary>
	/// Set by the premium notice window's close callback when the premium effect has to wait.
	/// onEndedDismiss uses it to fire PremiumTimer's effect once the shop closes, then clears it.
	/// </summary>
	bool _buyPremium = false;

	/// <summary>
	/// The listing most recently picked on a card. Each selection callback clears it first.
	/// OnPurchaseResult reads its ShopID when it starts receipt verification.
	/// </summary>
	private ShopInfo m_DataToBuy;

	/// <summary>
	/// Holds the IsSupply flag from the most recent successful receipt check; a true flag means
	/// that result was reported as a restoration rather than a new sale.
	/// </summary>
	private bool IsSupply = true;

	public override void Awake()
	{
		// Both "no items" placeholders start hidden. SetData turns one of them on only when the
		// current tab's table is empty.
		base.Awake();

		if( this.m_ObjectNoList != null )
			this.m_ObjectNoList.SetActive(false);
		if( this.m_ObjectNoListPremium != null )
			this.m_ObjectNoListPremium.SetActive(false);
	}

    protected override void Initialize()
    {
		// Labels are filled once here, before any tab is shown. The scroll buffers get a starting
		// ratio of 0 for tab keys 1, 2, 3, 4 and 9, so GetValue has an entry for those tabs the
		// first time they are opened.
		base.Initialize();

		this.InitializeFixedText();

		if( Defines.RenewalScrollView == true )
		{
			this.m_ScrollPosPremium.Add(1,0);
			this.m_ScrollPosItem.Add(2,0);
			this.m_ScrollPosItem.Add(3,0);
			this.m_ScrollPosItem.Add(4,0);
			this.m_ScrollPosItem.Add(9,0);
		}
    }

	public void ChangeTab( Cook2.CShopMenuTabType type)
	{
		// The toggle index is the tab value minus one; for example, a tab whose value is 3 selects
		// toggle 2. Dispatching the change fires ON_CHANGE, so while RegistEvent's listener is
		// attached the list reloads through OnChangeCategory and SetData.
		this.CurrentShopCategory = type;

		if( this.CategoryGroup != null )
		{
			CategoryGroup.SetSelectedOnAndDispatchEvent((int)CurrentShopCategory - 1);
		}
	}

	public override void BringIn( System.Action onClose )
	{
		// Does not show content right away. It stores the close callback, shows the loading panel
		// and starts the premium-time request. OnCompleteGetItemCountList later calls
		// onStartBringIn, and only then are the tabs filled.
		this.OnClose = onClose;
		this.SetPanelSize(0);

		if (Single.UIGlobal != null)
			Single.UIGlobal.OpenLoadingPanel();

		StartCoroutine(this.CheckGetPremiumRemainedTime());
	}

    protected override void onStartBringIn()
    {
		// Re-run after each item-count fetch that completes during opening. It disables
		// multi-touch, marks the shop as open on the user and re-enables the buttons in case a
		// restriction popup left them off.
		CKGameInfo.SetMultiTouchState(false);
		Single.User.bOpenShopPanel = true;
		base.onStartBringIn();
		ProcessButtonOnPurchaseRestrictionsPanel(true);

		if( this.m_ObjectNoList != null )
			this.m_ObjectNoList.SetActive(false);

		if( this.m_ObjectNoListPremium != null )
			this.m_ObjectNoListPremium.SetActive(false);

		// Works out whether the free-ruby button is visible before the tabs are drawn.
		CheckLimitContent();

		if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
		{
			if(Single.UIRestaurant.Menu_CookDispose != null)
				if(Single.UIRestaurant.Menu_CookDispose.IsOpened())
					Single.UIRestaurant.Menu_CookDispose.Close();
		}

		// Registered here and removed in onStartDismiss, so the tab and URL handlers are only live
		// while the panel is up.
		this.RegistEvent();

		if( this.CategoryGroup != null )
		{
			// With value 0, selecting and dispatching index 0 loads the list through the ON_CHANGE
			// listener. In the other branches SetSelectedData changes the toggle without
			// dispatching, so SetData has to be called directly.
			if( this.CurrentShopCategory == 0)
			{
				CategoryGroup.SetSelectedOnAndDispatchEvent((int)CurrentShopCategory);
			}
			else
			{
				if(Defines.BuyPackageItem == true && this.CurrentShopCategory == Cook2.CShopMenuTabType.PackageItem)
				{
					// PackageItem does not follow the value-minus-one rule; it always sits on
					// toggle 4.
					this.CategoryGroup.SetSelectedData(4);
					this.SetData();
				}
				else
				{
					this.CategoryGroup.SetSelectedData((int)CurrentShopCategory - 1);
					this.SetData();
				}
			}
		}
    }

	public void SetData()
	{
		// Resetting CurrentPurchaseAge to NONE on each reload means every tab change asks for the
		// age-restriction popup again before a cash purchase.
		if(this.m_ObjectNoList != null)
			this.m_ObjectNoList.SetActive(false);
		if( this.m_ObjectNoListPremium != null )
			this.m_ObjectNoListPremium.SetActive(false);

		Single.User.CurrentPurchaseAge = PurchaseRestrictionsAgeType.NONE;

		// The tab is read back from the toggle group rather than trusted from the field. Toggle 4
		// maps to PackageItem when that feature is on; any other index maps to index + 1. For
		// example, toggle 1 becomes tab value 2.
		if(Defines.BuyPackageItem == true && CategoryGroup.GetSelectedIndex() == 4)
		{
			this.CurrentShopCategory = Cook2.CShopMenuTabType.PackageItem;
		}
		else
		{
			this.CurrentShopCategory = (Cook2.CShopMenuTabType)( this.CategoryGroup.GetSelectedIndex() + 1 );
		}

		if( SelectServerSetting.m_ApplyGA == true && GAManager.Instance != null )
			GAManager.Instance.LogScreen("Shop : " + this.CurrentShopCategory);

		// Listings are filtered by both the derived tab and MARKET_TYPE. The result may be null or
		// empty; that case is handled after the scroll view is set up.
		var table = Single.Table.GetShopInfoListByMenuTabAndMarket( CurrentShopCategory, MARKET_TYPE );

		if( this.CurrentShopCategory.Equals(Cook2.CShopMenuTabType.Premium) == true )
		{
            // USE.MVC.Scroll
            if (this.PremiumScrollRect != null)
            {
                // The scroll view is given two callbacks. The first runs when a card is first
                // bound: it builds the view with a new controller that reports taps to
                // OnSelectedPremiumItemCallback. The second runs on a recycled card: it swaps only
                // the model and keeps the existing controller. Both call Notify so the card
                // redraws.
                this.PremiumScrollRect.Initialize<ShopInfo>(m_ScrollPosPremium.GetValue((int)CurrentShopCategory), table,
                    (RectTransform card, object data) =>
                    {
                        if (card != null && data != null)
                        {
                            var view = card.GetComponent<ShopView_PremiumCard>();
                            if (view != null)
                            {
                                view.Initialize(data as ShopInfo, new ShopController_PremiumCard(this.OnSelectedPremiumItemCallback));
                                view.controller.Notify();
                            }
                        }
                    },
                    (RectTransform card, object data) => {
                        if (card != null && data != null)
                        {
                            var view = card.GetComponent<ShopView_PremiumCard>();
                            if (view != null)
                            {
                                view.SetModel(data as ShopInfo);
                                view.controller.Notify();
                            }
                        }
                    });
            }
		}
		else
		{
            // USE.MVC.Scroll
            if (this.ShopScrollRect != null)
            {
                // Item cards get two tap handlers, one for ordinary listings and one for package
                // listings, which opens the package confirmation popup.
                this.ShopScrollRect.Initialize<ShopInfo>(m_ScrollPosItem.GetValue((int)CurrentShopCategory), table,
                    (RectTransform card, object data) =>
                    {
                        if (card != null && data != null)
                        {
                            var view = card.GetComponent<ShopView_ItemCard>();
                            if (view != null)
                            {
                                view.Initialize(data as ShopInfo, new ShopController_ItemCard(this.OnSelectedItemCallback, this.OnSelectedPackageItemCallback));
                                view.controller.Notify();
                            }
                        }
                    },
                    (RectTransform card, object data) => {
                        if (card != null && data != null)
                        {
                            var view = card.GetComponent<ShopView_ItemCard>();
                            if (view != null)
                            {
                                view.SetModel(data as ShopInfo);
                                view.controller.Notify();
                            }
                        }
                    });
            }
		}

		// A null or empty table shows the placeholder that belongs to the current tab.
		if( table == null || table.Count == 0)
		{
			if( this.CurrentShopCategory == Cook2.CShopMenuTabType.Premium )
				this.m_ObjectNoListPremium.SetActive(true);
			else
				this.m_ObjectNoList.SetActive(true);
		}

		// Restores the ratio saved for this tab so switching back returns to the earlier scroll
		// position.
		if( Defines.RenewalScrollView == true )
		{
			if(this.CurrentShopCategory == Cook2.CShopMenuTabType.Premium )
				this.PremiumScrollRect.MoveScrollRatio(m_ScrollPosPremium.GetValue((int)CurrentShopCategory));
			else
				this.ShopScrollRect.MoveScrollRatio(m_ScrollPosItem.GetValue((int)CurrentShopCategory));
		}
		// OnCategoryVisibleCallback handles "update" and switches between the premium area and the
		// item area to match the tab just loaded.
		this.DispatchEvent(new BaseEvent("update"));
	}

	protected override void onEndedBringIn()
	{
		// Pushes ShopPanel onto the state stack; onEndedDismiss pops it again.
		if( Cook2.SingletonWithoutMono<Cook2StateManager>.Instance != null )
			Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PushState( Cook2State.ShopPanel );

		if( SelleDorManager.Instance != null )
		{
			if( SelectServerSetting.m_ShowLog == true )
				Debug.Log("*** Open shop complete -> Count : " + SelleDorManager.Instance.m_RetryPurchaseInfo.Count);

			// Store purchases still waiting for receipt verification prompt the user at once;
			// confirming starts RetryPurchase.
			if(SelleDorManager.Instance.m_RetryPurchaseInfo.Count > 0)
				Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(1010125), MESSAGE_BOX_TYPE.OK, new UIManager.MessageBoxCallBack(RetryPurchase));
		}

		if ( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
		{
			if (Single.UIRestaurant != null && Single.UIPanel != null)
			{
				LayoutPanel layoutPanel = Single.UIPanel.Get<LayoutPanel>();
				if (layoutPanel != null)
				{
					// The layout panel is closed, and SetOpenLayoutPanel(true) records that it was
					// open so onEndedDismiss can reopen it.
					if (layoutPanel.IsOpened())
					{
						layoutPanel.Dismiss();
						Single.UIRestaurant.SetOpenLayoutPanel(true);
					}
				}

				ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
				if (challengePanel != null)
				{
					if (challengePanel.IsOpened())
					{
						// The challenge, recipe and quest panels are only deactivated and stay
						// opened, so onStartDismiss can bring them back by reactivating their
						// GameObjects.
						challengePanel.gameObject.SetActive(false);
					}
				}

				RecipePanel recipePanel = Single.UIPanel.Get<RecipePanel>();
				if (recipePanel != null)
				{
					if (recipePanel.IsOpened())
					{
						recipePanel.gameObject.SetActive(false);
					}
				}

				QuestPanel questPanel = Single.UIPanel.Get<QuestPanel>();
				if (questPanel != null)
				{
					if (questPanel.IsOpened())
					{
						questPanel.gameObject.SetActive(false);
					}
				}
			}
		}

        base.onEndedBringIn();

		// The scroll ratio is applied again after the base bring-in finishes.
		if( Defines.RenewalScrollView == true )
		{
			if(this.CurrentShopCategory == Cook2.CShopMenuTabType.Premium)
				this.PremiumScrollRect.MoveScrollRatio(m_ScrollPosPremium.GetValue((int)CurrentShopCategory));
			else
				this.ShopScrollRect.MoveScrollRatio(m_ScrollPosItem.GetValue((int)CurrentShopCategory));
		}
    }

	protected override void onStartDismiss()
	{
		// Saves the current tab's scroll ratio before listeners are removed, so it can be restored
		// on the next open.
		this.SaveScrollPos();

		if(this.PremiumGuidePanel != null)
			this.PremiumGuidePanel.CancelInvoke();

		// Buttons are re-enabled so a restriction popup left open does not leave them disabled
		// next time.
		ProcessButtonOnPurchaseRestrictionsPanel(true);

		UnRegistEvent();

		if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
		{
			// Reactivates the restaurant panels that onEndedBringIn deactivated while they stayed
			// opened.
			ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
			if (challengePanel != null)
			{
				if (challengePanel.IsOpened())
				{
					challengePanel.gameObject.SetActive(true);
				}
			}

			RecipePanel recipePanel = Single.UIPanel.Get<RecipePanel>();
			if (recipePanel != null)
			{
				if (recipePanel.IsOpened())
				{
					recipePanel.gameObject.SetActive(true);
				}
			}

			QuestPanel questPanel = Single.UIPanel.Get<QuestPanel>();
			if (questPanel != null)
			{
				if (questPanel.IsOpened())
				{
					questPanel.gameObject.SetActive(true);
				}
			}
		}

        base.onStartDismiss();
	}

	protected override void onEndedDismiss()
	{
        base.onEndedDismiss();
		// Undoes the multi-touch lock and the state push made when the panel opened.
		CKGameInfo.SetMultiTouchState(true);

		Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PopState();

		Single.User.bOpenShopPanel = false;

		if(this.m_ObjectNoList != null)
			this.m_ObjectNoList.SetActive(false);
		if( this.m_ObjectNoListPremium != null )
			this.m_ObjectNoListPremium.SetActive(false);

		if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
		{
			GachaPanel.bClickURLPreventPanel = false;

			// Friend and screenshot panels that are still opened are made active again.
			FriendPanel friend = Single.UIPanel.Get<FriendPanel>();
			if (friend != null)
			{
				if( friend.IsOpened() )
				{
					friend.gameObject.SetActive(true);
				}
			}

			ScreenShotPanel ss = Single.UIPanel.Get<ScreenShotPanel>();
			if (ss != null)
			{
				if( ss.IsOpened() )
				{
					ss.gameObject.SetActive(true);
				}
			}

			if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
			{
				// Reopens the layout panel only if onEndedBringIn closed it and the layout
				// indicator is active; the flag is cleared first.
				if ( Single.UIRestaurant != null && Single.UIRestaurant.Indicator_LayoutUI != null && Single.UIRestaurant.Indicator_LayoutUI.gameObject.activeSelf && Single.UIRestaurant.GetOpenLayoutPanel() )
				{
					Single.UIRestaurant.SetOpenLayoutPanel(false);
					Single.UIRestaurant.OpenLayoutPanel();
				}
			}
		}

		// The age selection does not carry over to the next time the shop opens.
		Single.User.CurrentPurchaseAge = PurchaseRestrictionsAgeType.NONE;

		// Plays the premium effect deferred by the notice window's close callback while the shop
		// was open, then clears the flag.
		if( _buyPremium == true )
		{
			PremiumTimer.Instance.onShowEffect.Invoke();
		}
		_buyPremium = false;
	}
	
    ///////////
    /// UI
    ///////////

	private void InitializeFixedText()
	{
		// Labels that are not assigned are skipped.
		if( this.PremiumCategoryText != null )
			this.PremiumCategoryText.text = Single.Table.GetString(PREMIUM_CATEGORY_TEXT_MESSAGE);

		if( this.ItemCategoryText != null )
			this.ItemCategoryText.text = Single.Table.GetString(ITEM_CATEGORY_TEXT_MESSAGE);

		if( this.CoinCategoryText != null )
			this.CoinCategoryText.text = Single.Table.GetString(COIN_CATEGORY_TEXT_MESSAGE);

		if( this.RubyCategoryText != null )
			this.RubyCategoryText.text = Single.Table.GetString(RUBY_CATEGORY_TEXT_MESSAGE);

		if( this.TradeLawText != null )
			this.TradeLawText.text = Single.Table.GetString(TRADE_LAW_TEXT_MESSAGE);
		
		if( this.CreditLawText != null )
			this.CreditLawText.text = Single.Table.GetString(CREDIT_LAW_TEXT_MESSAGE);
		
		if( this.UseRuleText != null )
			this.UseRuleText.text = Single.Table.GetString(USE_RULE_TEXT_MESSAGE);
		
		if( this.GetRubyText != null )
			this.GetRubyText.text = Single.Table.GetString(GET_RUBY_TEXT_MESSAGE);
	}

	private void RegistEvent()
	{
		if( this.CategoryGroup != null )
		{
			// Pairs with UnRegistEvent. Note that the undo step removes every listener on
			// CategoryGroup, not only OnChangeCategory.
			this.CategoryGroup.AddEventListener(ToggleButtonGroup.ON_CHANGE, this.OnChangeCategory );
		}

        AddEventListener("update", this.OnCategoryVisibleCallback);

		// All four footer buttons share OnGoUrl, which tells them apart by the event target.
		if(TradeLawButton)
			TradeLawButton.AddEventListener(UIButton.SELECTED, OnGoUrl);
		if(CreditLawButton)
			CreditLawButton.AddEventListener(UIButton.SELECTED, OnGoUrl);
		if(UseRuleButton)
			UseRuleButton.AddEventListener(UIButton.SELECTED, OnGoUrl);
		if(GetRubyButton)
			GetRubyButton.AddEventListener(UIButton.SELECTED, OnGoUrl);
	}

	private void UnRegistEvent()
	{
        if (this.CategoryGroup != null)
        {
            this.CategoryGroup.RemoveAllEventListener();
        }

        RemoveEventListener("update", this.OnCategoryVisibleCallback);

		if(TradeLawButton)
			TradeLawButton.RemoveEventListener(UIButton.SELECTED, OnGoUrl);
		if(CreditLawButton)
			CreditLawButton.RemoveEventListener(UIButton.SELECTED, OnGoUrl);
		if(UseRuleButton)
			UseRuleButton.RemoveEventListener(UIButton.SELECTED, OnGoUrl);
		if(GetRubyButton)
			GetRubyButton.RemoveEventListener(UIButton.SELECTED, OnGoUrl);
	}

	public void SetMenuTab(Cook2.CShopMenuTabType type)
	{
		// Sets the field without touching the toggles. The tab takes effect the next time
		// onStartBringIn runs, whereas ChangeTab applies it at once.
		this.CurrentShopCategory = type;
	}

	public Cook2.CShopMenuTabType GetMenuTab()
	{
		return CurrentShopCategory;
	}

	public void SaveScrollPos()
	{
		// Writes the live ratio of the visible scroll view under the current tab's key. It runs
		// before a tab switch, on dismiss and, in the same way, before a purchase. MoveScrollRatio
		// reads it back later.
		if( Defines.RenewalScrollView == true )
		{
			if(this.CurrentShopCategory == Cook2.CShopMenuTabType.Premium )
				this.m_ScrollPosPremium.SaveScrollPos((int)this.CurrentShopCategory,this.PremiumScrollRect);
			else
				this.m_ScrollPosItem.SaveScrollPos((int)this.CurrentShopCategory,this.ShopScrollRect);
		}
	}

	//
	// Button Events
	//
	private void OnChangeCategory( BaseEvent _event )
	{
		// Ignored while the age-restriction popup has disabled the buttons.
		if( m_EnableButtonClick == false )
			return;

		var evtTarget = _event.GetTarget() as DispatcherObject;
		if (evtTarget == null)
			return;
		
		// Must come before SetData. At this point CurrentShopCategory still names the tab being
		// left, so its scroll position is saved under the right key before SetData switches the
		// field to the new tab.
		this.SaveScrollPos();

		SetData();
	}

	private void OnCategoryVisibleCallback( BaseEvent _event )
	{
		// Only one area is shown: Premium shows the premium list and guide, and every other tab
		// shows the item list. Each half is skipped if its area or scroll view is unassigned.
		if( this.CurrentShopCategory.Equals(Cook2.CShopMenuTabType.Premium) == true )
		{
			if( this.AreaShopPartIn != null && this.ShopScrollRect != null )
			{
				this.AreaShopPartIn.SetActive(false);
				this.ShopScrollRect.SetVisible(false);
			}

			if( this.AreaPremiumPartIn!= null && this.PremiumScrollRect != null )
			{
				this.AreaPremiumPartIn.SetActive(true);
				this.PremiumScrollRect.SetVisible(true);
				this.PremiumGuidePanel.SetVisible(true);
			}
		}
		else
		{
			if( this.AreaShopPartIn != null && this.ShopScrollRect != null )
			{
				this.AreaShopPartIn.SetActive(true);
				this.ShopScrollRect.SetVisible(true);
			}

			if( this.AreaPremiumPartIn!= null && this.PremiumScrollRect != null )
			{
				this.AreaPremiumPartIn.SetActive(false);
				this.PremiumScrollRect.SetVisible(false);
				this.PremiumGuidePanel.SetVisible(false);
			}
		}
	}
    

	private void OnSelectedPremiumItemCallback(ShopInfo data)
	{
		// Blocked while the restriction popup is open. m_DataToBuy is cleared first, so a rejected
		// pick leaves no stale listing behind.
		if( m_EnableButtonClick == false )
			return;

		m_DataToBuy = null;
		if (data.Equals(null))
			return;
		
		m_DataToBuy = data;

        // 86400 is the number of seconds in a day, so data.Count is added as days. For example, 30
        // days adds 2,592,000 seconds to the remaining time. If the total would reach
        // uint.MaxValue, the user gets an OK window and nothing is bought.
        if ((Single.User.GetPremiumRemainTimeForSec() + data.Count * 86400) >= uint.MaxValue)
        {
			if(Single.UIPanel != null)
				Single.UIPanel.OpenOkWindow( Single.Table.GetString(9010007), null);

            return;
        }

		// A RestrictionCount of 0 means unlimited. For example, a limit of 3 with 3 already
		// recorded in the user's limited list blocks the purchase. That list is rebuilt from the
		// server in the item-count handlers.
		if(data.RestrictionCount > 0 && Single.User.GetLimitedItemCountByItemID(data.ShopID) >= data.RestrictionCount)
		{
			//이 상품은 현재 상한에 도달하여 구매할 수 없습니다
			Single.UIPanel.OpenOkWindow( Single.Table.GetString(9010059), null);
			return;
		}
		// Only cash listings with ReferenceID 1000000 go any further. Any other premium listing
		// ends here without a prompt.
		if( data.MoneyType == Cook2.CGoodsType.Cash_YEN
		    || data.MoneyType == Cook2.CGoodsType.Cash_WON
		    || data.MoneyType == Cook2.CGoodsType.Cash_DOLLAR )
		{
			if( data.ReferenceID == 1000000 ) // Premiun Service Ticket
			{
				// While no age has been chosen, the buttons are locked and the age-restriction
				// popup opens. The confirmation prompt is reached only on a call where
				// CurrentPurchaseAge is already set.
				if( Single.User.CurrentPurchaseAge == PurchaseRestrictionsAgeType.NONE )
				{
					ProcessButtonOnPurchaseRestrictionsPanel(false);
					OpenPurchaseRestrictionsPanel(data.NameIndex);
					return;
				}
				else
				{
					// The question text depends on whether premium time is still running:
					// extending the time uses one string, starting fresh uses another.
					if (Single.User.GetPremiumRemainTimeForSec() > 0)
					{
						Single.UIPanel.OpenYesNoWindow( Single.Table.GetString(9010030), delegate(){ OnConfirmPurchase(data); }, OnCancelPurchase);
					}
					else
					{
						Single.UIPanel.OpenYesNoWindow( Single.Table.GetString(9010004), delegate(){ OnConfirmPurchase(data); }, OnCancelPurchase);
					}
				}
				return;
			}
		}
	}

	public ShopInfo GetDataToBuy()
	{
		return m_DataToBuy;
	}

	/// <summary>
	/// Three steps: the purchase-limit check, a balance check for in-game currencies, and a
	/// question built from ReferenceID. Cash listings also pass through the age gate before the
	/// yes/no window.
	/// </summary>
	private void OnSelectedItemCallback(ShopInfo data)
	{
		if(m_EnableButtonClick == false)
			return;

		m_DataToBuy = null;

		if (data.Equals(null))
			return;

		// The listing's display name, used as the parameter for most of the question templates
		// below.
		string tempPanelMessage = Single.Table.GetString(data.NameIndex);

		m_DataToBuy = data;

		if(data.RestrictionCount > 0 && Single.User.GetLimitedItemCountByItemID(data.ShopID) >= data.RestrictionCount)
		{
			//이 상품은 현재 상한에 도달하여 구매할 수 없습니다
			Single.UIPanel.OpenOkWindow( Single.Table.GetString(9010059), null);
			return;	
		}

		string subMessage = string.Empty;

		switch (data.MoneyType)
		{
			case Cook2.CGoodsType.Coin:
			{
				// A coin shortage only informs the user. A ruby shortage asks a question, and
				// answering yes runs onCompleteConfirm, which jumps to the Ruby tab.
				if (Single.User.Coin < data.Price)
				{
					Single.UIPanel.OpenOkWindow( Single.Table.GetString(STRING_INDEX_LACK_COIN), null);
					return;
				}
				break;
			}
			case Cook2.CGoodsType.Ruby:
			{
				if (Single.User.Ruby < data.Price)
				{
					Single.UIPanel.OpenYesNoWindow( Single.Table.GetString(STRING_INDEX_LACK_RUBY), onCompleteConfirm, null );
					return;
				}
				break;
			}
			case Cook2.CGoodsType.GachaPoint:
			{
				if (Single.User.GachaPoint < data.Price)
				{
					// The three point currencies share template 1010010, filled with the name
					// string of the currency that is short.
					subMessage = StringUtility.ReplaceByParameter(Single.Table.GetString(1010010), new string[] { Single.Table.GetString(9070003) });

					Single.UIPanel.OpenOkWindow( subMessage, null);
					return;
				}
				break;
			}
			case Cook2.CGoodsType.PekoriMedal:
			{
				if (Single.User.PecoriMedal < data.Price)
				{
					subMessage = StringUtility.ReplaceByParameter(Single.Table.GetString(1010010), new string[] { Single.Table.GetString(9070005) });

					Single.UIPanel.OpenOkWindow( subMessage, null);
					return;
				}
				break;
			}
			case Cook2.CGoodsType.PiyoStamp:
			{
				if (Single.User.PiyoStamp < data.Price)
				{
					subMessage = StringUtility.ReplaceByParameter(Single.Table.GetString(1010010), new string[] { Single.Table.GetString(9070004) });

					Single.UIPanel.OpenOkWindow( subMessage, null);
					return;
				}
				break;
			}
			// Cash listings have no balance to check here; the store or the server handles
			// payment.
			case Cook2.CGoodsType.Cash_YEN:
			case Cook2.CGoodsType.Cash_WON:
			case Cook2.CGoodsType.Cash_DOLLAR:
			{
				break;
			}
			default:
				break;
		}



		// Picks the question text by ReferenceID. For limited listings the remaining count is
		// RestrictionCount minus the bought count; for example, a limit of 5 with 2 bought inserts
		// "3". IDs 3020000–3040000 leave the message empty. Unlisted IDs get the package template
		// only when UnitType is Package.
		switch (data.ReferenceID)
		{
			case 1010000:
			case 1020000:
			case 1030000:
			case 1040000:
			case 1050000:
			case 2000000:
			case 3010000:
			case 3110000:
			case 3120000:
			case 3130000:
			case 3140000:
			case 3150000:
			{
				if(data.RestrictionCount <= 0)
				{
					subMessage = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_QUESTION_PURCHASE), new string[] { tempPanelMessage });
				}
				else
				{
					// 제한개수
					subMessage = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_QUESTION_PURCHASE_IN_RESTRICTION), new string[] { tempPanelMessage, (data.RestrictionCount - Single.User.GetLimitedItemCountByItemID(data.ShopID)).ToString() });
				}
				break;
			}
			case 2010000:
			{
				string subMessageTempLocalToken = Single.Table.GetString(STRING_INDEX_QUESTION_PURCHASE_FRIENDSHIP_CANDY/*9010002*/);
				// These two templates take the listing's Count rather than its name.
				subMessage = StringUtility.ReplaceByParameter(subMessageTempLocalToken, new string[] { data.Count.ToString() });
				break;
			}
			case 2020000:
			{
				string subMessageTempLocalToken = Single.Table.GetString(STRING_INDEX_QUESTION_PURCHASE_RECIPE_BOOK/*9010003*/);
				subMessage = StringUtility.ReplaceByParameter(subMessageTempLocalToken, new string[] { data.Count.ToString() });
				break;
			}
			case 3020000:
			case 3030000:
			case 3040000:
			{
				break;
			}
			case 100:
			{
				subMessage = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_QUESTION_PURCHASE), new string[] { tempPanelMessage });
				break;
			}
			default:
			{
				if(data.UnitType == Cook2.UnitType.Package)
				{
					subMessage = StringUtility.ReplaceByParameter(Single.Table.GetString(9010057), new string[] { tempPanelMessage });
				}
				break;
			}
		}


		// Cash listings are held at the age gate in the same way as premium ones.
		if( data.MoneyType == Cook2.CGoodsType.Cash_YEN
		    || data.MoneyType == Cook2.CGoodsType.Cash_WON
		    || data.MoneyType == Cook2.CGoodsType.Cash_DOLLAR )
		{
			if( Single.User.CurrentPurchaseAge == PurchaseRestrictionsAgeType.NONE )
			{
				ProcessButtonOnPurchaseRestrictionsPanel(false);
				OpenPurchaseRestrictionsPanel(data.NameIndex);

				return;
			}
		}

		// Yes continues to OnConfirmPurchase. No runs OnCancelPurchase, which clears
		// PurchaseShopID.
		Single.UIPanel.OpenYesNoWindow( subMessage, delegate(){ OnConfirmPurchase(data); }, delegate(){ OnCancelPurchase(); });
	}

	public void ProcessButtonOnPurchaseRestrictionsPanel(bool enableButtonClick)
	{
		// One switch covers card selection (through m_EnableButtonClick), the close button and the
		// category tabs. It is turned off while the age-restriction popup is up and turned back on
		// when the panel opens and when it starts to dismiss.
		m_EnableButtonClick = enableButtonClick;

		Button_Close.SetEnable(enableButtonClick);
		CategoryGroup.SetEnable(enableButtonClick);
	}

	private void OnSelectedPackageItemCallback(ShopInfo model)
	{
		// Package cards skip the inline checks and hand the shop ID and reference ID to
		// ShopPackageItemConfirmPanel.
		if(model != null)
		{
			// 팩키지 확인 팝업 open
			Single.UIPanel.OpenPopup<ShopPackageItemConfirmPanel>((ShopPackageItemConfirmPanel w) =>
			{
				w.m_ShopID = model.ShopID;
				w.m_ID = model.ReferenceID;
			});
		}
	}

	private void onCompleteConfirm()
	{
		// Follow-up to the ruby-shortage question; switching tabs through ChangeTab reloads the
		// list.
		this.ChangeTab(Cook2.CShopMenuTabType.Ruby);
	}

	public void OnConfirmPurchase( ShopInfo data )
	{
		if (data.Equals(null))
			return;

		// For these two reference IDs, the count before buying is saved in m_PrevCount
		// (FriendMaxSlot − 1 or CountRecipeInventory). OnCompletePurchaseShopItem compares it with
		// the value after the purchase. The tracking event is sent at confirmation, before any
		// result comes back.
		if( data.ReferenceID == 2010000 ) // Friendship Candy
		{
			Dictionary<string, string> afValues = new Dictionary<string, string>();
			AppsFlyer.trackRichEvent( "af_total_friend", afValues );

			this.m_PrevCount = Single.User.FriendMaxSlot - 1;

		}

		if( data.ReferenceID == 2020000 ) // Recipe Book
		{
			Dictionary<string, string> afValues = new Dictionary<string, string>();
			AppsFlyer.trackRichEvent( "af_total_recipe", afValues );

			this.m_PrevCount = Single.User.CountRecipeInventory;
		}

		// Stored for the completion handlers, which use it to look up the listing and to choose
		// the result message.
		this.PurchaseShopID = data.ShopID;

		// Saves the scroll position so OnCompleteGetItemCountListAfterBuyItem can restore it after
		// the cards refresh.
		if( Defines.RenewalScrollView == true )
		{
			if(this.CurrentShopCategory == Cook2.CShopMenuTabType.Premium)
				this.m_ScrollPosPremium.SaveScrollPos((int)this.CurrentShopCategory,this.PremiumScrollRect);
			else
				this.m_ScrollPosItem.SaveScrollPos((int)this.CurrentShopCategory,this.ShopScrollRect);
		}


		// Serving is stopped in the restaurant while the purchase request is in progress.
		if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
			Single.GameScene.RequestServing(false);

		if (CKSingleton<UIManager>.IsExists)
		{
			Single.UIGlobal.OpenLoadingPanel();
		}
		
		
		if( data.MoneyType == Cook2.CGoodsType.Cash_YEN
		    || data.MoneyType == Cook2.CGoodsType.Cash_WON
		    || data.MoneyType == Cook2.CGoodsType.Cash_DOLLAR )
		{
			// Recorded for the analytics calls made after the purchase completes.
			TempPrice = (int)data.Price;
			TempType = data.MoneyType;
			
			
			// Desktop devices, and builds that do not match this bundle identifier or have billing
			// off, send a direct buy request with goods type Cash_YEN. Only a matching build with
			// billing on goes through SelleDorManager using the listing's ChargeCode; the result
			// comes back in OnPurchaseResult.
			if( SystemInfo.deviceType == DeviceType.Desktop )
				StartCoroutine(this.CheckPurchaseShopItem(1, (int)Cook2.CGoodsType.Cash_YEN, data.ReferenceID, (int)data.Price, data.ShopID, (int)data.UnitType));
			else if(Application.bundleIdentifier == "com.valrevo.cook2" && SelectServerSetting.m_Billing == true )
			{	
				string productCode = data.ChargeCode;
				if( SelleDorManager.Instance != null )
				{
					SelleDorManager.Instance.Purchase(productCode, this.OnPurchaseResult);
				}
			}
			else
			{
				StartCoroutine(this.CheckPurchaseShopItem(1, (int)Cook2.CGoodsType.Cash_YEN, data.ReferenceID, (int)data.Price, data.ShopID, (int)data.UnitType));
			}
		}
		else
		{
			// In-game currencies always use the direct buy request with the listing's own money
			// type; the amount is always 1.
			StartCoroutine(this.CheckPurchaseShopItem(1, (int)data.MoneyType, data.ReferenceID, (int)data.Price, data.ShopID, (int)data.UnitType));
		}
	}

	public void OnPurchaseResult( PURCHASE_RESULT_CODE result, string developer_payload, string purchase_token, string transaction_id, string product_id )
	{
		if( SelectServerSetting.m_ShowLog == true )
			Debug.Log("*** OnPurchaseResult() -> result : " + result.ToString() + ", developer_payload : " + developer_payload + ", transaction_id : " + transaction_id + ", product_id : " + product_id);

		// A successful store result is verified with the server using the ShopID of m_DataToBuy.
		// Cancel and error close the loading panel and show their own messages. Any other result
		// code only dismisses the restriction popup.
		if( result == PURCHASE_RESULT_CODE.OK )
		{
			StartCoroutine(this.CheckSelleDorReceipt(developer_payload, purchase_token, transaction_id, product_id, m_DataToBuy.ShopID));
		}
		else if( result == PURCHASE_RESULT_CODE.CANCEL )
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.UIPanel.OpenOkWindow( Single.Table.GetString(1010122), null);
		}
		else if( result == PURCHASE_RESULT_CODE.ERROR )
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.UIPanel.OpenOkWindow( Single.Table.GetString(1010123), null);
		}

		// The age-restriction popup is closed whatever the result was.
		PurchaseRestrictionsPanel purchaseRestrictionsPanel = Single.UIPanel.Get<PurchaseRestrictionsPanel>();
		if(purchaseRestrictionsPanel != null)
			purchaseRestrictionsPanel.Dismiss();
	}

	private IEnumerator CheckSelleDorReceipt(string developer_payload, string purchase_token, string transaction_id, string product_id, uint shopID)
	{		
		// This wait is the pattern every request in this panel uses. It yields one frame at a time
		// while Single.Web still has a send pending, and only then attaches the handler and sends.
		// The loop exits only when no sends are pending, so the check that follows holds.
		while( Single.Web.GetServerSendCount() > 0 )
			yield return null;

		if( Single.Web.GetServerSendCount() == 0 )
		{
			Single.Web.AddEventListener("common web complete", this.OnCompleteSelleDorReceipt);
			Single.Web.RequestCheckReceipt( Single.Web.GetProtocolSeq(), developer_payload, purchase_token, transaction_id, product_id, shopID );
		}
	}

	/// <summary>
	/// A failed or empty response closes the loading panel and removes the listener; nothing else
	/// changes.
	/// </summary>
	private void OnCompleteSelleDorReceipt( BaseEvent _event )
	{
		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.CheckReceipt );
		GameProtocol.Res_CheckReceipt resultDataInfo = Cook2Network.GameReceivePacket.ResponsePacketData< GameProtocol.Res_CheckReceipt > (resultData);
		if (resultDataInfo == null || resultDataInfo.Result != 0 || string.IsNullOrEmpty(resultData))
		{			
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener("common web complete", this.OnCompleteSelleDorReceipt);
			return;
		}

		Single.Web.RemoveEventListener("common web complete", this.OnCompleteSelleDorReceipt);
		
		if( SelectServerSetting.m_ShowLog == true )
			Debug.Log("*** OnCompleteSelleDorReceipt() -> Product_Id : " + resultDataInfo.ProductId + ", IsSupply : " + resultDataInfo.IsSupply + ", RemainedPremiumTicks : " + resultDataInfo.RemainedPremiumTicks + ", resultData.TotalGoods.type : " + resultDataInfo.TotalGoods.GoodsType.ToString() + ", resultData.TotalGoods.value : " + resultDataInfo.TotalGoods.Resource);

		// When IsSupply is false, the goods from the receipt are applied, the guide's remaining
		// time is refreshed and the price is added to MonthPayTotal. When it is true, the
		// restoration message is shown instead.
		this.IsSupply = resultDataInfo.IsSupply;

		string showMessage;
		if( resultDataInfo.IsSupply == false )
		{
			var goodsData = new CKGoodsUpdater();
			goodsData.Update(resultDataInfo);

			// Enable premium guide panel
			this.PremiumGuidePanel.InitializeRemainTime();

			showMessage = Single.Table.GetString(1010121); // Notify Purchamsg success

			ShopInfo shopInfo = Single.Table.GetShopInfo(this.PurchaseShopID);
			if (shopInfo != null)
            {
				Single.User.MonthPayTotal += (int)shopInfo.Price;
            }
		}
		else
		{
			showMessage = Single.Table.GetString(1010126); // Purchase restoration
		}

		// The store transaction is finished after verification, with the product ID returned by
		// the server.
		if( SelleDorManager.Instance != null )
			SelleDorManager.Instance.FinishPurchase(resultDataInfo.ProductId, null);

		// GA Log Screen
		if( SelectServerSetting.m_ApplyGA == true && GAManager.Instance != null )
			GAManager.Instance.LogScreen("Shop : Buy Item, Item ID - " + this.PurchaseShopID);

		// AppsFlyer 이벤트
		if( AppsFlyerManager.Instance != null )
		{
			AppsFlyerManager.Instance.SendBuy( resultDataInfo.ProductId, TempPrice.ToString(), TempType, true );

			// Shop IDs from 1000011 to 1000061 also re-check the restaurant's timed points and
			// send a premium analytics event.
			if( this.PurchaseShopID >= 1000011 && this.PurchaseShopID <= 1000061)
			{
				if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
				{
					Single.GameScene.CheckBodyPoint(Cook2.TimeScheduleType.Charge_Vital);
					Single.GameScene.CheckCookPoint(Cook2.TimeScheduleType.Charge_CookPoint);
				}

				AppsFlyerManager.Instance.SendPremium(this.PurchaseShopID.ToString(), TempPrice.ToString(), true, TempType);
			}
		}

		// UI
		Single.UIGlobal.CloseLoadingPanel();
		// The message-box callback is scene specific. Both variants check for further pending
		// store purchases after the user closes it.
		if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
			Single.UIRestaurant.OpenMessageBox(showMessage, MESSAGE_BOX_TYPE.OK, OnRetryPurchaseResult);
		else if( Single.Scene.GetCurrentScene() == eSceneType.Town )
			Single.UIPanel.OpenOkWindow( showMessage, OnRetryPurchaseResultOnTown);

		// Item counts are re-fetched so purchase limits and card states match the server.
		Single.Coroutine.StartCoroutine( this.CheckGetItemCountListAfterBuyItem() );
	}

	void OnRetryPurchaseResult( bool result )
	{
		if( SelectServerSetting.m_ShowLog == true )
			Debug.Log("*** OnRetryPurchaseResult() -> Count : " + SelleDorManager.Instance.m_RetryPurchaseInfo.Count);

		// If any pending retries remain, the user is prompted again. This forms a chain through
		// RetryPurchase, CheckSelleDorReceipt and OnCompleteSelleDorReceipt that runs until the
		// retry collection is empty.
		if( SelleDorManager.Instance != null && SelleDorManager.Instance.m_RetryPurchaseInfo.Count > 0 )
		{
			if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
				Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(1010125), MESSAGE_BOX_TYPE.OK, RetryPurchase);
			else if( Single.Scene.GetCurrentScene() == eSceneType.Town )
				Single.UIPanel.OpenOkWindow( Single.Table.GetString(1010125), RetryPurchaseOnTown);
		}
	}

	private void OnRetryPurchaseResultOnTown()
	{
		// Town version of OnRetryPurchaseResult; the town OK window's callback takes no argument.
		if( SelectServerSetting.m_ShowLog == true )
			Debug.Log("*** OnRetryPurchaseResult() -> Count : " + SelleDorManager.Instance.m_RetryPurchaseInfo.Count);

		if( SelleDorManager.Instance != null && SelleDorManager.Instance.m_RetryPurchaseInfo.Count > 0 )
		{
			if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
				Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(1010125), MESSAGE_BOX_TYPE.OK, RetryPurchase);
			else if( Single.Scene.GetCurrentScene() == eSceneType.Town )
				Single.UIPanel.OpenOkWindow( Single.Table.GetString(1010125), RetryPurchaseOnTown);
		}
	}

	public void OnCancelPurchase()
	{
		// Clearing the ID makes OnCompletePurchaseShopItem return early if a buy response still
		// arrives.
		this.PurchaseShopID = 0;
	}

    ///////////
    /// API
    ///////////

	private IEnumerator CheckGetPremiumRemainedTime()
	{
		// First step of the opening chain started by BringIn. It shows the loading panel and asks
		// the server for the remaining premium time.
		while(Single.Web.GetServerSendCount() > 0)
			yield return null;

		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.UIGlobal.OpenLoadingPanel();
			Single.Web.AddEventListener("common web complete", this.OnCompleteGetPremiumRemainedTime );
			Single.Web.RequestGetPremiumRemainedTime(Single.Web.GetProtocolSeq());
		}
	}

	private void OnCompleteGetPremiumRemainedTime(BaseEvent _event)
	{
		// Only a successful response continues the opening chain.
		Single.Web.RemoveEventListener("common web complete", this.OnCompleteGetPremiumRemainedTime );

		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.GetPremiumRemainedTime );
		GameProtocol.Res_GetPremiumRemainedTime resultDataInfo = Cook2Network.GameReceivePacket.ResponsePacketData< GameProtocol.Res_GetPremiumRemainedTime > (resultData);
		if (resultDataInfo == null || resultDataInfo.Result != 0 || string.IsNullOrEmpty(resultData))
		{
			return;
		}


		if (this.PremiumGuidePanel != null)
			this.PremiumGuidePanel.InitializeRemainTime();

		// Item counts are fetched only while the panel's GameObject is active.
		if (this.gameObject.activeSelf)
			Single.Coroutine.StartCoroutine(this.CheckGetItemCountList());
	}

	private IEnumerator CheckGetItemCountList()
	{
		while(Single.Web.GetServerSendCount() > 0)
			yield return null;

		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", this.OnCompleteGetItemCountList );
			Single.Web.RequestGetItemCountList(Single.Web.GetProtocolSeq());
		}
	}

	private void OnCompleteGetItemCountList(BaseEvent _event)
	{
		// Closes the loading panel whether or not the response is valid.
		if (CKSingleton<UIManager>.IsExists)
		{
			Single.UIGlobal.CloseLoadingPanel();
		}

		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.GetItemCountList );
		GameProtocol.Res_GetItemCountList resultDataInfo = Cook2Network.GameReceivePacket.ResponsePacketData< GameProtocol.Res_GetItemCountList > (resultData);
		Single.Web.RemoveEventListener("common web complete", this.OnCompleteGetItemCountList );

		if (resultDataInfo == null || resultDataInfo.Result != 0 || string.IsNullOrEmpty(resultData))
		{
			return;
		}

		// Both lists are cleared before they are rebuilt, so the server's answer fully replaces
		// them; an empty list in the response leaves them empty. The limited list is what the
		// RestrictionCount checks read.
		Single.User.ClearPurchasedItemList();
		if ( resultDataInfo.ItemCountList != null && resultDataInfo.ItemCountList.Count > 0)
		{
			for ( int i = 0; i < resultDataInfo.ItemCountList.Count; ++i )
			{
				Single.User.AddPurchasedItem( resultDataInfo.ItemCountList[i].ItemId, resultDataInfo.ItemCountList[i].Count );
			}
		}

		Single.User.ClearLimitedItemList();
		if ( resultDataInfo.BuyItemCountList != null && resultDataInfo.BuyItemCountList.Count > 0)
		{
			for ( int i = 0; i < resultDataInfo.BuyItemCountList.Count; ++i )
			{
				Single.User.AddLimitedItem( resultDataInfo.BuyItemCountList[i].ItemId, resultDataInfo.BuyItemCountList[i].Count );
			}
		}

		// Last step of the opening chain: now that the counts are current, the tabs are selected
		// and filled.
		this.onStartBringIn();
	}

	private IEnumerator CheckGetItemCountListAfterBuyItem()
	{
		// Same fetch as during opening, but its handler refreshes the visible cards instead of
		// rebuilding the panel.
		while(Single.Web.GetServerSendCount() > 0)
			yield return null;

		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", this.OnCompleteGetItemCountListAfterBuyItem );
			Single.Web.RequestGetItemCountList(Single.Web.GetProtocolSeq());
		}
	}

	private void OnCompleteGetItemCountListAfterBuyItem(BaseEvent _event)
	{
		if (CKSingleton<UIManager>.IsExists)
		{
			Single.UIGlobal.CloseLoadingPanel();
		}

		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.GetItemCountList );
		GameProtocol.Res_GetItemCountList resultDataInfo = Cook2Network.GameReceivePacket.ResponsePacketData< GameProtocol.Res_GetItemCountList > (resultData);
		Single.Web.RemoveEventListener("common web complete", this.OnCompleteGetItemCountListAfterBuyItem );

		if (resultDataInfo == null || resultDataInfo.Result != 0 || string.IsNullOrEmpty(resultData))
		{
			return;
		}

		// Rebuilds the purchased and limited lists exactly as OnCompleteGetItemCountList does.
		Single.User.ClearPurchasedItemList();
		if ( resultDataInfo.ItemCountList != null && resultDataInfo.ItemCountList.Count > 0)
		{
			for ( int i = 0; i < resultDataInfo.ItemCountList.Count; ++i )
			{
				Single.User.AddPurchasedItem( resultDataInfo.ItemCountList[i].ItemId, resultDataInfo.ItemCountList[i].Count );
			}
		}

		Single.User.ClearLimitedItemList();
		if ( resultDataInfo.BuyItemCountList != null && resultDataInfo.BuyItemCountList.Count > 0)
		{
			for ( int i = 0; i < resultDataInfo.BuyItemCountList.Count; ++i )
			{
				Single.User.AddLimitedItem( resultDataInfo.BuyItemCountList[i].ItemId, resultDataInfo.BuyItemCountList[i].Count );
			}
		}

        // refresh
        PremiumScrollRect.GetChildren().ForEach( v => {
            var view = v.GetComponent<ShopView_PremiumCard>();
            if (view != null && view.model != null && view.controller != null)
            {
                view.controller.Notify();
            }
        });

        ShopScrollRect.GetChildren().ForEach(v => {
            var view = v.GetComponent<ShopView_ItemCard>();
            if (view != null && view.model != null && view.controller != null)
            {
                view.controller.Notify();
            }
        });

		// Restores the scroll position saved in OnConfirmPurchase.
		if( Defines.RenewalScrollView == true )
		{
			if(this.CurrentShopCategory == Cook2.CShopMenuTabType.Premium)
				this.PremiumScrollRect.MoveScrollRatio(m_ScrollPosPremium.GetValue((int)CurrentShopCategory));
			else
				this.ShopScrollRect.MoveScrollRatio(m_ScrollPosItem.GetValue((int)CurrentShopCategory));
		}
	}

	private void RetryPurchase(bool result)
	{
		if( SelleDorManager.Instance != null && SelleDorManager.Instance.m_RetryPurchaseInfo.Count > 0 )
		{
			// The pending entries are copied into a list so the first one in the collection's
			// enumeration order can be taken; only that one entry is processed per call.
			List<RetryPurchaseInfo> foundPurchaseinfo = new List<RetryPurchaseInfo>(SelleDorManager.Instance.m_RetryPurchaseInfo.Values);

			if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
				Single.GameScene.RequestServing(false);

			if (CKSingleton<UIManager>.IsExists)
			{
				Single.UIGlobal.OpenLoadingPanel();
			}

			// The shop ID is looked up from the store product ID for MARKET_TYPE and written back
			// into the entry before the receipt check starts.
			foundPurchaseinfo[0].shopid = Single.Table.GetShopInfoByChargeCodeAndPlatform(foundPurchaseinfo[0].product_id, MARKET_TYPE);
			StartCoroutine(CheckSelleDorReceipt(foundPurchaseinfo[0].developer_payload, foundPurchaseinfo[0].purchase_token, foundPurchaseinfo[0].transaction_id, foundPurchaseinfo[0].product_id, foundPurchaseinfo[0].shopid));
		}
	}

	private void RetryPurchaseOnTown()
	{
		if( SelleDorManager.Instance != null && SelleDorManager.Instance.m_RetryPurchaseInfo.Count > 0 )
		{
			// Town version of RetryPurchase, used as an OK-window callback that takes no argument.
			List<RetryPurchaseInfo> foundPurchaseinfo = new List<RetryPurchaseInfo>(SelleDorManager.Instance.m_RetryPurchaseInfo.Values);

			if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
				Single.GameScene.RequestServing(false);

			if (CKSingleton<UIManager>.IsExists)
			{
				Single.UIGlobal.OpenLoadingPanel();
			}

			foundPurchaseinfo[0].shopid = Single.Table.GetShopInfoByChargeCodeAndPlatform(foundPurchaseinfo[0].product_id, MARKET_TYPE);
			StartCoroutine(CheckSelleDorReceipt(foundPurchaseinfo[0].developer_payload, foundPurchaseinfo[0].purchase_token, foundPurchaseinfo[0].transaction_id, foundPurchaseinfo[0].product_id, foundPurchaseinfo[0].shopid));
		}
	}

	private IEnumerator CheckPurchaseShopItem(int _amount, int _goodstype, uint _itemid, int _price, uint _shopid, int _shopunittype)
	{		
		// Sends the direct buy request once no other send is pending; OnCompletePurchaseShopItem
		// handles the answer.
		while( Single.Web.GetServerSendCount() > 0 )
			yield return null;

		if( Single.Web.GetServerSendCount() == 0 )
		{
			if( SelectServerSetting.m_ShowLog == true )
				Debug.Log("shop purchase : amount(" + _amount + ") goodsType(" + _goodstype + ") itemID(" + _itemid + ") price(" + _price + ") shopID(" + _shopid + ") shopUnitType(" + _shopunittype + ")");
			Single.Web.AddEventListener("common web complete", this.OnCompletePurchaseShopItem );
			Single.Web.RequestBuyShopItem( Single.Web.GetProtocolSeq(), _amount, _goodstype, _itemid, _price, _shopid, _shopunittype );
		}
	}

	private void OnCompletePurchaseShopItem( BaseEvent _event )
	{
		if (CKSingleton<UIManager>.IsExists)
		{
			Single.UIGlobal.CloseLoadingPanel();
		}

		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.BuyShopItem );
		GameProtocol.Res_BuyShopItem resultDataInfo = Cook2Network.GameReceivePacket.ResponsePacketData< GameProtocol.Res_BuyShopItem > (resultData);
		Single.Web.RemoveEventListener("common web complete", this.OnCompletePurchaseShopItem );

		if (resultDataInfo == null || resultDataInfo.Result != 0 || string.IsNullOrEmpty(resultData))
		{
			return;
		}

		// A PurchaseShopID of 0 means the purchase was cancelled, so nothing is applied.
		if( this.PurchaseShopID <= 0 )
			return;

		if( SelectServerSetting.m_ApplyGA == true && GAManager.Instance != null )
			GAManager.Instance.LogScreen("Shop : Buy Item, Item ID - " + this.PurchaseShopID);

		if( AppsFlyerManager.Instance != null )
			AppsFlyerManager.Instance.SendBuy( this.PurchaseShopID.ToString(), TempPrice.ToString(), TempType, false);

		// Read before the goods update so the code below can tell whether premium time was already
		// running before this purchase.
		uint prevRemainPremiumTime = Single.User.GetPremiumRemainTimeForSec();

		CKGoodsUpdater goodsData = new CKGoodsUpdater();
		goodsData.Update(resultDataInfo, false);

		// The Piyo shop window in town shows the medal and stamp balances, which the goods update
		// may have changed.
		if( Single.Scene.GetCurrentScene() == eSceneType.Town && Single.TownStep != null && Single.TownStep.IsCurrentStep(eTownStep.PiyopiShop) == true)
		{
			var view = GameObject.FindObjectOfType<Cook2.Town.PiyoShopView_BuyWindow>();
			if( view != null )
			{
				view.pecoriMedalHud.Notify();
				view.piyoStampHud.Notify();
			}
		}

		// Chef item check
		if ( Single.Scene.GetCurrentScene() == eSceneType.Restaurant && CKSingleton<UIManager>.IsExists )
		{
			Single.UIRestaurant.Menu_Chef.Indicator_ChefMenu.UpdateChefItemCount();
		}

		// Enable premium guide panel
		if (this.PremiumGuidePanel != null)
			this.PremiumGuidePanel.InitializeRemainTime();

		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && CKSingleton<UIManager>.IsExists)
		{
			if (ProfileUIPanel.Instance != null)
				ProfileUIPanel.Instance.RefreshProfileUI();
		}

		ShopInfo shopInfo;

		// These two shop IDs show template 9010026 with the item name, the m_PrevCount value saved
		// in OnConfirmPurchase, and the current value.
		if(this.PurchaseShopID == 2010011 || this.PurchaseShopID == 2020011)
		{
			shopInfo = Single.Table.GetShopInfo(this.PurchaseShopID);
			if(shopInfo != null)
			{
				string message = Single.Table.GetString(9010026);
				string[] param = new string[3];

				if(this.PurchaseShopID == 2010011)
				{
					param[0] = Single.Table.GetString(shopInfo.NameIndex);
					param[1] = this.m_PrevCount.ToString();
					param[2] = (Single.User.FriendMaxSlot - 1).ToString();
				}
				else
				{
					param[0] = Single.Table.GetString(shopInfo.NameIndex);
					param[1] = this.m_PrevCount.ToString();
					param[2] = Single.User.CountRecipeInventory.ToString();
				}

				Single.UIPanel.OpenOkWindow( StringUtility.ReplaceByParameter(message, param), null);
			}
		}
		else if ( (shopInfo = Single.Table.GetShopInfo(this.PurchaseShopID)) != null && shopInfo.MenuTab == Cook2.CShopMenuTabType.Premium)
		{
			if (AppsFlyerManager.Instance != null)
				AppsFlyerManager.Instance.SendPremium(this.PurchaseShopID.ToString(), TempPrice.ToString(), false, Cook2.CGoodsType.Cash_YEN);

			string message = string.Empty;
			if (resultDataInfo.RemainedPremiumTimeTicks > 0)
			{
				if (prevRemainPremiumTime > 0)
				{
					message = Single.Table.GetString(9010029);
				}
				else if (prevRemainPremiumTime <= 0)
				{
					StartCoroutine(CheckGetAllCobjectOptionEffectList());
					message = Single.Table.GetString(9010050);
				}
			}
			
			// When the notice window closes, the premium timer starts. For the listed HUD states
			// the effect is shown at once; otherwise _buyPremium defers it to onEndedDismiss.
			Single.UIPanel.OpenPopup<PremiumView_NoticeWindow>((PremiumView_NoticeWindow w) =>
			{
				w.Release();
				w.Initialize(null, new PremiumController_NoticeWindow(message));
			}, delegate() {
				PremiumTimer.Instance.Play();
				_buyPremium = true;
				PremiumTimer.Instance._showEffect = false;
				HUDView.State hudState = Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State;
				if ( hudState == HUDView.State.Town || hudState == HUDView.State.Layout || hudState == HUDView.State.LayoutRestaurant || 
				    hudState == HUDView.State.GachaCoin || hudState == HUDView.State.GachaPoint || hudState == HUDView.State.GachaTicket ||
				    hudState == HUDView.State.BlackGacha )
				{
					PremiumTimer.Instance._showEffect = true;
					_buyPremium = false;
				}
			});
		}
		else
		{
            Single.UIPanel.OpenOkWindow(Single.Table.GetString(12010001), null);
		}

		// With billing off, cash purchases have come through the direct buy request, so the
		// restriction popup is closed and MonthPayTotal is increased here. With billing on, only
		// in-game currency purchases re-fetch counts from this handler.
		if( SelectServerSetting.m_Billing == false && shopInfo != null)
		{
			if( shopInfo.MoneyType == Cook2.CGoodsType.Cash_YEN
				|| shopInfo.MoneyType == Cook2.CGoodsType.Cash_WON
				|| shopInfo.MoneyType == Cook2.CGoodsType.Cash_DOLLAR )
			{
				var purchaseRestrictionsPanel = Single.UIPanel.Get<PurchaseRestrictionsPanel>();
				if(purchaseRestrictionsPanel != null)
					purchaseRestrictionsPanel.Dismiss();

				Single.User.MonthPayTotal += (int)shopInfo.Price;

				Single.Coroutine.StartCoroutine( this.CheckGetItemCountListAfterBuyItem() );
			}
			else
			{
				Single.Coroutine.StartCoroutine( this.CheckGetItemCountListAfterBuyItem() );
			}
		}
		else
		{
			if( shopInfo.MoneyType == Cook2.CGoodsType.Cash_YEN
				|| shopInfo.MoneyType == Cook2.CGoodsType.Cash_WON
				|| shopInfo.MoneyType == Cook2.CGoodsType.Cash_DOLLAR )
			{
			}
			else
				Single.Coroutine.StartCoroutine( this.CheckGetItemCountListAfterBuyItem() );
		}
	}
	
	public IEnumerator CheckGetAllCobjectOptionEffectList()
	{
		// Requested only after a premium purchase that started from zero remaining time.
		while(Single.Web.GetServerSendCount() > 0)
			yield return null;
		
		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", this.OnGetAllCobjectOptionEffectList );
			Single.Web.RequestGetAllCobjectOptionEffectList(Single.Web.GetProtocolSeq());
		}
	}
	
	private void OnGetAllCobjectOptionEffectList(BaseEvent _event)
	{
		if (CKSingleton<UIManager>.IsExists)
		{
			Single.UIGlobal.CloseLoadingPanel();
		}
		
		string resultData = Single.Web.GetStringResultData( Cook2Network.PROTODEF.GetAllCobjectOptionEffectList );
		GameProtocol.Res_GetAllCobjectOptionEffectList resultDataInfo = Cook2Network.GameReceivePacket.ResponsePacketData< GameProtocol.Res_GetAllCobjectOptionEffectList > ( resultData );
		if (resultDataInfo == null || resultDataInfo.Result != 0 || string.IsNullOrEmpty(resultData))
		{
			Single.Web.RemoveEventListener("common web complete", this.OnGetAllCobjectOptionEffectList );
			return;
		}
		
		Single.Web.RemoveEventListener("common web complete", this.OnGetAllCobjectOptionEffectList );

		// Stores the four option sets returned by the server on the user.
		Single.User.SetCobjectOption(resultDataInfo.m_pCobjectOption);
		Single.User.SetCobjectOptionCobjectTheme(resultDataInfo.m_pCobjectThemeOption);
		Single.User.SetCobjectOptionRecipeCategory(resultDataInfo.m_pCobjectRecipeCategory);
		Single.User.SetCobjectOptionRecipeFoodCategory(resultDataInfo.m_pCobjectRecipeFoodCategory);
	}
	

	public void CheckLimitContent()
	{
		// The free-ruby button is shown only when ShopFreeRuby content is available and the offer
		// flag is true. A missing NoahManager counts as false, so the button is hidden.
		Cook2.LimitContentReturn limit = Single.User.IsPossibleContent(Cook2Network.LimitType.ShopFreeRuby);
		if( limit == Cook2.LimitContentReturn.Available )
		{
			if ( this.GetRubyButton != null )
			{
				bool getOfferFlag = false;
				if ( NoahManager.Instance != null )
				{
					getOfferFlag = NoahManager.Instance.CheckGetOfferFlag();
				}

				if (getOfferFlag)
				{
					this.GetRubyButton.gameObject.SetActive(true);
				}
				else
				{
					this.GetRubyButton.gameObject.SetActive(false);
				}
			}
		}
		else
		{
			if ( this.GetRubyButton != null )
			{
				this.GetRubyButton.gameObject.SetActive(false);
			}
		}
	}

	public void OnGoUrl(BaseEvent _event)
	{
		// The event target is taken as a GameObject and its DispatcherObject is compared with each
		// footer button.
		DispatcherObject evtTarget = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (evtTarget == null)
			return;

		if(evtTarget == TradeLawButton)
		{
			// Each of the first three buttons opens the web view with its own URL from the table's
			// URL info; if that info is missing, the popup opens with no URL set.
			Single.UIPanel.OpenPopup<WebViewPanel>((WebViewPanel w) =>
			{
				URLInfo urlInfo = Single.Table.GetURLInfo();
				if (urlInfo != null)
				{
					w.URL = urlInfo.m_URLShop1;
				}
			});
		}
		else if(evtTarget == CreditLawButton)
		{
			Single.UIPanel.OpenPopup<WebViewPanel>((WebViewPanel w) =>
			{
				URLInfo urlInfo = Single.Table.GetURLInfo();
				if (urlInfo != null)
				{
					w.URL = urlInfo.m_URLShop2;
				}
			});
		}
		else if(evtTarget == UseRuleButton)
		{
			Single.UIPanel.OpenPopup<WebViewPanel>((WebViewPanel w) =>
			{
				URLInfo urlInfo = Single.Table.GetURLInfo();
				if (urlInfo != null)
				{
					w.URL = urlInfo.m_URLShop3;
				}
			});
		}
		else if(evtTarget == GetRubyButton)
		{
			if (NoahManager.Instance != null)
			{
				// The received flag is cleared before the offer view opens.
				NoahManager.bReceived = false;
				NoahManager.Instance.OfferGlobalOrientation();
			}
		}
	}

	public void OpenPurchaseRestrictionsPanel(uint itemNameIndex)
	{
		if( SelectServerSetting.m_ApplyGA == true && GAManager.Instance != null )
			GAManager.Instance.LogScreen("Shop : Open Purchase Restriction Panel");

		// Gives the popup the item's display name and a reference back to this panel.
		Single.UIPanel.OpenPopup<PurchaseRestrictionsPanel>((PurchaseRestrictionsPanel w) =>
		{
			w.ItemName = Single.Table.GetString(itemNameIndex);
			w.ShopPanel = this;
		});
	}
}
