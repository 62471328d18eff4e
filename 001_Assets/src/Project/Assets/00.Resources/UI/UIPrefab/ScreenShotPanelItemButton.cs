/*
 * Acts as one slot of the screenshot panel. Its own pointer handlers do nothing, and it relays
 * "selected" from its save, load and new-slot child buttons as a "screenshot save", "screenshot
 * load" or "screenshot newslot" event sent from this slot. Awake sizes both preview images to 180
 * by 180 and sets the button captions from the string table.
 */
using Cook2;
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;

public class ScreenShotPanelItemButton : BaseUIButton
{
	//UI State - Indicator Save
	public GameObject	Indicator_Shot;

	//UI State - Indicator New
	public GameObject	Indicator_Empty;

	//Image Content
	public Image		Image_Sky;
	public Image		Image_Island;


	public BaseUIButton	Button_Save;
	public BaseUIButton	Button_Load;
	public BaseUIButton	Button_NewSlot;

	//Used goods Type
	public CGoodsType	goodsType = CGoodsType.Ruby;

	Vector2 SIZE_RECT = new Vector2(180f, 180f);

	//Text
	public Text			m_TextSave;
	public Text			m_TextLoad;

	public Text			Text_Time;
	public Text			Text_Price;

	public override void Awake()
	{
		base.Awake();

		Image_Island.rectTransform.sizeDelta = SIZE_RECT;
		Image_Sky.rectTransform.sizeDelta = SIZE_RECT;

		m_TextSave.text = Single.Table.GetString(6090000u);
		m_TextLoad.text = Single.Table.GetString(6090001u);
	}


	#region BaseUIButton Implementation
	/// <summary>
	/// Left empty so that touches on the slot itself raise no events; only the child buttons do.
	/// </summary>
	public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData _eventData)
	{
	}

	public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData _eventData)
	{
	}
	#endregion

	/// <summary>
	/// Hides or shows both preview images together.
	/// </summary>
	public void SetEnableSaveImage( bool _enable )
	{
		Image_Sky.enabled		= _enable;
		Image_Island.enabled	= _enable;
	}

	/// <summary>
	/// button delegate 처리(screenshot panel)
	/// </summary>
	public override void Start ()
	{
		base.Start();

		// Each indicator is switched on just long enough to register the child listeners, then
		// returned to its earlier visibility.
		if (Indicator_Shot.activeSelf == false)
		{
			Indicator_Shot.gameObject.SetActive(true);
			Button_Save.AddEventListener("selected", onSelectedIItems);
			Button_Load.AddEventListener("selected", onSelectedIItems);
			Indicator_Shot.gameObject.SetActive(false);
		}
		else
		{
			Button_Save.AddEventListener("selected", onSelectedIItems);
			Button_Load.AddEventListener("selected", onSelectedIItems);
		}

		bool emptyVisible = Indicator_Empty.activeSelf;
		Indicator_Empty.gameObject.SetActive(true);
		Button_NewSlot.AddEventListener("selected", onSelectedIItems);
		Indicator_Empty.gameObject.SetActive(emptyVisible);
	}

	public void SetIndicatorEmptyVisible(bool visible)
	{
		Indicator_Empty.gameObject.SetActive(visible);
	}

	void onSelectedIItems(BaseEvent _event)
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("onSelectedIItems");
			Debug.Log(_event.GetTarget());
		}

		// The sender is matched by reference against the three buttons; any other dispatcher
		// produces an event with an empty type.
		DispatcherObject dobj = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (dobj != null)
		{
			string selectedType = string.Empty;
			
			if(dobj == Button_Save)
			{
				selectedType = "screenshot save";
			}
			else if(dobj == Button_Load)
			{
				selectedType = "screenshot load";
			}
			else if(dobj == Button_NewSlot)
			{
				selectedType = "screenshot newslot";
			}
			DispatchEvent(new BaseEvent(selectedType, gameObject));
		}
	}
}
