/*
 * Shows one collection entry (a chef, recipe or synthesis item) with its icon, its rarity, and a
 * grey look when the entry is not owned, and reports selection as a SELECTED event. SetContent
 * stores the data and picks the fill method by CollectionType. A press scales the button down,
 * plays a sound and starts a coroutine that fires SELECTED after half a second of holding.
 * Releasing earlier fires SELECTED on release instead, and leaving the button cancels both.
 * IsPointerDown and m_isValid are shared by the handlers and the coroutine, and whichever path
 * fires first clears the flags the other one needs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Cook2.Town;
using Cook2;
using Cook2Network;

public class CollectionPanelItemButton : BaseUIButton
{
	/// <summary>
	/// Hold time in seconds after which a press counts as a selection without waiting for the
	/// release.
	/// </summary>
	private const float TIME_LIMIT_STATIONARY = 0.5f;	

	public Image ItemImage;
	public Image RareImage;
	public Text RareText;
	public Image ProtectImage;
	public Text ChefName;

	private System.IDisposable SubScription;
   	private RectTransform m_RectTransform;

	// 누른 시간
	private float TimePressStarted;
	private bool IsPointerDown;
	/// <summary>
	/// Hold time accumulated in fixed-step seconds; it is reset on each press and after a hold
	/// selection.
	/// </summary>
	private float StationaryTime;

	public CollectionData CollectionData { get; set; }

	private RectTransform RectTransform
	{
		get
		{
			if ( null == m_RectTransform )
			{
				m_RectTransform = gameObject.GetComponent<RectTransform>();
			}
			return m_RectTransform;
		}
	}

	public override void Awake()
	{
		base.Awake();
	}
	
	// 버튼을 누를 때
	public override void OnPointerDown ( UnityEngine.EventSystems.PointerEventData eventData )
	{
		// Ignores presses while the button is disabled or while a press is already being tracked,
		// so a second touch cannot start another hold coroutine.
		if (!IsEnable())
			return;

		if ( IsPointerDown )
			return;

		base.OnPointerDown(eventData);
		TimePressStarted = Time.time;
		
		IsPointerDown = true;

        LeanTween.scale(this.gameObject, Cook2.Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);

        PlaySound();

		StationaryTime = 0;
		StartCoroutine(ProcessStationary());
	}
	
	private IEnumerator ProcessStationary()
	{
		if (IsEnable())
		{
			// Counts fixed steps until the limit is reached, and stops early when the press is
			// released, exited or invalidated. For example, with a 0.02 second fixed step,
			// reaching 0.5 takes 25 steps.
			while (StationaryTime < TIME_LIMIT_STATIONARY)
			{
				if ( m_isValid == false || IsPointerDown == false ) break;
				
				yield return new WaitForFixedUpdate();
				StationaryTime += UnityEngine.Time.fixedDeltaTime;
			}
			
			// Only a hold that reached the limit selects. After an early break, selection is left
			// to OnPointerUp.
			if ( TIME_LIMIT_STATIONARY <= StationaryTime )
			{
				DispatchEvent( new BaseEvent (BaseEvent.SELECTED, this.gameObject ) );
				StationaryTime	= 0;
				IsPointerDown	= false;
				m_isValid		= false;
			}
		}

		yield return null;
	}
	
	public override void OnPointerExit ( UnityEngine.EventSystems.PointerEventData eventData )
	{
		// Dragging off the button cancels both the pending hold and the release selection, and
		// restores the normal scale.
		IsPointerDown	= false;
		m_isValid		= false;
        LeanTween.scale(this.gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }
	
	// 버튼을 떼었을 때
	public override void OnPointerUp ( UnityEngine.EventSystems.PointerEventData eventData )
	{
		IsPointerDown = false;

		if ( m_isValid  == true )
		{
			m_isValid = false;
			DispatchEvent( new BaseEvent (BaseEvent.SELECTED, this.gameObject ) );
		}

        LeanTween.scale(this.gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }
	
	// 컬렉션 로드
	public void SetContent (CollectionData data)
	{
		this.CollectionData = data;
		// Every type other than Chef and Recipe is filled as a synthesis entry.
		switch (this.CollectionData.Type)
		{
			case CollectionType.Chef:
				SetChefContent();	
				break;
			case CollectionType.Recipe:
				SetRecipeContent();
				break;
			default:
				SetSynthesisContent();
				break;
		}
	}

	// 쉐프
	private void SetChefContent ()
	{
		if ( this.CollectionData.Equals (null) ) { return; }

		UGUIExpansion.SetVisible ( ItemImage, true );
		UGUIExpansion.SetVisible ( RareImage, false );
		UGUIExpansion.SetVisible ( RareText, false );
		UGUIExpansion.SetVisible ( ChefName, true );
		
		CCharacterInfo character = Single.Table.GetCharacterInfo ( (uint)this.CollectionData.Id );
		
		if ( character == null )
		{
			UGUIExpansion.SetVisible ( ItemImage, false );
			if (SelectServerSetting.m_ShowLog) Debug.LogError ( "Not Found CharacterData" );
			
			return;
		}

		// Builds the icon name from the character's resource file name: the part from the first
		// underscore onward, prefixed with Icon. For example, Char_A.png gives _A and then Icon_A.
		// The file name must contain an underscore, because IndexOf returns -1 otherwise and
		// Substring throws.
		string str = System.IO.Path.GetFileNameWithoutExtension ( character.ResourcePath );
		str = str.Substring ( str.IndexOf ( "_" ) );
		
		StringBuilder fileName = new StringBuilder();
		fileName.Append ( "Icon" );
		fileName.Append ( str );
		
		ItemImage.sprite = Single.Resource.GetSprite( fileName.ToString() );
		
		if ( ItemImage.sprite == null )
		{
			UGUIExpansion.SetVisible ( ItemImage, false );
			if (SelectServerSetting.m_ShowLog) Debug.LogError ( new System.Exception ( "[CollectionPanelItemButton - SetChefContent] Resource Is Null!!" ) );
			return;
		}
		// Chef icons are drawn at 70% scale. The recipe and synthesis branches set the scale back
		// to one, so a button switched from chef content to other content does not keep the
		// smaller icon.
		ItemImage.transform.localScale = Vector2.one*0.7f;
		
		ChefName.text = Single.Table.GetString ( character.NameIndex );
		
		// Retention false means the entry is not owned, so the lock image shows and the icon is
		// greyed. Owned entries use the default material.
		UGUIExpansion.SetVisible ( ProtectImage, !this.CollectionData.Retention );
		
		if ( this.CollectionData.Retention == false )
		{
			ItemImage.material = Constants.GRAY_SHADER_MATERIAL;
		}
		else
		{
			ItemImage.material = Constants.DEFAULT_SHADER_MATERIAL;
		}
	}
	
	// 레시피
	private void SetRecipeContent ()
	{
		if ( this.CollectionData.Equals (null) ) { return; }

		UGUIExpansion.SetVisible ( ItemImage, true );
		UGUIExpansion.SetVisible ( RareImage, true );
		UGUIExpansion.SetVisible ( RareText, true );
		UGUIExpansion.SetVisible ( ChefName, false );
		
		RecipeData recipeData = Single.Table.GetRecipeData ( (int)this.CollectionData.Id );
		
		if ( recipeData.Equals ( null ) )
		{
			UGUIExpansion.SetVisible ( ItemImage, false );
			if (SelectServerSetting.m_ShowLog) Debug.LogError ( "Not Found RecipeData" );
			
			return;
		}
		
		RareText.text = recipeData.rareStar.ToString();
		
		ItemImage.sprite = Single.Resource.GetSprite( recipeData.iconFile);
		
		if ( ItemImage.sprite == null )
		{
			UGUIExpansion.SetVisible ( ItemImage, false );
			if (SelectServerSetting.m_ShowLog) Debug.LogError ( "Not Found Recipe Resource" );
			
			return;
		}
		ItemImage.transform.localScale = Vector2.one;
		
		// As for chefs, an unowned recipe shows the lock image, and here the rarity badge is
		// greyed along with the icon.
		UGUIExpansion.SetVisible ( ProtectImage, !this.CollectionData.Retention );
		
		if ( this.CollectionData.Retention == false )
		{
			ItemImage.material = Constants.GRAY_SHADER_MATERIAL;
			RareImage.material = Constants.GRAY_SHADER_MATERIAL;
		}
		else
		{
			ItemImage.material = Constants.DEFAULT_SHADER_MATERIAL;
			RareImage.material = Constants.DEFAULT_SHADER_MATERIAL;
		}
	}
	
	// 합성
	private void SetSynthesisContent()
	{
		// Fills the button the same way as a recipe entry, from the recipe table and keyed by the
		// same Id.
		if ( this.CollectionData.Equals (null) ) { return; }

		UGUIExpansion.SetVisible ( ItemImage, true );
		UGUIExpansion.SetVisible ( RareImage, true );
		UGUIExpansion.SetVisible ( RareText, true );
		UGUIExpansion.SetVisible ( ChefName, false );
		
		RecipeData recipeData = Single.Table.GetRecipeData ( (int)this.CollectionData.Id );
		
		if ( recipeData.Equals ( null ) )
		{
			UGUIExpansion.SetVisible ( ItemImage, false );
			if (SelectServerSetting.m_ShowLog) Debug.LogError ( "Not Found RecipeData" );
			
			return;
		}
		
		RareText.text = recipeData.rareStar.ToString();
		
		ItemImage.sprite = Single.Resource.GetSprite( recipeData.iconFile);
		
		if ( ItemImage.sprite == null )
		{
			UGUIExpansion.SetVisible ( ItemImage, false );
			if (SelectServerSetting.m_ShowLog) Debug.LogError ( "Not Found Recipe Resource" );
			
			return;
		}
		ItemImage.transform.localScale = Vector2.one;
		
		UGUIExpansion.SetVisible ( ProtectImage, !this.CollectionData.Retention );
		
		if ( this.CollectionData.Retention == false )
		{
			ItemImage.material = Constants.GRAY_SHADER_MATERIAL;
			RareImage.material = Constants.GRAY_SHADER_MATERIAL;
		}
		else
		{
			ItemImage.material = Constants.DEFAULT_SHADER_MATERIAL;
			RareImage.material = Constants.DEFAULT_SHADER_MATERIAL;
		}
	}
}
