/*
 * Drives the layout-mode overlay of the restaurant: the back, layout, screenshot and store-all
 * buttons turn their clicks into named GameEvent commands, which are dispatched from this object.
 * SetVisible and SetEnable attach or detach one shared click handler. UpdateButtonsByLayerMode
 * chooses which buttons show from the LayerManager's current mode and the floor the user is on.
 * CheckLimitContent locks or unlocks the screenshot button by content limits, and Update reruns it
 * every three seconds while that button is active. Touch hit tests consider only the four buttons
 * gathered in Start.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Cook2;
using Cook2Network;
using GameProtocol;

public class LayoutUIIndicator : BaseUIObject {
    public BaseUIButton Button_Back;
	public BaseUIButton Button_Layout;	
    public BaseUIButton Button_ScreenShot;
    public BaseUIButton Button_StoreAll;
    public BaseUIButton Button_Store;
    public BaseUIButton Button_Resell;

    public Image Image_Title;

    public GameObject m_ScreenShotDisable;
    public Text m_TextScreenShotDisable;
    public Text m_TextDescription;

    public Text m_TextCurStoveCount;
    public Text m_TextMaxStoveCount;
    public GameObject m_ObjectStoveCount;

	/// <summary>
	/// Buttons tested by IsIntersect. The list is filled in Start, so before Start the indicator
	/// reports no hit.
	/// </summary>
	private List<BaseUIObject> m_uiObjectList = new List<BaseUIObject>();

    /// <summary>
    /// Set on the first back click and cleared whenever events are re-enabled, so repeated back
    /// clicks dispatch a single close.
    /// </summary>
    private bool m_ClickedBackButton;
    /// <summary>
    /// Seconds between CheckLimitContent refreshes in Update; m_CurTime accumulates frame time
    /// toward it.
    /// </summary>
    private float m_MaxTime = 3.0f;
    private float m_CurTime;

    public override void Awake()
    {
        base.Awake();		
    }

    public override void Start()
    {
        base.Start();

		// Intersect 체크 리스트
		m_uiObjectList.Add(Button_Back);
		m_uiObjectList.Add(Button_Layout);        
        m_uiObjectList.Add(Button_ScreenShot);
        m_uiObjectList.Add(Button_StoreAll);

        // The lock overlay starts hidden; CheckLimitContent decides later whether to show it.
        m_ScreenShotDisable.SetActive(false);
    }

    /// <summary>
    /// Enables or disables the four interactive buttons and attaches or detaches their click
    /// handler to match. Button_Store and Button_Resell are not touched here.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        Button_Back.SetEnable(_enable);
        Button_Layout.SetEnable(_enable);
        Button_ScreenShot.SetEnable(_enable);
        Button_StoreAll.SetEnable(_enable);
        
        enableUIsEvent(_enable);
    }

    /// <summary>
    /// Showing also re-registers the click handlers and resets the back-click guard. The
    /// description picks one table string on BFloor1 and another on any other floor.
    /// </summary>
    public override void SetVisible(bool _visible)
    {
        base.SetVisible(_visible);
        enableUIsEvent(_visible);

        if(_visible && m_TextDescription != null)
        {
            if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
            {
                m_TextDescription.text = Single.Table.GetString(6010052);
            }
            else
            {
                m_TextDescription.text = Single.Table.GetString(6010055);
            }
        }
    }

    /// <summary>
    /// IntersectByCollider 대체
    /// 마우스, 터치 인식
    /// </summary>
    public override bool IsIntersect(Vector2 _touchPosByCanvas)
    {
		// Returns true as soon as any listed button contains the point; a hidden indicator always
		// returns false.
		bool result = false;

        // 각 UI AABB 체크하여 몬지않에 겹쳤는지 판단
		if(this.IsVisible())
		{
			for(int i = 0; i < m_uiObjectList.Count; i++)
			{
                result = m_uiObjectList[i].IsIntersect(_touchPosByCanvas);
				if(result)
				{
					break;
				}
			}
		}
		
		return result;   
    }

    /// <summary>
    /// 보고 있는 층에 따라서 버튼 활성화 여부 갱신
    /// </summary>
    public void UpdateButtonsByLayerMode()
    {
        // All flags start false, so a hidden indicator, or a mode with no case that sets them,
        // hides the screenshot and store-all buttons.
        bool isEnableStore = false;
        bool isEnableStoreAll = false;
        bool isVisibleStoreAll = false;
        bool isEnableScreenShot = false;

        if(this.IsVisible())
        {
            LayerModeType eMode = LayerManager.Instance.GetLayerMode();
            switch (eMode)
            {
                // With no mode active, the layout tab is forced back to Layout.
                case LayerModeType.None:
                    LayerManager.Instance.SetLayoutCategoryTab(LayoutTabCategory.Layout);
                    break;

                case LayerModeType.LayerWork:
                    break;
                case LayerModeType.LayerAutoWork:
                    break;
                case LayerModeType.SelectRecipe:
                    break;

                // Plain object selection is the only mode that shows the screenshot and store-all
                // buttons; it also resets the tab to Layout.
                case LayerModeType.ObjectSelect:
                    isEnableScreenShot = true;
                    isVisibleStoreAll = true;
                    LayerManager.Instance.SetLayoutCategoryTab(LayoutTabCategory.Layout);
                    break;
                // Moving or placing an object computes the store flags from the current tab and
                // the selected object's table info.
                case LayerModeType.ObjectMove:
                case LayerModeType.DisposeObject:
                    {
                        if(LayerManager.Instance.GetLayoutTabCategory() == LayoutTabCategory.Layout)
                        {
                            isEnableStoreAll = true;
                        }

                        if (LayerManager.Instance.GetSelectedObject() != null)
                        {
                            // 날리기, 이동, 보관
                            var objInfo = Single.Table.GetObjectInfo(LayerManager.Instance.GetSelectedObject().GetID());

                            if (LayerManager.Instance.GetLayoutTabCategory() == LayoutTabCategory.Layout)
                            {
                                isEnableStore = true;
                            }

                            // [D] - 퀘스트 오브젝트는 보관함에 넣을 수 없음 (스토리 오브젝트는 현재 퀘스트 1종류이며 스토리 1회 플레이 가능)
                            if (objInfo.Category.Equals(ObjectCategory.Saving))
                            {
                                if (isEnableStore)
                                {
                                    isEnableStore = false;
                                }

                                if (isEnableStoreAll)
                                {
                                    isEnableStoreAll = false;
                                }
                            }

                            // [D] - 이동 불가능 오브젝트는 판매할 수 없음
                            if (objInfo.ReturnPrice == 0.0f)
                            {
                                isEnableStore = false;
                            }
                        }

                        break;
                    }
                default:
                    break;
            }
            
        }

        // The single store button stays hidden in every mode; store-all follows isVisibleStoreAll.
        Button_Store.SetVisible(false);
        Button_StoreAll.SetVisible(isVisibleStoreAll);

        Button_ScreenShot.SetVisible(isEnableScreenShot);

        // 1층에서는 비활성화
        if (Single.User.m_eCurFloor == CobjectLocation.BFloor1)
        {
            Button_ScreenShot.SetVisible(false);
        }
        else
        {            
            CheckLimitContent();
        }

        // The stove counter appears only off BFloor1 and is refreshed each time it is shown.
        if (Single.User.m_eCurFloor == CobjectLocation.BFloor1)
        {
            m_ObjectStoveCount.SetActive(false);
        }
        else
        {
            m_ObjectStoveCount.SetActive(true);
            UpdateStoveCount();
        }
    }

    /// <summary>
    /// Enabling makes the four buttons visible before wiring the handler. As a result,
    /// SetEnable(true) also unhides buttons that UpdateButtonsByLayerMode hid, until that method
    /// runs again.
    /// </summary>
    private void enableUIsEvent(bool _enable)
	{
		if(_enable)
		{
            Button_Back.SetVisible(true);
            Button_Back.AddEventListener("selected", onEventUIs);
            Button_Layout.SetVisible(true);
			Button_Layout.AddEventListener("selected", onEventUIs);
            Button_ScreenShot.SetVisible(true);
            Button_ScreenShot.AddEventListener("selected", onEventUIs);
            Button_StoreAll.SetVisible(true);
            Button_StoreAll.AddEventListener("selected", onEventUIs);

            this.m_ClickedBackButton = false;
        }
		else
		{
            // Disabling only detaches the listeners; visibility is left as it is.
            Button_Back.RemoveEventListener("selected", onEventUIs);
            Button_Layout.RemoveEventListener("selected", onEventUIs);
            Button_ScreenShot.RemoveEventListener("selected", onEventUIs);
            Button_StoreAll.RemoveEventListener("selected", onEventUIs);
        }
    }

    private void onEventUIs(BaseEvent _event)
    {
        // In the restaurant scene, clicks are ignored while any panel or popup is open.
        if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
        {
            if (Single.UIPanel.HasOpenedPanel() || Single.UIPanel.HasOpenedPopup())
            {
                return;
            }
        }

		// The sending button is identified by comparing its DispatcherObject against the fields.
		// An empty command means nothing is dispatched.
		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if(dispatcher != null)
		{
			string nameOfCommand = string.Empty;
			if(dispatcher == Button_Layout)
			{
				// Choosing layout disables this indicator, which also detaches the click handler
				// until it is enabled again.
				nameOfCommand = "layout layout";
                this.SetEnable(false);
            }            
            else if (dispatcher == Button_ScreenShot)
            {
                // Screenshot dispatches only when the LayoutModeStore limit returns Enable;
                // otherwise the click produces no command.
                if(Single.User.IsPossibleContent(LimitType.LayoutModeStore) == Cook2.LimitContentReturn.Enable)
                {
                    nameOfCommand = "layout saveload";
                }                
            }
            else if (dispatcher == Button_StoreAll)
            {
                nameOfCommand = "layout store all";
            }
			else if(dispatcher == Button_Back)
			{
                // 닫기를 여러번 누르지 못하게 처리
                if (m_ClickedBackButton)
                {
                    return;
                }

                m_ClickedBackButton = true;

                LayerManager.Instance.ShowEffects(ObjectCategory.Stove, true);
                nameOfCommand = "close";
                Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Menu.SetEnable(true);
                Single.UIRestaurant.IsLayoutMode = false;
                LayerManager.Instance.CloseGuiderObject();

                // The screen view is logged only when GA is switched on in the server settings and
                // a GAManager instance exists.
                if (SelectServerSetting.m_ApplyGA)
                {
                    // GA Screen View = Log Require
                    if (GAManager.Instance != null) 
                        GAManager.Instance.LogScreen("Layout : Exit Layout");			
                }
            }

            if (!nameOfCommand.Equals(string.Empty)) 
            {
				DispatchEvent(new GameEvent(nameOfCommand, this.gameObject));
			}
        }
    }

    public void CheckLimitContent()
    {
        // Shows the lock overlay and disables the screenshot button unless the LayoutModeStore
        // limit returns Enable.
        LimitContentReturn isEnableStore = Single.User.IsPossibleContent(LimitType.LayoutModeStore);

        if (isEnableStore == LimitContentReturn.Enable)
        {
            m_ScreenShotDisable.SetActive(false);
            Button_ScreenShot.SetEnable(true);
        }
        else
        {
            m_ScreenShotDisable.SetActive(true);
            Button_ScreenShot.SetEnable(false);

            // A date limit shows a fixed table string. For other limits, one content type shows
            // the required level (LimitLevel 15 gives "LV 15"), and every other type shows blank
            // text.
            if (isEnableStore == LimitContentReturn.LimitDate)
            {
                m_TextScreenShotDisable.text = Single.Table.GetString(1010144);
            }
            else
            {
                NLimitInfo info = Single.User.GetLimitContentInfo(LimitType.LayoutModeStore);
                if (info.ContentType == 8)
                {
                    m_TextScreenShotDisable.text = string.Format("LV {0}", info.LimitLevel);
                }
                else
                {
                    m_TextScreenShotDisable.text = string.Empty;
                }
            }
        }
    }

    private void Update()
    {
        // Polls only while the screenshot button is active and the user is not visiting a friend.
        // With m_MaxTime at 3, CheckLimitContent runs roughly every 3 seconds. Any overshoot past
        // 3 is dropped because m_CurTime resets to 0.
        if(Button_ScreenShot.gameObject.activeSelf && !Single.User.IsVisitFriend())
        {
            m_CurTime += Time.deltaTime;
            if (m_CurTime >= m_MaxTime)
            {
                m_CurTime = 0;
                this.CheckLimitContent();
            }
        }
        
    }

    /// <summary>
    /// Handles a click on the lock overlay: a date limit opens one OK message box, and any other
    /// result opens a different one.
    /// </summary>
    public void OnClickScreenShotDisable()
    {
        if(Single.User.IsPossibleContent(LimitType.LayoutModeStore) == LimitContentReturn.LimitDate)
        {
            Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK, null);
        }
        else
        {
            Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK, null);
        }
    }

    public void UpdateStoveCount()
    {
        // The current count is the user's placed Stove-category objects; the maximum comes from
        // the level table entry for the user's level.
        m_TextCurStoveCount.text = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Stove).Count.ToString();
        m_TextMaxStoveCount.text = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxStoveCount.ToString();
    }
}
