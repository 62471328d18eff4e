/*
 * Filter dialog for the shop. OnInitialize builds one toggle per entry of the theme table into the
 * theme toggle group and counts them into the static ThemeCount. The Set methods only store the
 * chosen category flag, theme IDs, sort type and all-themes choice in fields; none of them changes
 * the toggles.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

namespace Cook2 {
namespace Town {
public class PiyoShopView_FilteringWindow : IWindowView
{
    //========================================================
    // Public Variant
    //========================================================
    public UGUIScrollList buttonScroll;
    public UGUIToggleGroup categoryToggles;
    public UGUIToggleGroup themeToggles;
    public Button selectAllCategoryButton; // カテゴリすべて選択
    public Button selectAllThemeButton; // 全テーマ選択
    public Button sortButton; // ソートボタン
    public Button confirmButton; // 決定ボタン
    public Text selectAllCategoryText; // カテゴリすべて選択テキスト
    public Text selectAllThemeText; // テーマ選択テキスト
    public Text sortText; // ソートテキスト
    /// <summary>
    /// Static, so the value is shared by every instance; OnInitialize resets it and recounts it,
    /// leaving it equal to the theme table size.
    /// </summary>
    public static int        ThemeCount = 0; // テーマ数
    /// <summary>
    /// Hidden in the inspector but still public; these fields hold the filter state stored by the
    /// Set methods.
    /// </summary>
    [HideInInspector]
    public int                  m_CategoryFlag;     // カテゴリ
    [HideInInspector]
    public SORT_TYPE            m_SortType;         // ソート方法
    [HideInInspector]
    public List<uint>           m_ThemeIds = new List<uint>();        // テーマID
    [HideInInspector]
    public bool                 m_themeSelectAll = false; // 全テーマ選択

    public RectTransform        m_RectTransform;
    public RectTransform        m_ObjTransform;

	//========================================================
	// Interface Functions
	//========================================================
	protected override void OnInitialize()
	{
        //テーマ数をカウントする
        ThemeCount = 0;

        // スクロールアイテムを作成
        List<ThemeInfo> themeTable = Single.Table.GetThemeInfoToValue();
        // Each theme gets a toggle that is parented under the group and also registered with it.
        for(int i = 0; i < themeTable.Count; i++)
	    {
            ThemeView_FilterToggle theme = ThemeView_FilterToggle.Create(new ThemeModel(themeTable[i]));
	        theme.SetParent(themeToggles, true);
            themeToggles.AddToggle(theme.toggle);

            ThemeCount++;
        }
    }

    // カテゴリを設定する
    public void SetCategoryFlag( int categoryFlag )
    {
        this.m_CategoryFlag = categoryFlag;
    }

    // テーマを設定する
    public void SetThemeIds( List<uint> themeIds)
    {
        // Copies the IDs element by element, so later edits to the caller's list don't change this
        // one; a null argument throws.
        this.m_ThemeIds.Clear();

        for( int i = 0; i < themeIds.Count; i++ )
        {
            this.m_ThemeIds.Add( themeIds[ i ] );
        }
    }

    // ソート方法を設定する
    public void SetSortType( SORT_TYPE sortType )
    {
        this.m_SortType = sortType;
    }

    // 全テーマ選択設定
    public void SetThemeSelectAll( bool themeSelectAll )
    {
        this.m_themeSelectAll = themeSelectAll;
    }

    public void UpdateSelectAllText( bool selectAll )
    {
    }
}

// EOF
}}
