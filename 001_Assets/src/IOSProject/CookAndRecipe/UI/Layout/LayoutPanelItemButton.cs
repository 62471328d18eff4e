/*
 * Drives one item button in the layout panel's list. It shows either a floor-expansion offer or a
 * placeable object, with its price or stock, sale badges, option boosts and optional skeleton
 * previews. SetItemInfo stores the item data and rebuilds every visual from the table, user and
 * panel data. The pointer handlers shrink the button while it is pressed. On release they raise a
 * "selected" event through DispatchEvent, gated by IsEnable and a hold timer that the
 * processStationary coroutine advances for package items.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class LayoutPanelItemButton : BaseUIButton
{
	#region Constant Variable

	private const string PATH_FRAME_PURCHASE = "UI/Image/Frame_Purchase";
	private const string PATH_FRAME_STORAGE = "UI/Image/Frame_Storage";

	/// <summary>
	/// Scale applied while the button is pressed; every release and layout rebuild puts it back to
	/// 1.
	/// </summary>
	private const float SCALE_PUSH = 0.85f;
	/// <summary>
	/// Hold limit in seconds. At a fixed step of 0.02 s, processStationary needs 25 steps to reach
	/// it.
	/// </summary>
	private const float TIME_LIMIT_STATIONARY = 0.5f;

	#endregion


	#region Public Variable

	public Image Image_Item;
	public Image Image_Item2;
	public Image Image_StateIcon;
	public Image Image_Limited;
	public Image Image_Max;
	public Image Image_Sale1;
	public Image Image_Sale2;
	public Image Image_Sale2Icon;
	public Image Image_TagIcon;

	/// <summary>
	/// Option slots are indexed by fixed position: 0 flavor, 1 cooldown, 2 speed, 3 reputation, 4
	/// vital, 5 cook. Both arrays therefore need at least six entries.
	/// </summary>
	public Image[] List_Image_OptionIcon;
	public Text[] List_Text_OptionIcon;

	public Image Image_Blind;

	public Text Text_OptionETC;
	public Text Text_OptionValue;
	public Text Text_Amount;
	public Text Text_Name;
	public Text Text_SalePrice;

	public LayoutPanel				m_LayoutPanel;

	#endregion


	#region Private Variable

	/// <summary>
	/// Seconds the pointer has stayed down. OnPointerDown and OnPointerUp reset it,
	/// processStationary advances it, and OnPointerUp compares it against TIME_LIMIT_STATIONARY.
	/// </summary>
	private float					m_stationaryTime;
	/// <summary>
	/// Default info has ObjectID 0, so a layout pass before SetItemInfo only resets the visuals and
	/// fills nothing in.
	/// </summary>
	private LayoutItemInfo			m_itemInfo = new LayoutItemInfo(0, 0, Cook2.LayoutCategory.Cooking_All, 0, true,
																	Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1);

	private RectTransform	rectTransform = null;
	/// <summary>
	/// Caches the RectTransform on first access, so the pointer handlers and layout pass do not
	/// look it up each time.
	/// </summary>
	private RectTransform	m_rectTransform
	{
		get 
		{
			if (null == rectTransform)
				rectTransform = this.gameObject.GetComponent<RectTransform>();
			return rectTransform;
		}
	}

	#endregion

	#region External Res.

	public SkeletonGraphic		m_SkeletonGraphic;
	public SkeletonGraphic		m_SkeletonGraphic2;

	public Sprite				m_SpriteStorage;
	public Sprite				m_SpriteRed;
	public Sprite				m_SpriteGreen;
	public Sprite				m_SpriteBlue;
	public Sprite				m_SpriteAll;
	public Sprite[]				m_SpriteFood;

	public Text					m_TextLimitLevel;

	#endregion

	/// <summary>
	/// Nothing in this class sets this to true, so processStationary starts only if the value
	/// changes elsewhere.
	/// </summary>
	private bool				m_IsPackage = false;

	#region Override Method Group

	/// <summary>
	/// Hides the limited, max and sale badges before any item is shown. The layout pass turns them
	/// back on only when a tag asks for them.
	/// </summary>
	public override void Awake()
	{
		base.Awake();

		m_stationaryTime = 0.0f;
		Image_Limited.gameObject.SetActive(false);
		Image_Max.gameObject.SetActive(false);
		Image_Sale1.gameObject.SetActive(false);
		Image_Sale2.gameObject.SetActive(false);
	}

	/// <summary>
	/// Runs initialize after the base start, hiding the option icons and option texts until the
	/// layout pass shows the ones that apply.
	/// </summary>
	public override void Start()
	{
		base.Start();

		initialize();
	}
	
	#endregion


	#region Public Method Group

	/// <summary>
	/// Replaces the item data and rebuilds the whole button from it. The rebuild also writes
	/// IsPossibleSelect into the stored info, and GetItemInfo returns that value.
	/// </summary>
	public void SetItemInfo(LayoutItemInfo _itemInfo)
	{
		m_itemInfo = _itemInfo;
		initializeButtonLayout();
	}

	public LayoutItemInfo GetItemInfo()
	{
		return m_itemInfo;
	}

	/// <summary>
	/// Marks the press as down and inside, shrinks the button to SCALE_PUSH and plays the click
	/// sound. It starts the hold timer only for package items.
	/// </summary>
	public override void OnPointerDown(PointerEventData _eventData)
	{
		if (m_isTouchDown == false)
		{
			m_isTouchDown = true;
		}

		if (m_isValid == false)
		{
			m_isValid = true;
		}

		if (m_rectTransform.localScale.x.Equals(SCALE_PUSH) == false)
		{
			// 0.85배율로 축소
			m_rectTransform.localScale = new Vector3(SCALE_PUSH, SCALE_PUSH, 1.0f);
		}

		m_stationaryTime = 0.0f;
		PlaySound();

		if (m_IsPackage)
		{	// 상품이 패키지일 경우 아이템 선택 코루틴 시작
			StartCoroutine(processStationary());
		}
	}

	/// <summary>
	/// A pointer that left while still held and comes back is marked inside again and drawn at full
	/// scale, not at SCALE_PUSH.
	/// </summary>
	public override void OnPointerEnter(PointerEventData _eventData)
	{
		if (m_isTouchDown == true && m_isValid == false)
		{
			m_isValid = true;

			m_rectTransform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
	}

	/// <summary>
	/// Dragging out while held cancels selection for this press unless the pointer comes back. The
	/// button returns to full scale.
	/// </summary>
	public override void OnPointerExit(PointerEventData _eventData)
	{
		if (m_isTouchDown == true && m_isValid == true)
		{
			m_isValid = false;

			m_rectTransform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
	}

	/// <summary>
	/// A release raises "selected" only if the pointer is still inside, IsEnable is true and the
	/// hold time is under 0.5 s. Without the package coroutine the time stays 0, so any such
	/// release selects. The scale is reset in every case.
	/// </summary>
	public override void OnPointerUp(PointerEventData _eventData)
	{
		if (m_isTouchDown == true)
		{
			m_isTouchDown = false;
		}

		if (m_isValid == true)
		{
			m_isValid = false;

			if (IsEnable() == true && m_stationaryTime < TIME_LIMIT_STATIONARY)	// 선택후 동작
				DispatchEvent(new BaseEvent("selected", this.gameObject));

			m_stationaryTime = 0.0f;
		}

		m_rectTransform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
	}

	#endregion


	#region Method Group

	/// <summary>
	/// Called once from Start; initializeButtonLayout repeats these resets for each new item.
	/// </summary>
	private void initialize()
	{
		for (int i = 0; i < List_Image_OptionIcon.Length; i++)
		{
			List_Image_OptionIcon[i].gameObject.SetActive(false);
		}
		Text_OptionETC.gameObject.SetActive(false);
		Text_OptionValue.gameObject.SetActive(false);
	}

	/// <summary>
	/// Resets scale, skeletons, badges, limit text and all option slots first, so nothing from a
	/// previously shown item stays visible. After the reset it builds either the floor-expansion
	/// view or the object view.
	/// </summary>
	private void initializeButtonLayout()
	{
		m_rectTransform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_SkeletonGraphic.gameObject.SetActive(false);
		m_SkeletonGraphic2.gameObject.SetActive(false);
		Image_Limited.gameObject.SetActive(false);
		Image_Max.gameObject.SetActive(false);
		Image_Sale1.gameObject.SetActive(false);
		Image_Sale2.gameObject.SetActive(false);
		Image_TagIcon.gameObject.SetActive(false);
		m_TextLimitLevel.text = string.Empty;

		for (int i = 0; i < List_Image_OptionIcon.Length; i++ )
		{
			List_Image_OptionIcon[i].gameObject.SetActive(false);
		}

		for (int i = 0; i < List_Text_OptionIcon.Length; i++ )
		{
			List_Text_OptionIcon[i].gameObject.SetActive(false);
		}

		// An ObjectID of 0 or less leaves the button in the reset state with no name, price or
		// icon set.
		if (0 < m_itemInfo.ObjectID)	// 상품을 추가하고자 하는 버튼
		{
			// 층 개방
			if (m_itemInfo.LayoutCategory == Cook2.LayoutCategory.Floor_Expansion)
			{
				Image_Item2.gameObject.SetActive(false);
				m_SkeletonGraphic.gameObject.SetActive(false);

				// mapexpansion 데이터 에서 floor data를 얻어옴.
				MapExpansionData floorInfo = Single.Table.GetFloorInfo(m_itemInfo.ObjectID);

				// The text uses one of two string-table entries, picked by expand type Floor or by
				// the user currently being on BFloor1.
				string areaText = Single.Table.GetString(6110000);
				// 확장 타입이 플로어거나 현재 지하라면 text 를 바꿈.
				if (m_itemInfo.ExpandType == Cook2.ExpandType.Floor || Single.User.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1)
					areaText = Single.Table.GetString(6110001);

				// Both placeholders get the floor size, so a size of 6 fills in "6" and "6".
				areaText = StringUtility.ReplaceByParameter(areaText, new string[] { floorInfo.Size.ToString(), floorInfo.Size.ToString() });
				Text_Name.text = areaText;

				// Below the floor's level limit the button is normally blinded, unselectable and
				// labelled "LV. n". For non-coin prices there is an exception: if the floor is
				// exactly one grid step wider than the user's current grid, or the expand type is
				// Floor, it stays selectable. For example, size 6 with a current width of 5 gives
				// a difference of 1.
				if (floorInfo.LevelLimit > Single.User.Level)
				{
					if (m_itemInfo.PriceType == 2)
					{
						Image_Blind.gameObject.SetActive(true);
						m_itemInfo.IsPossibleSelect = false;
						m_TextLimitLevel.text = string.Format("LV. {0}", floorInfo.LevelLimit);
					}
					else
					{
						if ((floorInfo.Size - Single.User.MapGridSize.X) != 1 && m_itemInfo.ExpandType != Cook2.ExpandType.Floor)
						{
							Image_Blind.gameObject.SetActive(true);
							m_itemInfo.IsPossibleSelect = false;
							m_TextLimitLevel.text = string.Format("LV. {0}", floorInfo.LevelLimit);
						}
						else
						{
							Image_Blind.gameObject.SetActive(false);
							m_itemInfo.IsPossibleSelect = true;
						}
					}
				}
				else 
				{
					Image_Blind.gameObject.SetActive(false);
					m_itemInfo.IsPossibleSelect = true;
				}

				Image_Item.gameObject.SetActive(true);
				Image_Item.sprite = m_LayoutPanel.m_SpriteExtendArea;
				Image_Item.rectTransform.sizeDelta = new Vector2(150, 150);

				string priceResourcePath = string.Empty;
				Sprite priceTypeSprite = null;

				// Price type 2 shows the coin amount and icon, and type 1 the ruby ones. Any other
				// type leaves the amount text and icon as they were.
				if (m_itemInfo.PriceType == 2)
				{
					priceResourcePath = "UI/Icon/Icon_Coin";
					if (floorInfo.PriceCoin < 10)
						Text_Amount.text = floorInfo.PriceCoin.ToString();
					else
						Text_Amount.text = string.Format("{0:0,0}", floorInfo.PriceCoin.ToString());					
					priceTypeSprite = m_LayoutPanel.m_SpriteCoin;
				}
				else if (m_itemInfo.PriceType == 1)
				{
					priceResourcePath = "UI/Icon/Icon_Ruby";
					if (floorInfo.PriceRuby < 10)
						Text_Amount.text = floorInfo.PriceRuby.ToString();
					else
						Text_Amount.text = string.Format("{0:0,0}", floorInfo.PriceRuby.ToString());					
					priceTypeSprite = m_LayoutPanel.m_SpriteRuby;
				}

				if (priceTypeSprite != null)
				{
					if (Image_StateIcon.sprite != null && Image_StateIcon.sprite.Equals(priceTypeSprite) == false)
					{
						Image_StateIcon.sprite = null;
						Image_StateIcon.sprite = priceTypeSprite;
					}
				}

				Image_Limited.gameObject.SetActive(false);
				Image_TagIcon.gameObject.SetActive(false);
			}
			else
			{
				Image_Blind.gameObject.SetActive(false);
				m_itemInfo.IsPossibleSelect = true;

				// For ordinary objects both table lookups run up front. The store info is read
				// later for tags and prices, even when LayoutStoreIndex is 0.
				ObjectInfo objectInfo = Single.Table.GetObjectInfo(m_itemInfo.ObjectID);
				LayoutStoreInfo storeInfo = Single.Table.GetLayoutStoreInfo(m_itemInfo.LayoutStoreIndex);
				string resourcePath;
				Sprite sprite;

				// Sky and Island objects use Image_Item at a fixed 150x150 size, lowered by 18.
				// All other categories use Image_Item2 and keep its own layout, hiding the other
				// image.
				if (objectInfo.Category == Cook2.ObjectCategory.Sky || objectInfo.Category == Cook2.ObjectCategory.Island)
				{
					sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);
					if (sprite != null || (Image_Item.sprite != null && Image_Item.sprite.Equals(sprite) == false))
					{
						Image_Item2.gameObject.SetActive(false);
						Image_Item.gameObject.SetActive(true);
						Image_Item.sprite = null;
						Image_Item.sprite = sprite;
						Image_Item.rectTransform.anchoredPosition = new Vector3(0f, -18f);
						Image_Item.rectTransform.sizeDelta = new Vector2(150, 150);
					}
				}
				else
				{
					resourcePath = objectInfo.ResourcePathByUI;
					sprite = Single.Resource.GetSprite(resourcePath);
					if (sprite != null || (Image_Item2.sprite != null && Image_Item2.sprite.Equals(sprite) == false))
					{
						Image_Item.gameObject.SetActive(false);
						Image_Item2.gameObject.SetActive(true);
						Image_Item2.sprite = null;
						Image_Item2.sprite = sprite;				
					}
				}

				// Store tags are shown only in the Buy tab: 1 shows the tag icon, 2 limited, 3
				// sale, 4 max. Other IDs show no badge.
				if (m_LayoutPanel.GetLayoutTabCategory() == LayoutTabCategory.Buy)
				{
					switch(storeInfo.TagID)
					{
						case 1:	// amount_pick
						{
							Image_TagIcon.gameObject.SetActive(true);
							break;
						}
						case 2:	// amount_top 한정
						{
							Image_Limited.gameObject.SetActive(true);
							break;
						}
						case 3:	// amount_sale 세일
						{
							Image_Sale1.gameObject.SetActive(true);
							Image_Sale2.gameObject.SetActive(true);

							string saleResourcePath = string.Empty;
							// The sale icon follows the goods type. A type not listed here keeps
							// whatever sprite the icon already had.
							if (storeInfo.Type == Cook2.CGoodsType.Coin)
							{
								saleResourcePath = "UI/Icon/Icon_Coin";
								Image_Sale2Icon.sprite = m_LayoutPanel.m_SpriteCoin;
							}
							else if (storeInfo.Type == Cook2.CGoodsType.Ruby)
							{
								Image_Sale2Icon.sprite = m_LayoutPanel.m_SpriteRuby;
							}
							else if (storeInfo.Type == Cook2.CGoodsType.GachaPoint)
							{
								Image_Sale2Icon.sprite = m_LayoutPanel.m_SpriteGachaPoint;
							}
							else if (storeInfo.Type == Cook2.CGoodsType.PekoriMedal)
							{
								Image_Sale2Icon.sprite = m_LayoutPanel.m_SpritePecoriMedal;
							}
							else if (storeInfo.Type == Cook2.CGoodsType.PiyoStamp)
							{
								Image_Sale2Icon.sprite = m_LayoutPanel.m_SpritePiyoStamp;
							}

							break;
						}
						case 4:	// amount_max 품절
						{
							Image_Max.gameObject.SetActive(true);
							break;
						}
					}
				}

				List<int> list = new List<int>();
				float flavorBoost = 0f;

				// Every boost slot except flavor also needs an unexpired ExpiryDate. Because the
				// expiry check parses the date each time, an unparseable date throws while the
				// button is being built.
				if (Single.Table.IsContainObjectOptionInfo(m_itemInfo.ObjectID))
				{
					ObjectOptionInfo optionInfo = Single.Table.GetObjectOptionInfo(m_itemInfo.ObjectID);

					if (0 < optionInfo.BoostCook && IsObjectOptionInfoExpireTimeIsOver(optionInfo) == false)
					{
						List_Image_OptionIcon[5].gameObject.SetActive(true);
						List_Text_OptionIcon[5].gameObject.SetActive(true);
						List_Text_OptionIcon[5].text = string.Format("+{0}", optionInfo.BoostCook);
					}

					if (0f < optionInfo.BoostCooltime && IsObjectOptionInfoExpireTimeIsOver(optionInfo) == false)
					{
						List_Image_OptionIcon[1].gameObject.SetActive(true);
						List_Text_OptionIcon[1].gameObject.SetActive(true);
						List_Text_OptionIcon[1].text = string.Format("-{0}", optionInfo.BoostCooltime);
					}

					if (0f < optionInfo.BoostFlavor)
					{
						if (list.Count.Equals(0))
							flavorBoost = optionInfo.BoostFlavor;

						// Flavor boosts show one icon in slot 0, checked in order: theme first,
						// then food category, then recipe color category. For example, BoostFlavor
						// 0.15 is shown as "+15%".
						if (0 < optionInfo.TargetThemeID)	// 테마
						{
							if (IsObjectOptionInfoExpireTimeIsOver(optionInfo) == false)
							{
								List_Image_OptionIcon[0].gameObject.SetActive(true);
								List_Text_OptionIcon[0].gameObject.SetActive(true);

								float _value = optionInfo.BoostFlavor * 100.0f;
								List_Text_OptionIcon[0].text = string.Format("+{0}%", _value);

								int _themeID = optionInfo.TargetThemeID;
								if (_themeID == 0)
								{
									_themeID = 10;	// "all"
								}
								List_Image_OptionIcon[0].sprite = Single.Resource.GetSprite(string.Format("UI/Icon/Theme/Icon_theme_{0}", _themeID));
								List_Image_OptionIcon[0].rectTransform.sizeDelta = new Vector2(30, 30);
							}
						}
						else if (optionInfo.TargetFoodCategory.Equals(Cook2.CRecipeFoodCategory.Empty) == false)
						{
							if (IsObjectOptionInfoExpireTimeIsOver(optionInfo) == false)
							{
								List_Image_OptionIcon[0].gameObject.SetActive(true);
								List_Text_OptionIcon[0].gameObject.SetActive(true);

								float _value = optionInfo.BoostFlavor * 100.0f;
								List_Text_OptionIcon[0].text = string.Format("+{0}%", _value);

								// Food category values start at 1, so category 3 uses sprite index
								// 2. The index is clamped into the m_SpriteFood array so that
								// out-of-range categories still pick the first or last sprite.
								int _index = (int)optionInfo.TargetFoodCategory - 1;
								if (_index < 0)
								{
									_index = 0;
								}
								else if (_index > m_SpriteFood.Length - 1)
								{
									_index = m_SpriteFood.Length - 1;
								}
								
								List_Image_OptionIcon[0].sprite = m_SpriteFood[_index];
								List_Image_OptionIcon[0].rectTransform.sizeDelta = new Vector2(30, 30);
							}
						}
						else if (optionInfo.TargetCategory.Equals(Cook2.CRecipeCategory.Empty) == false)
						{
							if (IsObjectOptionInfoExpireTimeIsOver(optionInfo) == false)
							{
								// Only the Red, Green, Blue and All categories show an icon. Any
								// other non-empty category leaves slot 0 hidden.
								switch (optionInfo.TargetCategory)
								{
									case Cook2.CRecipeCategory.Red:
									{
										List_Image_OptionIcon[0].gameObject.SetActive(true);
										List_Text_OptionIcon[0].gameObject.SetActive(true);

										float _value = optionInfo.BoostFlavor * 100.0f;
										List_Text_OptionIcon[0].text = string.Format("+{0}%", _value);

										List_Image_OptionIcon[0].sprite = m_SpriteRed;
										break;
									}
									case Cook2.CRecipeCategory.Green:
									{
										List_Image_OptionIcon[0].gameObject.SetActive(true);
										List_Text_OptionIcon[0].gameObject.SetActive(true);

										float _value = optionInfo.BoostFlavor * 100.0f;
										List_Text_OptionIcon[0].text = string.Format("+{0}%", _value);

										List_Image_OptionIcon[0].sprite = m_SpriteGreen;
										break;
									}
									case Cook2.CRecipeCategory.Blue:
									{
										List_Image_OptionIcon[0].gameObject.SetActive(true);
										List_Text_OptionIcon[0].gameObject.SetActive(true);

										float _value = optionInfo.BoostFlavor * 100.0f;
										List_Text_OptionIcon[0].text = string.Format("+{0}%", _value);

										List_Image_OptionIcon[0].sprite = m_SpriteBlue;
										break;
									}
									case Cook2.CRecipeCategory.All:
									{
										List_Image_OptionIcon[0].gameObject.SetActive(true);
										List_Text_OptionIcon[0].gameObject.SetActive(true);

										float _value = optionInfo.BoostFlavor * 100.0f;
										List_Text_OptionIcon[0].text = string.Format("+{0}%", _value);

										List_Image_OptionIcon[0].sprite = m_SpriteAll;
										break;
									}
								}
							}
						}						
					}

					if (0 < optionInfo.BoostReputation && IsObjectOptionInfoExpireTimeIsOver(optionInfo) == false)
					{
						List_Image_OptionIcon[3].gameObject.SetActive(true);
						List_Text_OptionIcon[3].gameObject.SetActive(true);
						// The shown reputation is the table value times 50, so a boost of 2 reads
						// "+100".
						List_Text_OptionIcon[3].text = string.Format("+{0}", optionInfo.BoostReputation * 50);
					}

					if (0 < optionInfo.BoostVital && IsObjectOptionInfoExpireTimeIsOver(optionInfo) == false)
					{
						List_Image_OptionIcon[4].gameObject.SetActive(true);
						List_Text_OptionIcon[4].gameObject.SetActive(true);
						List_Text_OptionIcon[4].text = string.Format("+{0}", optionInfo.BoostVital);
					}

					if (0f < optionInfo.BoostSpeed && IsObjectOptionInfoExpireTimeIsOver(optionInfo) == false)
					{
						List_Image_OptionIcon[2].gameObject.SetActive(true);
						List_Text_OptionIcon[2].gameObject.SetActive(true);
						// Speed is shown as a multiplier, for example "x1.5".
						List_Text_OptionIcon[2].text = string.Format("x{0}", optionInfo.BoostSpeed);
					}
				}

				string frameResourcePath = PATH_FRAME_STORAGE;
				Sprite frameTypeSprite = m_SpriteStorage;
				StringBuilder sb = new StringBuilder();
				// A store index of 0 means an owned item. The amount reads "available / total
				// held", and the available count is shown in red when it is 0 or less, for example
				// "0 / 3". Any other index shows the store price with the icon for its goods type.
				if (m_itemInfo.LayoutStoreIndex.Equals(0u) == true)
				{
					int inventoryCount = Single.User.GetObjectInventoryCount(m_itemInfo.ObjectID);
					if (inventoryCount <= 0)
					{
						sb.Append("<color=#f02020ff>");
					}

					sb.Append(inventoryCount.ToString());

					if (inventoryCount <= 0)
					{
						sb.Append("</color>");
					}

					sb.Append(" / ");
					sb.Append(Single.User.GetTotalRetentionObjectCount(m_itemInfo.ObjectID).ToString());
				}
				else
				{
					frameResourcePath = PATH_FRAME_PURCHASE;

					if (storeInfo.Type == Cook2.CGoodsType.Coin)
					{
						frameTypeSprite = m_LayoutPanel.m_SpriteCoin;
					}
					else if (storeInfo.Type == Cook2.CGoodsType.Ruby)
					{
						frameTypeSprite = m_LayoutPanel.m_SpriteRuby;
					}
					else if (storeInfo.Type == Cook2.CGoodsType.GachaPoint)
					{
						frameTypeSprite = m_LayoutPanel.m_SpriteGachaPoint;
					}
					else if (storeInfo.Type == Cook2.CGoodsType.PekoriMedal)
					{
						frameTypeSprite = m_LayoutPanel.m_SpritePecoriMedal;
					}
					else if(storeInfo.Type == Cook2.CGoodsType.PiyoStamp)
					{
						frameTypeSprite = m_LayoutPanel.m_SpritePiyoStamp;
					}
					// The "0,0" format pads single digits to two ("5" would read "05"), so prices
					// under 10 are appended as plain numbers. Larger ones get digit grouping, for
					// example 1500 becomes "1,500".
					if(storeInfo.Price < 10)
					{
						sb.Append(storeInfo.Price);
					}
					else 
					{
						sb.Append(string.Format("{0:0,0}", storeInfo.Price));
					}
				}

				if( m_LayoutPanel.GetLayoutTabCategory() == LayoutTabCategory.Buy )
					Text_Amount.text = sb.ToString();
				else
					Text_Amount.text = sb.ToString();

				if (frameTypeSprite != null)
				{
					if (Image_StateIcon.sprite != null && Image_StateIcon.sprite.Equals(frameTypeSprite) == false)
					{
						Image_StateIcon.sprite = null;
						Image_StateIcon.sprite = frameTypeSprite;
					}
				}

				Text_Name.text = objectInfo.Name;
			}
		}
	}

	/// <summary>
	/// Returns true once server time is past the parsed ExpiryDate. A date equal to the current
	/// tick still counts as not expired. DateTime.Parse throws on a string it cannot read.
	/// </summary>
	public bool IsObjectOptionInfoExpireTimeIsOver(ObjectOptionInfo optionInfo)
	{
       System.DateTime	_expireTime = System.DateTime.Parse(optionInfo.ExpiryDate);
       if (ServerTime.Now.Ticks > _expireTime.Ticks) {
           return true;
       }
		return false;
	}
	
	/// <summary>
	/// Adds one fixed-step interval per physics step while the pointer stays down and inside, and
	/// stops early on release or exit. If the count reaches the limit, it is set back to 0. When
	/// IsEnable is false it does no timing at all.
	/// </summary>
	private IEnumerator processStationary()
	{
		if (IsEnable() == true)
		{
			while (m_stationaryTime < TIME_LIMIT_STATIONARY)
			{
				if (m_isValid == false || m_isTouchDown == false)
					break;

				yield return new WaitForFixedUpdate();
				m_stationaryTime += Time.fixedDeltaTime;
			}

			if (TIME_LIMIT_STATIONARY <= m_stationaryTime)
			{
				m_stationaryTime = 0.0f;
			}
		}

		yield return null;
	}

	/// <summary>
	/// Floor and wall objects, and the categories from Door to Partition by enum order, load the
	/// object's skeleton into the first graphic and loop its "pause" animation. Image_Item is
	/// hidden for these even when no skeleton is found.
	/// </summary>
	public void CreateSpineObject(ObjectInfo objectInfo)
	{
		Vector2 position1 = m_SkeletonGraphic.transform.localPosition;
		Vector2 position2 = m_SkeletonGraphic2.transform.localPosition;
		Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(m_SkeletonGraphic, 0.4f, position1.y, position1.y));
		Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(m_SkeletonGraphic2, 0.4f, position2.y, position2.y));
		if (objectInfo.Category == Cook2.ObjectCategory.Floor || objectInfo.Category == Cook2.ObjectCategory.Wall)
		{
			Image_Item.gameObject.SetActive(false);
			m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
			if (m_SkeletonGraphic.skeletonDataAsset != null)
			{
				m_SkeletonGraphic.gameObject.SetActive(true);
				m_SkeletonGraphic.Initialize(true);
				m_SkeletonGraphic.AnimationState.ClearTracks();
				m_SkeletonGraphic.AnimationState.SetAnimation(0, "pause", true);
			}
		}
		else if (objectInfo.Category >= Cook2.ObjectCategory.Door && objectInfo.Category <= Cook2.ObjectCategory.Partition)
		{
			Image_Item.gameObject.SetActive(false);
			m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
			if (m_SkeletonGraphic.skeletonDataAsset != null)
			{
				m_SkeletonGraphic.gameObject.SetActive(true);
				m_SkeletonGraphic.Initialize(true);
				m_SkeletonGraphic.AnimationState.ClearTracks();
				m_SkeletonGraphic.AnimationState.SetAnimation(0, "pause", true);

				// A second "_b" skeleton is tried only for single-cell objects that are not doors.
				// Chairs always try it, and other objects try it only when their path contains
				// "/Chair".
				if (objectInfo.Category == Cook2.ObjectCategory.Door || 
					(objectInfo.GridSize.X > 1 && objectInfo.GridSize.Y > 1) || 
					(objectInfo.GridSize.X > 1 || objectInfo.GridSize.Y > 1))
				{
					// Empty
				}
				else 
				{
					// Chair 인 경우 리소스가 _b 라고 가정.
					if (objectInfo.Category == Cook2.ObjectCategory.Chair)
					{
						m_SkeletonGraphic2.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject + "_b");
						if (m_SkeletonGraphic2.skeletonDataAsset != null)
						{
							m_SkeletonGraphic2.gameObject.SetActive(true);
							m_SkeletonGraphic2.Initialize(true);
							m_SkeletonGraphic2.AnimationState.ClearTracks();
							m_SkeletonGraphic2.AnimationState.SetAnimation(0, "pause", true);
						}
						else
						{
							m_SkeletonGraphic2.gameObject.SetActive(false);
						}
					}
					else
					{
						// Table size 에 따라 리소스가 달라 질 수 있으니 일단 기존에 작업된 Chair 만 검사.
						m_SkeletonGraphic2.skeletonDataAsset = objectInfo.ResourcePathByObject.Contains("/Chair") == true ? 
							Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject + "_b") : null;
						if (m_SkeletonGraphic2.skeletonDataAsset != null)
						{
							m_SkeletonGraphic2.gameObject.SetActive(true);
							m_SkeletonGraphic2.Initialize(true);
							m_SkeletonGraphic2.AnimationState.ClearTracks();
							m_SkeletonGraphic2.AnimationState.SetAnimation(0, "pause", true);
						}
					}
				}
			}
		}
	}

	#endregion




	#region MonoBehavior Method Group

	/// <summary>
	/// Drops both skeleton assets and clears their animation tracks when the button is disabled, so
	/// a re-enabled button shows no old skeleton until CreateSpineObject assigns new ones.
	/// </summary>
	void OnDisable()
	{
		if (m_SkeletonGraphic != null && m_SkeletonGraphic.skeletonDataAsset != null)
		{
			m_SkeletonGraphic.skeletonDataAsset = null;

			if (m_SkeletonGraphic.AnimationState != null)
			{
				m_SkeletonGraphic.AnimationState.ClearTracks();
			}
		}
		if (m_SkeletonGraphic2 != null && m_SkeletonGraphic2.skeletonDataAsset != null)
		{
			m_SkeletonGraphic2.skeletonDataAsset = null;

			if (m_SkeletonGraphic2.AnimationState != null)
			{
				m_SkeletonGraphic2.AnimationState.ClearTracks();
			}
		}
	}

	#endregion
}
