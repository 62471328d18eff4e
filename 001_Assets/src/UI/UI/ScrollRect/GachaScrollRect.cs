using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;
using Cook2;

/// <summary>
/// Required because m_toggle and Awake depend on a Toggle on this object.
/// </summary>
[RequireComponent(typeof(Toggle))]
public class GachaContent : BaseContent,
        IPointerDownHandler
{
	public Image Image_Default;
	public Image Image_Default_Cover;
	public Image Image_Selected;
    public GachaEggInfo eggInfo;

    public Sprite Sprite_Normal = null;
    public Sprite Sprite_Theme = null;

	/// <summary>This content's toggle button.</summary>
	Toggle toggle;
	Toggle m_toggle
	{
		get
		{
			// Find it if there is no reference yet.
			if (null == toggle)
			{
				toggle = this.GetComponent<Toggle>();
			}

			return toggle;
		}
	}

	/// <summary>Awake is called when the script instance is being loaded.</summary>
	public override void Awake()
	{
		base.Awake();
     
		m_toggle.onValueChanged.AddListener(this.OnToggleChanged);
		// If the parent has a ToggleGroup, the contents become mutually exclusive.
		m_toggle.group = transform.parent.GetComponent<ToggleGroup>();

		// Deselect this content by default.
		m_toggle.isOn = false;
	}
    

	public void OnPointerDown(PointerEventData eventData)
	{
		// Sets the toggle before dispatching, so listeners already see this content as on.
		Image_Selected.gameObject.SetActive(true);
		m_toggle.isOn = true;
		
		DispatchEvent(new BaseEvent("selected", this.gameObject));
	}

	private void OnToggleChanged(bool _isOn)
	{
		if (_isOn == true)
		{
		}
	}


    public void SetToggleOn()
    {
        // Switching off first makes onValueChanged fire even if the toggle was already on.
        m_toggle.isOn = false;
        m_toggle.isOn = true;
    }

    public void SetToggleOff()
    {
         m_toggle.isOn = false;
    }

	string ResourceEgg(string _str)
	{
		// Removes every "Gacha", so "GachaBlue" becomes "Egg_Blue".
		_str = _str.Replace("Gacha", string.Empty);
		return "Egg_" + _str;
	}

    public void SetEggInfo(GachaEggInfo _eggInfo)
    {
        eggInfo = _eggInfo;

        var eggname = ResourceEgg(_eggInfo.Resource_Egg);
		Image_Default.sprite = Single.UIPanel.Get<GachaPanel>().GetSprite(eggname + "_normal");
		Image_Default.SetNativeSize();

		Image_Default_Cover.gameObject.SetActive(false);

		Image_Selected.sprite = Single.UIPanel.Get<GachaPanel>().GetSprite(eggname + "_selected");
		Image_Selected.SetNativeSize();

		Toggle toggle = gameObject.GetComponent<Toggle>();

		// Highlighted and disabled states reuse the default sprite; only the pressed state shows
		// the selected one.
		SpriteState spr = new SpriteState();
		spr.highlightedSprite = Image_Default.sprite;
		spr.pressedSprite = Image_Selected.sprite;
		spr.disabledSprite = Image_Default.sprite;

		toggle.spriteState = spr;
	}
}

public class GachaScrollRect : BaseScrollRect
{
    public GachaContent[] List_GachaContents;
	public ScrollRect m_scrollrect;
    public BaseUIButton Button_ArrowUp;
    public BaseUIButton Button_ArrowDown;

    int EggCount = 0;
    /// <summary>
    /// Content y at the top, and the height of one row of eggs.
    /// </summary>
    float Y_POS_ORIGIN = 295f;
    float Y_POS_ADD = 224f;
    int EggShowOnePage = 3;

	public ScrollRect scrollrect
	{
		get
		{
			// Find it if there is no reference yet.
			if (null == m_scrollrect)
			{
				m_scrollrect = gameObject.GetComponent<ScrollRect>();
			}

			return m_scrollrect;
		}
	}

    public override void Awake()
    {
        base.Awake();
    }
    
    public void SelectGachaEgg(int _index)
    {
		for (int i = 0 ; i < List_GachaContents.Length ; ++i)
		{
			if (i == _index)
			{
				// An out-of-range index leaves every toggle off.
				List_GachaContents[_index].SetToggleOn();
			}
			else
			{
				List_GachaContents[i].SetToggleOff();
			}
		}
    }

