using System;
using o2;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
#if !UNITY_4_5 && !UNITY_4_6 && !UNITY_5_0 && !UNITY_5_1 && !UNITY_5_2 && !UNITY_5_3 && !UNITY_5_4 && !UNITY_5_5
using UnityEngine.U2D;
#endif	//#if !UNITY_4_5 && !UNITY_4_6
using Cook2;
using Cook2Network;
public partial class GachaPanel : BasePanel
{
    #region SpineUI
    public enum SPINE_UI_TYPE
    {
        EGG = 0 ,
        STOVE ,
        NPC ,
        NPC_RARE ,
        SHINE ,
    }
    
    public void SetSpineUIPos( bool _bshow )
    {
        if( _bshow )
        {
            int index = this.Image_DoubleClickPrevent.transform.GetSiblingIndex() ;
            this.Button_AnimationGacha.transform.SetSiblingIndex( index + 1 ) ;
            this.Button_AnimationGacha.transform.localScale = Vector3.one ;
            this.Button_AnimationGacha.transform.localPosition = Vector3.zero ;
        }
        else
        {
            //orcaを巻き戻す
            Single.Orca.RollBack() ;

            this.Button_AnimationGacha.gameObject.SetActive( false ) ;
            this.Button_AnimationGacha.transform.SetAsLastSibling() ;
            this.Button_AnimationGacha.transform.localScale = Vector3.one ;
            this.Button_AnimationGacha.transform.localPosition = Vector3.zero ;

            // ガチャ終了 : 専用の SpineUI を非表示にする
            this.m_dicSpineUI [ SPINE_UI_TYPE.EGG      ][ 0 ].m_graphic.gameObject.SetActive( false ) ;
            this.m_dicSpineUI [ SPINE_UI_TYPE.STOVE    ][ 0 ].m_graphic.gameObject.SetActive( false ) ;
            this.m_dicSpineUI [ SPINE_UI_TYPE.NPC      ][ 0 ].m_graphic.gameObject.SetActive( false ) ;
            this.m_dicSpineUI [ SPINE_UI_TYPE.NPC_RARE ][ 0 ].m_graphic.gameObject.SetActive( false ) ;
            this.m_dicSpineUI [ SPINE_UI_TYPE.SHINE    ][ 0 ].m_graphic.gameObject.SetActive( false ) ;

            if( !bClickOnceMore) 
            {                
                Invoke( "DisablePreventPanel" , 0.5f ) ;//ガチャ中にクリック出来ないようするためのパネル。
            }

            if( m_Send_MailCount > 0)
            {
                DispatchEvent( new BaseEvent( "send mail" , gameObject ) ) ;
            }
        }        
    }

    static public void CreateSpineObject( ObjectInfo objectInfo , SkeletonGraphic _graphic )
    {
        _graphic.gameObject.SetActive( true ) ;

        if(    objectInfo.Category == ObjectCategory.Floor
            || objectInfo.Category == ObjectCategory.Wall )
        {
            _graphic.skeletonDataAsset = Single.Resource.GetSkeleton( objectInfo.ResourcePathByObject ) ;
            if( null != _graphic.skeletonDataAsset )
            {
                _graphic.Initialize( true ) ;
                _graphic.AnimationState.SetAnimation( 0 , "pause" , true ) ;
            }
        }
        else
        if(    objectInfo.Category >= ObjectCategory.Floor
            && objectInfo.Category <= ObjectCategory.Book )
        {
            _graphic.skeletonDataAsset = Single.Resource.GetSkeleton( objectInfo.ResourcePathByObject ) ;

            if( null != _graphic.skeletonDataAsset )
            {
                _graphic.Initialize( true ) ;
                _graphic.AnimationState.SetAnimation( 0 , "pause" , true ) ;
            }
        }
    }
    #endregion SpineUI

    private T Create<T>( string strPrefabName ) where T : CKMonoBehaviour
    {
        GameObject prefabObject = Single.Resource.GetGameObject( strPrefabName ) ;
        if( null == prefabObject )
        {
            if( SelectServerSetting.m_ShowLog )
            {
                Debug.LogError( "UI Panel - Create GameObject Failed!!!! - " + strPrefabName ) ;
            }
            return null ;
        }

        T component = CKGameObject.GetComponent<T>( prefabObject ) ;
        if( (UnityEngine.Object)component == null )
        {
            if( SelectServerSetting.m_ShowLog )
            {
                Debug.LogError( "UI Panel - Get Component Failed!!!!" ) ;
            }
            return null ;
        }

        component.OnAwakeToExplicit() ;
        Cook2.UnityExtension.SetParent( component , this , false ) ;
        component.SetActive( true ) ;
        component.SetLocalPosition( Vector3.zero ) ;
        component.SetLocalScale( Vector3.one ) ;
        return component ;
    }

    [Serializable]
    public class Sprite_Gacha
    {
        public Sprite DaySale;
        public Sprite EveryDayFree;
        public Sprite OnePrice;
        public Sprite Price_1st;
        public Sprite Price_2nd;
        public Sprite TenPrice;
        public Sprite Ticket;
        public Sprite TimeSale;
    }

    public enum EggAnimationState
    {
        fl_normal = 0 ,
        fl_rare
    }

    public enum NPCAnimationState
    {
        fl_start = 0 ,
        fl_eggshot_1 ,
        fl_eggshot_10 ,
        fl_process ,
        fl_loop ,
	}

    public enum StoveAnimationState
    {
        fl_start = 0 ,
        fl_eggshot_1 ,
        fl_eggshot_10 ,
        fl_process ,
        fl_action ,
        fl_loop ,
    }
    public enum ShineAnimationState
    {
        fl_action_gacha_0 = 0 ,
        fl_loop_gacha_0,
    }

	public enum ClickType
	{
		ONE = 0 ,
		TEN,
	}

    public enum GachaOneButtonType
    {
        NONE = 0 ,
        FREE, 
        GACHA_TICKET,
        BLACK_GACHA_TICKET,
    }

    public enum GachaEggType
    {
        silver = 10001,
        gold = 20001,
        black = 30001,
        theme = 30002,
    }

    public enum ShefKind
    {
        Cook = 0,
        Pecori,
    }
    
	public enum StoveKind
	{
		normal = 0 , 
		gold,
	}

	public enum Warning
	{
        DEFAULT,
        BLACK_GACHA_LACK,
        GACHA_POINT_LACK,
        RUBY_LACK, //購入する為にお金が足りない信号
        GACHA_LIMIT,
        PECORI_MEDAL_LACK ,
	};
}
