/*
 * Edits the chef list filter: a sort direction, an all-or-none selection and one bit per specialty
 * toggle. Edits build up in temp_specialtyFlag and reach the static specialtyFlag only when OK is
 * pressed. OK then asks ProfileChefListPanel to rebuild its list and closes the panel. Toggle i
 * stands for bit Toggle_List[i]. selectionFlag tracks whether the working mask counts as "all
 * selected".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using Cook2.MVC;

public class ProfileChefListFilterPanel : BasePanel 
{
    public UGUILabel titleLabel;
    public UGUILabel selectionLabel;
    public UGUILabel directionLabel;
    public UGUIButton selectionButton;
    public UGUIButton directionButton;
    public List<UGUIToggle> specialtyToggles;
    public UGUIButton okButton;

    public bool selectionFlag { get; set; }
    /// <summary>
    /// Static, so the direction and the confirmed mask are shared by every instance and stay the
    /// same across openings of the panel.
    /// </summary>
    public static bool directionFlag { get; set; }
    public static uint specialtyFlag { get; set; }

    /// <summary>
    /// Working copy of the mask. It is discarded on the next open unless OK copied it into
    /// specialtyFlag.
    /// </summary>
    uint temp_specialtyFlag;

    /// <summary>
    /// Maps toggle index to bit number, e.g. toggle 5 to bit 7. Bits 0 and 6 have no toggle.
    /// </summary>
    int[]    Toggle_List = new int[] { 1, 2, 3, 4, 5, 7, 8 };

    protected override void Initialize()
    {
        base.Initialize();
        
        selectionButton.onClick.AddListener(OnClick_SelectionButton);
        directionButton.onClick.AddListener(OnClick_DirectionButton);

        for(int i = 0; i < specialtyToggles.Count; ++i)
        {
            specialtyToggles[i].onOn.AddListener(OnPress_SpecialtyToggle);
            specialtyToggles[i].onOff.AddListener(OnRelease_SpecialtyToggle);
        }

        okButton.onClick.AddListener(OnClick_OkButton);

        titleLabel.text       = Single.Table.GetString(1010052);
        selectionLabel.text   = Single.Table.GetString(1010054);
        directionLabel.text   = Single.Table.GetString(1010055);


        // Initialize resets the filter to its defaults. 65535 sets bits 0 to 15, so all seven
        // toggles start on and the sort direction starts as true.
        specialtyFlag = 65535;
        temp_specialtyFlag = specialtyFlag;
        directionFlag = true;
        selectionFlag = true;

		specialtyToggles[0].isOn = ((specialtyFlag & (1 <<  1))  != 0);
        specialtyToggles[1].isOn = ((specialtyFlag & (1 <<  2))  != 0);
        specialtyToggles[2].isOn = ((specialtyFlag & (1 <<  3))  != 0);
		specialtyToggles[3].isOn = ((specialtyFlag & (1 <<  4))  != 0);
        specialtyToggles[4].isOn = ((specialtyFlag & (1 <<  5))  != 0);
        specialtyToggles[5].isOn = ((specialtyFlag & (1 <<  7))  != 0);
		specialtyToggles[6].isOn = ((specialtyFlag & (1 <<  8))  != 0);

    }

    protected override void onStartBringIn()
    {
        // Reloads the working mask from the confirmed one, so edits made without pressing OK are
        // dropped each time the panel opens.
        temp_specialtyFlag = specialtyFlag;
        UpdateUI();
        base.onStartBringIn();
    }

    public void UpdateUI()
    {
        selectionLabel.text = selectionFlag == false ? Single.Table.GetString(1010053) : Single.Table.GetString(1010054);
        directionLabel.text = directionFlag == false ? Single.Table.GetString(1010056) : Single.Table.GetString(1010055);

 		specialtyToggles[0].isOn = ((temp_specialtyFlag & (1 <<  1))  != 0);
        specialtyToggles[1].isOn = ((temp_specialtyFlag & (1 <<  2))  != 0);
        specialtyToggles[2].isOn = ((temp_specialtyFlag & (1 <<  3))  != 0);
		specialtyToggles[3].isOn = ((temp_specialtyFlag & (1 <<  4))  != 0);
        specialtyToggles[4].isOn = ((temp_specialtyFlag & (1 <<  5))  != 0);
        specialtyToggles[5].isOn = ((temp_specialtyFlag & (1 <<  7))  != 0);
		specialtyToggles[6].isOn = ((temp_specialtyFlag & (1 <<  8))  != 0);
    }

    void OnClick_SelectionButton(UGUIButton button)
    {
        selectionFlag = !selectionFlag;
        // "All" sets every one of the 32 bits, not just the toggle bits. That way the
        // uint.MaxValue checks in the toggle handlers treat it as full.
        temp_specialtyFlag = selectionFlag == false ? ((uint)0x00000000) : ((uint)0xffffffff);
        UpdateUI();
    }

    void OnClick_DirectionButton(UGUIButton button)
    {
        directionFlag = !directionFlag;
        UpdateUI();
    }

    void OnPress_SpecialtyToggle(UGUIToggle toggle)
    {
		// IndexOf finds the toggle's slot, which Toggle_List turns into a bit. Example: the sixth
		// toggle, at index 5, sets bit 7.
		int index = Toggle_List[ specialtyToggles.IndexOf(toggle) ];
		temp_specialtyFlag |= ((uint)1 << index);

        // The label returns to "all" only when all 32 bits are set.
        if(selectionFlag == false && temp_specialtyFlag == uint.MaxValue)
        {
            selectionFlag = true;
            UpdateUI();
        }
    }

    void OnRelease_SpecialtyToggle(UGUIToggle toggle)
    {
		int index = Toggle_List[ specialtyToggles.IndexOf(toggle) ];
		temp_specialtyFlag &= ~((uint)1 << index);

        // Clearing any bit while in "all" mode switches the selection label to its other string.
        if(selectionFlag == true && temp_specialtyFlag != uint.MaxValue)
        {
            selectionFlag = false;
            UpdateUI();
        }
    }

    void OnClick_OkButton(UGUIButton button)
    {
        // 필터링 된걸로 보여줬으면. 전역변수 적용.
        specialtyFlag = temp_specialtyFlag;
        // Commits the working mask first, so the refreshed list and any later reads of
        // specialtyFlag see the new filter.
        ProfileChefListPanel.RefreshScrollList();
        Dismiss();
    }
}
