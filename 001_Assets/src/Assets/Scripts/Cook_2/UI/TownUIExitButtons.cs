/*
 * Shows only the plantation exit button that matches the current town step. A click on any of the
 * five buttons sends the player back to the world map and plays a click sound. Visibility follows
 * TownStep change events, while SetEnabled toggles a button's enabled flag without changing which
 * button is shown.
 */
using UnityEngine;

public class TownUIExitButtons : MonoBehaviour
{
    public UGUIButton m_pBtnFarm;
    public UGUIButton m_pBtnRanch;
    public UGUIButton m_pBtnFishing;
    public UGUIButton m_pBtnForest;
    public UGUIButton m_pBtnMine;

    private void Start()
    {
        m_pBtnFarm.onClick.AddListener(OnClick_Button);
        m_pBtnRanch.onClick.AddListener(OnClick_Button);
        m_pBtnFishing.onClick.AddListener(OnClick_Button);
        m_pBtnForest.onClick.AddListener(OnClick_Button);
        m_pBtnMine.onClick.AddListener(OnClick_Button);

        // Calling the handler with None hides all five buttons before subscribing, since None
        // matches no case.
        OnEventToChangeStep(eTownStep.None, eTownStep.None);
        Single.TownStep.AddEventToChangeStep(OnEventToChangeStep);
    }

    public void SetEnabled(eTownStep eStep, bool bIsEnabled)
    {
        switch (eStep)
        {
        // Steps other than the five plantation steps are ignored by this switch. In
        // OnEventToChangeStep, such steps leave every button hidden.
        case eTownStep.Farm     : m_pBtnFarm.enabled    = bIsEnabled; break;
        case eTownStep.Fishing  : m_pBtnFishing.enabled = bIsEnabled; break;
        case eTownStep.Forest   : m_pBtnForest.enabled  = bIsEnabled; break;
        case eTownStep.Mine     : m_pBtnMine.enabled    = bIsEnabled; break;
        case eTownStep.Ranch    : m_pBtnRanch.enabled   = bIsEnabled; break;
        }
    }

    private void OnEventToChangeStep(eTownStep eBeforeStep, eTownStep eCurrentStep)
    {
        m_pBtnFarm.SetActive(false);
        m_pBtnFishing.SetActive(false);
        m_pBtnForest.SetActive(false);
        m_pBtnMine.SetActive(false);
        m_pBtnRanch.SetActive(false);

        switch (eCurrentStep)
        {
        case eTownStep.Farm     : m_pBtnFarm.SetActive(true); break;
        case eTownStep.Fishing  : m_pBtnFishing.SetActive(true); break;
        case eTownStep.Forest   : m_pBtnForest.SetActive(true); break;
        case eTownStep.Mine     : m_pBtnMine.SetActive(true); break;
        case eTownStep.Ranch    : m_pBtnRanch.SetActive(true); break;
        }
    }

    private void OnClick_Button(UGUIButton m_pButton)
    {
        // When town input is ignored, the click is dropped before the rollback, the step change
        // and the sound.
        if (Single.GameInfo.IsIgnoreTownInput())
            return;

        Single.Orca.RollBack();
        Single.TownStep.GoTo(eTownStep.WorldMap, Cook2.CShopMenuTabType.Item);
        Single.TownSound.PlaySFX_ButtonClick();
    }
}
