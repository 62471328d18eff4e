using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 레이아웃 패널 안의 테마 선택 패널 : 테마 테이블의 테마마다 버튼 하나 (ThemePanelItemButton).
/// 버튼을 고르면 그 테마를 SelectedThemeID 에 두고 "selected" 를 보낸다. 닫기는 BasePanel 의 "close".
/// </summary>
public class ThemePanel : BasePanel
{
	public ThemePanelItemButton Prefab_ItemButton;
	public Transform Transform_Content;

	private List<ThemePanelItemButton> m_ButtonList = new List<ThemePanelItemButton>();
	private uint m_SelectedThemeID = 0;

	public uint SelectedThemeID
	{
		get { return m_SelectedThemeID; }
	}

	protected override void onStartBringIn()
	{
		List<uint> themeIDs = Single.Table.GetThemeInfoToKey();
		themeIDs.Sort();

		while (m_ButtonList.Count < themeIDs.Count && Prefab_ItemButton != null)
		{
			ThemePanelItemButton button = Instantiate(Prefab_ItemButton, (Transform_Content != null) ? Transform_Content : transform);
			button.gameObject.SetActive(true);
			m_ButtonList.Add(button);
		}

		for (int i = 0; i < m_ButtonList.Count; i++)
		{
			bool used = i < themeIDs.Count;
			m_ButtonList[i].gameObject.SetActive(used);
			m_ButtonList[i].RemoveEventListener("selected", onSelectedItemButton);
			if (!used)
				continue;

			m_ButtonList[i].SetItemID(themeIDs[i]);
			m_ButtonList[i].AddEventListener("selected", onSelectedItemButton);
		}

		base.onStartBringIn();
	}

	private void onSelectedItemButton(BaseEvent _event)
	{
		GameObject target = _event.GetTarget() as GameObject;
		ThemePanelItemButton button = (target != null) ? target.GetComponent<ThemePanelItemButton>() : null;
		if (button == null)
			return;

		m_SelectedThemeID = button.GetItemID();
		DispatchEvent(new BaseEvent("selected", gameObject));
	}
}
