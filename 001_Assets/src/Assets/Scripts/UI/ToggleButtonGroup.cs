using System;
using UnityEngine;

//==============================================
// comment : ToggleButton 묶음 (하나만 선택)
//           버튼이 눌리면 그 버튼을 선택하고 "change" 이벤트 (target : 눌린 ToggleButton)
//           SetSelectedOn : 선택 + 토글 표시,  SetSelectedOnAndDispatchEvent : 선택 후 "change" 이벤트
//==============================================
public class ToggleButtonGroup : BaseUIObject
{
    public const string ON_CHANGE = "change";

    public ToggleButton[] ToggleButtonList = null;

    private int m_selectedIndex = 0;

    public override void Awake()
    {
        base.Awake();

        if (ToggleButtonList == null || ToggleButtonList.Length == 0)
        {
            ToggleButtonList = GetComponentsInChildren<ToggleButton>(true);
        }

        for (int i = 0; i < ToggleButtonList.Length; i++)
        {
            if (ToggleButtonList[i] != null)
            {
                ToggleButtonList[i].AddEventListener("selected", onSelectedToggleButton);
            }
        }
    }

    public override void OnDestroy()
    {
        if (ToggleButtonList != null)
        {
            for (int i = 0; i < ToggleButtonList.Length; i++)
            {
                if (ToggleButtonList[i] != null)
                {
                    ToggleButtonList[i].RemoveEventListener("selected", onSelectedToggleButton);
                }
            }
        }

        base.OnDestroy();
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        for (int i = 0; i < ToggleButtonList.Length; i++)
        {
            if (ToggleButtonList[i] != null)
            {
                ToggleButtonList[i].SetEnable(_enable);
            }
        }
    }

    public int GetSelectedIndex()
    {
        return m_selectedIndex;
    }

    // 선택 번호만 바꾼다 (_dispatch : "change" 이벤트)
    public void SetSelectedIndex(int _index, bool _dispatch)
    {
        if (_index < 0 || _index >= ToggleButtonList.Length)
        {
            return;
        }

        m_selectedIndex = _index;

        if (_dispatch)
        {
            DispatchEvent(new BaseEvent(ON_CHANGE, ToggleButtonList[_index]));
        }
    }

    public void SetSelectedOn(int _index)
    {
        if (_index < 0 || _index >= ToggleButtonList.Length)
        {
            return;
        }

        m_selectedIndex = _index;

        for (int i = 0; i < ToggleButtonList.Length; i++)
        {
            if (ToggleButtonList[i] != null)
            {
                ToggleButtonList[i].SetToggleOn(i == _index);
            }
        }
    }

    // 이벤트 없이 선택 (데이터를 먼저 정할 때)
    public void SetSelectedData(int _index)
    {
        SetSelectedOn(_index);
    }

    public void SetSelectedOnAndDispatchEvent(int _index)
    {
        if (_index < 0 || _index >= ToggleButtonList.Length)
        {
            return;
        }

        SetSelectedOn(_index);
        DispatchEvent(new BaseEvent(ON_CHANGE, ToggleButtonList[_index]));
    }

    private void onSelectedToggleButton(BaseEvent _event)
    {
        if (IsEnable() == false)
        {
            return;
        }

        GameObject target = _event.GetTarget() as GameObject;
        if (target == null)
        {
            return;
        }

        int index = Array.IndexOf(ToggleButtonList, target.GetComponent<ToggleButton>());
        if (index < 0)
        {
            return;
        }

        SetSelectedOnAndDispatchEvent(index);
    }
}
