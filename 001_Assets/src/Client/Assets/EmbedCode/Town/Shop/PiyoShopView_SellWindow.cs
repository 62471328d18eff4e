/*
 * Sell screen that lists CobjectModel cards in one scroll view and holds the search state:
 * category flag, sort type, theme IDs and the all-themes choice. OnInitialize replaces the default
 * theme list with the nonzero keys from the theme table. OnOpen hides the balloon, sets the
 * category flag from the filtering window's category toggle count, opens the controller and, for a
 * PiyoShopController_SellWindow, hooks its scroll save and restore into the window tweens.
 * LoadCobjectCards fills the scroll and shows the empty notice and balloon only when the list is
 * empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cook2.MVC;

namespace Cook2 {
namespace Town {
//********************************************************************************************
//! @brief ショップ売却画面
//********************************************************************************************
public class PiyoShopView_SellWindow : IWindowView
{	
	//========================================================
	// Public Variants
	//========================================================
    public UGUIToggleGroup   categoryTogglges;
    public UGUIScrollView    cobjectScroll;
    public UGUIButton        categoryButton;        
    public UIEmptyNotice     emptyNotice;
    public GameObject m_ObjectBaloon;       //オブジェクトがないときの表示

    //検索条件
    [HideInInspector]
    public int m_categoryflag;  //カテゴリ
    [HideInInspector]
    public SORT_TYPE m_sortType;    //ソートタイプ

    private Vector2 CHILD_SCALE = new Vector3(0.9f, 0.9f);

    /// <summary>
    /// Default IDs are 10 to 500 in steps of 10, fifty in all; OnInitialize replaces them with the
    /// table's keys.
    /// </summary>
    [HideInInspector]
    public List<uint> m_themeIds = new List<uint>
    { // テーマ
        10,
        20,
        30,
        40,
        50,
        60,
        70,
        80,
        90,
        100,
        110,
        120,
        130,
        140,
        150,
        160,
        170,
        180,
        190,
        200,
        210,
        220,
        230,
        240,
        250,
        260,
        270,
        280,
        290,
        300,
        310,
        320,
        330,
        340,
        350,
        360,
        370,
        380,
        390,
        400,
        410,
        420,
        430,
        440,
        450,
        460,
        470,
        480,
        490,
        500
    };
    /// <summary>
    /// Starts as true here, while the filtering window's flag starts as false.
    /// </summary>
    [HideInInspector]
    public bool m_themeSelectAll = true; // 全テーマ選択

	//========================================================
	// Interface Functions
	//========================================================
    protected override void OnOpen()
    {
        base.OnInitialize();

        //オブジェクトがないときの表示
        m_ObjectBaloon.SetActive(false);

        // FlagUtility.GetAll builds the flag from the number of category toggles in the filtering
        // window. If UIPanel.Get returns null for that window, this line throws.
        this.m_categoryflag = FlagUtility.GetAll(Single.UIPanel.Get<PiyoShopView_FilteringWindow>().categoryToggles.count);

        OpenController();
        
        PiyoShopController_SellWindow controller = this.controller as PiyoShopController_SellWindow;
        if(controller != null)
        {
            // The controller's move runs after the open tween and its save runs before the close
            // tween.
            this.window.onOpenTweenFinish = controller.MoveScrollPosition;
            this.window.onCloseBefTween = controller.SaveScrollPosition;
        }
    }

    protected override void OnClose()
    {
        CloseController();
    }
    
    protected override void OnInitialize()
    {
        
        // Rebuilds the theme list from the table keys.
        List<uint> themeIds = Single.Table.GetThemeInfoToKey();

        this.m_themeIds.Clear();
        for(int i = 0; i < themeIds.Count; i++)
        {
            // Keys of 0 are skipped, and only nonzero keys are kept.
            if(themeIds[i] != 0)
            this.m_themeIds.Add( themeIds[i] );
        }
    }

    public void LoadCobjectCards(float scrollPos, List<CobjectModel> cobjects, Action<CobjectView_Card,CobjectModel> onSet, Action<CobjectView_Card,CobjectModel> onUpdate)
    {
        // Forwards each row's CobjectView_Card and its data as CobjectModel, which is null for
        // other data types.
        cobjectScroll.Initialize(scrollPos, cobjects, (card,data) => { onSet(card.GetComponent<CobjectView_Card>(),data as CobjectModel); },
                                                      (card,data) => { onUpdate(card.GetComponent<CobjectView_Card>(),data as CobjectModel); } );

        // For an empty list both the notice and the balloon show; for one or more items both are
        // hidden.
        this.emptyNotice.SetNotice(cobjects.Count);

        if (cobjects.Count > 0)
        {
            //オブジェクトがないときの表示
            m_ObjectBaloon.SetActive(false);
        }
        else
        {
            m_ObjectBaloon.SetActive(true);
        }
    }

    [Serializable]
    public class UIEmptyNotice
    {
        public GameObject parent;
        public UnityEngine.UI.Text notice;
        public void SetNotice(int count)
        {
            if (count == 0)
            {
                parent.SetActive(true);
                notice.text = Single.Table.GetString(1010035);
            }
            else
            {
                parent.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Max follows the three categories and equals 3.
    /// </summary>
    public enum Category
    {
        Cobject,
        Recipe,
        Item,
        Max,
    }

}

// EOF
}}
