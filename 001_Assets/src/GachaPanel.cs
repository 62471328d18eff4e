/*
 * Holds the gacha screen's state (static and instance flags, cached prices, sprites and Spine
 * animation handles) and builds its result sub-panels on demand. Each panel property creates its
 * panel on first read and registers its event listeners only if they are not already attached.
 * Where the panel shows a price, it copies the price text and payment icon from this panel at that
 * moment, then attaches CardAnimation objects. Awake runs OnAwakeToExplicit, then InitEgg, hides
 * the Skip button, and ends with Initialize, which caches button components, forces the warning
 * panel into existence and calls SetEvent(true). When an egg animation completes, a sound plays on
 * every single pull but only once per ten completions otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Cook2;
using GameProtocol;
using Spine;

public partial class GachaPanel : BasePanel
{
	#region define
	private const int STRING_SALE = 8010012;
	private const int STRING_FIRST_SALE = 8010005;
	private const int STRING_SECOND_SALE = 8010006;
	private const int STRING_INDEX_PERIOD = 1010005;

	/// <summary>
	/// Declared uint while the neighbouring identifiers are int, so code passing it where an int is
	/// expected needs an explicit cast.
	/// </summary>
	private const uint STRING_USE_RUBY = 8010000;
	private const int STRING_BLACK_GACHA_LACK = 8010008; //{0}不足
	private const int STRING_RUBY_LACK = 1010008;//红宝石不足
	private const int STRING_GACHA_POINT = 8010004;
	private const int STRING_PECORI_MEDAL_LACK = 1010010;
	private const int STRING_SEND_MAILBOX = 8010001;
	private const int STRING_NO_MORE_GACHA = 8010010;
	private const int STRING_NO_MORE_GACHA_TEXT = 8010011;

	/// <summary>
	/// Each of these stays null until the matching property below first reads it; go through the
	/// properties so creation and listener setup happen.
	/// </summary>
	GachaRecipeGetOnePanel m_Panel_GachaGetOne;
	GachaRecipeGetPecoriPanel m_Panel_PecoriOne;
	GachaRecipeGetPecoriPanel m_Panel_PecoriTen;
	GachaGetOneOmakePanel m_Panel_OmakeOne;
	GachaGetOmakePanel m_Panel_OmakeTen;
	GachaWarningPanel m_Panel_Warning;
	GachaRecipeGetOnePanel m_Panel_GachaGetOne_Ten;
	GachaRecipeGetTenPanel m_Panel_GachaGetTen;

	#endregion
	#region flag数据
	/// <summary>
	/// Static, so its value is shared by every GachaPanel instance and survives the panel being
	/// recreated; CompleteAnimation_Egg branches on it.
	/// </summary>
	public static ClickType m_ClickType = ClickType.ONE;


	public static bool bClickURLPreventPanel = false;					//URL表示のPreventパネル
	bool bFlagOne = false;

	/// <summary>
	/// InitEgg reads entries 0 to 13, so the assigned array needs at least fourteen entries: 0-9
	/// eggs, 10 stove, 11 NPC, 12 rare NPC, 13 shine.
	/// </summary>
	public SpineUIGacha[] m_SpineUIGachaList;
	
	public GachaScrollRect	m_GachaScrollRect;
	public BaseUIButton		Button_Catalogue;
	public BaseUIButton		Button_One;
	public BaseUIButton		Button_Ten;
	public BaseUIButton		Button_Skip;
	public Text				Text_Period;
	public Text				Text_OnePrice;
	public Text				Text_OneLeft;
	public Text				Text_OnePriceBtn;
	public Text				Text_TenPrice;
	public Text				Text_TenLeft;

	public Image Image_Period;
	public Image Image_onePayment;
	public Image Image_tenPayment;
	public Image Image_EggBackground;
	private bool	isLoaded	= false;
	/// <summary>
	/// Static, so a selection made through SetSelectedItemInfo on one instance is what every
	/// instance returns from GetSelectedItemInfo.
	/// </summary>
	static		public	GachaEggInfo				m_selectedItemInfo;
	private		List< GachaEggInfo >		m_GachaEggInfoList		= new List< GachaEggInfo >();
	public int ExtraPecoriMedal = 0;

	public bool bOmakeOn = false;

	public GameObject OmakeBalloonObj;
	public Text Text_Balloon;

	public Image Image_Icon1;
	public Image Image_Icon10;
	
	public bool isOpened = false;
	int SelectGachaEggIndex = 0;
	
	bool bClickOnceButton;
	bool bOneClicked = false;
	bool bTenClicked = false;

	public int m_Send_MailCount = 0;

	public GameObject UpperPart;

	public BaseUIButton Button_AnimationGacha;

	public Image Image_OneBtn;
	public Image ImageTenBtn;


	public Sprite Sprite_GPOne;
	public Sprite Sprite_GPTen;
	public Sprite Sprite_RubyOne;
	public Sprite Sprite_RubyTen;
	public Sprite Sprite_GTicket;
	public Sprite Sprite_GBlackTicket;

	public Sprite Sprite_CoinOne;
	public Sprite Sprite_CoinTen;

	public Sprite Sprite_PecoriOne;
	public Sprite SpritePecoriTen;

	public Sprite Sprite_ETC;
	public Sprite Sprite_ETC_Gold;
	public Sprite Sprite_Silver;

	public UnityEngine.Transform OneBtnTransform;
	public UnityEngine.Transform TenBtnTransform;

	public UnityEngine.Sprite[] Sprite_TitleList;


	public enum GachaOneButtonType_Stale
	{
		GACHA_GOLD,
		GACHA_RUBY,
		GACHA_TICKET,
		GACHA_PECORIMEDAL,
		GACHA_CORROSIVE,
		NONE
	}

	

	public GachaOneButtonType m_GachaOneButtonType = GachaOneButtonType.NONE;
	#endregion
	#region

	public enum EggAnimationState_Stale
	{
		shake,   //卵が揺れる
		open,  //卵が開く
		ex,		//卵の黄身
		fl_normal,
		fl_rare,
		fe_1,
		show,

	}

	public EggAnimationState m_EggAnimationState = EggAnimationState.fl_normal;



	public enum ShineAnimationState_Stale
	{
		gleam1,
		gleam2,
		gleam3,
		flick
	}

	
	public ShineAnimationState m_ShineAnimationState = ShineAnimationState.fl_action_gacha_0;

	
	
	public enum NPCAnimationState_Stale
	{
		normal,
		rare,
	}

	public NPCAnimationState m_NPCAnimationState = NPCAnimationState.fl_start;


	

	public enum StoveAnimationState_Stale
	{
		normal,   //通常の待機アニメ
	}
	
	public StoveAnimationState m_StoveAnimationState = StoveAnimationState.fl_start;

	
	
		
	private string m_NextAnimationName = string.Empty;
	private bool m_bNextAnimation = false;

	public enum ShefKind_Stale
	{
		IGOR,
		RAMSAY,
		HIM,
		ECLAIR,
		TUTANKAMUN,
		DAN,
		SORANAMBA,
		RIVERA
	}

	public enum Warning_Stale
	{
		NONE,
		COIN,
		PECORIMEDAL,
		BOTH

	}
	public ShefKind m_ShefKind = ShefKind.Cook;

	public enum GachaEggType_Stale {
		normal = 0,
		silver,
		gold,
		red
	};

	public GachaEggType m_GachaEggType = GachaEggType.silver;

	public enum SPINE_UI_TYPE_Stale {
		NONE,
		EGG,
		SHINE,
		NPC,
		NPC_RARE,
		STOVE,
	}

	/// <summary>
	/// Filled only by InitEgg; Dictionary.Add throws ArgumentException on a repeated key, so
	/// InitEgg must run once per instance.
	/// </summary>
	public Dictionary< SPINE_UI_TYPE, SpineUIGacha[] > m_dicSpineUI = new Dictionary<SPINE_UI_TYPE, SpineUIGacha[]>();
	#endregion
	public Warning m_Warning = Warning.DEFAULT;

	
	GachaContent GachaContentobj;
	#region 限
	bool bResourceLackofOne = false;
	Cook2.CGoodsType TempTypeOne = Cook2.CGoodsType.GP; //１回ガチャ中断用
	Cook2.CGoodsType TempTypeTen = Cook2.CGoodsType.GP;

	/// <summary>
	/// These static values outlive any single panel instance and are shared by all of them.
	/// </summary>
	public static int TempPriceOne = 0;
	public static int TempPriceTen = 0;
	public static uint TempTicketID = 0;
	public static NTotalGoods TempTotalGoods = new NTotalGoods();

	public static int m_selectedOneRestrictCount = 0;
	public static int m_selectedTenRestrictCount = 0;
	#endregion
	#region 
	//ダブルタップ防止
	public Image Image_DoubleClickPrevent;

	private const int UpAndDownAdd = 6;
	int UpAndDownIndex = 0;
	
	Res_SetGacha2Open resultData_One;
	Res_SetGacha2Open resultData_Ten;

	bool bLimitQtyReceived	= false;
	bool bStartAnimation = false;
	bool bSkipTen = false;
	bool bSkipBackTen = false;
	bool bSetResult = false;
	bool bLockClickAfterSkip = false;
	
	bool bStartbringIn = false;
	public static bool bSkipTenBtn = false;
	#endregion
	#region

	float SKIP_LOCK_TIME = 1;
	float POS_X_ONE_BUTTON_ORIGIN = 56;
	float POS_X_ONE_BUTTON_CENTER = 150;
	Color TRANSLUCENCE_COLOR = new Color(1,1,1,0.5f);

	/// <summary>
	/// Ten slots, one per card shown by a ten-pull result.
	/// </summary>
	int[] CardRandomIndexList = new int[10];

	#endregion
	#region AQ

	private HUDView.State m_ViewState = HUDView.State.Restaurant;

	#endregion

	
	#region

	bool bCheckAllOpen = true;
	/// <summary>
	/// Ten flags, matching the ten cards of a ten-pull.
	/// </summary>
	bool[] RareFiveRecipeReceiveList = new bool[ 10 ];
	
	bool bFirstRandom = true;

	int RandomNum = 0;
	uint _tempgachaid = 0;
	
	Cook2Network.Gacha2OneAbleType _temptype = Cook2Network.Gacha2OneAbleType.DailyFree; //属性の一次保存
	Cook2Network.Gacha2TenAbleType _temptentype = Cook2Network.Gacha2TenAbleType.Default; //属性の一次保存
	
	#endregion
	#region 福

	bool bInitOnceSkip = true;
	
	public static  bool bGachaTicket = false;
	
	public static bool bBlackGachaTicket = false;
	#endregion
	#region

	public static bool bClickConfirm = false;
	
	//もう一度ボタンが押されたか
	public static bool bClickOnceMore = false;  
	
	/// <summary>
	/// Static counter of egg completions in multi-egg mode; CompleteAnimation_Egg resets it to 0
	/// after the tenth.
	/// </summary>
	static int EggFallCount = 0;	
	#endregion

	
	#region
	public static bool bCheckURLPanelOpened ;//URL表示パネルが表示されていたか？

	string m_CatalogueURL = string.Empty;
	
	UnityEngine.UI.Button m_Btn1;
	UnityEngine.UI.Button m_Btn10;
	UnityEngine.UI.Button m_BtnCatalogue;
	
	UnityEngine.UI.Image m_BtnImage1;
	UnityEngine.UI.Image m_BtnImage10;
	UnityEngine.UI.Image m_ImageCatalogue;
	
	/// <summary>
	/// m_Init guards Initialize and m_bIsInitialize guards OnAwakeToExplicit, so each body runs at
	/// most once per instance however often it is called.
	/// </summary>
	bool m_Init = false;
	bool m_bIsInitialize = false;
	public Sprite_Gacha m_Sprite;
	#endregion
	/// <summary>
	/// On first read, creates "Panel_GachaOne" and registers onOneMoreButton for "selected". Icon
	/// visibility follows bFlagOne, and the icon sprite and price text are copied from
	/// Image_onePayment and Text_OnePrice. Because this copy happens only at creation, later
	/// changes to those fields do not reach a panel that already exists.
	/// </summary>
	public GachaRecipeGetOnePanel Panel_GachaGetOne
	{
		get
		{
			if(null == m_Panel_GachaGetOne)
			{
				m_Panel_GachaGetOne = Create<GachaRecipeGetOnePanel>("Panel_GachaOne");
				if(m_Panel_GachaGetOne.HasEventListener("selected", onOneMoreButton) == false) {
					m_Panel_GachaGetOne.AddEventListener("selected", onOneMoreButton);
				}
				
				m_Panel_GachaGetOne.CoinOrRubyIcon.gameObject.SetActive( bFlagOne );
				m_Panel_GachaGetOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
				m_Panel_GachaGetOne.Text_Price.text = Text_OnePrice.text;

				m_Panel_GachaGetOne.CoinOrRubyIcon.SetNativeSize();
				
				if(null == m_Panel_GachaGetOne.Animation_Card)
				{
					// Loads a card animation and places it directly after Button_Confirm in
					// sibling order. For example, if Button_Confirm is at index 3, the card goes
					// to 4, and since later siblings draw on top in Unity UI, the card covers the
					// button.
					m_Panel_GachaGetOne.Animation_Card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();

					m_Panel_GachaGetOne.Animation_Card.SetParent(m_Panel_GachaGetOne, false);
					int StampIndex = m_Panel_GachaGetOne.Button_Confirm.transform.GetSiblingIndex();
					m_Panel_GachaGetOne.Animation_Card.transform.SetSiblingIndex(StampIndex + 1);

					// Centres the card in the panel and sets its scale to 1.
					m_Panel_GachaGetOne.Animation_Card.transform.localPosition = Vector2.zero;
					m_Panel_GachaGetOne.Animation_Card.transform.localScale = Vector2.one;
				}
			}
			
			return m_Panel_GachaGetOne;
		}
	}
	
		
	
	
		
		


	/// <summary>
	/// Same creation pattern as Panel_GachaGetOne, adding onBGEffect for "gacha background effect";
	/// unlike that property it does not call SetNativeSize on the icon.
	/// </summary>
	public GachaRecipeGetPecoriPanel Panel_PecoriOne
	{
		get
		{
			if(null == m_Panel_PecoriOne)
			{
				m_Panel_PecoriOne = Create<GachaRecipeGetPecoriPanel>("Panel_GachaPecoriOne");
				if(m_Panel_PecoriOne.HasEventListener("selected", onOneMoreButton) == false) {
					m_Panel_PecoriOne.AddEventListener("selected", onOneMoreButton);
				}
				if(m_Panel_PecoriOne.HasEventListener("gacha background effect", onBGEffect) == false) {
					m_Panel_PecoriOne.AddEventListener("gacha background effect", onBGEffect);
				}

				m_Panel_PecoriOne.CoinOrRubyIcon.gameObject.SetActive( bFlagOne );
				m_Panel_PecoriOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
				m_Panel_PecoriOne.Text_Price.text = Text_OnePrice.text;
				
				if(null == m_Panel_PecoriOne.Animation_Card)
				{
					m_Panel_PecoriOne.Animation_Card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
					
					m_Panel_PecoriOne.Animation_Card.SetParent(m_Panel_PecoriOne, false);
					int StampIndex = m_Panel_PecoriOne.Button_Confirm.transform.GetSiblingIndex();
					m_Panel_PecoriOne.Animation_Card.transform.SetSiblingIndex(StampIndex + 1);
					
					m_Panel_PecoriOne.Animation_Card.transform.localPosition = Vector2.zero;
					m_Panel_PecoriOne.Animation_Card.transform.localScale = Vector2.one;
				}
			}
			
			return m_Panel_PecoriOne;
		}
	}

	/// <summary>
	/// Ten-pull counterpart: it uses Image_tenPayment and Text_TenPrice, and leaves the icon's
	/// active state untouched instead of following bFlagOne.
	/// </summary>
	public GachaRecipeGetPecoriPanel Panel_PecoriTen
	{
		get
		{
			if(null == m_Panel_PecoriTen)
			{
				m_Panel_PecoriTen = Create<GachaRecipeGetPecoriPanel>("Panel_GachaPecoriTen");
				if(m_Panel_PecoriTen.HasEventListener("selected", onOneMoreButton) == false) {
					m_Panel_PecoriTen.AddEventListener("selected", onOneMoreButton);
				}
				if(m_Panel_PecoriTen.HasEventListener("gacha background effect", onBGEffect) == false) {
					m_Panel_PecoriTen.AddEventListener("gacha background effect", onBGEffect);
				}

				m_Panel_PecoriTen.CoinOrRubyIcon.sprite = Image_tenPayment.sprite;
				m_Panel_PecoriTen.Text_Price.text = Text_TenPrice.text;
				
				if(null == m_Panel_PecoriTen.Animation_Card)
				{
					m_Panel_PecoriTen.Animation_Card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
					
					m_Panel_PecoriTen.Animation_Card.SetParent(m_Panel_PecoriTen, false);
					int StampIndex = m_Panel_PecoriTen.Button_Confirm.transform.GetSiblingIndex();
					m_Panel_PecoriTen.Animation_Card.transform.SetSiblingIndex(StampIndex + 1);
					
					m_Panel_PecoriTen.Animation_Card.transform.localPosition = Vector2.zero;
					m_Panel_PecoriTen.Animation_Card.transform.localScale = Vector2.one;
				}
			}
			
			return m_Panel_PecoriTen;
		}
	}
	
	/// <summary>
	/// Single-pull extra-reward panel, built like Panel_PecoriOne but also resizing the icon to its
	/// sprite's native size.
	/// </summary>
	public GachaGetOneOmakePanel Panel_OmakeOne
	{
		get
		{
			if(null == m_Panel_OmakeOne)
			{
				m_Panel_OmakeOne = Create<GachaGetOneOmakePanel>("Panel_GachaOmakeOne");
				if(m_Panel_OmakeOne.HasEventListener("selected", onOneMoreButton) == false) {
					m_Panel_OmakeOne.AddEventListener("selected", onOneMoreButton);
				}
				if(m_Panel_OmakeOne.HasEventListener("gacha background effect", onBGEffect) == false) {
					m_Panel_OmakeOne.AddEventListener("gacha background effect", onBGEffect);
				}

				m_Panel_OmakeOne.CoinOrRubyIcon.gameObject.SetActive( bFlagOne );
				m_Panel_OmakeOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
				m_Panel_OmakeOne.Text_Price.text = Text_OnePrice.text;

				m_Panel_OmakeOne.CoinOrRubyIcon.SetNativeSize();

				if(null == m_Panel_OmakeOne.Animation_Card)
				{
					m_Panel_OmakeOne.Animation_Card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
					
					m_Panel_OmakeOne.Animation_Card.SetParent(m_Panel_OmakeOne, false);
					int StampIndex = m_Panel_OmakeOne.Button_Confirm.transform.GetSiblingIndex();
					m_Panel_OmakeOne.Animation_Card.transform.SetSiblingIndex(StampIndex + 1);
					
					m_Panel_OmakeOne.Animation_Card.transform.localPosition = Vector2.zero;
					m_Panel_OmakeOne.Animation_Card.transform.localScale = Vector2.one;
				}
			}
			
			return m_Panel_OmakeOne;
		}
	}
	
	
	
	
	public GachaGetOmakePanel Panel_OmakeTen
	{
		get
		{
			if(null == m_Panel_OmakeTen)
			{
				m_Panel_OmakeTen = Create<GachaGetOmakePanel>("Panel_GachaOmakeTen");
				if(m_Panel_OmakeTen.HasEventListener("selected", onOneMoreButton) == false) {
					m_Panel_OmakeTen.AddEventListener("selected", onOneMoreButton);
				}
				if(m_Panel_OmakeTen.HasEventListener("gacha background effect", onBGEffect) == false) {
					m_Panel_OmakeTen.AddEventListener("gacha background effect", onBGEffect);
				}

				m_Panel_OmakeTen.CoinOrRubyIcon.sprite = Image_tenPayment.sprite;
				m_Panel_OmakeTen.Text_Price.text = Text_TenPrice.text;

				// The array is freshly allocated, so every slot is null and each pass of the loop
				// adds one new card to m_Grid, five in all.
				m_Panel_OmakeTen.Animation_Cards = new CardAnimation[5];
				for(int i = 0; i < m_Panel_OmakeTen.Animation_Cards.Length; i ++) {
					if(null == m_Panel_OmakeTen.Animation_Cards[i])
					{
						CardAnimation card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
						card.SetParent(m_Panel_OmakeTen.m_Grid, false);
						
						card.transform.localScale = Vector2.one;
					}
				}

				// Refills the array from m_Grid's children in hierarchy order. The grid may hold
				// at most five children in total, because a sixth would index past the five-slot
				// array.
				int count = 0;
				foreach(UnityEngine.Transform card in m_Panel_OmakeTen.m_Grid.transform) {
					m_Panel_OmakeTen.Animation_Cards[count] = card.GetComponent<CardAnimation>();
					++ count;
				}		
				
			}
			
			return m_Panel_OmakeTen;
		}
	}
	
	
	
	
	/// <summary>
	/// Created with sibling index 8, which fixes its draw order among its siblings. "confirm"
	/// routes to onConfirmButton, and the cancel button's "selected" event routes to
	/// CloseWarningPanel.
	/// </summary>
	public GachaWarningPanel Panel_Warning
	{
		get
		{
			if(null == m_Panel_Warning)
			{
				m_Panel_Warning = Create<GachaWarningPanel>("Panel_GachaWarning");
				m_Panel_Warning.transform.SetSiblingIndex(8);
				if(m_Panel_Warning.HasEventListener("confirm", onConfirmButton) == false) {
					m_Panel_Warning.AddEventListener("confirm", onConfirmButton);
				}
				
				if(m_Panel_Warning.Button_Cancel.HasEventListener("selected", CloseWarningPanel) == false) {
					m_Panel_Warning.Button_Cancel.AddEventListener("selected", CloseWarningPanel);
				}
			}
			
			return m_Panel_Warning;
		}
	}

	/// <summary>
	/// Registers no listeners and copies no price or icon; it only gets a card animation placed
	/// after Button_Confirm.
	/// </summary>
	public GachaRecipeGetOnePanel Panel_GachaGetOne_Ten
	{
		get
		{
			if(null == m_Panel_GachaGetOne_Ten)
			{
				m_Panel_GachaGetOne_Ten = Create<GachaRecipeGetOnePanel>("Panel_GachaOne_Ten");
				
				if(null == m_Panel_GachaGetOne_Ten.Animation_Card)
				{
					m_Panel_GachaGetOne_Ten.Animation_Card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();

					m_Panel_GachaGetOne_Ten.Animation_Card.SetParent(m_Panel_GachaGetOne_Ten, false);
					int StampIndex = m_Panel_GachaGetOne_Ten.Button_Confirm.transform.GetSiblingIndex();
					m_Panel_GachaGetOne_Ten.Animation_Card.transform.SetSiblingIndex(StampIndex + 1);

					m_Panel_GachaGetOne_Ten.Animation_Card.transform.localPosition = Vector2.zero;
					m_Panel_GachaGetOne_Ten.Animation_Card.transform.localScale = Vector2.one;
				}
			}
			
			return m_Panel_GachaGetOne_Ten;
		}	
	}	
	
	/// <summary>
	/// Unlike the other result panels, it routes "selected" to onSelectedButton, and it builds ten
	/// cards in m_Grid.
	/// </summary>
	public GachaRecipeGetTenPanel Panel_GachaGetTen
	{
		get
		{
			if(null == m_Panel_GachaGetTen)
			{
				m_Panel_GachaGetTen = Create<GachaRecipeGetTenPanel>("Panel_GachaTen");
				if(m_Panel_GachaGetTen.HasEventListener("selected", onSelectedButton) == false) {
					m_Panel_GachaGetTen.AddEventListener("selected", onSelectedButton);
				}

				m_Panel_GachaGetTen.CoinOrRubyIcon.sprite = Image_tenPayment.sprite;
				m_Panel_GachaGetTen.Text_Price.text = Text_TenPrice.text;

				// Fresh array, so all ten slots are null and ten cards are created.
				m_Panel_GachaGetTen.Animation_Cards = new CardAnimation[10];
				for(int i = 0; i < m_Panel_GachaGetTen.Animation_Cards.Length; i ++) {
					if(null == m_Panel_GachaGetTen.Animation_Cards[i])
					{
						CardAnimation card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
						card.SetParent(m_Panel_GachaGetTen.m_Grid, false);
						
						card.transform.localScale = Vector2.one;
					}
				}

				// Same rule as the extra-reward ten panel: m_Grid may hold at most ten children,
				// or the assignment runs past the array.
				int count = 0;
				foreach(UnityEngine.Transform card in m_Panel_GachaGetTen.m_Grid.transform) {
					m_Panel_GachaGetTen.Animation_Cards[count] = card.GetComponent<CardAnimation>();
					++ count;
				}		
			}
			
			return m_Panel_GachaGetTen;
		}	
	}	
	#region

	/// <summary>
	/// OnAwakeToExplicit and Initialize carry their own run-once guards, but InitEgg does not, so a
	/// second Awake on the same instance would throw on the duplicate dictionary keys.
	/// </summary>
	public override void Awake() {
		base.Awake();

		OnAwakeToExplicit();
		InitEgg();

		Button_Skip.gameObject.SetActive(false);
		bBaseAction = false;
		Initialize();
		
		
	}
	/// <summary>
	/// Splits the inspector list into the Spine dictionary: ten egg handles under EGG, then
	/// one-element arrays for STOVE, NPC, NPC_RARE and SHINE.
	/// </summary>
	private void InitEgg() {
		// for egg anim
		SpineUIGacha[] spineEggs = new SpineUIGacha[10];
		for(int i=0;i <10;i++)
		{
			spineEggs[ i ] = m_SpineUIGachaList[ i ];
		}
		m_dicSpineUI.Add( SPINE_UI_TYPE.EGG, spineEggs);

		SpineUIGacha[] spineStove = new SpineUIGacha[1];
		spineStove[0] = m_SpineUIGachaList[10];
		m_dicSpineUI.Add( SPINE_UI_TYPE.STOVE, spineStove);

		SpineUIGacha[] spineNpc = new SpineUIGacha[1];
		spineNpc[0] = m_SpineUIGachaList[11];
		m_dicSpineUI.Add( SPINE_UI_TYPE.NPC, spineNpc);

		SpineUIGacha[] spineNpcRare = new SpineUIGacha[1];
		spineNpcRare[0] = m_SpineUIGachaList[12];
		m_dicSpineUI.Add( SPINE_UI_TYPE.NPC_RARE, spineNpcRare);

		SpineUIGacha[] spineShine = new SpineUIGacha[1];
		spineShine[0] = m_SpineUIGachaList[13];
		m_dicSpineUI.Add( SPINE_UI_TYPE.SHINE, spineShine);
	}

	/// <summary>
	/// Resets the mail count and the static TempTicketID, and hides the double-tap overlay, once
	/// per instance.
	/// </summary>
	public override void OnAwakeToExplicit()
	{
		if(m_bIsInitialize) {
			return;
		}
		
		m_bIsInitialize = true;

		m_Send_MailCount = 0;
		TempTicketID = 0;		
		
		//ダブルタップ防止
		Image_DoubleClickPrevent.gameObject.SetActive(false);	//Preventをオフにする
		
		
	}

	/// <summary>
	/// Strips every "Gacha" occurrence from the name and loads the remainder from UI/Icon/Gacha/;
	/// for example "GachaRuby" becomes "UI/Icon/Gacha/Ruby". A null name throws at Replace.
	/// </summary>
	public Sprite GetSprite(string _name)
	{
		// String.Replace removes all matches, not just a leading one, so "GachaGacha" reduces to
		// an empty path.
		string path = _name.Replace("Gacha", string.Empty);
		
		Sprite sprite = Single.Resource.GetSprite("UI/Icon/Gacha/" + path);
		if( SelectServerSetting.m_ShowLog )
			UnityEngine.Debug.Log( "UI/Icon/Gacha/" + path );

		return sprite;
	}
	/// <summary>
	/// Writes the static field, so the value is visible to every instance.
	/// </summary>
	public void SetSelectedItemInfo(GachaEggInfo _info) {
		m_selectedItemInfo = _info;
	}

	public GachaEggInfo GetSelectedItemInfo() {
		return m_selectedItemInfo;
	}


	public void SetCatalogueURL(string _url) {
		m_CatalogueURL = _url;
	}

	public string GetCatalogueURL() {
		return m_CatalogueURL;
	}

	
	#region



	/// <summary>
	/// Caches the Unity Button and Image components that sit on the same objects as the
	/// BaseUIButtons, then forces the warning panel into existence and registers events.
	/// GetComponent returns null where a component is absent.
	/// </summary>
	protected override void Initialize() {
		if(m_Init) {
			return;
		}
		m_Init = true;
		
		base.Initialize();
		
		m_Btn1 = Button_One.GetComponent<UnityEngine.UI.Button>();
		m_Btn10 = Button_Ten.GetComponent<UnityEngine.UI.Button>();
		m_BtnCatalogue = Button_Catalogue.GetComponent<UnityEngine.UI.Button>();
		
		m_BtnImage1 = Button_One.GetComponent<UnityEngine.UI.Image>();
		m_BtnImage10 = Button_Ten.GetComponent<UnityEngine.UI.Image>();
		m_ImageCatalogue = Button_Catalogue.GetComponent<UnityEngine.UI.Image>();
				
		CreateSubPanels();
		
		SetEvent(true);
	}

	/// <summary>
	/// Reading Panel_Warning is what creates it; the empty branch exists only to trigger that read.
	/// </summary>
	public void CreateSubPanels() {
		if( null == Panel_Warning ) {
		} 
	}
	/// <summary>
	/// Unsubscribes itself first, so each subscription produces exactly one call.
	/// </summary>
	private void CompleteAnimation_Egg(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		state.Complete -= CompleteAnimation_Egg;

		if( m_ClickType == ClickType.ONE ) {
			Single.Audio.PlayFX( "ef_ui_12_2", false, string.Empty );
		}else {
			EggFallCount++;
			if(EggFallCount > 9) 
			{
				Single.Audio.PlayFX( "ef_ui_12_2", false, string.Empty );
				EggFallCount = 0;
			}
		}
	}

	#endregion
	#endregion
}
