/*
 * Manages one row of reward buttons. It shows one reward per button and hides the unused buttons,
 * and it exposes its RectTransform position and size to the scroll view that stacks the rows.
 * Button "selected" and "update" events are turned into an event of the same type raised from this
 * row, after recording which button sent it.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

public class ChallengeRewardAllContent : BaseContent
{
    /*
	 * @brief SerializeField 레퍼런스 변수
	*/
    public ChallengeRewardAllItemButton[] List_ItemButtons;
    
	/*
	 * @brief private 멤버 변수
	*/
	private int m_selectedIndex;
	private RectTransform rectTransform;

    /// <summary>
    /// The list object passed to SetItemInfoList itself. GetItemInfoList returns that same object,
    /// and the scroll view changes it in place.
    /// </summary>
    private List<NClearCountReward> m_itemIDList;	
	
	/// <summary>
	/// Looked up on first use and cached in rectTransform.
	/// </summary>
	private RectTransform m_rectTransform
	{
		get
		{
			if(null == rectTransform)
			{
				rectTransform = gameObject.GetComponent<RectTransform>();
			}

			return rectTransform;
		}
	}

    /*
	 * @brief virtual 함수
	*/
	public override void Awake()
	{
		base.Awake();

		m_selectedIndex = -1;
	}	
	
	public override void Start()
	{
		base.Start();

		for(int i = 0; i < List_ItemButtons.Length; ++i)
		{
			List_ItemButtons[i].AddEventListener("selected", onSelectedButtons);
			List_ItemButtons[i].AddEventListener("update", onSelectedButtons);

		}
	}

	public override void OnDestroy()
	{
		for(int i = 0; i < List_ItemButtons.Length; ++i)
		{
			List_ItemButtons[i].RemoveEventListener("selected", onSelectedButtons);
			List_ItemButtons[i].RemoveEventListener("update", onSelectedButtons);
		}

		base.OnDestroy();
	}

	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);

		for(int i = 0; i < List_ItemButtons.Length; ++i)
		{
			List_ItemButtons[i].SetEnable(_enable);
		}
	}

    /*
	 * @brief interface 함수
	*/
	public void SetItemInfoList(List<NClearCountReward> _itemInfoList)
	{
		// Expects a non-null list. Buttons beyond its count are hidden, and rewards beyond the
		// button count are not shown.
		m_itemIDList = _itemInfoList;

		for(int i = 0; i < List_ItemButtons.Length; ++i)
		{
			bool visible = false;
			if(i < _itemInfoList.Count)
			{
				visible = true;
				List_ItemButtons[i].SetItemInfo(_itemInfoList[i]);
			}
			
			List_ItemButtons[i].SetVisible(visible);
		}
	}

    public List<NClearCountReward> GetItemInfoList()
    {
        return m_itemIDList;
    }

	public void SetLocalPos(Vector3 _localPos)
	{
		// Assigns only when the position actually differs.
		if(!m_rectTransform.localPosition.Equals(_localPos))
		{
			m_rectTransform.localPosition = _localPos;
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

	public int GetItemCount()
	{
		return List_ItemButtons.Length;
	}
	
	public int GetSelectedIndex()
	{
		return m_selectedIndex;
	}

    public NClearCountReward GetSelectedItemInfo()
	{
        // With no valid selection, a new empty reward is returned rather than null.
        NClearCountReward info = new NClearCountReward();

		if(0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length)
		{
			info = List_ItemButtons[m_selectedIndex].GetItemInfo();
		}

		return info;
	}
	
	private void onSelectedButtons(BaseEvent _event)
	{
		DispatcherObject button = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if(null != button)
		{
			// The index is reset to -1 first, so an event from a button outside List_ItemButtons
			// leaves no earlier selection behind and nothing is re-raised.
			m_selectedIndex = -1;

			for(int i = 0; i < List_ItemButtons.Length; ++i)
			{
				if(button == List_ItemButtons[i])
				{
					m_selectedIndex = i;
					break;
				}
			}

			if(0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length)
			{
				DispatchEvent(new BaseEvent(_event.GetEventType(), gameObject));
			}
		}
	}
}
