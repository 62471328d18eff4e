/*
 * Shows one stored recipe as a list cell and turns pointer input into tap, toggle and long-press
 * events. OnPointerDown records the press time and starts CoroutineUpdate, which polls each frame
 * and calls OnPointerLongPress once the hold passes one second. OnPointerUp, OnPointerExit and
 * OnPointerLongPress share the press flags, and each one stops the coroutine and scales the cell
 * back. SetContent fills every view from a CUserRecipeInfo, and SetActiveToggle decides whether a
 * short tap dispatches "selected" or "toggle".
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using Cook2;

public class RecipeStorageItemButton : BaseUIButton
{	
	/// <summary>
	/// String table id read through Single.Table.GetString to start the level label in SetContent.
	/// </summary>
	const uint	LV_TEXT_MESSAGE					= 1010018;		//LV

	public Image[]			Background;
	public Image[]			RareStar;
	public Text				Name;
	public Image			Master;
	public Image			ProtectLock;
	public Image			LevelBackground;
	public Text				Level;
	public Image			MaxLevelBackground;
	public Text				MaxLevel;
	public Text				BodyCost;
	public UGUIProgressBar	Exp;
	public ToggleButton		Select;
	public Image			Recipe;
	public Image			BlindImage;

	private RectTransform	m_RectTransform	= null;

	public CUserRecipeInfo ContentData
	{
		get; set;
	}

	RectTransform RectTransform
	{
		get
		{
			if (null == m_RectTransform)
			{
				m_RectTransform = this.gameObject.GetComponent<RectTransform>();
			}
			return m_RectTransform;
		}
	}

	public Vector3 Position
	{
		get { return RectTransform.localPosition; }
		set { RectTransform.localPosition = value; }
	}

	public Vector2 Size
	{
		get { return RectTransform.sizeDelta; }
	}

	#region BaseUIButton Implementation

	public override void Awake()
	{
		base.Awake();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	/// <summary>
	/// Press state shared by the pointer handlers and CoroutineUpdate; ToggleMode is set only by
	/// SetActiveToggle.
	/// </summary>
	bool		ToggleMode;
	float		TimePressStarted;
	bool		IsPointerDown;
	bool		LongPressTriggered;
	Coroutine	m_LongPressCoroutine;

	public override void OnPointerDown(PointerEventData eventData)
	{
		if (!IsEnable())
		{
			return;
		}

		// A second down while a press is still tracked is ignored, so the first press keeps its
		// start time and coroutine.
		if(IsPointerDown)
		{
			return;
		}

		TimePressStarted = Time.time;
		IsPointerDown = true;
		LongPressTriggered = false;

		DispatchEvent(new ButtonEvent("button down", gameObject));

		//to long press
		m_LongPressCoroutine = StartCoroutine(CoroutineUpdate());
		LeanTween.scale(gameObject, Cook2.Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
		PlaySound();

		return;
	}

	public override void OnPointerExit(PointerEventData eventData)
	{
		// Clearing IsPointerDown here means a later OnPointerUp counts as neither a tap nor a
		// toggle.
		IsPointerDown = false;
		LongPressTriggered = false;

		DispatchEvent(new ButtonEvent("button exit", gameObject));

		//to long press
		if (m_LongPressCoroutine != null)
		{
			StopCoroutine(m_LongPressCoroutine);
			m_LongPressCoroutine = null;
		}
		LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);

		return;
	}

	public override void OnPointerUp(PointerEventData eventData)
	{
		DispatchEvent(new ButtonEvent("button up", gameObject));

		// A tap needs the press to be still tracked and held under one second. A release at 0.4 s
		// dispatches, but after OnPointerExit or a long press IsPointerDown is already false and
		// only "button up" is sent.
		if (IsPointerDown && Time.time - TimePressStarted < 1f)
		{
			if(!ToggleMode)
			{
				// Hides the hold indicator that the coroutine may have shown after 0.1 s.
				Single.UIGlobal.ShowLongPressSpineUI(false, transform.position);
				DispatchEvent(new BaseEvent("selected", gameObject));
			}
			else
			{
				DispatchEvent(new BaseEvent("toggle", gameObject));
			}
		}

		IsPointerDown = false;
		LongPressTriggered = false;

		//to long press
		if (m_LongPressCoroutine != null)
		{
			StopCoroutine(m_LongPressCoroutine);
			m_LongPressCoroutine = null;
		}
		LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);

		return;
	}

	public void OnPointerLongPress()
	{
		//to short press MUST return
		IsPointerDown = false;
		// Resetting the flags and the start time keeps the following OnPointerUp from also
		// dispatching a tap.
		LongPressTriggered = false;
		TimePressStarted = 0.0f;

		DispatchEvent(new ButtonEvent("button up", gameObject));
		DispatchEvent(new ButtonEvent("longpress", gameObject));

		//to long press
		if (m_LongPressCoroutine != null)
		{
			StopCoroutine(m_LongPressCoroutine);
			m_LongPressCoroutine = null;
		}
		LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
	}

	/// <summary>
	/// Runs every frame until a pointer handler stops it. After 0.1 s of holding it shows the
	/// indicator on each frame, and beyond 1 s it hides the indicator and fires the long press
	/// once, because OnPointerLongPress clears IsPointerDown.
	/// </summary>
	IEnumerator CoroutineUpdate()
	{
		while (true)
		{
			if (IsPointerDown && !LongPressTriggered)
			{
				if (Time.time - TimePressStarted > 0.1f)
				{
					Single.UIGlobal.ShowLongPressSpineUI(true, transform.position);
				}

				if (Time.time - TimePressStarted > 1f)
				{
					Single.UIGlobal.ShowLongPressSpineUI(false, transform.position);
					//long press
					LongPressTriggered = true;
					OnPointerLongPress();
				}
			}

			yield return null;
		}
	}

	#endregion
	/// <summary>
	/// The toggle argument sets both the selection toggle and the blind overlay.
	/// </summary>
	public void SetContent(CUserRecipeInfo recipeControl, bool toggle)
	{
		ContentData = recipeControl;

		SetBackground();

		// Stars up to the rarity are shown: rarity 3 turns on indices 0 to 2.
		for (int i = 0; i < RareStar.Length; ++i)
			RareStar[i].gameObject.SetActive(i < ContentData.GetRareStar());

		Name.text = StringUtility.CheckRecipeName(ContentData.GetName(), 10);
		
		// The label is the LV string, a dot, a line break and then the level number.
		StringBuilder strbuilder = new StringBuilder();

		strbuilder.Append(Single.Table.GetString(LV_TEXT_MESSAGE));
        strbuilder.Append(".\n");
		strbuilder.Append(ContentData.m_iLevel.ToString());

		// At or above the max level, the label goes on the max-level badge instead of the normal
		// one.
		if(recipeControl.m_iLevel >= recipeControl.m_iMaxLevel)
		{
			LevelBackground.SetVisible(false);
			MaxLevelBackground.SetVisible(true);
			MaxLevel.text = strbuilder.ToString();
		}
		else
		{
			LevelBackground.SetVisible(true);
			MaxLevelBackground.SetVisible(false);
			Level.text = strbuilder.ToString();
		}

		if(recipeControl.GetRecipeType() != RecipeUseType.Food)
		{
			LevelBackground.SetVisible(false);
			MaxLevelBackground.SetVisible(false);
		}

		BodyCost.text = ContentData.GetVitalPoint().ToString();
		ProtectLock.enabled = ContentData.m_bIsProtection == true ? true : false;
		Master.SetVisible(ContentData.IsMaster());
		// The bar maximum is read from the exp table row for the current level, indexed by rarity
		// minus one, so a 3-star recipe uses exp[2].
		Exp.maxValue = (float)Single.Table.GetRecipeExpInfo(ContentData.m_iLevel).exp[ContentData.GetRareStar() - 1];
        Exp.value = (float)ContentData.m_iExp;

        Recipe.sprite = ContentData.GetRecipeSprite();

		// Returning here skips the toggle and blind setup, which stay as they were.
		if (Recipe.sprite == null)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogError("Recipe Storage - Not Found Recipe Sprite!!!!");
			}
			return;
		}

		Select.SetToggleOn(toggle);
		BlindImage.SetVisible(toggle);
	}
	
	/// <summary>
	/// Shows at most one background: the last entry for a purple card, otherwise the entry at
	/// rarity minus one.
	/// </summary>
	void SetBackground()
    {
        //Background Off
        for (int i = 0; i < Background.Length; ++i)
            Background[i].gameObject.SetActive(false);
        //Background On
        if (ContentData.GetPurpleCard())
            Background[Background.Length - 1].gameObject.SetActive(true);
        else
            for (int i = 0; i < Background.Length; ++i)
                Background[i].gameObject.SetActive(i == ContentData.GetRareStar() - 1);
    }

	/// <summary>
	/// Clears any selection and hides the blind overlay on every switch, then shows the toggle only
	/// in toggle mode.
	/// </summary>
	public void SetActiveToggle(bool active)
	{
		Select.SetToggleOn(false);
		Select.SetVisible(active);
		BlindImage.SetVisible(false);

		// 덱 선택이기 때문에 냉장고 기능 막기
		ToggleMode = active;
	}

	void OnDisable()
	{		
		Recipe.sprite = null;
	}
}
