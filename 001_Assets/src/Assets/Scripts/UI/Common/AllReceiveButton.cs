/*
 * A UI button that shows one reward (an icon or an animated Spine character, a count text and a
 * name) and sends a "selected" event when a valid press is released. initializeButton fills it
 * from an NClearCountReward by branching on its unit type and looking up table data and sprites
 * through the Single services. OnDisable clears the sprite and the skeleton asset so a reused
 * button does not keep the last reward's assets. Awake must run before OnDisable, because it
 * caches the SkeletonGraphic that OnDisable reads. Position and size go through a lazily cached
 * RectTransform.
 */
using UnityEngine;
using System;
using System.Text;
using UnityEngine.UI;


using Cook2.Town;
using GameProtocol;
using Cook2;

public class AllReceiveButton : BaseUIButton
{
		public Text Text_ItemCount;
		public Text Text_Name;
		public Image Image_Item;
		private RectTransform rectTransform;

		public SpineUI SpineUI_UI;
		private SkeletonGraphic m_SkeletonGraphic;
		/// <summary>
		/// Scales applied to the icon per reward type in initializeButton; CharacterScale instead
		/// scales the Spine graphic's RectTransform, and Premium ignores these fields and uses one.
		/// </summary>
		public float CobjectScale = 1f; 
		public float ShopItemScale = 0.8f; 
		public float RecipeScale = 1f;
		public float CharacterScale = 0.004f;
		public float MaterialScale = 1.0f;
		public float ToolScale = 1.0f;
		
		/// <summary>
		/// Looks up the RectTransform on first use and then reuses it for GetLocalPos, GetSize and
		/// SetLocalPos.
		/// </summary>
		private RectTransform m_rectTransform
		{
				get
				{ 
						if (null == rectTransform)
						{
			               rectTransform = gameObject.GetComponent<RectTransform>();
						}
					    return rectTransform;
				}
		}

		public override void Awake ()
		{
				base.Awake ();
				m_SkeletonGraphic = SpineUI_UI.GetSkeletonGraphic();
				// The Spine view starts hidden, and with raycastTarget off it cannot catch pointer
				// events meant for the button.
				SpineUI_UI.gameObject.SetActive(false);
				SpineUI_UI.graphic.raycastTarget = false;
		}
		
		public override void OnPointerDown (UnityEngine.EventSystems.PointerEventData _eventData)
		{
				base.OnPointerDown (_eventData);
		}
		
		/// <summary>
		/// The event is dispatched only while m_isValid is true, and the flag is cleared first, so
		/// one release sends at most one "selected" event.
		/// </summary>
		public override void OnPointerUp (UnityEngine.EventSystems.PointerEventData _eventData)
		{
				if (m_isTouchDown) {
						m_isTouchDown = false;
				}
				
				if (m_isValid) {
						m_isValid = false;
				
						DispatchEvent (new BaseEvent ("selected", this.gameObject));
				}
		}
		
		
		public Vector3 GetLocalPos ()
		{
				return m_rectTransform.localPosition;
		}

		public Vector2 GetSize()
		{
			return m_rectTransform.sizeDelta;
		}
		
		void OnDisable ()
		{
			Image_Item.sprite = null;
			// Animation tracks are cleared only when a skeleton asset was assigned.
			if(m_SkeletonGraphic.skeletonDataAsset != null)
			{
				m_SkeletonGraphic.skeletonDataAsset = null;
				if(m_SkeletonGraphic.AnimationState != null)
				{
					m_SkeletonGraphic.AnimationState.ClearTracks();
				}
			}
		}
		
