/*
 * Shows one reward entry in a challenge reward confirmation list: a count, a name, and either an
 * icon sprite or, for characters, a Spine skeleton. SetItemInfoList or SetItemInfo stores a
 * ChanceGroupInfo, then initializeButton fills the widgets by switching on its unit type and
 * looking up table data and resources through Single. Awake must run before OnDisable, because it
 * caches the two SkeletonGraphic references that OnDisable clears. Releasing the pointer after a
 * press the base class marked valid dispatches a SELECTED event carrying this game object.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using GameProtocol;
using System.Text;

public class ChallengeRewardConfirmItemButton : BaseUIButton
{
	public Text Text_ItemCount;
	public Text Text_Name;
	public Image Image_Item;
	
	public SpineUI SpineUI_UI;
	public SpineUI SpineUI_UI2;

	SkeletonGraphic m_SkeletonGraphic;
	SkeletonGraphic m_SkeletonGraphic2;
	
	RectTransform rectTransform;
	
	/// <summary>
	/// Starts as an empty info, so GetItemInfo returns an object even before any set call.
	/// </summary>
	ChanceGroupInfo m_itemInfo = new ChanceGroupInfo();
	
	/// <summary>
	/// Looks up the RectTransform on first use and reuses the cached component afterwards.
	/// </summary>
	private RectTransform m_rectTransform
	{
		get
		{
			if ( null == rectTransform )
			{
				rectTransform = gameObject.GetComponent<RectTransform>();
			}
			return rectTransform;
		}
	}
	
	public override void Awake()
	{
		base.Awake();
		
		m_SkeletonGraphic = SpineUI_UI.GetSkeletonGraphic ();
		m_SkeletonGraphic2 = SpineUI_UI2.GetSkeletonGraphic ();

		SpineUI_UI.gameObject.SetActive(false);				
		SpineUI_UI2.gameObject.SetActive(false);				

		// The default reward effect skeleton is loaded only when no data asset is already
		// assigned. Raycasts are turned off so the effect does not take touches meant for the
		// button.
		if (SpineUI_UI.graphic.skeletonDataAsset == null)
		{
			SpineUI_UI.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_reward"), 0.01f);
			SpineUI_UI.graphic.raycastTarget = false;
		}

	}
	
	public void SetItemInfo( ChanceGroupInfo _itemInfo )
	{
		m_itemInfo		= _itemInfo;
		
		initializeButton();
	}
	
	public ChanceGroupInfo GetItemInfo()
	{
		return m_itemInfo;
	}
	
	public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData _eventData )
	{
		base.OnPointerDown (_eventData);
	}
	
	public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData _eventData )
	{
		if ( m_isTouchDown ) { m_isTouchDown = false; }
		// Clearing m_isValid before dispatching means one valid press yields at most one SELECTED
		// event.
		if ( m_isValid )
		{
			m_isValid = false;
			DispatchEvent( new BaseEvent (BaseEvent.SELECTED, this.gameObject ) );
		}
	}
	
	public Vector3 GetLocalPos()
	{
		return m_rectTransform.localPosition;
	}
	
	public Vector2 GetSize()
	{
		return m_rectTransform.sizeDelta;
	}

	/// <summary>
	/// Drops the sprite and both skeleton data assets so the entry starts empty when shown again.
	/// Tracks are cleared only when an animation state exists.
	/// </summary>
	void OnDisable()
	{
		Image_Item.sprite = null;
		
		if ( m_SkeletonGraphic.skeletonDataAsset != null )
		{
			m_SkeletonGraphic.skeletonDataAsset	= null;
			if ( m_SkeletonGraphic.AnimationState != null )
				m_SkeletonGraphic.AnimationState.ClearTracks();
		}
		if ( m_SkeletonGraphic2.skeletonDataAsset != null )
		{
			m_SkeletonGraphic2.skeletonDataAsset = null;
			if ( m_SkeletonGraphic2.AnimationState != null )
				m_SkeletonGraphic2.AnimationState.ClearTracks();
		}
	}
	
	void initializeButton ()
	{
		// Every refill first hides both Spine objects and shows the icon, so an entry reused after
		// a Character reward goes back to icon mode. Unit types with no case keep the previous
		// texts and sprite.
		SpineUI_UI.gameObject.SetActive(false);				
		SpineUI_UI2.gameObject.SetActive(false);				
		Image_Item.gameObject.SetActive(true);

		switch ((Cook2.UnitType)m_itemInfo.Type)
		{
		case Cook2.UnitType.CookObject:
		{
			ObjectInfo itemInfo = Single.Table.GetObjectInfo ( m_itemInfo.UnitID );
			
			Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite ( itemInfo.ResourcePathByUI );
			Text_Name.text = itemInfo.Name;
		}
			break;
		case Cook2.UnitType.Exp:
		{
			Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite ( "UI/Icon/Item/Icon_exp" );
			Text_Name.text = "EXP";
		}
			break;
		case Cook2.UnitType.ShopItem:
		{
			ShopItemInfo itemShopInfo = Single.Table.GetShopItemInfo ( m_itemInfo.UnitID );

			Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite ( itemShopInfo.ResourcePath );
			Text_Name.text = Single.Table.GetString ( itemShopInfo.NameIndex );
		}
			break;
		case Cook2.UnitType.Recipe:
		{
			RecipeData recipeData = Single.Table.GetRecipeData ( (int)(m_itemInfo.UnitID) );
			
			Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite ( recipeData.iconFile );
			Text_Name.text = recipeData.name;
		}
			break;

		case Cook2.UnitType.Character:
		{
			// Characters replace the icon with the skeleton. If the character lookup returns null,
			// the break leaves the icon and both Spine objects hidden and the old texts in place.
			Image_Item.gameObject.SetActive(false);				
			CCharacterInfo charInfo = Single.Table.GetCharacterInfo ( m_itemInfo.UnitID );
			if ( charInfo == null ) break;
			
			StringBuilder str = new StringBuilder ();
			str.Append ( charInfo.ResourcePath );
			
			SkeletonDataAsset skelletonData = Single.Resource.GetSkeleton ( str.ToString () );

			
			SpineUI_UI.graphic.Clear ();
			SpineUI_UI.graphic.skeletonDataAsset = skelletonData;
			SpineUI_UI.gameObject.SetActive(true);				
			SpineUI_UI.transform.localPosition = new Vector3(0, -30, 0);
			SpineUI_UI.graphic.rectTransform.localScale = new Vector3(0.005f, 0.005f, 1);
			// The count always reads "x1" for characters, whatever Count holds.
			Text_ItemCount.text = "x" + 1;
			Text_Name.text = Single.Table.GetString ( charInfo.NameIndex );
			Spine.Animation animation = skelletonData.GetAnimationStateData().SkeletonData.FindAnimation ( "fl_idle" );
			// Without an "fl_idle" animation, the skeleton stays visible but nothing is set
			// playing. Otherwise the graphic is cleared, reassigned and initialized again before
			// track 0 loops that animation.
			if ( animation == null ) break;
			
			SpineUI_UI.graphic.Clear ();
			SpineUI_UI.graphic.skeletonDataAsset = skelletonData;
			SpineUI_UI.graphic.Initialize ( true );
			SpineUI_UI.graphic.AnimationState.SetAnimation ( 0, animation, true );


		}
			break;
		case Cook2.UnitType.Tool:
		{
			Cook2.Town.ToolModel tool = Single.User.GetToolItem( (uint)m_itemInfo.UnitID );
			ToolData toolData = Single.Table.GetToolData( (uint)m_itemInfo.UnitID );			
			Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite( toolData.resourceName );
			Text_Name.text = Single.Table.GetString ( toolData.nameStringID );
		}
			break;
		case Cook2.UnitType.Material:
		{
			Cook2.Town.MaterialModel material = Single.User.m_pStorage.GetMaterial ( (uint)m_itemInfo.UnitID );
			MaterialData materialData = Single.Table.GetMaterialData( (int)m_itemInfo.UnitID );			
			Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
			Image_Item.sprite = Single.Resource.GetSprite( materialData.resourceName );
			Text_Name.text = Single.Table.GetString ( materialData.nameStringID );
		}
			break;
		}
		
		// Runs after every case, including unmatched types and a null character, passing 10 to
		// StringUtility.CheckRecipeName with the current name.
		Text_Name.text = StringUtility.CheckRecipeName(Text_Name.text, 10);
	}
	
	public void SetLocalPos( Vector3 _localPos )
	{
		// Writes the position only when it differs from the current one.
		if ( m_rectTransform.localPosition.Equals ( _localPos ) == false )
		{
			m_rectTransform.localPosition = _localPos;
		}
	}
	
	public void SetItemInfoList ( ChanceGroupInfo _info )
	{
		m_itemInfo	= _info;
		
		// A UnitID of 0 hides the whole entry and skips both filling and SetVisible. Any other id
		// fills the widgets and then makes the entry visible.
		if ( m_itemInfo.UnitID == 0 )
		{
			if (SelectServerSetting.m_ShowLog) Debug.Log ( "RewardReferenceId zero" );
			gameObject.SetActive ( false );
			return;
		}
		
		SetItemInfo( m_itemInfo );
		
		SetVisible ( true );
	}
}
