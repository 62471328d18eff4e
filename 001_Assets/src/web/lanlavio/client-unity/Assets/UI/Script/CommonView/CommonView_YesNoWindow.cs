/*
 * Yes/no dialog: OnOpen wires both buttons to handlers. A click removes both button listeners so
 * only the first answer counts, then fires the matching event and closes the window. Callers
 * supply the actions through SetOnYes and SetOnNo. OnClose clears both events, so the actions must
 * be set again for every open.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Cook2.Town
{
public class CommonView_YesNoWindow : IWindowView
{
    [Serializable]
    public class                Event                           : UnityEvent { }

    public Text                 descriptionText                 = null;
    public Button               yesButton                       = null;
    public Button               noButton                        = null;
                                    
    public Event                onYes                           = new Event();
    public Event                onNo                            = new Event();

    protected override void OnOpen()
    {
        base.OnOpen();
        yesButton.onClick.AddListener(this.OnClick_YesButton);
        noButton.onClick.AddListener(this.OnClick_NoButton);
    }

    protected override void OnClose()
    {
        base.OnClose();
        
        this.onYes.RemoveAllListeners();
        this.onNo.RemoveAllListeners();
    }
        
    void OnClick_YesButton()
    {
        // Clearing both buttons first means a second click before the close takes effect does
        // nothing.
        this.yesButton.onClick.RemoveAllListeners();
        this.noButton.onClick.RemoveAllListeners();

        this.onYes.Invoke();

        this.window.Close();
    }

    void OnClick_NoButton()
    {
        UGUIPanel localPanel = base.gameObject.GetComponent<UGUIWindow>().panel;
        if (localPanel)
        {

            Vector3 transScale = localPanel.transform.localScale;
            // The No answer is accepted only while the panel's x scale is exactly 1. At a scale
            // such as 0.9 the click is ignored and the listeners stay, so the button can be
            // clicked again later.
            if (transScale.x == 1.0f)
            {
                if (SelectServerSetting.m_ShowLog == true)
                    Debug.Log("No + " + localPanel.transform.localScale.x);


                this.yesButton.onClick.RemoveAllListeners();
                this.noButton.onClick.RemoveAllListeners();

                this.onNo.Invoke();

                this.window.Close();
            }
        }
    }

    public void SetDescription(string text)
    {
        // Passes 18 to InsertNewLine before the text is shown.
        descriptionText.text = text.InsertNewLine(18);
    }

    public void SetOnYes(UnityAction action)
    {
        // Replaces the action rather than adding to it, and a null action leaves the event with no
        // listeners.
        onYes.RemoveAllListeners();

        if (action == null) { return; }

        onYes.AddListener(action);
    }

    public void SetOnNo(UnityAction action)
    {
        onNo.RemoveAllListeners();

        if (action == null) { return; }

        onNo.AddListener(action);
    }
}
}
