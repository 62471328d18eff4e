/*
 * Holds a fixed set of ThemePanelItemButton objects that show a list of item IDs, and tracks which
 * one is selected. SetItemIDList gives the IDs to the buttons in order and hides any button
 * without one. Between Start and OnDestroy this object listens to each button's "selected" event.
 * On that event it stores the button's index and re-sends the event with its own game object as
 * target, so listeners can then call GetSelectedItemID.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ThemeContent : BaseContent
{    
    public ThemePanelItemButton[] List_ItemButtons;

    //	list_itembuttons에서 선택된 인덱스 반환
    private int m_selectedIndex;

    private RectTransform rectTransform;
    private RectTransform m_rectTransform { get { if (null == rectTransform) rectTransform = gameObject.GetComponent<RectTransform>(); return rectTransform; } }
    private List<uint> m_itemIDList;

    public override void Awake()
    {
        base.Awake();
        // -1 means no button is selected.
        m_selectedIndex = -1;
    }

    // Use this for initialization
    public override void Start()
    {
        base.Start();

		for(int i=0; i<List_ItemButtons.Length; ++i) {
			List_ItemButtons[i].AddEventListener("selected", onSelectedButtons);
		}
    }

    public override void OnDestroy()
    {
		for (int i = 0; i < List_ItemButtons.Length; ++i)
        {
            List_ItemButtons[i].RemoveEventListener("selected", onSelectedButtons);
        }

        base.OnDestroy();
    }

    // 버튼들에 대한 활성화 처리
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        // 버튼들에게 변경된 활성화 처리 통지
		for(int i=0; i<List_ItemButtons.Length; ++i) {
			List_ItemButtons[i].SetEnable(_enable);
        }
    }

    // 가지고 있어야 할 아이템 리스트를 설정 -> 버튼들에 전달
    public void SetItemIDList(List<uint> _itemIDList)
    {
        // The list object is kept as given, and GetItemIDList returns that same object.
        m_itemIDList = _itemIDList;

        // 버튼들에게 표시 아이템 변경됨 통지
		for(int i=0; i<List_ItemButtons.Length; ++i)
        {
            bool isActive = false;

            // 리스트에 아이템이 있는 버튼만 Active처리
			if(i < m_itemIDList.Count)
            {
                isActive = true;
                List_ItemButtons[i].SetItemID(m_itemIDList[i]);
            }

            List_ItemButtons[i].SetVisible(isActive);
        }
    }

    // 아이템 리스트를 반환
    public List<uint> GetItemIDList()
    {
        return m_itemIDList;
    }

    // 위치를 설정함
    public void SetLocalPos( Vector3 _localPos )
    {
        // Writes the position only when it changes.
        if( !m_rectTransform.localPosition.Equals( _localPos ) )
        {
            m_rectTransform.localPosition = _localPos;
        }
    }

    // 위치 반환
    public Vector3 GetLocalPos()
    { 
        return m_rectTransform.localPosition; 
    }

    // 크기를 반환
    public Vector2 GetSize()
    {
        return m_rectTransform.sizeDelta;
    }

    // 버튼의 갯수를 반환
    public int GetItemCount()
    {
        // Counts button slots, not the IDs currently assigned.
        return List_ItemButtons.Length;
    }

    // 선택된 버튼의 인덱스값 반환
    public int GetSelectedIndex()
    {
        return m_selectedIndex;
    }

    // 선택된 버튼 아이템의 ID를 반환
    public uint GetSelectedItemID()
    {
        // Returns 0 when no button is selected.
        uint ret = 0;
        if( 0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length )
        {
            ret = List_ItemButtons[m_selectedIndex].GetItemID();
        }

        return ret;
    }

    // 버튼 클릭 -> 인덱스를 갱신
    private void onSelectedButtons(BaseEvent _event)
    {
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (dispatcher != null)
        {
            // The index is cleared first, so an event from an object that is not one of the
            // buttons leaves no selection and is not re-sent.
            m_selectedIndex = -1;
            for (int i = 0; i < List_ItemButtons.Length; i++)
            {
                if (dispatcher.Equals(List_ItemButtons[i]))
                {
                    m_selectedIndex = i;
                    break;
                }
            }

            if (0 <= m_selectedIndex && m_selectedIndex < List_ItemButtons.Length)
            {
                DispatchEvent(new BaseEvent(_event.GetEventType(), base.gameObject));
            }
        }
    }
}
