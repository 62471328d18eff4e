/*
 * Shows exactly one of two objects to reflect an on or off state, given directly or read from
 * m_Toggle's isOn by ChangeButtonState.
 */
using UnityEngine;
using UnityEngine.UI;


public class ToggleOptionButton : MonoBehaviour 
{
    public GameObject m_ButtonOn;
    public GameObject m_ButtonOff;

    public Toggle m_Toggle;

    public void SetButtonState(bool isOn)
    {
        if( isOn == true )
        {
            m_ButtonOn.SetActive(true);
            m_ButtonOff.SetActive(false);
        }
        else
        {
            m_ButtonOn.SetActive(false);
            m_ButtonOff.SetActive(true);
        }
    }

    public void ChangeButtonState()
    {
        SetButtonState(m_Toggle.isOn);
    }
}