    public System.Collections.IEnumerator ChangeTabNormal(int index)
    {
        yield return new WaitForSeconds(0.2f);

		List_GachaContents[index].Image_Default_Cover.enabled = true;
    }

    void Update()
    {
        UpdateArrowShow();
    }

    public override void OnDrag(PointerEventData _data)
    {
        base.OnDrag(_data);
    }

    /// <summary>
    /// 꿀단지 선택 옆으로 넘기는 방향 화살표 활성화
    /// </summary>
    void UpdateArrowShow()
    {
        // 꿀단지가 세개 미만이면 화살표 다 hide
        if (EggCount < 3)
        {
            Button_ArrowDown.gameObject.SetActive(false);
            Button_ArrowUp.gameObject.SetActive(false);
            return;
        }

        // 꿀단지가 세개 이상 있는 경우
        // 스크롤 처음에 있을 때는 위쪽 화살표 숨기기
        Vector2 currentScrollPos = scrollrect.content.anchoredPosition;
        if (currentScrollPos.y <= Y_POS_ORIGIN)
        {
            Button_ArrowDown.gameObject.SetActive(true);
            Button_ArrowUp.gameObject.SetActive(false);
        }
        // 스크롤 끝에 있을 때는 아래쪽 화실표 숨기기
        else if (scrollrect.content.anchoredPosition.y 
            >= ((EggCount - EggShowOnePage) * Y_POS_ADD) + Y_POS_ORIGIN)
        {
            Button_ArrowDown.gameObject.SetActive(false);
            Button_ArrowUp.gameObject.SetActive(true);
        }
        // 스크롤 중간 단계에 있을 때는 다 보이기
        else
        {
            Button_ArrowDown.gameObject.SetActive(true);
            Button_ArrowUp.gameObject.SetActive(true);
        }
    }

	public void SetEggList(List<GachaEggInfo> _eggInfoList)
	{
        // Content 모두 안보이게 처리하기.
        for (int i = 0; i < List_GachaContents.Length; ++i)
        {
            // Every slot is hidden first; only slots with data are shown again.
            List_GachaContents[i].SetVisible(false);

            // 넣어와야할 정보 있으만 보이게 해주기.
            if (_eggInfoList != null && i < _eggInfoList.Count)
            {
                List_GachaContents[i].SetVisible(true);
                List_GachaContents[i].SetEggInfo(_eggInfoList[i]);
            }
        }

        // List의 사이즈 늘리기
        // Child (Content)를 컨텐츠 사이즈 만큼 늘리기.
        if (_eggInfoList != null && _eggInfoList.Count > 0)
        {
            // Two eggs per row, rounded up: 5 eggs give 3 rows and a content height of 672.
            EggCount = _eggInfoList.Count;
            if (EggCount % 2 != 0)
                EggCount++;
            EggCount /= 2;

            scrollrect.content.GetComponent<RectTransform>().sizeDelta = new Vector2(scrollrect.content.GetComponent<RectTransform>().sizeDelta.x, EggCount * Y_POS_ADD);
        }

        // 다시 위치 원복, 위치를 제일 높게 올리기.
        scrollrect.verticalNormalizedPosition = 1;
	}

    /// 리스트 처음으로 이동
    public void SetFirstPos()
    {
        Vector2 scrollPos = scrollrect.content.anchoredPosition;
        scrollPos.y = Y_POS_ORIGIN;
        scrollrect.content.anchoredPosition = scrollPos;
    }

	/// <summary>
	/// Adds the listener for each content.
	/// </summary>
	/// <param name="onSelected">Called when a content is selected.</param>
	public void AddSelectedListener(EventListener onSelected)
	{
		for (int i = 0; i < List_GachaContents.Length; i++)
		{
			List_GachaContents[i].AddEventListener("selected", onSelected);
		}
	}

	/// <summary>
	/// Removes the listener for each content.
	/// </summary>
	/// <param name="onSelected">Called when a content is selected.</param>
	public void RemoveSelectedListener(EventListener onSelected)
	{
		for (int i = 0; i < List_GachaContents.Length; i++)
		{
			List_GachaContents[i].RemoveEventListener("selected", onSelected);
		}
	}
}
