/*
 * Runs a panel of fixed menu buttons inside a scroll view. EtcContent listens to the "selected"
 * and "update" events of each button and forwards any button whose Category is not NONE to the
 * main menu as an EtcPanelEvent. Each time it is enabled, it also shows or hides the coupon button
 * and moves the button after it to match. EtcScrollRect passes the enable state down to its
 * EtcContent children and resets the scroll position.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cook2;

public class EtcContent : BaseContent
{
	/// <summary>
	/// Indices 2, 3 and 4 are used directly, so the array needs at least five buttons.
	/// </summary>
	public BaseUIButton[] Contents;
    public RectTransform m_RectTransform;
    /// <summary>
    /// x position given to Contents[4] when Contents[3] is shown.
    /// </summary>
    float m_PosX = 412;

    /// <summary>
    /// Children content의 id 값들이 담기는 공간
    /// </summary>
    List<uint> ContentsIdList = new List<uint>();

	#region Properties
	public RectTransform RectTransform
    {
        get
        {
            if (null == m_RectTransform)
            {
                m_RectTransform = gameObject.GetComponent<RectTransform>();
            }

            return m_RectTransform;
        }
    }

	public int SelectIndex
	{ get; set; }

	public List<uint> ContentDatas
	{
		// Returns the list object itself, so changes a caller makes are seen here.
		get { return ContentsIdList; }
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
	#endregion


	#region Event Function
	public override void Awake()
	{
		base.Awake();

		SelectIndex = -1;
	}


	public override void Start()
	{
		base.Start();

		for (var i = 0; i < Contents.Length; ++i)
		{
			Contents[i].AddEventListener("selected", OnSelectContentCallback);
			Contents[i].AddEventListener("update", OnSelectContentCallback);
		}

		// Release builds hide Contents[2] and Contents[4].
		if (SelectServerSetting.m_isReleaseVersion)
		{
			Contents[2].SetVisible(false);
			Contents[4].SetVisible(false);
		}
	}


	public override void OnDestroy()
	{
		for (var i = 0; i < Contents.Length; ++i)
		{
			// Removes the same two listeners that Start added, before the base teardown runs.
			Contents[i].RemoveEventListener("selected", OnSelectContentCallback);
			Contents[i].RemoveEventListener("update", OnSelectContentCallback);
		}

		base.OnDestroy();
	}
	#endregion


	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);

		for(var i = 0; i < Contents.Length; ++i)
		{
			Contents[i].SetEnable(_enable);
		}
	}


	/// <summary>
	/// Call when an existing item is clicked.
	/// </summary>
	void OnSelectContentCallback(BaseEvent _event)
	{
		// Targets without an EtcPanelItemButton component are ignored.
		var _button = (_event.GetTarget() as GameObject).GetComponent<EtcPanelItemButton>();

		if (_button == null)
		{
			return;
		}

		var _category = _button.Category;

		switch (_category)
		{
			case EtcPanelEvent.Category.NONE:
				break;
			default:
				// The event name is the category's enum name, and the event carries no data.
				Single.UIRestaurant.Indicator_MainUI.Menu_Main.DispatchEvent(new EtcPanelEvent(_category.ToString(), null));
				break;
		}
	}

    // 이벤트 쿠폰 1개 초과 제할 수 있는지 체크
    public void CheckLimitContent()
    {
        Cook2.LimitContentReturn eReturn = Single.User.IsPossibleContent(Cook2Network.LimitType.Coupon);

        // OK shows Contents[3] and moves Contents[4] to x = m_PosX, keeping its y and z; any other
        // result hides Contents[3] and moves Contents[4] into its place so no gap is left.
        if (eReturn == LimitContentReturn.OK)
        {
            Contents[3].gameObject.SetActive(true);
            var PosInfo = Contents[4].gameObject.transform.localPosition;
            Contents[4].gameObject.transform.localPosition = new Vector3(m_PosX, PosInfo.y, PosInfo.z);
        }
        else
        {
            Contents[3].gameObject.SetActive(false);
            var PosInfo = Contents[3].gameObject.transform.localPosition;
            Contents[4].gameObject.transform.localPosition = PosInfo;
        }
    }

    public void OnClickSerialCodeDisable()
    {
        // LimitDate opens one message, and every other result opens the other.
        if(Single.User.IsPossibleContent(Cook2Network.LimitType.Coupon) == LimitContentReturn.LimitDate)
        {
            Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK, null);
        }
        else
        {
            Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK, null);
        }

    }

    void OnEnable()
    {
        // Checks the coupon limit again each time the object becomes active.
        CheckLimitContent();
    }
}

public class EtcScrollRect : BaseScrollRect
{
	public EtcContent[] Contents;


	public override void SetEnable(bool enable)
	{
		base.SetEnable(enable);

		SetContentsEnable(enable);

		m_scrollRect.enabled = enable;
	}


	private void SetContentsEnable(bool enable)
	{
		for (var i = 0; i < Contents.Length; ++i)
		{
			Contents[i].SetEnable(enable);
		}
	}


	public override void SetVisible(bool visible)
	{
		base.SetVisible(visible);

		if (m_scrollRect.gameObject.activeInHierarchy != visible)
		{
			m_scrollRect.gameObject.SetActive(visible);
		}
	}


	public void AlignContentPosition()
	{
		// Resets to the top-left: in a Unity ScrollRect, horizontal 0 is the left edge and
		// vertical 1 is the top.
		m_scrollRect.content.position = Vector3.zero;
		m_scrollRect.horizontalNormalizedPosition = 0.0f;
		m_scrollRect.verticalNormalizedPosition = 1.0f;
	}
}
