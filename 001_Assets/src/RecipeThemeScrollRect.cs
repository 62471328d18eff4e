/*
 * Shows recipe themes in a vertical scrolling list of rows, each row holding several theme
 * toggles, with a fixed pool of rows recycled below a reserved area at the top. SetContents
 * measures the rows needed, sizes the content and fills the pool. Themes not yet shown wait in a
 * "next" list, and themes scrolled past collect in a "prev" list. UpdateContents runs on drags and
 * while coasting; each call moves at most one row across the pool. ThemeContents holds each
 * theme's toggle state for the theme lists built from the user's recipes or the whole table.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UniLinq;

public class RecipeThemeScrollRect : BaseScrollRect 
{
	/// <summary>
	/// Used as a ring: slot CurrentCenterIndex % Length shows the row whose row index is
	/// CurrentCenterIndex.
	/// </summary>
	public RecipeThemeContents[] Contents;
	
	/// <summary>
	/// Local positions captured in Awake, used as the base by AdjustDeltaPos.
	/// </summary>
	public Vector3[] Contents_OriginPos;

	public ToggleRecipeThemeData ContentData;

	private bool HasVelocity;
	private int CurrentCenterIndex;
	private float CurrentContentTotalHeight;

	private List<ToggleRecipeThemeData> PrevItemInfoList = new List<ToggleRecipeThemeData>();
	private List<ToggleRecipeThemeData> NextItemInfoList = new List<ToggleRecipeThemeData>();
	/// <summary>
	/// Keyed by row index; the value is the height of earlier rows minus half this row's height.
	/// Rows of 100 give -50, 50, 150.
	/// </summary>
	private Dictionary<int, float> DetectList = new Dictionary<int, float>();

	/// <summary>
	/// Theme id mapped to its toggle data, read by GetUserThemeList and GetAllThemeList.
	/// </summary>
	private Dictionary<uint, ToggleRecipeThemeData> ThemeContents = new Dictionary<uint, ToggleRecipeThemeData>();

	/// <summary>
	/// Added to the content height and to the first row's downward offset.
	/// </summary>
	private float THEME_AREA_HEGIT = 420.0f;		// 상단 제작하기 추가 영역

	public override void Awake()
	{
		base.Awake();

		HasVelocity = false;

		CurrentCenterIndex = -1;
		CurrentContentTotalHeight = 0.0f;
		// Sized from Contents here, so Contents must be assigned before Awake.
		Contents_OriginPos = new Vector3[Contents.Length];
		for(int i = 0; i < Contents.Length; ++i)
		{
			Contents_OriginPos[i] = Contents[i].transform.localPosition;
		}

	}

	/// <summary>
	/// Makes every toggle in every row non-interactable and sets its bButtonDown flag.
	/// </summary>
	public void SetButtonDownEvent()
	{
		for(int i=0; i < Contents.Length; i++)
		{
			for(int j=0; j < Contents[i].Contents.Length; j++)
			{
				Contents[i].Contents[j].m_toggle.interactable = false;
				Contents[i].Contents[j].bButtonDown = true;
			}
		}
	}

    void Update()
    {
        if (HasVelocity == true)
        {
            // Floors the vertical velocity to two decimals; coasting updates stop once that
            // reaches 0.
            float calVal = Mathf.FloorToInt(m_scrollRect.velocity.y * 100.0f) * 0.01f;
            if (calVal.Equals(0.0f) == true)
            {
                HasVelocity = false;
            }
            else
            {
                UpdateContents();
            }
        }
    }

	public override void SetEnable(bool enable)
	{
		OnAwakeToExplicit();
		base.SetEnable(enable);
		SetContentsEnable(enable);
		m_scrollRect.enabled = enable;
	}

	private void SetContentsEnable( bool enable )
	{
		OnAwakeToExplicit();
		for(int i=0; i < Contents.Length; i++)
		{
			Contents[i].SetEnable(enable);
		}

	}

    public override void SetVisible(bool visible)
    {
		OnAwakeToExplicit();
        base.SetVisible(visible);
        if (m_scrollRect.gameObject.activeInHierarchy != visible)
        {
            m_scrollRect.gameObject.SetActive(visible);
        }
    }

    public override void OnBeginDrag(PointerEventData _data)
    {
		OnAwakeToExplicit();
        base.OnBeginDrag(_data);
        // Listeners are removed so that a press which turns into a drag does not toggle a theme.
        EnableContentsEvent(false);
        HasVelocity = false;
    }

    public override void OnDrag(PointerEventData _data)
    {
		OnAwakeToExplicit();
        base.OnDrag(_data);
        UpdateContents();
    }

    public override void OnEndDrag(PointerEventData _data)
    {
		OnAwakeToExplicit();
        base.OnEndDrag(_data);
        EnableContentsEvent(true);
        HasVelocity = true;
    }

	public void EnableContentsEvent(bool _enable)
	{
		OnAwakeToExplicit();
		for(int i = 0; i < Contents.Length; ++i)
		{
			if(_enable == true)
			{
				Contents[i].AddEventListener("toggle", OnToggleSelcetedCallback);
			}
			else 
			{
				Contents[i].RemoveEventListener("toggle", OnToggleSelcetedCallback);
			}
		}
	}

	/// <summary>
	/// Each row takes as many themes as it has toggles. For example, 7 themes in 3-toggle rows of
	/// height 100 give rows of 3, 3 and 1, detect values -50, 50 and 150, and a content height of
	/// 300 + 420 = 720.
	/// </summary>
	public void SetContents(Dictionary<uint, ToggleRecipeThemeData> themeContents)
	{
		OnAwakeToExplicit();
		DetectList.Clear();
		EnableContentsEvent(false);

		ThemeContents = themeContents;

		int Index = 0;
		int ContentsIndex = 0;
		int Amount = 0;
		Amount = themeContents.Values.Select((v) => v).ToList().Count;
		CurrentContentTotalHeight = 0.0f;
		int tempAmount = 0;
		if (0 < Amount)
		{
			while ( 0 < Amount)
			{
				DetectList.Add(Index++, (CurrentContentTotalHeight - Contents[ContentsIndex].Size.y * 0.5f));
				CurrentContentTotalHeight += Contents[ContentsIndex].Size.y;
				tempAmount = Contents[ContentsIndex].Contents.Length;
				if(Amount < tempAmount)
				{
					tempAmount = Amount;
				}
				Amount -= tempAmount;
				ContentsIndex++;

				if (Contents.Length <= ContentsIndex)
				{
					ContentsIndex = 0;
				}
			}
		}

		Vector2 contentSizeDelta = m_scrollRect.content.sizeDelta;
		contentSizeDelta.y = CurrentContentTotalHeight + THEME_AREA_HEGIT;
		m_scrollRect.content.sizeDelta = contentSizeDelta;

		// Passes a new list built from the values, so placing themes does not empty the
		// dictionary.
		initializeContents(themeContents.Values.Select((v)=>v).ToList());

		AlignContentPosition();
	}

	public void AdjustDeltaPos(float _ypos, bool _enable)
	{
		OnAwakeToExplicit();
		for(int i = 0; i < Contents.Length; ++i)
		{
			// Offsets are applied to the positions saved in Awake, so repeated calls do not add
			// up.
			Contents[i].transform.localPosition = Contents_OriginPos[i] + new Vector3(0.0f, _ypos, 0.0f);
		}

		m_scrollRect.content.gameObject.SetActive(_enable);
	}

	public void AlignContentPosition()
	{
		OnAwakeToExplicit();
		// Puts the content at world (1,1,1), then pins the scroll to the left edge and the top.
		m_scrollRect.content.position = Vector3.one;
		m_scrollRect.horizontalNormalizedPosition = 0.0f;
		m_scrollRect.verticalNormalizedPosition = 1.0f;
	}

	private void initializeContents(List<ToggleRecipeThemeData> list)
	{
		OnAwakeToExplicit();
		List<ToggleRecipeThemeData> __list__ = list;

		CurrentCenterIndex = Mathf.FloorToInt(Contents.Length * 0.5f);

		for (int index = 0; index < Contents.Length; index++)
		{
			bool isFitting = false;
			Vector3 currentPosition = Contents[index].Position;
			if(index == 0)
			{
				isFitting = true;
				// The first row is centered half its height below the reserved area, and each
				// later row sits directly below the previous one. With rows of 100 this gives y
				// -470, -570, -670.
				currentPosition.y = Contents[index].Size.y * -0.5f - THEME_AREA_HEGIT;
			}
			else 
			{
				isFitting = true;
				float contentsHeight = Contents[index - 1].Size.y;
				Vector3 prevPosition = Contents[index - 1].Position;
				float newPosY = prevPosition.y - (contentsHeight + Contents[index].Size.y) * 0.5f;
				// A row whose center would fall below the content bottom has no themes to show, so
				// it is hidden and recycling is turned off.
				if(newPosY < (CurrentContentTotalHeight + THEME_AREA_HEGIT) * -1.0f)
				{
					isFitting = false;
					if(0 < CurrentCenterIndex)
					{
						CurrentCenterIndex = -1;
					}
				}

				currentPosition.y = newPosY;
			}

			if(isFitting == true)
			{
				// Fills the row with up to its toggle count, taken from the front. A fitting row
				// that finds the list empty gets an empty list, as row 0 does when there are no
				// themes.
				List<ToggleRecipeThemeData> themeList = new List<ToggleRecipeThemeData>();
				int count = Contents[index].Contents.Length;
				if (__list__.Count < count)
					count = __list__.Count;
				if(count > 0)
				{
					while(count > 0)
					{
						ToggleRecipeThemeData content = __list__[0];
						__list__.Remove(content);
						themeList.Add(content);
						count--;
					}
				}
				Contents[index].SetContents(themeList);
			}

			Contents[index].Position = currentPosition;
			Contents[index].SetVisible(isFitting);
			EnableContentsEvent(true);

		}

		PrevItemInfoList.Clear();
		NextItemInfoList.Clear();
		// Themes that were not placed become the next queue.
		NextItemInfoList = __list__;

	}

	/// <summary>
	/// Refills the rows in pool order from the front of _list and consumes it; rows reached after
	/// it runs out get empty lists. Positions, the center index and the prev and next lists are
	/// left as they are.
	/// </summary>
	public void RollBackContents(List<ToggleRecipeThemeData> _list)
	{
		for(int i = 0; i < Contents.Length; ++i)
		{
			List<ToggleRecipeThemeData> themeList = new List<ToggleRecipeThemeData>();
			int count = Contents[i].Contents.Length;
			if (_list.Count < count)
				count = _list.Count;

			if(count > 0)
			{
				while(count > 0)
				{
					ToggleRecipeThemeData content = _list[0];
					_list.Remove(content);
					themeList.Add(content);
					count--;
				}
			}
			Contents[i].SetContents(themeList);
		}
	}

	/// <summary>
	/// Every row receives the same list object, so each row shows the first themes of it, up to its
	/// toggle count.
	/// </summary>
	public void SetContents(List<ToggleRecipeThemeData> _list)
	{
		for(int i = 0; i < Contents.Length; ++i)
		{
			Contents[i].SetContents(_list);
		}
	}


	private void UpdateContents(bool search = false)
	{
		OnAwakeToExplicit();
		if (CurrentCenterIndex.Equals(-1) == false)
		{
			int centerIndex = CurrentCenterIndex % Contents.Length;

			float centerHeight = Contents[centerIndex].Size.y;
			// The content's vertical offset, compared with the center row's detect value. If that
			// value is 150 and the height is 100, rows move forward once this passes 250 and back
			// once it drops below 50.
			float top = m_scrollRect.content.anchoredPosition.y;
			float centerTop = DetectList[CurrentCenterIndex];

			if ( (top < centerTop - centerHeight) &&  (0 < PrevItemInfoList.Count) )
			{
				// With 5 rows and center slot 2, bottom is 4 and head is 0.
				int bottom = centerIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
				if (Contents.Length <= bottom)
					bottom -= Contents.Length;

				int head = centerIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
				if (head < 0)
					head += Contents.Length;

				// Edits the row's own ThemeDataList object. Its themes go back to the front of
				// next, taken from the end and inserted at index 0 so the order is kept. The row
				// is then refilled from the end of prev, again keeping the order.
				List<ToggleRecipeThemeData> bottomList = Contents[bottom].ThemeDataList;
				while(0 < bottomList.Count)
				{
					ToggleRecipeThemeData frontContent = bottomList[bottomList.Count -1];
					bottomList.Remove(frontContent);

					NextItemInfoList.Insert(0, frontContent);

				}
				bottomList.Clear();

				int count = Contents[bottom].Contents.Length;
				if(PrevItemInfoList.Count < count)
					count = PrevItemInfoList.Count;
				while(0 < count)
				{
					ToggleRecipeThemeData lastContent = PrevItemInfoList[PrevItemInfoList.Count - 1];
					PrevItemInfoList.Remove(lastContent);

					bottomList.Insert(0, lastContent);

					count--;
				}

				Contents[bottom].SetContents(bottomList);

				Vector3 newPos = Contents[bottom].Position;
				Vector3 headPos = Contents[head].Position;
				// Placed above head with edges touching.
				newPos.y = headPos.y +  (Contents[head].Size.y + Contents[bottom].Size.y) * 0.5f;

				Contents[bottom].Position = newPos;

				--CurrentCenterIndex;
			}
			else if( (top > centerTop + centerHeight) &&  ( 0 < NextItemInfoList.Count))
			{
				int head = centerIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
				if (head < 0)
					head += Contents.Length;

				int bottom = centerIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
				if (Contents.Length <= bottom)
					bottom -= Contents.Length;

				// Moving forward: head's themes are appended to prev in order, head is refilled
				// from the front of next, and head is placed below bottom.
				List<ToggleRecipeThemeData> headList = Contents[head].ThemeDataList;
				while(0 < headList.Count)
				{
					ToggleRecipeThemeData lastContent = headList[0];
					headList.Remove(lastContent);

					PrevItemInfoList.Add(lastContent);
				}
				headList.Clear();

				int amount = Contents[head].Contents.Length;
				if(NextItemInfoList.Count < amount)
					amount = NextItemInfoList.Count;
				while(0 < amount)
				{
					ToggleRecipeThemeData frontContent = NextItemInfoList[0];
					NextItemInfoList.Remove(frontContent);

					headList.Add(frontContent);

					amount--;
				}

				Contents[head].SetContents(headList);

				Vector3 newPos = Contents[head].Position;
				Vector3 headPos = Contents[bottom].Position;
				newPos.y = headPos.y -  (Contents[head].Size.y + Contents[bottom].Size.y) * 0.5f;

				Contents[head].Position = newPos;

				++CurrentCenterIndex;
			}	
		}
	}

	/// <summary>
	/// Includes a table theme when any recipe in the user's current deck or recipe storage has its
	/// theme id; a null deck is skipped. Results follow the table's order.
	/// </summary>
	public Dictionary<uint, ToggleRecipeThemeData> GetUserThemeList()		// 실제 유저 레시피 제작 테마
	{
		OnAwakeToExplicit();
		Dictionary<uint, RecipeThemeData> userThemeUIDic = new Dictionary<uint, RecipeThemeData>();

		Dictionary<ulong, CUserRecipeInfo> CurrentDeck = Single.User.m_dicRecipeInfo;
		Dictionary<ulong, CUserRecipeInfo> RecipeStorageDeck = Single.User.m_pRecipeStorage.ToDictionary();
		List<RecipeThemeData> ToggleColorInfoList = Single.Table.GetRecipeThemeList();
		for(int i=0; i < ToggleColorInfoList.Count; i++)
		{
			if(CurrentDeck != null)
			{
				foreach (CUserRecipeInfo userInfo in CurrentDeck.Values)
				{
					if (userInfo.GetThemeID() != ToggleColorInfoList[i].Id)
					{
						continue;
					}

					if(userThemeUIDic.ContainsKey(ToggleColorInfoList[i].Id) == true)
					{
						continue;
					}
					userThemeUIDic.Add(ToggleColorInfoList[i].Id, ToggleColorInfoList[i]);
				}
			}

			if(RecipeStorageDeck != null)
			{
				foreach (CUserRecipeInfo userInfo in RecipeStorageDeck.Values)
				{
					if (userInfo.GetThemeID() != ToggleColorInfoList[i].Id)
					{
						continue;
					}

					if(userThemeUIDic.ContainsKey(ToggleColorInfoList[i].Id) == true)
					{
						continue;
					}
					userThemeUIDic.Add(ToggleColorInfoList[i].Id, ToggleColorInfoList[i]);
				}
			}
		}

		Dictionary<uint, ToggleRecipeThemeData> userThemeData = new Dictionary<uint, ToggleRecipeThemeData>();
		foreach(RecipeThemeData data in userThemeUIDic.Values)
		{
			ToggleRecipeThemeData themeData = new ToggleRecipeThemeData();
			// Id 0 is stored as 10; the check below keeps only the first entry if that clashes
			// with a theme already under 10.
			themeData.Id = data.Id != 0  ? data.Id : 10u;
			// Keeps the recorded toggle state; a theme with no record starts switched on.
			if(ThemeContents.ContainsKey(themeData.Id) == true)
			{
				themeData.Toggle = ThemeContents[themeData.Id].Toggle;
			}
			else 
			{
				themeData.Toggle = true;
			}

			if(userThemeData.ContainsKey(themeData.Id) == true)
			{
				continue;
			}
			userThemeData.Add(themeData.Id, themeData);
		}

		return userThemeData;
	}

	/// <summary>
	/// Covers every table theme except id 0. A theme's toggle comes from ThemeContents, or is on
	/// when it has no record.
	/// </summary>
	public List<ToggleRecipeThemeData> GetAllThemeList()				// 전체 테마
	{
		OnAwakeToExplicit();
		List<ToggleRecipeThemeData> themeContents = new List<ToggleRecipeThemeData>();
		List<RecipeThemeData> ToggleColorInfoList = Single.Table.GetRecipeThemeList();

		for(int i=0; i < ToggleColorInfoList.Count; i++)
		{
			ToggleRecipeThemeData themeData = new ToggleRecipeThemeData();
			themeData.Id = ToggleColorInfoList[i].Id;
			if(themeData.Id == 0)
				continue;

			if(ThemeContents.ContainsKey(themeData.Id) == true)
			{
				themeData.Toggle = ThemeContents[themeData.Id].Toggle;
			}
			else 
			{
				themeData.Toggle = true;
			}

			themeContents.Add(themeData);
		}

		return themeContents;
	}




	public void SwitchToggle(bool toggle)
	{
		OnAwakeToExplicit();
		// Updates the same data objects and adds them back under their ids, then switches every
		// row's toggles.
		List<ToggleRecipeThemeData> themeDatas = new List<ToggleRecipeThemeData>(ThemeContents.Values);
		ThemeContents.Clear();
		for(int i = 0; i < themeDatas.Count; ++i)
		{
			themeDatas[i].Toggle = toggle;
			ThemeContents.Add(themeDatas[i].Id, themeDatas[i]);
		}

		for(int i = 0; i < Contents.Length; ++i)
		{
			Contents[i].SwitchToggle(toggle);
		}
	}


	private void OnToggleSelcetedCallback(BaseEvent _event)
	{
		OnAwakeToExplicit();

		DispatcherObject toggleBtn = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if(toggleBtn == null)
		{
			return;
		}

		// Handles only RecipeThemeContent senders. Their data object replaces any entry for the
		// id, and the event is re-dispatched with the component itself as the target.
		RecipeThemeContent content = toggleBtn as RecipeThemeContent;
		if(content == null)
		{
			return;
		}

		if(ThemeContents.ContainsKey(content.ThemeData.Id) == true)
		{
			ThemeContents.Remove(content.ThemeData.Id);
		}
		ThemeContents.Add(content.ThemeData.Id, content.ThemeData);

		DispatchEvent(new BaseEvent("toggle", content));
	}


	public void SetThemeContents(Dictionary<uint, ToggleRecipeThemeData> _contents)
	{
		// Replaces the dictionary reference without refreshing any row.
		ThemeContents = _contents;
	}
}
