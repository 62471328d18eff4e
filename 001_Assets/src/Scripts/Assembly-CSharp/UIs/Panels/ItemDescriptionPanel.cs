/*
 * Fills a description panel for a selected layout item: its sprite, name, cost icon, price text, a
 * tag image and a row of option icons with values. SetSelectedItemInfo stores the item and
 * rebuilds the view only when it differs from the stored one. updateInfo reads object, store and
 * option rows from Single.Table and turns each positive boost into an icon code and value pair. It
 * then takes those pairs from the front of the list to fill the icon and text slots, hiding slots
 * that get none.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;

public class ItemDescriptionPanel : BasePanel {

	/// <summary>
	/// Icon slots whose length drives the option loop; List_Text_Option is indexed in parallel with
	/// it, so it must be at least as long.
	/// </summary>
	public Image[] List_Image_OptionIcon;
	public Image Image_Item;
	public Image Image_ItemTag;
	public Image Image_CostType;
	public Text[] List_Text_Option;
	public Text Text_ItemName;
	public Text Text_Cost;

	/// <summary>
	/// Pairs an icon code with its boost value; the code picks the sprite path in updateInfo's slot
	/// loop.
	/// </summary>
	private struct OptionValueInfo {
		public int IconIndex;
		public float OptionValue;

		public OptionValueInfo (int _index, float _value) {
			this.IconIndex = _index;
			this.OptionValue = _value;
		}
	}

	/// <summary>
	/// Starts with object ID 0, which updateInfo treats as no item, so nothing is drawn until a
	/// real item is selected.
	/// </summary>
	private LayoutItemInfo m_selectedItemInfo = new LayoutItemInfo (0u, 0u, LayoutCategory.Cooking_All, 0, true, ExpandType.None, CobjectLocation.Floor1);

	public override void Awake () {
		base.Awake ();
	}

	public void SetSelectedItemInfo (LayoutItemInfo _itemInfo) {
		// Selecting the same item again is ignored, so slots and sprites are not rebuilt
		// needlessly.
		if (m_selectedItemInfo.Equals (_itemInfo) == false) {
			m_selectedItemInfo = _itemInfo;
			this.updateInfo ();
		}
	}

	protected override void onStartBringIn () {
		base.onStartBringIn ();

		// The tag starts hidden each time the panel is brought in; updateInfo later sets it from
		// isSaleItem.
		this.Image_ItemTag.gameObject.SetActive (false);
	}

	private void updateInfo () {
		// With ObjectID 0 the panel keeps whatever it showed before.
		if (0 < m_selectedItemInfo.ObjectID) {
			var objInfo = Single.Table.GetObjectInfo (m_selectedItemInfo.ObjectID);
			var layoutStoreInfo = Single.Table.GetLayoutStoreInfo (m_selectedItemInfo.LayoutStoreIndex);
			
			Sprite sprite = Single.Resource.GetSprite (objInfo.ResourcePathByUI);

			if (sprite != null) {
				// The sprite is only reassigned when it changes, and the image is sized to the
				// sprite's pixel rect, e.g. a 128x96 sprite gives a 128x96 rect.
				if (Image_Item.sprite == null || Image_Item.sprite.Equals (sprite) == false) {
					Image_Item.sprite = null;
					Image_Item.sprite = sprite;

					Image_Item.rectTransform.sizeDelta = new Vector2 (sprite.rect.width, sprite.rect.height);
				} else {
					sprite = null;
				}
				
				if (Image_Item.gameObject.activeInHierarchy.Equals (false)) {
					Image_Item.gameObject.SetActive (true);
				}
			} else if (Image_Item.gameObject.activeInHierarchy == true) {
				Image_Item.gameObject.SetActive (false);
			}

			StringBuilder name = new StringBuilder ();
			name.Append (objInfo.Name);

			Text_ItemName.text = name.ToString ();

			// A goods type other than Coin or Ruby leaves the path empty before the lookup.
			string costTypePath = string.Empty;
			if (layoutStoreInfo.Type == CGoodsType.Coin) {
				costTypePath = "UI/Icon/Icon_Coin";
			} else if (layoutStoreInfo.Type == CGoodsType.Ruby) {
				costTypePath = "UI/Icon/Icon_Ruby";
			}
			Sprite costTypeSprite = Single.Resource.GetSprite (costTypePath);
			Image_CostType.sprite = costTypeSprite;

			bool isSaleItem = false;
			string priceFormat = string.Empty;
			// Store index 0 shows the object's ReturnPrice; any other index shows the store row's
			// Price.
			if (m_selectedItemInfo.LayoutStoreIndex.Equals (0u)) {
				// Values under 10 use plain ToString because "0,0" pads to two digits, so 5 would
				// show as "05"; 1500 shows as "1,500" with the current culture's group separator.
				if (objInfo.ReturnPrice < 10) {
					priceFormat = objInfo.ReturnPrice.ToString ();
				} else {
					priceFormat = string.Format ("{0:0,0}", objInfo.ReturnPrice);
				}
			} else {
				switch (layoutStoreInfo.TagID) {
					case 1:
					case 2:
					case 3:
						break;
					default:
						isSaleItem = false;
						break;
				}

				// Same split for the float store price: 7.5 shows as "7.5", while 12.6 under "0,0"
				// rounds to "13".
				if (layoutStoreInfo.Price < 10f) {
					priceFormat = layoutStoreInfo.Price.ToString ();
				} else {
					priceFormat = string.Format ("{0:0,0}", layoutStoreInfo.Price);
				}
			}

			List<OptionValueInfo> optionValueInfoList = new List<OptionValueInfo> ();
			// Codes added here are 0 cook, 1 cooltime, 3 reputation, 4 vital and 5 speed, with
			// flavor codes in between; the order of adds is the order the slots show them.
			if (Single.Table.IsContainObjectOptionInfo (objInfo.ID) == true) {
				ObjectOptionInfo optionInfo = Single.Table.GetObjectOptionInfo (objInfo.ID);
				if (0 < optionInfo.BoostCook) {
					optionValueInfoList.Add (new OptionValueInfo (0, optionInfo.BoostCook));
				}
				if (0 < optionInfo.BoostCooltime) {
					optionValueInfoList.Add (new OptionValueInfo (1, optionInfo.BoostCooltime));
				}
				if (0 < optionInfo.BoostFlavor) {
					float flavorValue = optionInfo.BoostFlavor;
					if (optionInfo.TargetCategory.Equals (CRecipeCategory.Empty) == false) {
						// 메뉴(붉은, 푸른, 녹색, 모든)
						optionValueInfoList.Add (new OptionValueInfo (20, flavorValue));
					} else if (optionInfo.TargetFoodCategory.Equals (CRecipeFoodCategory.Empty) == false) {
						// 음식 종류
						optionValueInfoList.Add (new OptionValueInfo (21, flavorValue));
					}

					// Theme ID takes priority over food category, which takes priority over recipe
					// category, so a flavor boost gets one of these target icons at most; themes
					// other than 60 and 70 add none.
					if (0 < optionInfo.TargetThemeID) {
						switch (optionInfo.TargetThemeID) {
							case 60:
								optionValueInfoList.Add (new OptionValueInfo (231, flavorValue));
								break;
							case 70:
								optionValueInfoList.Add (new OptionValueInfo (232, flavorValue));
								break;
						}
					} else if (optionInfo.TargetFoodCategory.Equals (CRecipeFoodCategory.Empty) == false) {
						switch (optionInfo.TargetFoodCategory) {
							case CRecipeFoodCategory.Appetizer:
								optionValueInfoList.Add (new OptionValueInfo (221, flavorValue));
								break;
							case CRecipeFoodCategory.Beverage:
								optionValueInfoList.Add (new OptionValueInfo (222, flavorValue));
								break;
							case CRecipeFoodCategory.Dessert:
								optionValueInfoList.Add (new OptionValueInfo (223, flavorValue));
								break;
							case CRecipeFoodCategory.Main_1:
								optionValueInfoList.Add (new OptionValueInfo (224, flavorValue));
								break;
							case CRecipeFoodCategory.Main_2:
								optionValueInfoList.Add (new OptionValueInfo (225, flavorValue));
								break;
							case CRecipeFoodCategory.Soup:
								optionValueInfoList.Add (new OptionValueInfo (226, flavorValue));
								break;
						}
					} else if (optionInfo.TargetCategory.Equals (CRecipeCategory.Empty) == false) {
						// 맛
						switch (optionInfo.TargetCategory) {
							case CRecipeCategory.Red:
								optionValueInfoList.Add (new OptionValueInfo (211, flavorValue));
								break;
							case CRecipeCategory.Green:
								optionValueInfoList.Add (new OptionValueInfo (212, flavorValue));
								break;
							case CRecipeCategory.Blue:
								optionValueInfoList.Add (new OptionValueInfo (213, flavorValue));
								break;
							case CRecipeCategory.All:
								optionValueInfoList.Add (new OptionValueInfo (210, flavorValue));
								break;
						}
					}
				}
				if (0 < optionInfo.BoostReputation) {
					optionValueInfoList.Add (new OptionValueInfo (3, optionInfo.BoostReputation));
				}
				if (0 < optionInfo.BoostVital) {
					optionValueInfoList.Add (new OptionValueInfo (4, optionInfo.BoostVital));
				}
				if (0 < optionInfo.BoostSpeed) {
					optionValueInfoList.Add (new OptionValueInfo (5, optionInfo.BoostSpeed));
				}
			}

			// Each slot consumes the front pair, so with three pairs and five slots, slots 0 to 2
			// are filled and slots 3 and 4 are hidden.
			for (int i = 0; i < this.List_Image_OptionIcon.Length; i += 1) {
				bool isValid = false;
				if (0 < optionValueInfoList.Count) {
					isValid = true;

					OptionValueInfo valueInfo = optionValueInfoList [0];
					// Remove drops the first equal element, which is the one just read from index
					// 0.
					optionValueInfoList.Remove (valueInfo);

					string iconPathString = string.Empty;
					// Maps an icon code to a sprite path; an unlisted code marks the slot invalid
					// so it is hidden below.
					switch (valueInfo.IconIndex) {
						case 210:
							iconPathString = "UI/Icon/Icon_Option2_3_3";
							break;
						case 211:
							iconPathString = "UI/Icon/Icon_Main_Red";
							break;
						case 212:
							iconPathString = "UI/Icon/Icon_Main_Green";
							break;
						case 213:
							iconPathString = "UI/Icon/Icon_Main_Blue";
							break;
						case 221:
							iconPathString = "UI/Icon/Icon_Food_Appetizer";
							break;
						case 222:
							iconPathString = "UI/Icon/Icon_Food_Beverage";
							break;
						case 223:
							iconPathString = "UI/Icon/Icon_Food_Dessert";
							break;
						case 224:
							iconPathString = "UI/Icon/Icon_Food_Main1";
							break;
						case 225:
							iconPathString = "UI/Icon/Icon_Food_Main2";
							break;
						case 226:
							iconPathString = "UI/Icon/Icon_Food_Soup";
							break;
						case 231:
							iconPathString = "UI/Icon/Icon_Option2_3_0";
							break;
						case 232:
							iconPathString = "UI/Icon/Icon_Option2_3_1";
							break;
						case 1:
							iconPathString = "UI/Icon/Icon_Option1";
							break;
						case 3:
							iconPathString = "UI/Icon/Icon_Option3";
							break;
						case 4:
							iconPathString = "UI/Icon/Icon_Option4";
							break;
						case 5:
							iconPathString = "UI/Icon/Icon_Option5";
							break;
						case 0:
							iconPathString = "UI/Icon/Icon_Option0";
							break;
						case 6:
							iconPathString = "UI/Icon/Icon_Option6";
							break;
						default:
							isValid = false;
							break;
					}

					Sprite iconSprite = Single.Resource.GetSprite (iconPathString);
					// If no sprite is found, the slot keeps its previous sprite.
					if (iconSprite != null) {
						if (this.List_Image_OptionIcon[i].sprite == null || this.List_Image_OptionIcon[i].sprite.Equals (iconSprite) == false) {
							this.List_Image_OptionIcon [i].sprite = null;
							this.List_Image_OptionIcon [i].sprite = iconSprite;
						}
					}

					// A value of 1.5 shows as "x 1.5".
					this.List_Text_Option [i].text = "x " + valueInfo.OptionValue.ToString ();
				}

				// Slots left without a pair are hidden along with their icons.
				this.List_Text_Option [i].gameObject.SetActive (isValid);
				this.List_Image_OptionIcon [i].gameObject.SetActive (isValid);
			}

			// The tag is only toggled when its active state differs from isSaleItem.
			if (this.Image_ItemTag.gameObject.activeInHierarchy.Equals (isSaleItem) == false) {
				this.Image_ItemTag.gameObject.SetActive (isSaleItem);
			}

			this.Text_Cost.text = priceFormat;
		}
	}

}
