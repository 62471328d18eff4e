/*
 * Runs the action menu that pops up over a selected stove: it reads the food on that stove from
 * FoodStateManager, shows the buttons that fit its state (Cooking, Fresh or Dump) and turns button
 * presses into server requests. Open records the stove object id, places the menu, wires the five
 * buttons to onSelectedButtons and starts a once-per-second cost refresh; Close scales the menu to
 * zero, unwires the buttons and brings the stove effects back. While the menu is open, Update
 * watches for state changes and draws the cooking countdown. Every server action follows one path:
 * a public method opens the loading panel, a coroutine waits until the web layer has nothing
 * pending, registers a one-shot "common web complete" handler and sends. The handler parses the
 * reply and removes itself, then on success restores the saved layer mode and dispatches a
 * FoodEvent naming the food.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;
using UniLinq;
using System;
using System.Text;

public class CookDisposeMenu : BaseUIObject
{
	/// <summary>
	/// Starting value for AdjustYPosByZoomRatio; the rounded ratio overwrites it before it is read.
	/// </summary>
	private const float ADJUST_Y_POS = -124;
	/// <summary>
	/// Seconds in an hour and in a minute, used by Update to split the remaining cook time into
	/// hours, minutes and seconds.
	/// </summary>
	private const float HOUR_PER_SECOND = 3600;
	private const float MINUTE_PER_SECOND = 60;
	/// <summary>
	/// Base vertical offset in SetObjectPos; it is divided by the camera zoom ratio, so the menu
	/// sits closer to the object as the zoom ratio grows.
	/// </summary>
	private const float HEIGHT_VALOCITY = 10;
	public Image Image_TimeClockIcon;
	public BaseUIButton Button_QuickFinish;
	public BaseUIButton Button_Throw;
	public BaseUIButton Button_Dispose;
	public BaseUIButton Button_Boil;
	public BaseUIButton Button_Delivery;
	public Text Text_Time;
	public Text Text_BolingCost;
	public Text Text_QuickCost;
	public Image Image_Recipe;
	public Slider Slider_CookTime;
	
	/// <summary>
	/// True while the menu is shown. Update, IsIntersect, CheckQuickCost and Close all key off this
	/// flag.
	/// </summary>
	private bool m_isOpened = false;
	/// <summary>
	/// Object unique id of the stove whose food the menu acts on; every food lookup in this class
	/// goes through it.
	/// </summary>
	private ulong m_selectedObjectUniqueID = 0;
	/// <summary>
	/// Distribution object picked for the Dispose action; 0 means no free distribution was found
	/// next to the stove.
	/// </summary>
	private ulong m_distributeObjectUniqueID = 0;
	/// <summary>
	/// Food state last drawn by updateUIByState. Update compares it to the live state each frame to
	/// detect a change.
	/// </summary>
	private CFoodState m_prevFoodState;
	private Transform ptransform = null;
	/// <summary>
	/// Layer mode recorded before a request, so the completion handlers and SetLayerMode can
	/// restore it.
	/// </summary>
	private LayerModeType m_prevTouchMode;
	/// <summary>
	/// Maps a zoom ratio, rounded to one decimal place between 0.5 and 4.0, to the menu's local y
	/// position. Awake fills it.
	/// </summary>
	private Dictionary<float, float> adjustdic = new Dictionary<float, float>();
	/// <summary>
	/// Food unique id captured when a button is pressed; QuickCookByRuby, BoilFoodByRuby,
	/// RequestThrowFood and RequestDeliveryFood take no argument and act on this id.
	/// </summary>
	private ulong m_FoodUniqueId;
	private int m_SelectedRecipeID;
	/// <summary>
	/// Shared across instances: food unique id mapped to the end-time ticks returned by the
	/// quick-finish and heat-up replies. A later reply for the same food replaces the entry.
	/// </summary>
	public static Dictionary<ulong, long> FoodUpdateTickList = new Dictionary<ulong, long>();
	
	const uint STRING_INDEX_QUESTION_RESTORE_FOOD = 3030002;
	const uint STRING_INDEX_QUESTION_LACK_DISTRIBUTE = 3030001;
	public Text m_Text_QuickFinish;
	public Text m_Text_Throw;
	public Text m_Text_Dispose;
	public Text m_Text_Boil;
	public Text m_Text_Delivery;
	public GameObject m_FoodTip;
	public Text m_TextFoodTip;
	/// <summary>
	/// Recipe entry last updated by UpdateRecipeCookPoint; OpenSkillPanel uses its unique id to
	/// reopen the panel on that recipe.
	/// </summary>
	private CUserRecipeInfo m_TempRecipe;
	/// <summary>
	/// Expert level of the recipe's food category read before new expert experience is applied, so
	/// a level-up can be detected.
	/// </summary>
	private int PreviousSkillLevel;
	/// <summary>
	/// Selected layer object captured in Open when the stove id changes; it is the fallback when
	/// LayerManager no longer reports a selection by the time a reply arrives.
	/// </summary>
	private BaseObject m_SelectObject;
	/// <summary>
	/// Name of the FoodEvent dispatched by the completion handlers; each handler sets it just
	/// before the check that uses it.
	/// </summary>
	private string m_eventType = string.Empty;
	/// <summary>
	/// Ruby cost computed in QuickCookByRuby, kept so onCompleteImmediateCooking can report it to
	/// analytics.
	/// </summary>
	private int needRuby;
	
	/// <summary>
	/// Food unique id last sent to the delivery event. Dispose and Throw compare against it and, on
	/// a match, only remove the food locally instead of calling the server.
	/// </summary>
	public static ulong DeliveryUniqueID = 0;
	public bool bEventServe = false;
	
	/// <summary>
	/// While false, Close returns at once. QuickCookByRuby clears it for the length of its request;
	/// the failure reply and the next Open set it back to true.
	/// </summary>
	private bool m_AllowClose = true;
	public bool AllowClose
	{
		get
		{
			return m_AllowClose;
		}
		set
		{
			m_AllowClose = value;
		}
	}
	
	/// <summary>
	/// Caches the Transform component on first use, so later reads skip the component lookup.
	/// </summary>
	private Transform m_transform
	{
		get
		{
			if (null == this.ptransform)
			{
				this.ptransform = this.gameObject.GetComponent<Transform>();
			}
			
			return this.ptransform;
		}
	}
	
	/// <summary>
	/// Sets m_isOpened to true first so that the Close called from Start runs its full hide path.
	/// Then it fills the button labels from the string table and builds the zoom-to-position table.
	/// </summary>
	public override void Awake()
	{
		base.Awake();
		
		m_isOpened = true;
		m_selectedObjectUniqueID = 0;
		m_Text_QuickFinish.text = Single.Table.GetString(3030026);
		m_Text_Throw.text = Single.Table.GetString(3030025);
		m_Text_Dispose.text = Single.Table.GetString(3030024);
		m_Text_Boil.text = Single.Table.GetString(3030027);
		m_Text_Delivery.text = Single.Table.GetString(3030028);
		
		if (m_TextFoodTip != null)
		{
			// Breaks the tip text with InsertNewLine2 using 10 as its second argument.
			m_TextFoodTip.text = StringUtility.InsertNewLine2(Single.Table.GetString(3030036), 10);
		}
		
		adjustdic.Add(0.5f, -88);
		adjustdic.Add(0.6f, -107);
		adjustdic.Add(0.7f, -123);
		adjustdic.Add(0.8f, -127);
		adjustdic.Add(0.9f, -138);
		adjustdic.Add(1.0f, -139);
		adjustdic.Add(1.1f, -140);
		adjustdic.Add(1.2f, -142);
		adjustdic.Add(1.3f, -146);
		adjustdic.Add(1.4f, -150);
		adjustdic.Add(1.5f, -154);
		adjustdic.Add(1.6f, -157);
		adjustdic.Add(1.7f, -159);
		adjustdic.Add(1.8f, -161);
		adjustdic.Add(1.9f, -163);
		adjustdic.Add(2.0f, -165);
		adjustdic.Add(2.1f, -167);
		adjustdic.Add(2.2f, -169);
		adjustdic.Add(2.3f, -171);
		adjustdic.Add(2.4f, -173);
		adjustdic.Add(2.5f, -174);
		adjustdic.Add(2.6f, -175);
		adjustdic.Add(2.7f, -176);
		adjustdic.Add(2.8f, -176);
		adjustdic.Add(2.9f, -176);
		adjustdic.Add(3.0f, -177);
		adjustdic.Add(3.1f, -177);
		adjustdic.Add(3.2f, -177);
		adjustdic.Add(3.3f, -178);
		adjustdic.Add(3.4f, -178);
		adjustdic.Add(3.5f, -178);
		adjustdic.Add(3.6f, -178);
		adjustdic.Add(3.7f, -178);
		adjustdic.Add(3.8f, -178);
		adjustdic.Add(3.9f, -178);
		adjustdic.Add(4.0f, -178);
	}
	
	/// <summary>
	/// Hides the menu once on start-up. Because Awake marked the menu open, Close scales it to
	/// zero, disables the buttons and dispatches "close".
	/// </summary>
	public override void Start()
	{
		base.Start();
		
		Close();
	}

	public ulong GetFoodUniqueId()
    {
		return m_FoodUniqueId;
    }
	
	public void SetSelectedRecipeId(int id)
    {
		m_SelectedRecipeID = id;
    }

	
	bool m_EnableButtons = false;
	/// <summary>
	/// Re-enables button handling one second after a state change, so a tap landing while the
	/// buttons are being swapped is ignored by onSelectedButtons.
	/// </summary>
	IEnumerator CoSetEnableButtons(bool enableButtons)
	{
		yield return new WaitForSeconds(1.0f);
		m_EnableButtons = enableButtons;
	}
	
	/// <summary>
	/// Runs only while the menu is open. It redraws the buttons when the food's state changes and,
	/// during Cooking, updates the progress slider, the quick-finish cost and the countdown text
	/// every frame.
	/// </summary>
	private void Update()
	{
		if (m_isOpened == true)
		{
			CUserFoodInfo fi = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
			// On a state change, buttons are blocked first, the new state is drawn, and the
			// one-second re-enable coroutine runs on the shared Single.Coroutine runner.
			if (m_prevFoodState.Equals(fi.State) == false)
			{
				m_EnableButtons = false;
				m_prevFoodState = fi.State;
				
				updateUIByState(m_prevFoodState);
				
				Single.Coroutine.StartCoroutine(CoSetEnableButtons(true));
			}
			
			if (m_prevFoodState.Equals(CFoodState.Cooking))
			{
				RecipeData recipeinfo = Single.Table.GetRecipeData((int)fi.RecipeID);
				
				// Falls back to a default ObjectOptionInfo when nothing is selected; the value is
				// not read further in this method.
				BaseObject selectedStove = LayerManager.Instance.GetSelectedObject();
				ObjectOptionInfo optionInfo = new ObjectOptionInfo();
				if (selectedStove != null)
				{
					optionInfo = Single.Table.GetObjectOptionInfo(selectedStove.GetID());
				}
				
				float remaintime = fi.RemainTime;
				// Fraction of cook time still left: 30 seconds remaining of a 120-second recipe
				// gives 0.25.
				Slider_CookTime.value = (remaintime / recipeinfo.cookTime);

				Text_QuickCost.text = (((int)Single.Table.GetRecipeCompletionCost(fi.RemainTime)).ToString());
				
				// Splits the remaining time step by step. Example: 3725.7 gives hour 1, then 125.7
				// left gives min 2, then 5.7 left gives sec 5, and remainSec 0.7 is the fraction
				// of the current second.
				int hour = (HOUR_PER_SECOND <= remaintime) ? Mathf.FloorToInt(remaintime / HOUR_PER_SECOND) : 0;
				int min = (MINUTE_PER_SECOND <= (remaintime - (hour * HOUR_PER_SECOND))) ? Mathf.FloorToInt((remaintime - (hour * HOUR_PER_SECOND)) / MINUTE_PER_SECOND) : 0;
				int sec = (0 < (remaintime - (hour * HOUR_PER_SECOND) - (min * MINUTE_PER_SECOND))) ? Mathf.FloorToInt(remaintime - (hour * HOUR_PER_SECOND) - (min * MINUTE_PER_SECOND)) : 0;
				float remainSec = remaintime - (hour * HOUR_PER_SECOND) - (min * MINUTE_PER_SECOND) - sec;

				StringBuilder strTime = new StringBuilder();
				// When all parts are zero the string stays empty, so the clock text is cleared
				// once cooking ends.
				if (0 < hour || 0 < min || 0 < sec || 0f < remainSec)
				{
					if (0 < hour)
					{
						strTime.Append(string.Format("{0:00}", hour));
						
						// The colon is drawn fully transparent (alpha 00) during the first half of
						// each second and opaque black in the second half, so it blinks once per
						// second. With 0.7 left it is hidden.
						if (remainSec > 0.5f)
						{
							strTime.Append("<color=#00000000>");
							strTime.Append(":");
							strTime.Append("</color>");
						}
						else
						{
							strTime.Append("<color=#000000ff>");
							strTime.Append(":");
							strTime.Append("</color>");
						}
					}
					
					// Minutes and seconds are always shown; hours appear only when at least one
					// full hour remains, giving "02:05" or "01:02:05".
					strTime.Append(string.Format("{0:00}", min));

					if (remainSec > 0.5f)
					{
						strTime.Append("<color=#00000000>");
						strTime.Append(":");
						strTime.Append("</color>");
					}
					else
					{
						strTime.Append("<color=#000000ff>");
						strTime.Append(":");
						strTime.Append("</color>");
					}
					strTime.Append(string.Format("{0:00}", sec));
				}

				// Writes the text only when it changed, which avoids rebuilding the UI Text every
				// frame.
				if (Text_Time.text.Equals(strTime.ToString()) == false)
				{
					Text_Time.text = strTime.ToString();
				}
			}
		}
	}
	
	/// <summary>
	/// Applies the same enabled flag to the menu and to all five buttons, whether or not they are
	/// currently active.
	/// </summary>
	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		
		Button_QuickFinish.SetEnable(_enable);
		Button_Throw.SetEnable(_enable);
		Button_Dispose.SetEnable(_enable);
		Button_Boil.SetEnable(_enable);
		Button_Delivery.SetEnable(_enable);
	}
	
	/// <summary>
	/// A touch counts only while the menu is open and only if it hits one of the five buttons. They
	/// are checked in the order Boil, Dispose, QuickFinish, Throw, Delivery, and checking stops at
	/// the first hit.
	/// </summary>
	public override bool IsIntersect(Vector2 _touchPosByCanvas)
	{
		bool isIntersect = m_isOpened;
		
		if (isIntersect == true)
		{
			isIntersect = Button_Boil.IsIntersect(_touchPosByCanvas);
			
			if (isIntersect.Equals(false))
			{
				isIntersect = Button_Dispose.IsIntersect(_touchPosByCanvas);
				
				if (isIntersect.Equals(false))
				{
					isIntersect = Button_QuickFinish.IsIntersect(_touchPosByCanvas);
			
					if (isIntersect.Equals(false))
					{
						isIntersect = Button_Throw.IsIntersect(_touchPosByCanvas);
				
						if (isIntersect.Equals(false))
						{
							isIntersect = Button_Delivery.IsIntersect(_touchPosByCanvas);
						}
					}
				}
			}
		}
		
		return isIntersect;
	}
	
	public ulong GetDistibutionObjectUniqueID()
	{
		return m_distributeObjectUniqueID;
	}
	
	public ulong GetSelectedObjectUniqueID()
	{
		return m_selectedObjectUniqueID;
	}
	/// <summary>
	/// Set to true when Dispose is pressed; this class never clears it.
	/// </summary>
	static public bool bClickButton_Dispose = false;
	
	/// <summary>
	/// Shows the menu for the stove with object id _uid. The selected layer object is captured only
	/// when the id differs from the last one, and AllowClose is forced back to true so a close
	/// blocked by an earlier quick-finish cannot stick.
	/// </summary>
	public void Open(ulong _uid)
	{
		m_EnableButtons = false;
		
		if (SelectServerSetting.m_ShowLog)
		Debug.Log("Open Dispose objectid = "+_uid);
		
		if (m_selectedObjectUniqueID.Equals(_uid) == false)
		{
			m_selectedObjectUniqueID = _uid;
			m_SelectObject = LayerManager.Instance.GetSelectedObject();
		}

		if (Single.UIRestaurant.IsOpenedCookMenu())
		{
			// Closes the main cook menu if it is open, so only this menu is up.
			Single.UIRestaurant.Indicator_MainUI.Menu_Main.Close(true);
		}
		
		if (AllowClose.Equals(false))
		{
			AllowClose = true;
		}
		
		CUserFoodInfo userFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
		// Records the current state before the first draw, so Update does not see a change and
		// redraw on its first frame.
		m_prevFoodState = userFoodInfo.State;
		
		m_isOpened = true;
		
		m_transform.localScale = new Vector3(1, 1, 1);
		
		// Stove effects are hidden while the menu is open; ShowEffect turns them back on after
		// Close.
		LayerManager.Instance.ShowEffects(ObjectCategory.Stove, false);
		
		float ratio = Single.Input.GetZoomScale();
		
		Vector3 yPos = m_transform.localPosition;
		// Places the menu vertically according to the current zoom; see AdjustYPosByZoomRatio.
		yPos.y = AdjustYPosByZoomRatio(ratio);
		
		m_transform.localPosition = yPos;
		
		m_Delivery = false;
		
		// Each Open registers the handler again and each Close removes it, so the wiring depends
		// on Open and Close alternating.
		Button_Dispose.AddEventListener("selected", new EventListener(onSelectedButtons));
		Button_QuickFinish.AddEventListener("selected", new EventListener(onSelectedButtons));
		Button_Throw.AddEventListener("selected", new EventListener(onSelectedButtons));
		Button_Boil.AddEventListener("selected", new EventListener(onSelectedButtons));
		Button_Delivery.AddEventListener("selected", new EventListener(onSelectedButtons));
		
		SetEnable(true);
		
		updateUIByState(m_prevFoodState);
		
		Single.User.SetSelectedRecipeID(userFoodInfo.RecipeID);
		
		DispatchEvent(new BaseEvent("opened", gameObject));

		// Starts a new one-second quick-cost refresh; it stops on its own once m_isOpened turns
		// false.
		StartCoroutine(CheckQuickCost());
		
		m_EnableButtons = true;
	}
	
	/// <summary>
	/// Restores the layer mode recorded at the last button press, hides the menu and unlocks input.
	/// </summary>
	public void SetLayerMode()
	{
		LayerManager.Instance.SetLayerMode(m_prevTouchMode);
		
		Close();
		
		InputManager.Instance.m_Locked = false;
	}
	/// <summary>
	/// Refreshes the ruby cost of finishing now once per second for as long as the menu stays open.
	/// Update also refreshes it every frame while cooking.
	/// </summary>
	IEnumerator CheckQuickCost()
	{
		WaitForSeconds delay = new WaitForSeconds(1);
		while(m_isOpened == true)
		{
			CUserFoodInfo userFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
			int quickcost = (int)Single.Table.GetRecipeCompletionCost(userFoodInfo.RemainTime);
			Text_QuickCost.text = quickcost.ToString();
			yield return delay;
		}
	}
	
	/// <summary>
	/// Rounds the zoom ratio to one decimal place through decimal, so the key matches the float
	/// literals in adjustdic exactly, then looks it up. Example: 1.23 rounds to 1.2, which gives
	/// -142. A rounded value with no entry is returned as it is.
	/// </summary>
	private float AdjustYPosByZoomRatio(float _ratio)
	{
		float yDelta = ADJUST_Y_POS;
		
		decimal dourate = (decimal)_ratio;
		
		// Math.Round on a decimal uses round-half-to-even, so 1.25 becomes 1.2 and 1.35 becomes
		// 1.4.
		yDelta = (float)System.Math.Round(dourate, 1);

		if (adjustdic.ContainsKey(yDelta) == true)
			return adjustdic[yDelta];
		
		return yDelta;
	}
	
	public bool IsOpened()
	{
		return m_isOpened;
	}
	
	/// <summary>
	/// Does nothing while AllowClose is false or when the menu is already closed. Otherwise it
	/// scales the menu to zero, disables and unwires the buttons, dispatches "close", and starts
	/// the delayed stove-effect restore.
	/// </summary>
	public void Close()
	{
		if (AllowClose == false)
		{
			return;
		}
		
		if (m_isOpened == true)
		{
			// Clears this Menu_Chef flag each time the menu closes.
			Single.UIRestaurant.Menu_Chef.IsStartGonroOrDistribution = false;
			
			m_isOpened = false;
			
			m_transform.localScale = new Vector3(0, 0, 1f);
			
			SetEnable(false);
			
			Button_Dispose.RemoveEventListener("selected", new EventListener(onSelectedButtons));
			Button_Boil.RemoveEventListener("selected", new EventListener(onSelectedButtons));
			Button_QuickFinish.RemoveEventListener("selected", new EventListener(onSelectedButtons));
			Button_Throw.RemoveEventListener("selected", new EventListener(onSelectedButtons));
			Button_Delivery.RemoveEventListener("selected", new EventListener(onSelectedButtons));
			
			// The one-shot onCheckClose listener is added just before dispatch, so it sees this
			// "close" event.
			AddEventListener("close", new EventListener(onCheckClose));
			
			DispatchEvent(new BaseEvent("close", gameObject));
			
			Single.Coroutine.StartCoroutine(ShowEffect());
		}
	}
	/// <summary>
	/// Runs on the shared coroutine runner, waits half a second and then turns the stove effects
	/// back on.
	/// </summary>
	IEnumerator ShowEffect()
	{
		yield return new WaitForSeconds(0.5f);
		LayerManager.Instance.ShowEffects(ObjectCategory.Stove, true);
	}
	
	/// <summary>
	/// Removes itself so it handles only one "close" event. It deactivates the menu's GameObject
	/// when IsOpened() is true and the layer mode is LayerWork.
	/// </summary>
	private void onCheckClose(BaseEvent _event)
	{
		RemoveEventListener("close", new EventListener(onCheckClose));
		
		if (IsOpened() && LayerManager.Instance.GetLayerMode().Equals(LayerModeType.LayerWork))
		{
			gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Moves the menu to the object's x position and to its y plus HEIGHT_VALOCITY divided by the
	/// zoom ratio; at a zoom ratio of 2 the offset is 5. The position is written only if it
	/// changed.
	/// </summary>
	public void SetObjectPos(Vector3 _objectPos)
	{
		Vector3 yPos = m_transform.localPosition;
		
		yPos.x = _objectPos.x;
		yPos.y = (_objectPos.y + HEIGHT_VALOCITY / CameraManager.Instance.GetZoomRatio());
		
		if (m_transform.localPosition.Equals(yPos) == false)
		{
			m_transform.localPosition = yPos;
		}
	}

	/// <summary>
	/// Sets which buttons are visible for the given state. The food tip is hidden first and shown
	/// again only for Fresh food when the player is below level 11. Any other state leaves the
	/// buttons as they were.
	/// </summary>
	private void updateUIByState(CFoodState _state)
	{
		m_FoodTip.SetActive(false);
		switch (_state)
		{
			// Cooking offers only quick-finish and throw, together with the clock icon and the
			// recipe image.
			case CFoodState.Cooking:
				
				CUserFoodInfo userFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
				RecipeData recipeinfo = Single.Table.GetRecipeData((int)userFoodInfo.RecipeID);

				Image_Recipe.sprite = Single.Resource.GetSprite(recipeinfo.iconFile);
				
				Button_QuickFinish.gameObject.SetActive(true);
				Button_Throw.gameObject.SetActive(true);
				Image_TimeClockIcon.gameObject.SetActive(true);
				
				Button_Boil.gameObject.SetActive(false);
				Button_Dispose.gameObject.SetActive(false);
				Button_Delivery.gameObject.SetActive(false);
				break;
				
			case CFoodState.Fresh:
				Button_QuickFinish.gameObject.SetActive(false);
				Button_Throw.gameObject.SetActive(true);
				Image_TimeClockIcon.gameObject.SetActive(false);
				
				Button_Boil.gameObject.SetActive(false);
				Button_Dispose.gameObject.SetActive(true);
				
				// Delivery is offered only while the server time lies within the user's delivery
				// start and end ticks, both ends included.
				DateTime start = new DateTime(Single.User.m_iDeliveryStartDateTicks);
				DateTime End = new DateTime(Single.User.m_iDeliveryEndDateTicks);
				
				if (start <= ServerTime.Now && End >= ServerTime.Now)
				{
					Button_Delivery.gameObject.SetActive(true);
				}
				else
				{
					Button_Delivery.gameObject.SetActive(false);
				}
				
				if (Single.User.Level < 11)
				{
					m_FoodTip.SetActive(true);
				}
				break;
				
			// Dump offers throw, boil and dispose, plus delivery inside the same delivery window.
			// The boil cost label reads 1, the same amount BoilFoodByRuby charges.
			case CFoodState.Dump:
				Button_QuickFinish.gameObject.SetActive(false);
				Button_Throw.gameObject.SetActive(true);
				Image_TimeClockIcon.gameObject.SetActive(false);
				
				Button_Boil.gameObject.SetActive(true);
				Button_Dispose.gameObject.SetActive(true);
				Button_Delivery.gameObject.SetActive(false);
				
				Text_BolingCost.text = 1.ToString();
				
				CUserFoodInfo userFoodInfo2 = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
				DateTime start2 = new DateTime(Single.User.m_iDeliveryStartDateTicks);
				DateTime End2 = new DateTime(Single.User.m_iDeliveryEndDateTicks);
				if (start2 <= ServerTime.Now && End2 >= ServerTime.Now)
				{
					Button_Delivery.gameObject.SetActive(true);
				}
				else
				{
					Button_Delivery.gameObject.SetActive(false);
				}
				break;
		}
	}

	/// <summary>
	/// Sends the throw request for m_FoodUniqueId, which the Throw button stored. The loading panel
	/// stays up until onCompleteThrowFood closes it.
	/// </summary>
	public void RequestThrowFood()
	{
		Single.UIGlobal.OpenLoadingPanel();
		
		StartCoroutine(CheckRequestThrowFood(m_FoodUniqueId));
	}
	
	/// <summary>
	/// Yields once per frame until the web layer has no pending sends, then registers the
	/// completion handler before sending, so the reply cannot arrive before anything is listening.
	/// </summary>
	private IEnumerator CheckRequestThrowFood(ulong _fooduniqueid)
	{
		while(Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", new EventListener(onCompleteThrowFood));
			
			Single.Web.RequestThrowFood(_fooduniqueid, Single.Web.GetProtocolSeq());
		}
	}
	
	/// <summary>
	/// Waits one frame, then removes the selected stove's food through the interior layer, passing
	/// m_Delivery, and resets m_Delivery afterwards.
	/// </summary>
	IEnumerator CheckDeleteFood()
	{
		if (SelectServerSetting.m_ShowLog)
			Debug.Log("CheckDeleteFood before" );
		
		yield return new WaitForEndOfFrame();

		CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
		if (LayerManager.Instance.getInteriorLayer().ThrowFoodByObjectUniqueID(foodInfo.ObjectUniqueID, m_Delivery) == true)
		{
			if (SelectServerSetting.m_ShowLog)
			Debug.Log("CheckDeleteFood after" );
		}
		
		m_Delivery = false;
	}
	
	/// <summary>
	/// Handles the throw reply. A null or failed result, or an empty body, closes the loading panel
	/// and unregisters the handler. On success it plays a sound, restores the layer mode,
	/// dispatches "food throw" with the food id and closes the menu.
	/// </summary>
	private void onCompleteThrowFood(BaseEvent _event)
	{
		string responseData = Single.Web.GetStringResultData(PROTODEF.ThrowFood);
		
		Res_ThrowFood response = Cook2Network.GameReceivePacket.ResponsePacketData<Res_ThrowFood>(responseData);
		if (response == null || response.Result != 0 || string.IsNullOrEmpty(responseData))
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteThrowFood));
			return;
		}
		
		if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
		{
			GAManager.Instance.LogScreen("Stove : Throw Food");
		}
		
		Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteThrowFood));
		
		m_eventType = "food throw";
		
		if (m_eventType.Equals(string.Empty) != true)
		{
			Single.Audio.PlayFX("ef_ui_09");

			Single.UIGlobal.CloseLoadingPanel();
			LayerManager.Instance.SetLayerMode(m_prevTouchMode);

			List<ulong> data = new List<ulong>();
			data.Add(response.FoodUniqueId);
			DispatchEvent(new FoodEvent(m_eventType, gameObject, data, 0, (uint)Single.User.GetSelectedRecipeID()));

			Close();
		}
	}

	/// <summary>
	/// Sends a delivery-event request. If CharacterManager finds a waiter with the delivery skill
	/// for this food, that waiter's id goes with skill id 100; otherwise both are 0.
	/// </summary>
	public void RequestDeliveryFood()
	{
		Single.UIGlobal.OpenLoadingPanel();

		ulong waiteruid = CharacterManager.Instance.SearchWaiterUseDeliverySkill(m_FoodUniqueId);
		int waiterskillid = 0;
		if (waiteruid != 0)
		{
			waiterskillid = 100;
		}
		StartCoroutine(CheckRequestDeliveryFood(m_FoodUniqueId, waiteruid, waiterskillid));
	}

	private IEnumerator CheckRequestDeliveryFood(ulong _fooduniqueid, ulong _waiterUniqueID = 0, Int32 _waiterSkillID = 0)
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", new EventListener(onCompleteDeliveryFood));

			Single.Web.RequestDeliveryEvent(Single.Web.GetProtocolSeq(), _fooduniqueid, _waiterUniqueID, _waiterSkillID);
		}
	}

	/// <summary>
	/// Handles the delivery reply. Failure mirrors the throw handler. On success it sends a waiter
	/// to the food and dispatches "food delivery", then closes the menu, sets m_Delivery, and
	/// applies the cook points, restaurant experience and level from the reply.
	/// </summary>
	private void onCompleteDeliveryFood(BaseEvent _event)
	{
		string responseData = Single.Web.GetStringResultData(PROTODEF.DeliveryEvent);
		Res_DeliveryEvent response = Cook2Network.GameReceivePacket.ResponsePacketData<Res_DeliveryEvent>(responseData);
		if (response == null || response.Result != 0 || string.IsNullOrEmpty(responseData))
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteDeliveryFood));
			return;
		}

		Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteDeliveryFood));

		m_eventType = "food delivery";

		if (m_eventType.Equals(string.Empty) != true)
		{
			Single.Audio.PlayFX("ef_ui_09");

			Single.UIGlobal.CloseLoadingPanel();
			LayerManager.Instance.SetLayerMode(m_prevTouchMode);

			CharacterManager.Instance.bCheckLeftImageOnGonro = true;

			CUserFoodInfo fi = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
			CharacterManager.Instance.SearchWaiterToDelivery(fi.FoodUniqueID);

			List<ulong> data = new List<ulong>();
			data.Add(response.FoodUniqueId);
			DispatchEvent(new FoodEvent(m_eventType, gameObject, data, 0, (uint)Single.User.GetSelectedRecipeID()));

			Close();

			m_Delivery = true;
			
			// Uses the stove captured in Open when LayerManager no longer has a selection, so the
			// cook-point effect still has an anchor.
			BaseObject go = LayerManager.Instance.GetSelectedObject();
			
			if (go == null)
				go = m_SelectObject;
			
			UpdateRecipeCookPoint(response.FoodUniqueId, response.ExpertExp, response.RecipeCookPoint, response.IsLevelUpExpert, go);
			Single.User.RestaurantExp = response.PlayerExp; // 레스토랑 경험치
			Single.User.Level = response.PlayerLevel; // 레스토랑 레벨
		}
	}
	/// <summary>
	/// Passed by CheckDeleteFood to the interior layer when removing food. Open resets it to false.
	/// </summary>
	bool m_Delivery = false;

	/// <summary>
	/// Shared handler for all five buttons. Nothing happens until m_EnableButtons is true. The
	/// pressed button is found by comparing the event target's DispatcherObject with each button
	/// field, and all buttons are disabled before the branch runs; the Boil, Throw and Delivery
	/// branches enable them again.
	/// </summary>
	void onSelectedButtons(BaseEvent _event)
	{
		DispatcherObject dispacher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		
		CUserFoodInfo userFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
		ulong fooduniqueid = userFoodInfo.FoodUniqueID;

		if (m_EnableButtons == false)
		{
			return;
		}
		
		if (dispacher != null)
		{
			SetEnable(false);

			// Dispose moves the finished food to a distribution object. Food already sent to the
			// delivery event is only removed locally, and dispose goes to the server only when a
			// matching empty distribution exists and the user has an auth token.
			if (dispacher == Button_Dispose)
			{
				bClickButton_Dispose = true;
				
				CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
				if (DeliveryUniqueID == foodInfo.FoodUniqueID)
				{
					if (SelectServerSetting.m_ShowLog)
						Debug.Log("Same Food UniqueId");

					if (LayerManager.Instance.getInteriorLayer().ThrowFoodByObjectUniqueID(foodInfo.ObjectUniqueID, false) == true)
					{
						FoodStateManager.Instance.ThrowFood(foodInfo.FoodUniqueID);
					}
					Close();
					return;
				}
				
				
				if (FoodStateManager.Instance.HasEmptyDistribution(foodInfo.RecipeID, foodInfo.State))
				{
					// Asks the interior layer for a distribution object tied to this stove; 0
					// means none is available.
					m_distributeObjectUniqueID = (LayerManager.Instance.getGridLayerByCategory(LayerCategory.Interior) as InteriorLayer).CheckDistributionBySelectedStoveObjectUniqueID(m_selectedObjectUniqueID);

					CUserFoodInfo distFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_distributeObjectUniqueID);
					if (SelectServerSetting.m_ShowLog)
						Debug.LogWarning("4>>>>> Dispose foodInfo before " + foodInfo.FoodUniqueID +" / " + foodInfo.State + " /gonro " + m_selectedObjectUniqueID + "/distribution " + m_distributeObjectUniqueID  + "/distribution food " + distFoodInfo.FoodUniqueID);
					
					if (m_distributeObjectUniqueID.Equals(0))
					{
						Single.UIPanel.OpenCommonMessagePanel(WarningMessageText.HasNotEnoughDistribution, true, false);
						Close();
					}
					else
					{
						if (Single.User.AuthToken.Equals(string.Empty) == false)
						{
							bool isValidDistributionOnFood = FoodStateManager.Instance.IsVaildDistributionByUID(m_distributeObjectUniqueID);
							
							// Reading the layer mode and setting it again leaves the mode
							// unchanged; the point is to record it for onCompleteDisposeFood to
							// restore.
							m_prevTouchMode = LayerManager.Instance.GetLayerMode();
							LayerManager.Instance.SetLayerMode(m_prevTouchMode);

							m_SelectedRecipeID = (int)foodInfo.RecipeID;
							
							// Records whether the food was in the Dump state, which picks the
							// analytics event sent in onCompleteDisposeFood.
							if (foodInfo.State == CFoodState.Dump)
							{
								bDump = true;
							}
							else
							{
								bDump = false;
							}
							
							Single.UIGlobal.OpenLoadingPanel();
							
							StartCoroutine(CheckRequestDisposeFood(m_distributeObjectUniqueID, foodInfo.FoodUniqueID, isValidDistributionOnFood));
						}
						else
						{
							// Without an auth token, dispatches an event with an empty food list
							// instead of sending a request.
							DispatchEvent(new FoodEvent(m_eventType, gameObject, new List<ulong>(), 0, 0, false, false));
						}
					}
				}
				else
				{
					Close();
					
					Single.UIRestaurant.OpenMessageBox(STRING_INDEX_QUESTION_LACK_DISTRIBUTE, MESSAGE_BOX_TYPE.OK, null);
				}
			}
			else if (dispacher == Button_QuickFinish)
			{
				// Quick finish only stores the food id and opens a message panel. If the user has
				// fewer rubies than the current completion cost, the panel shows the lack-of-ruby
				// warning; otherwise it shows the quick-cook confirmation.
				m_prevTouchMode = LayerManager.Instance.GetLayerMode();
				LayerManager.Instance.SetLayerMode(m_prevTouchMode);

				m_FoodUniqueId = fooduniqueid;
				int quickcost = (int)Single.Table.GetRecipeCompletionCost(userFoodInfo.RemainTime);

				if (Single.User.Ruby < quickcost)
				{
					Single.UIRestaurant.m_WarningMessage = WarningMessageText.LackOfRuby;
					Single.UIPanel.OpenCommonMessagePanel(Single.UIRestaurant.m_WarningMessage, false, false);
				}
				else
				{
					Single.UIRestaurant.m_WarningMessage = WarningMessageText.QUICK_COOK_BY_RUBY;
					Single.UIPanel.OpenCommonMessagePanel(Single.UIRestaurant.m_WarningMessage, false, false);
				}
			}
			else if (dispacher == Button_Boil)
			{
				SetEnable(true);
				
				if (Single.User.AuthToken.Equals(string.Empty) == false)
				{
					m_prevTouchMode = LayerManager.Instance.GetLayerMode();
					LayerManager.Instance.SetLayerMode(m_prevTouchMode);

					m_FoodUniqueId = fooduniqueid;
					Single.UIRestaurant.m_WarningMessage = WarningMessageText.BOIL_FOOD_BY_RUBY;
					Single.UIPanel.OpenCommonMessagePanel(Single.UIRestaurant.m_WarningMessage, false, false);
				}
				else
				{
					DispatchEvent(new FoodEvent(m_eventType, gameObject, new List<ulong>(), 0, 0, false, false));
				}
			}
			else if (dispacher == Button_Throw)
			{
				CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
				if (DeliveryUniqueID == foodInfo.FoodUniqueID)
				{
					if (SelectServerSetting.m_ShowLog)
						Debug.Log("Same Food UniqueId");

					if (LayerManager.Instance.getInteriorLayer().ThrowFoodByObjectUniqueID(foodInfo.ObjectUniqueID, false) == true)
					{
						FoodStateManager.Instance.ThrowFood(foodInfo.FoodUniqueID);
					}
					Close();
					return;
				}

				SetEnable(true);
				m_FoodUniqueId = fooduniqueid;
				Single.UIRestaurant.m_WarningMessage = WarningMessageText.THROW_THE_FOOD;
				Single.UIPanel.OpenCommonMessagePanel(Single.UIRestaurant.m_WarningMessage, false, false);
				Single.UIPanel.Get<WarningPanel>().SetMessage(Single.Table.GetString(STRING_INDEX_QUESTION_RESTORE_FOOD));
			}
			else if (dispacher == Button_Delivery)
			{
				if (SelectServerSetting.m_ShowLog)
					Debug.Log("Request Button_Delivery = " + fooduniqueid);
				
				// When no delivery ranking is running, an OK window is shown and the cook menu
				// closes. Otherwise the food is marked as the delivery food and the request goes
				// out through the restaurant's Menu_CookDispose instance.
				if (IsDeleveryEventOver())
				{
					Single.UIPanel.OpenOkWindow(Single.Table.GetString(16010036), null, 18);
					Single.UIRestaurant.CloseCookMenu();
				}
				else
				{
					SetEnable(true);
					DeliveryUniqueID = fooduniqueid;
					m_FoodUniqueId = fooduniqueid;
					bEventServe = true;
					Single.UIRestaurant.Menu_CookDispose.RequestDeliveryFood();
				}
			}
		}
	}

	/// <summary>
	/// Returns false when any Delivery-type ranking entry has the current server ticks between its
	/// start and end ticks, both ends included. A null or empty ranking list, or no active entry,
	/// returns true.
	/// </summary>
	public bool IsDeleveryEventOver()
	{
		if (Single.User.m_pRankingData != null && Single.User.m_pRankingData.Count > 0)
		{
			for (int i = 0; i < Single.User.m_pRankingData.Count; i++)
			{
				RankingData _data = Single.User.m_pRankingData[i];
				if (_data.RankingType == RankingType.Delivery)
				{
					if (ServerTime.Now.Ticks >= _data.StartDateTicks)
					{
						if (ServerTime.Now.Ticks <= _data.EndDateTicks)
						{
							return false;
						}
					}
				}
			}
		}

		return true;
	}

	private bool bDump = false;

	/// <summary>
	/// Blocks Close while the request is in flight and recomputes the ruby cost from the remaining
	/// time at the moment of the call; the cost is both sent to the server and kept in needRuby.
	/// </summary>
	public void QuickCookByRuby()
	{
		AllowClose = false;
		
		Single.UIGlobal.OpenLoadingPanel();
		
		Single.GameScene.RequestServing(false);
		
		CUserFoodInfo userFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
		needRuby = (int)Single.Table.GetRecipeCompletionCost(userFoodInfo.RemainTime);

		StartCoroutine(CheckImmediateCooking(m_FoodUniqueId, needRuby));
	}

	/// <summary>
	/// Locks input just before sending; onCompleteImmediateCooking unlocks it on both its failure
	/// and success paths.
	/// </summary>
	private IEnumerator CheckImmediateCooking(ulong _fooduniqueid, int _ruby)
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (Single.Web.GetServerSendCount() == 0)
		{
			InputManager.Instance.m_Locked = true;
			Single.Web.AddEventListener("common web complete", new EventListener(onCompleteImmediateCooking));

			Single.Web.RequestImmediateCooking(_fooduniqueid, _ruby, Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// On failure it closes the loading panel, unregisters the handler, allows Close again and
	/// unlocks input. On success it stores the food's new end ticks, applies the server's ruby
	/// total and dispatches "food quick finish". AllowClose stays false until the next Open.
	/// </summary>
	private void onCompleteImmediateCooking(BaseEvent _event)
	{
		string responseData = Single.Web.GetStringResultData(PROTODEF.ImmediatelyCompleteCooking);
		Res_ImmediatelyCompleteCooking response = Cook2Network.GameReceivePacket.ResponsePacketData<Res_ImmediatelyCompleteCooking>(responseData);
		if (response == null || response.Result != 0 || string.IsNullOrEmpty(responseData))
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteImmediateCooking));
			AllowClose = true;
			InputManager.Instance.m_Locked = false;
			return;
		}

		Dictionary<string, string> eventValues = new Dictionary<string, string>();
		eventValues.Add("needRuby", needRuby.ToString());
		AppsFlyer.trackRichEvent("af_user_haizen_ruby", eventValues);

		Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteImmediateCooking));
		m_eventType = "food quick finish";
		if (m_eventType.Equals(string.Empty) != true)
		{
			Single.UIGlobal.CloseLoadingPanel();
			LayerManager.Instance.SetLayerMode(m_prevTouchMode);

			List<ulong> data = new List<ulong>();
			// Remove followed by Add overwrites an existing entry, so each food keeps only its
			// latest end ticks.
			if (FoodUpdateTickList.ContainsKey(response.FoodUniqueId) == false)
			{
				FoodUpdateTickList.Add(response.FoodUniqueId, response.EndTimeTicks);
			}
			else
			{
				FoodUpdateTickList.Remove(response.FoodUniqueId);
				FoodUpdateTickList.Add(response.FoodUniqueId, response.EndTimeTicks);
			}

			data.Add(response.FoodUniqueId);

			int oldruby = Single.User.Ruby;
			Single.User.Ruby = response.TotalGoods.Resource;

			// Rubies spent is the old total minus the server's total. Example: 50 before and 42
			// after gives 8; analytics run only when the result is positive.
			int resultruby = oldruby - Single.User.Ruby;
			if (resultruby > 0)
			{
				Dictionary<string, string> eventValues2 = new Dictionary<string, string>();
				eventValues2.Add("af_quickcook", resultruby.ToString());
				AppsFlyer.trackRichEvent("af_ruby_type", eventValues2);

				// FreeRubyZero records whether free rubies were already 0 before the spent amount
				// is subtracted from them.
				if (Single.User.FreeRuby == 0)
					Single.User.FreeRubyZero = true;
				else
					Single.User.FreeRubyZero = false;
				
				Single.User.FreeRuby -= resultruby;

				if (AppsFlyerManager.Instance != null)
				{
					AppsFlyerManager.Instance.MeasureUseNormalAndFreeRuby(resultruby, "af_quickcook", false);
				}
			}

			DispatchEvent(new FoodEvent(m_eventType, gameObject, data, 0, (uint)Single.User.GetSelectedRecipeID(), true, false));

			InputManager.Instance.m_Locked = false;
		}
	}
	
	/// <summary>
	/// Heating food costs a fixed 1 ruby, held in a local needRuby separate from the field. With
	/// fewer rubies than that, the ruby shop tab opens instead of sending a request.
	/// </summary>
	public void BoilFoodByRuby()
	{
		int totalRuby = Single.User.Ruby;
		int needRuby = 1;

		if (totalRuby < needRuby)
		{
			Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);
		}
		else
		{
			Single.GameScene.RequestServing(false);
			Single.UIGlobal.OpenLoadingPanel();

			StartCoroutine(CheckHeatUpFood(m_FoodUniqueId, needRuby));
		}
	}

	/// <summary>
	/// Waits for an idle web layer, then registers onCompleteHeatUpFood and sends the heat-up
	/// request.
	/// </summary>
	private IEnumerator CheckHeatUpFood(ulong _fooduniqueid, int _ruby)
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", new EventListener(onCompleteHeatUpFood));

			Single.Web.RequestHeatUpFood(_fooduniqueid, _ruby, Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// On success it unregisters the handler, stores the food's new end ticks, plays a sound,
	/// restores the layer mode, applies the server's ruby total with the same spent-ruby
	/// bookkeeping as quick finish, and dispatches "food boil". The menu is not closed here.
	/// </summary>
	private void onCompleteHeatUpFood(BaseEvent _event)
	{
		string responseData = Single.Web.GetStringResultData(PROTODEF.HeatUpFood);
		Res_HeatUpFood response = Cook2Network.GameReceivePacket.ResponsePacketData<Res_HeatUpFood>(responseData);
		if (response == null || response.Result != 0 || string.IsNullOrEmpty(responseData))
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteHeatUpFood));
			return;
		}
		
		if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
		{
			GAManager.Instance.LogScreen("Stove : Heat Food");
		}
		
		Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteHeatUpFood));

		m_eventType = "food boil";
		
		if (FoodUpdateTickList.ContainsKey(response.FoodUniqueId) == false)
		{
			FoodUpdateTickList.Add(response.FoodUniqueId, response.EndTimeTicks);
		}
		else
		{
			FoodUpdateTickList.Remove(response.FoodUniqueId);
			FoodUpdateTickList.Add(response.FoodUniqueId, response.EndTimeTicks);
		}
		
		if (m_eventType.Equals(string.Empty) != true)
		{
			Single.Audio.PlayFX("ef_ui_11");

			Single.UIGlobal.CloseLoadingPanel();
			
			
			
			LayerManager.Instance.SetLayerMode(m_prevTouchMode);

			List<ulong> data = new List<ulong>();
			data.Add(response.FoodUniqueId);
			int oldruby = Single.User.Ruby;
			Single.User.Ruby = response.TotalGoods.Resource;
			
			int resultruby = oldruby - Single.User.Ruby;
			if (resultruby > 0)
			{
				Dictionary<string, string> eventValues = new Dictionary<string, string>();
				AppsFlyer.trackRichEvent("af_user_haizen_dekitate", eventValues);

				Dictionary<string, string> eventValues2 = new Dictionary<string, string>();
				eventValues2.Add("af_heatup", resultruby.ToString());
				AppsFlyer.trackRichEvent("af_ruby_type", eventValues2);

				if (Single.User.FreeRuby == 0)
					Single.User.FreeRubyZero = true;
				else
					Single.User.FreeRubyZero = false;

				Single.User.FreeRuby -= resultruby;

				if (AppsFlyerManager.Instance != null)
				{
					AppsFlyerManager.Instance.MeasureUseNormalAndFreeRuby(resultruby, "af_heatup", false);
				}
			}
			
			DispatchEvent(new FoodEvent(m_eventType, gameObject, data, 0, (uint)Single.User.GetSelectedRecipeID(), false, false));
		}
	}

	/// <summary>
	/// Applies a server cook-point result. It saves the category's expert level, applies the new
	/// expert experience, then sets cookPoint on every user and storage recipe entry for this
	/// recipe. Panels and effects fire only for the first matching entry.
	/// </summary>
	void UpdateRecipeCookPoint(ulong foodUniqueId, float expertExp, int cookPoint, bool isLevelUpExpert, BaseObject baseobj)
	{
		CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByUniqueID(foodUniqueId);
		RecipeData recipeinfo = Single.Table.GetRecipeData((int)foodInfo.RecipeID);

		PreviousSkillLevel = Single.User.GetRecipeExpertLevel(recipeinfo.foodCategory);
		
		Single.User.SetRecipeExpertExp(recipeinfo.foodCategory, expertExp);


		// Entries from the user's recipe list come before storage entries in totalList, so "first"
		// means the recipe-list entry when one exists.
		List<CUserRecipeInfo> foodSto = (Single.User.m_pRecipeStorage.ToList().Where(v => (long)v.GetRecipeID() == recipeinfo.id).ToList());
		List<CUserRecipeInfo> recipeSt = (Single.User.GetRecipeInfo().ToList().Where(v => (long)v.GetRecipeID() == recipeinfo.id).ToList());
		List<CUserRecipeInfo> totalList = recipeSt.Concat(foodSto).ToList();
		bool isFirst = true;

		for (int i = 0; i < totalList.Count; ++i)
		{
			if (totalList[i] == null)  continue;
			
			if (foodInfo.RecipeID != totalList[i].m_uiRecipeID) continue;
			
			int cho = totalList[i].m_iCookPoint;
			totalList[i].m_iCookPoint = cookPoint;
			m_TempRecipe = totalList[i];
			int nrecipe = Single.User.GetRecipeExpertLevel(totalList[i].GetFoodCategory());
			
			bool isSkill = false;
			
			if (isFirst == true)
			{
				// The master panel opens only when this result crosses the cap. Example:
				// maxCookPoint 100, old 98 and new 101 opens it; old 100 and new 101 does not; a
				// cap of 0 never does.
				if (cho < totalList[i].m_pRecipeData.maxCookPoint && totalList[i].m_iCookPoint >= totalList[i].m_pRecipeData.maxCookPoint && totalList[i].m_pRecipeData.maxCookPoint != 0)
				{
					Single.UIPanel.Get<RestaurantMasterPanel>().m_MasterState = RestaurantMasterPanel.MASTER_STATE.MASTEROPEN;
					isSkill = true;
					Single.UIRestaurant.SetShowMaster(true);
					Single.UIRestaurant.OpenRestaurantMasterPanel(totalList[i], "master");

					// When the expert level also rose, the skill panel is chained through the
					// master panel's callback instead of opening at the same time.
					if (nrecipe != 0 && PreviousSkillLevel < nrecipe)
					{
						Single.UIPanel.Get<RestaurantMasterPanel>().m_SkillLevel = nrecipe;
						Single.UIPanel.Get<RestaurantMasterPanel>().OnPanelEventCallback = OnOpenedSkillPanel;
					}
				}

				// If the server reports an expert level-up and no master panel opened, the skill
				// panel opens straight away.
				if (isLevelUpExpert)
				{
					Single.UIPanel.Get<RestaurantMasterPanel>().m_SkillLevel = nrecipe;
					if (isSkill == false)
						OnOpenedSkillPanel();
				}
				
				if (baseobj != null)
				{
					// The upward cook-point effect plays on the stove only while the recipe is
					// still below a nonzero cap.
					if (totalList[i].m_iCookPoint >= totalList[i].m_pRecipeData.maxCookPoint && totalList[i].m_pRecipeData.maxCookPoint != 0)
					{
						
					}
					else
					{
						LayerManager.Instance.EffectUpMove(baseobj, true, recipeinfo.foodCategory);
					}
				}
				
				isFirst = false;
			}
		}
	}
	
	/// <summary>
	/// Waits for an idle web layer, locks input, registers onCompleteDisposeFood and sends the
	/// dispose request with the distribution id, the food id and the distribution validity flag.
	/// </summary>
	IEnumerator CheckRequestDisposeFood(ulong _objectUniqueId, ulong _foodUniqueId, bool _isValidDistributionOnFood)
	{
		if (SelectServerSetting.m_ShowLog)
			Debug.Log(">>>>> dispose food : _objectUniqueId = " + _objectUniqueId + " _fooduniqueid = " + _foodUniqueId + " isvalid = " + _isValidDistributionOnFood);
		
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (Single.Web.GetServerSendCount() == 0)
		{
			InputManager.Instance.m_Locked = true;
			
			Single.Web.AddEventListener("common web complete", new EventListener(onCompleteDisposeFood));
			
			Single.Web.RequestDisposeFood(_objectUniqueId, _foodUniqueId, _isValidDistributionOnFood, Single.Web.GetProtocolSeq());
		}
	}
	
	/// <summary>
	/// Closes the loading panel before parsing, so both paths leave it closed. On failure it
	/// unregisters and unlocks input. On success it moves the food from the stove to the
	/// distribution object the server returned, sends the success or fail analytics event depending
	/// on bDump, applies cook points and dispatches "food distribution".
	/// </summary>
	public void onCompleteDisposeFood(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		string responseData = Single.Web.GetStringResultData(PROTODEF.DisposeFood);
		Res_DisposeFood response = Cook2Network.GameReceivePacket.ResponsePacketData<Res_DisposeFood>(responseData);
		if (response == null || response.Result != 0 || string.IsNullOrEmpty(responseData))
		{
			Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteDisposeFood));
			InputManager.Instance.m_Locked = false;
			return;
		}
		
		if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
		{
			GAManager.Instance.LogScreen("Stove : Dispose Food");
		}
		
		// The interior layer moves the food locally using the stove id and the object id from the
		// reply; the returned id is not used further here.
		ulong uid = (LayerManager.Instance.getGridLayerByCategory(LayerCategory.Interior) as InteriorLayer).DistributeFoodBySelectedStoveObjectUniqueID(m_selectedObjectUniqueID, response.CobjectUniqueID);
		
		
		if (bDump)
		{
			Dictionary<string, string> eventValues = new Dictionary<string, string>();
			AppsFlyer.trackRichEvent("af_user_haizen_fail", eventValues);
		}
		else
		{
			Dictionary<string, string> eventValues = new Dictionary<string, string>();
			AppsFlyer.trackRichEvent("af_user_haizen_success", eventValues);
		}
		
		
		Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteDisposeFood));
		
		m_eventType = "food distribution";
		BaseObject selectedStove = LayerManager.Instance.GetSelectedObject();
		
		// Falls back to the stove captured in Open when nothing is selected; if both are null,
		// only an error log is written and UpdateRecipeCookPoint gets null, which skips the
		// effect.
		if (selectedStove == null)
		{
			selectedStove = m_SelectObject;
			
			if (selectedStove == null && SelectServerSetting.m_ShowLog)
			{
				Debug.LogError("CookDisposeMenu.cs( 921 Line ) -> LayerManager.Instance.GetSelectedObject() is NULL");
			}
		}
		
		if (m_eventType.Equals(string.Empty) != true)
		{
			LayerManager.Instance.SetLayerMode(m_prevTouchMode);
			
			UpdateRecipeCookPoint(response.FoodUniqueId, response.ExpertExp, response.RecipeCookPoint, response.IsLevelUpExpert, selectedStove);

			List<ulong> data = new List<ulong>();
			data.Add(response.FoodUniqueId);

			DispatchEvent(new FoodEvent(m_eventType, gameObject, data, 0, (uint)Single.User.GetSelectedRecipeID()));
			InputManager.Instance.m_Locked = false;

			Single.User.RestaurantExp = response.PlayerExp; // 레스토랑 경험치
			Single.User.Level = response.PlayerLevel; // 레스토랑 레벨
		}
	}
	
	/// <summary>
	/// Callback handed to the master panel; it defers the skill panel through a coroutine.
	/// </summary>
	void OnOpenedSkillPanel()
	{
		StartCoroutine(OpenSkillPanel());
	}
	
	/// <summary>
	/// Waits until the end of the frame, switches the master panel to its skill state and clears
	/// the callback so it cannot fire twice. It then reopens the panel with the recipe found by
	/// m_TempRecipe's unique id.
	/// </summary>
	IEnumerator OpenSkillPanel()
	{
		yield return new WaitForEndOfFrame();
		if (SelectServerSetting.m_ShowLog)
			Debug.Log("OpenSkillPanel");
		
		Single.UIPanel.Get<RestaurantMasterPanel>().m_MasterState = RestaurantMasterPanel.MASTER_STATE.SKILLOPEN;
		Single.UIPanel.Get<RestaurantMasterPanel>().OnPanelEventCallback = null;
		Single.UIRestaurant.SetShowMaster(true);
		CUserRecipeInfo _info = Single.User.GetRecipeInfoByUniqueID(m_TempRecipe.m_ulRecipeUID);
		Single.UIRestaurant.OpenRestaurantMasterPanel(_info, "skill");
	}
}
