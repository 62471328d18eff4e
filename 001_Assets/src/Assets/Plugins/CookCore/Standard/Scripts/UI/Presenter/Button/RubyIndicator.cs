/*
 * Shows the player's ruby count and turns a press of its increase button into opening the shop on
 * the ruby tab, by a route that depends on the current scene. Awake registers the click handler
 * and Destroy removes it; Destroy is an ordinary method, not a Unity message, so it runs only when
 * called. Touch testing for the indicator goes through the button alone.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;
using UnityEngine.Events;
using Cook2;

public class RubyIndicator : BaseUIObject
{
    public Text Text_Ruby;
    public BaseUIButton Button_Increase;

    private int m_rubyCount;

    private List<BaseUIObject> uiObjectList = new List<BaseUIObject>();
    /// <summary>
    /// Filled lazily on first read with the increase button, so touch testing covers only that
    /// child.
    /// </summary>
    private List<BaseUIObject> m_uiObjectList
    {
        get
        {
            if( uiObjectList.Count == 0 )
            {
                uiObjectList.Add( Button_Increase );
            }

            return uiObjectList;
        }
    }

    public override void Awake()
    {
        base.Awake();

        if( Button_Increase != null )
        {
            Button_Increase.GetComponent<Button>().onClick.AddListener( onOpenRubyShop );
        }
    }

    public void Destroy()
    {
        if( Button_Increase != null )
        {
            Button_Increase.GetComponent<Button>().onClick.RemoveListener( onOpenRubyShop );
        }
    }

    /// <summary>
    /// Returns false while disabled; otherwise returns true as soon as one listed child reports a
    /// hit.
    /// </summary>
    public override bool IsIntersect( Vector2 _touchPosByCanvas )
    {
        bool isIntersect = false;

        if( IsEnable() == true )
        {
            for( int i = 0; i < m_uiObjectList.Count; ++i )
            {
                isIntersect = m_uiObjectList[ i ].IsIntersect( _touchPosByCanvas );
                if( isIntersect == true )
                {
                    if( SelectServerSetting.m_ShowLog == true )
                    {
                        Debug.Log( "indicator obj " + m_uiObjectList[ i ].name );
                    }
                    break;
                }
            }
        }

        return isIntersect;
    }

    public void SetRuby( int _ruby )
    {
        // Writes the text only when the value changes; since the count starts at 0, an early
        // SetRuby(0) leaves the label as authored.
        if( m_rubyCount.Equals( _ruby ) == false )
        {
            m_rubyCount = _ruby;
            Text_Ruby.text = m_rubyCount.ToString();
        }
    }

    public int GetRuby()
    {
        return m_rubyCount;
    }
    
    private void onOpenRubyShop()
    {
        // Multi-touch presses are ignored. Scenes other than Town and Restaurant do nothing; in
        // the restaurant, picture mode blocks the press, and a shop that is already open only
        // switches tab instead of opening again.
        if( Input.touchCount > 1 )
        {
            return;   
        }
        if( Single.Scene.GetCurrentScene() == eSceneType.Town )
        {
            Cook2.Town.ShopView_MainWindow shopMainWindow = Single.UIPanel.Get<Cook2.Town.ShopView_MainWindow>();
            shopMainWindow.SetMenuTab( CShopMenuTabType.Ruby );
        }
        else if( Single.Scene.GetCurrentScene() == eSceneType.Restaurant )
        {
            if( LayerManager.Instance.GetLayerMode().Equals( LayerModeType.TakeAPicture ) == true )
            {
                return;
            }

            if( Single.UIPanel.Get<ShopPanel>().IsOpened() == true )
            {
                Single.UIPanel.Get<ShopPanel>().ChangeTab( CShopMenuTabType.Ruby );
            }
            else
            {
                Single.UIPanel.OpenShopPanel( CShopMenuTabType.Ruby );
            }
        }
    }
}
