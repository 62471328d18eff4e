/*
 * Renders one reward of a shop package. SetItemInfo or SetItemInfoList stores a PackageGroupInfo,
 * and initializeButton picks the table, icon, count and name by unit type. Two Spine skeletons are
 * cached in Awake and hidden by default; CreateSpineObject can load them to preview furniture, and
 * OnDisable empties them again along with the icon. A release dispatches "selected" only when the
 * base class has marked the press valid.
 */
using Cook2;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class ShopPackageItemButton : BaseUIButton
{
	public Text			Text_ItemCount;
	public Text			Text_Name;
	public Image		Image_Item;

	public SpineUI		SpineUI_UI;
	public SpineUI		SpineUI_UI2;

	/// <summary>
	/// Filled on first use by m_rectTransform and reused afterwards.
	/// </summary>
	private RectTransform rectTransform;
	private RectTransform m_rectTransform
	{
		get
		{
			if (null == rectTransform)
			{
				rectTransform = this.gameObject.GetComponent<RectTransform>();
			}
			return rectTransform;
		}
	}

	#region BaseUIButton Implementation
	/// <summary>
	/// Caches both SkeletonGraphic components, which OnDisable and CreateSpineObject dereference
	/// directly, so Awake must run first.
	/// </summary>
	public override void Awake()
	{
		base.Awake();
		m_SkeletonGraphic = SpineUI_UI.GetSkeletonGraphic();
		SpineUI_UI.gameObject.SetActive(false);
		m_SkeletonGraphic2 = SpineUI_UI2.GetSkeletonGraphic();
		SpineUI_UI2.gameObject.SetActive(false);
	}

	/// <summary>
	/// Starts as an empty object, so GetItemInfo returns a non-null value before any item is set.
	/// </summary>
	PackageGroupInfo m_itemInfo = new PackageGroupInfo();

	public void SetItemInfo(PackageGroupInfo _itemInfo)
	{
		m_itemInfo = _itemInfo;
		initializeButton();
	}

	public PackageGroupInfo GetItemInfo()
	{
		return m_itemInfo;
	}

	public override void OnPointerDown(PointerEventData _eventData)
	{
		base.OnPointerDown(_eventData);
	}

	/// <summary>
	/// Base OnPointerUp is not called. The m_isValid flag, set elsewhere, gates selection and is
	/// cleared here, so one press yields at most one "selected".
	/// </summary>
	public override void OnPointerUp(PointerEventData _eventData)
	{
		if (m_isTouchDown)
		{
			m_isTouchDown = false;
		}

		if (m_isValid)
		{
			m_isValid = false;
			DispatchEvent(new BaseEvent("selected", gameObject));
		}
	}
	#endregion

	public Vector3 GetLocalPos()
	{
		return m_rectTransform.localPosition;
	}

	public Vector2 GetSize()
	{
		return m_rectTransform.sizeDelta;
	}

	/// <summary>
	/// Clears the icon and unloads both skeletons, stopping their animation tracks, so a reused
	/// cell starts empty.
	/// </summary>
	void OnDisable()
	{
		Image_Item.sprite = null;

		#region RecipeSet Spine Destroy
		if (m_SkeletonGraphic.skeletonDataAsset != null)
		{
			m_SkeletonGraphic.skeletonDataAsset = null;
			if (m_SkeletonGraphic.AnimationState != null)
			{
				m_SkeletonGraphic.AnimationState.ClearTracks();
			}
		}

		if (m_SkeletonGraphic2.skeletonDataAsset != null)
		{
			m_SkeletonGraphic2.skeletonDataAsset = null;
			if (m_SkeletonGraphic2.AnimationState != null)
			{
				m_SkeletonGraphic2.AnimationState.ClearTracks();
			}
		}
		#endregion
	}

	SkeletonGraphic m_SkeletonGraphic;
	SkeletonGraphic m_SkeletonGraphic2;

	/// <summary>
	/// Resets to an icon-only display, then fills the views for the unit type, with the count shown
	/// as "x" plus the count, so 3 becomes "x3". When a lookup fails or the type has no case, the
	/// texts keep what they held before.
	/// </summary>
	void initializeButton()
	{
		SpineUI_UI.gameObject.SetActive(false);
		SpineUI_UI2.gameObject.SetActive(false);
		Image_Item.gameObject.SetActive(true);
		switch ((UnitType)m_itemInfo.m_UnitType)
		{
			case UnitType.CookObject:
				{
					ObjectInfo objectInfo = Single.Table.GetObjectInfo(m_itemInfo.m_UnitID);
					if (objectInfo != null && objectInfo.ID != 0)
					{
						Text_ItemCount.text = "x" + m_itemInfo.m_UnitCount.ToString();

						Sprite m_sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);

						//늘 이미지형식으로 처리합니다.
						Image_Item.sprite = m_sprite;


						Text_Name.text = objectInfo.Name;
					}
				}
				break;
			case UnitType.Character:
				{
					CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(m_itemInfo.m_UnitID);
					if (characterInfo != null && characterInfo.CharacterID != 0)
					{
						Text_ItemCount.text = "x" + m_itemInfo.m_UnitCount.ToString();
						// Character icons are found by id alone: id 12 loads "Icon_12".
						string ResourcePath = "Icon_" + characterInfo.CharacterID.ToString();
						Image_Item.sprite = Single.Resource.GetSprite(ResourcePath);
						Text_Name.text = Single.Table.GetString(characterInfo.NameIndex);
					}
				}
				break;

			case Cook2.UnitType.Exp:
				{
					Text_ItemCount.text = "x" + m_itemInfo.m_UnitCount.ToString();
					Image_Item.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_exp");
					// Exp has no table row, so its icon path and name are fixed.
					Text_Name.text = "EXP";
				}
				break;
			case Cook2.UnitType.ShopItem:
				{
					ShopItemInfo shopItemInfo = Single.Table.GetShopItemInfo(m_itemInfo.m_UnitID);
					if (shopItemInfo != null)
					{
						Text_ItemCount.text = "x" + m_itemInfo.m_UnitCount.ToString();
						Image_Item.sprite = Single.Resource.GetSprite(shopItemInfo.ResourcePath);
						Text_Name.text = Single.Table.GetString(shopItemInfo.NameIndex);
					}
				}
				break;
			case Cook2.UnitType.Recipe:
				{
					RecipeData recipeData = Single.Table.GetRecipeData((int)m_itemInfo.m_UnitID);
					if (recipeData != null && recipeData.id != 0)
					{
						Text_ItemCount.text = "x" + m_itemInfo.m_UnitCount.ToString();
						Image_Item.sprite = Single.Resource.GetSprite(recipeData.iconFile);
						Text_Name.text = recipeData.name;
					}
				}
				break;
			case Cook2.UnitType.Material:
				{
					MaterialData materialData = Single.Table.GetMaterialData((uint)m_itemInfo.m_UnitID);
					if (materialData.id != 0)
					{
						Text_ItemCount.text = "x" + m_itemInfo.m_UnitCount.ToString();
						Image_Item.sprite = Single.Resource.GetSprite(materialData.resourceName);
						Text_Name.text = Single.Table.GetString(materialData.nameStringID);
					}
				}
				break;
			case Cook2.UnitType.Tool:
				{
					ToolData toolData;
					toolData = Single.Table.GetToolData((uint)m_itemInfo.m_UnitID);
					if (toolData != null && toolData.id != 0)
					{
						Text_ItemCount.text = "x" + m_itemInfo.m_UnitCount.ToString();
						Image_Item.sprite = Single.Resource.GetSprite(toolData.resourceName);
						Text_Name.text = Single.Table.GetString(toolData.nameStringID);
					}
				}
				break;
		}

		// Runs after every case, so the name goes through StringUtility.CheckRecipeName with 10
		// even when the switch changed nothing.
		Text_Name.text = StringUtility.CheckRecipeName(Text_Name.text, 10);
	}

	public void SetLocalPos(Vector3 _localPos)
	{
		// Writes only when the position actually changes.
		if (!m_rectTransform.localPosition.Equals(_localPos))
		{
			m_rectTransform.localPosition = _localPos;
		}
	}

	public void SetItemInfoList(PackageGroupInfo _info)
	{
		m_itemInfo = _info;
		
		// A zero unit id marks an empty entry: the cell is deactivated and nothing is filled.
		if (m_itemInfo.m_UnitID == 0)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("RewardReferenceId zero");
			}
			this.gameObject.SetActive(false);
			return;
		}
		else
		{
			SetItemInfo(m_itemInfo);
		}

		SetVisible(true);
	}

	/// <summary>
	/// For floors, walls and every category from Matt to Book in enum order, loads the main
	/// skeleton and loops its "pause" animation. Within that range, doors and objects wider or
	/// taller than one cell stop there. A one-cell chair, found by category or by a "/Chair" path,
	/// also loads a second skeleton from the same path plus "_b", so ".../Chair01" pairs with
	/// ".../Chair01_b". Other one-cell objects have the second asset cleared.
	/// </summary>
	public void CreateSpineObject(ObjectInfo objectInfo)
	{
		// The main object is shown even when the category matches neither branch and no asset is
		// loaded.
		m_SkeletonGraphic.gameObject.SetActive(true);
		if (objectInfo.Category == ObjectCategory.Floor || objectInfo.Category == ObjectCategory.Wall)
		{
			m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
			if (m_SkeletonGraphic.skeletonDataAsset != null)
			{
				m_SkeletonGraphic.Initialize(true);
				m_SkeletonGraphic.AnimationState.SetAnimation(0, "pause", true);
			}
		}
		else if (objectInfo.Category >= ObjectCategory.Matt && objectInfo.Category <= ObjectCategory.Book)
		{
			m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
			if (m_SkeletonGraphic.skeletonDataAsset != null)
			{
				m_SkeletonGraphic.Initialize(true);
				m_SkeletonGraphic.AnimationState.SetAnimation(0, "pause", true);
				if (objectInfo.Category == ObjectCategory.Door)
					return;
				else if (objectInfo.GridSize.X > 1 && objectInfo.GridSize.Y > 1)
					return;
				else if (objectInfo.GridSize.X > 1 || objectInfo.GridSize.Y > 1)
					return;
				else if (objectInfo.Category == ObjectCategory.Chair)
				{
					m_SkeletonGraphic2.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject + "_b");
					if (m_SkeletonGraphic2.skeletonDataAsset != null)
					{
						// The second object is shown only when its "_b" asset was found.
						m_SkeletonGraphic2.gameObject.SetActive(true);
						m_SkeletonGraphic2.Initialize(true);
						m_SkeletonGraphic2.AnimationState.SetAnimation(0, "pause", true);
					}
					else
					{
						m_SkeletonGraphic2.gameObject.SetActive(false);
					}
				}
				else if(objectInfo.ResourcePathByObject.Contains("/Chair"))
				{
					m_SkeletonGraphic2.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject + "_b");
					if (m_SkeletonGraphic2.skeletonDataAsset != null)
					{
						m_SkeletonGraphic2.gameObject.SetActive(true);
						m_SkeletonGraphic2.Initialize(true);
						m_SkeletonGraphic2.AnimationState.SetAnimation(0, "pause", true);
					}
				}
				else
				{
					m_SkeletonGraphic2.skeletonDataAsset = null;
				}
			}
		}
	}
}