		/// <summary>
		/// Resets to icon mode first, so a button that last showed a Character reward switches back
		/// to its image. A unit type missing from the switch keeps the previous sprite and count
		/// text.
		/// </summary>
		public void initializeButton(NClearCountReward _count)
		{
			Image_Item.gameObject.SetActive(true);
			SpineUI_UI.transform.localPosition = Vector3.zero;
			SpineUI_UI.gameObject.SetActive(false);

			switch((UnitType)_count.UnitType)
			{
			case UnitType.CookObject:
				ObjectInfo _cobjectInfo = Single.Table.GetObjectInfo(_count.ShopItemId);
				// A Count of 3 shows as "x3".
				Text_ItemCount.text = "x" + _count.Count;
				Image_Item.sprite = Single.Resource.GetSprite(_cobjectInfo.ResourcePathByUI);
				Image_Item.transform.localScale = new Vector3(CobjectScale, CobjectScale, 1.0f);
				Text_Name.text = _cobjectInfo.Name;
				break;
			case UnitType.Exp:
				
				Text_ItemCount.text = "x" + _count.Count;
				Image_Item.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_exp");
				Image_Item.transform.localScale = new Vector3(ShopItemScale, ShopItemScale, 1.0f);
				Text_Name.text = "EXP";
				break;
			case UnitType.ShopItem:
				ShopItemInfo _shopItemInfo = Single.Table.GetShopItemInfo(_count.ShopItemId);
				Text_ItemCount.text = "x" + _count.Count;
				Image_Item.sprite = Single.Resource.GetSprite(_shopItemInfo.ResourcePath);
				Image_Item.transform.localScale = new Vector3(ShopItemScale, ShopItemScale, 1.0f);
				Text_Name.text = Single.Table.GetString(_shopItemInfo.NameIndex);
				break;
			case UnitType.Recipe:
				RecipeData _recipeInfo = Single.Table.GetRecipeData((int)_count.ShopItemId);
				Text_ItemCount.text = "x" + _count.Count;
				Image_Item.sprite = Single.Resource.GetSprite(_recipeInfo.iconFile);
				Image_Item.transform.localScale = new Vector3(RecipeScale, RecipeScale, 1.0f);
				Text_Name.text = _recipeInfo.name;
				break;
			case UnitType.Character:
				Image_Item.gameObject.SetActive(false);

				CCharacterInfo _characterInfo = Single.Table.GetCharacterInfo(_count.ShopItemId);

				// With no table entry the Spine view stays hidden, and the texts keep whatever
				// they held before.
				if(_characterInfo == null)
					break;

				StringBuilder str = new StringBuilder();
				str.Append(_characterInfo.ResourcePath);
				SkeletonDataAsset _characterSource = Single.Resource.GetSkeleton(str.ToString());

				SpineUI_UI.graphic.Clear();

				SpineUI_UI.graphic.skeletonDataAsset = _characterSource;

				SpineUI_UI.gameObject.SetActive(true);
				// The character is shifted down 30 units and scaled by CharacterScale, because it
				// replaces the icon.
				SpineUI_UI.transform.localPosition = new Vector3(0, -30f, 0);
				SpineUI_UI.graphic.rectTransform.localScale = new Vector3(CharacterScale, CharacterScale, 1.0f);

				{
					// A character reward always shows "x1", whatever _count.Count holds.
					Text_ItemCount.text = "x" + 1;
					Text_Name.text = Single.Table.GetString(_characterInfo.NameIndex);
					Spine.Animation animationClip = _characterSource.GetAnimationStateData().SkeletonData.FindAnimation ("fl_idle");
					
					// Without an "fl_idle" animation the Spine view stays active with the asset
					// assigned, but it is not re-initialized or animated.
					if(animationClip == null)
						break;

					SpineUI_UI.graphic.Clear();
					SpineUI_UI.graphic.skeletonDataAsset = _characterSource;
					// Initialize(true) rebuilds the skeleton from the reassigned asset before the
					// idle loop is set on track 0.
					SpineUI_UI.graphic.Initialize(true);
					SpineUI_UI.graphic.AnimationState.SetAnimation(0, animationClip, loop:true);

					
				}
				break;
			case UnitType.Tool:
				ToolModel _toolInfo = Single.User.GetToolItem(_count.ShopItemId);
				ToolData _table_toolInfo = Single.Table.GetToolData(_count.ShopItemId);
				Text_ItemCount.text = "x" + _count.Count;
				Image_Item.sprite = Single.Resource.GetSprite(_table_toolInfo.resourceName);
				Image_Item.transform.localScale = new Vector3(ToolScale, ToolScale, 1.0f);
				Text_Name.text = Single.Table.GetString(_table_toolInfo.nameStringID);
				break;			
			case UnitType.Material:
				MaterialModel materialModel = Single.User.m_pStorage.GetMaterial(_count.ShopItemId);
				MaterialData _materialInfo = Single.Table.GetMaterialData(_count.ShopItemId);
				
				Text_ItemCount.text = "x" + _count.Count;
				Image_Item.sprite = Single.Resource.GetSprite(_materialInfo.resourceName);
				Image_Item.transform.localScale = new Vector3(MaterialScale, MaterialScale, 1.0f);
				Text_Name.text = Single.Table.GetString(_materialInfo.nameStringID);
				break;

			case UnitType.Premium:
				// The count is placed into a localized text template by ReplaceByParameter instead
				// of the "x" prefix used by other types.
				Text_ItemCount.text = StringUtility.ReplaceByParameter(Single.Table.GetString (9010053),new string[]{_count.Count.ToString()});
				Image_Item.sprite = Single.Resource.GetSprite ("Icon_premium");
				Image_Item.transform.localScale = Vector3.one;
				Text_Name.text = Single.Table.GetString (9070000);
				break;
			}

			// Runs after every branch, so every name, including one left over from an earlier
			// call, goes through CheckRecipeName with the argument 10.
			Text_Name.text = StringUtility.CheckRecipeName(Text_Name.text, 10);
		}
		
		
		public void SetLocalPos (Vector3 _localPos)
		{
				// Vector3.Equals compares exactly, so the position is written only when it
				// actually differs.
				if (!m_rectTransform.localPosition.Equals (_localPos)) {
						m_rectTransform.localPosition = _localPos;
				}
		}
		
}
