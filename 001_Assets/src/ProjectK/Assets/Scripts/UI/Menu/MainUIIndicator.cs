/*
 * Groups the main menu, the left-bottom menu, the my-room menu and the main button under one
 * indicator for hit-testing, visibility and event wiring. SetEnable and SetVisible pass the state
 * on to the main menu, and enableUIsEvent adds or removes the two listeners. The main button's
 * "selected" event toggles the main menu open or closed. The main menu's "main layout" events are
 * dispatched again from this object as GameEvents.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MainUIIndicator : BaseUIObject
{
    //---------------------------------------------------------------
    public MainMenu     Menu_Main;
    public MainMenuLeftBottom MenuLeftBottom_Main;
    public MainMenuMyRoom     MenuMyRoom;
    public BaseUIButton Button_Main;
    public Image		Image_Mark;

    private float       OriginLocalPosition = 51f;

    private List<BaseUIObject> uiObjectList = new List<BaseUIObject>();

    /// <summary>
    /// Filled on first read with the four serialized references, in this order. It is only refilled
    /// while empty, so later reassignments of those fields do not reach it.
    /// </summary>
    private List<BaseUIObject> m_uiObjectList
    {
        get
        {
            if (uiObjectList.Count == 0)
            {
                uiObjectList.Add(Menu_Main);
                uiObjectList.Add(MenuLeftBottom_Main);
                uiObjectList.Add(MenuMyRoom);
                uiObjectList.Add(Button_Main);
            }
            return uiObjectList;
        }
    }

    //------------------------------------------
    public override void Awake ()
    {
        base.Awake ();
    }
  

    public bool CheckUIHit()
    {
        // The left-bottom menu is checked first, then the main menu together with the main button.
        // The first hit returns true.
        bool isHit = MenuLeftBottom_Main.CheckUIHit();
        if (isHit)
            return true;

        isHit = Menu_Main.CheckUIHit(Button_Main);
        if (isHit)
        {
            return true;
        }

        return false;
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        Menu_Main.SetEnable(_enable);

        enableUIsEvent(_enable);
    }

    public override void SetVisible(bool _value)
    {
        base.SetVisible(_value);

        // On BFloor1 the main menu's visibility is left as it was, while the listeners still
        // follow _value.
        if(Single.User.m_eCurFloor != Cook2Network.CobjectLocation.BFloor1)
            Menu_Main.SetVisible(_value);

        enableUIsEvent(_value);
    }

    public override bool IsIntersect(Vector2 _touchPosByCanvas)
    {
        bool hitUI = false;
        // A hidden or disabled indicator reports no hit. Otherwise the first child that reports a
        // hit, in list order, ends the loop.
        if (IsVisible() && IsEnable())
        {
            for (int i = 0; i < m_uiObjectList.Count; ++i)
            {
                hitUI = m_uiObjectList[i].IsIntersect(_touchPosByCanvas);

                if (hitUI)
                    break;
            }
        }
        return hitUI;
    }

    //----------------------------------------------------------------------
    private void enableUIsEvent(bool _enable)
    {
        if (_enable)
        {
            Menu_Main.AddEventListener("main layout", onEventUIs);
            Button_Main.AddEventListener("selected", onBtn);
        }
        else
        {
            Menu_Main.RemoveEventListener("main layout", onEventUIs);
            Button_Main.RemoveEventListener("selected", onBtn);
        }
    }


    /// <summary>
    /// Ignored on multi-touch, while the profile panel is open, or while any of the prevent flags
    /// is set. Closing the menu is always allowed, but opening it also requires that the layer mode
    /// is not TakeAPicture.
    /// </summary>
    private void onBtn(BaseEvent _event)
    {
        if (Input.touchCount > 1 || Single.User.bOpenFinish_MenuBottom)
            return;

        if (Single.UIPanel.m_OpenProfilePanel)
            return;

        if (Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE 
            || Single.User.bLayoutPrevent
            || Single.User.bTownSignPrevent
            || Single.User.bWarpPrevent)
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.Log("Pecori Mode");
            return;
        }

        BaseUIButton btn = (_event.GetTarget() as GameObject).GetComponent<BaseUIButton>();
        if (btn != null && btn == Button_Main)
        {
            if (Menu_Main.IsOpened())
            {
                Menu_Main.Close(true);

                if (SelectServerSetting.m_ApplyGA)
                {
                    if (GAManager.Instance)
                    {
                        GAManager.Instance.LogScreen("Close Main Menu");
                    }
                }
            }
            else if(!LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.TakeAPicture) && !Single.UIPanel.m_OpenProfilePanel)
            {
                Menu_Main.Open();

                if (SelectServerSetting.m_ApplyGA)
                {
                    if (GAManager.Instance)
                    {
                        GAManager.Instance.LogScreen("Open Main Menu");
                    }
                }
            }
        }
    }

    //----------------------------------------------------------------
    private void onEventUIs(BaseEvent _event)
    {
        // Only events whose target is Menu_Main are passed on, with their original type and this
        // object as target. Any other target leaves eventType empty, and nothing is dispatched.
        DispatcherObject dispatcherObj = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispatcherObj != null)
        {
            string eventType = string.Empty;
            if (dispatcherObj == Menu_Main)
            {
                eventType = _event.GetEventType();
            }
            if(!eventType.Equals(string.Empty))
                DispatchEvent(new GameEvent(eventType, this.gameObject));
        }
    }
}
