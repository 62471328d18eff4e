using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Cook2;

/// <summary>
/// LayerManager 조각: 레이어 위치/경계/되돌리기, 카메라 포커스, 레이아웃 탭,
/// 인테리어 레이어(캐릭터, 셰프 이펙트, 음식)로 넘기는 함수들, 캐릭터·음식 이벤트 처리.
/// </summary>
public partial class LayerManager : DispatcherObject {

    private const float TILE_HALF_WIDTH     = 84.0f;
    private const float TILE_HALF_HEIGHT    = 28.0f;
    private const float REVERT_SPEED        = 10.0f;

    #region 레이어 위치

    public void SetLayerPosition( UnityEngine.Vector3 _localPos ) {
        _localPos.z = m_transform.localPosition.z;
        m_transform.localPosition = _localPos;
    }

    /// <summary>
    /// 경계를 벗어난 만큼 (processRevertLayerPos 가 되돌린다).
    /// </summary>
    public void RevertVector( UnityEngine.Vector2 _revert ) {
        m_revertVector = _revert;
    }

    /// <summary>
    /// 레이어가 움직일 수 있는 범위 (x: 최소 X, y: 최소 Y, z: 최대 X, w: 최대 Y): 가게 크기와 입구 밖 대기열까지.
    /// </summary>
    public UnityEngine.Vector4 GetLayerMaxBound() {
        Cook2.Grid size = m_gridSize;
        if (Single.User != null) {
            size = Single.User.MapGridSize;
        }
        float halfWidth = ( size.X + size.Y ) * TILE_HALF_WIDTH * 0.5f + SPAWN_GRID_COUNT_BY_ONE * TILE_HALF_WIDTH * 0.5f;
        float halfHeight = ( size.X + size.Y ) * TILE_HALF_HEIGHT * 0.5f + Mathf.Abs( m_fLayerTopBound );
        return new UnityEngine.Vector4( -halfWidth, -halfHeight, halfWidth, halfHeight );
    }

    public bool IsMultiTouched() {
        return 1 < UnityEngine.Input.touchCount;
    }

    IEnumerator processRevertLayerPos() {
        while ( !m_revertVector.Equals( UnityEngine.Vector2.zero ) ) {
            UnityEngine.Vector2 step = m_revertVector * Mathf.Clamp01( Time.deltaTime * REVERT_SPEED );
            if ( step.sqrMagnitude < 0.01f ) {
                step = m_revertVector;
            }

            UnityEngine.Vector3 layerPos = m_transform.localPosition;
            layerPos.x -= step.x;
            layerPos.y -= step.y;
            SetLayerPosition( layerPos );
            m_revertVector -= step;

            if ( m_revertVector.sqrMagnitude < 0.01f ) {
                m_revertVector = UnityEngine.Vector2.zero;
            }
            yield return null;
        }
    }

    /// <summary>
    /// 페코리가 보이도록 레이어를 옮긴다.
    /// </summary>
    public void StartFocusCameraToPecori( uint _index, float _delay ) {
        CharacterObject pecori = GetCharacterObjectInfoByIndex( _index );
        if ( pecori == null ) {
            return;
        }

        UnityEngine.Vector3 focusingPos = revisionLayerLocalPosByBound( pecori.GetLocalPos() );
        focusingPos.x *= -1;
        focusingPos.y *= -1;

        UnityEngine.Vector2 layerMovePos = new UnityEngine.Vector2( focusingPos.x - m_transform.localPosition.x, focusingPos.y - m_transform.localPosition.y );
        processingAutoWorkLayer( layerMovePos, 1.5f + _delay, ( prog ) => { onUpdateFocusing( prog ); }, () => { SetLayerMode( Cook2.LayerModeType.LayerWork ); } );
    }

    #endregion

    #region 레이아웃 탭

    public void SetLayoutCategoryTab( LayoutTabCategory _category ) {
        m_LayoutTabCategory = _category;
    }

    public LayoutTabCategory GetLayoutTabCategory() {
        return m_LayoutTabCategory;
    }

    public BaseObject GetSelectedDistribution() {
        return m_selectedDistribution;
    }

    #endregion

    #region 인테리어 레이어

    public CharacterObject GetCharacterObjectInfoByIndex( uint _index ) {
        InteriorLayer interiorLayer = getInteriorLayer();
        return ( interiorLayer != null ) ? interiorLayer.GetCharacterObjectByIndex( _index ) : null;
    }

    public CharacterObject GetCharacterObjectInfoByUniqueID( ulong _uniqueID ) {
        InteriorLayer interiorLayer = getInteriorLayer();
        return ( interiorLayer != null ) ? interiorLayer.GetCharacterObjectByUniqueID( _uniqueID ) : null;
    }

    public void SetChefEffectHere( UnityEngine.Vector3 _pos, bool _remain = false, bool _fever = false ) {
        getInteriorLayer().SetChefEffectHere( _pos, _remain, _fever );
    }

    public void EraseChefEffectHere( bool _bfevererase = false ) {
        getInteriorLayer().EraseChefEffectHere( _bfevererase );
    }

    public void SetChefEffect( bool _enable ) {
        getInteriorLayer().SetChefEffect( _enable );
    }

    public void ChefEffectShow( bool _enable, bool _bBackFromLayout = false ) {
        getInteriorLayer().ChefEffectShow( _enable, _bBackFromLayout );
    }

    public void EffectUpMove( BaseObject _obj, bool _stove = false, CRecipeFoodCategory _category = CRecipeFoodCategory.Appetizer, string _coincount = "" ) {
        getInteriorLayer().EffectUpMove( _obj, _stove, _category, _coincount );
    }

    public void ClearFoodObjectFromCharacter( uint _index ) {
        getInteriorLayer().ClearFoodObjectFromCharacter( _index );
    }

    #endregion

    #region 이벤트

    /// <summary>
    /// 캐릭터가 한 칸 이동을 마치면 CharacterManager 가 다음 칸을 정한다.
    /// </summary>
    private void onEventCharacterObject( BaseEvent _event ) {
        CharacterEvent characterEvent = _event as CharacterEvent;
        if ( characterEvent == null ) {
            return;
        }

        GameObject target = characterEvent.GetTarget() as GameObject;
        if ( target != null ) {
            CharacterObject characterObject = target.GetComponent<CharacterObject>();
            if ( characterObject != null ) {
                characterObject.RemoveEventListener( "move grid complete", onEventCharacterObject );
            }
        }

        if ( CharacterManager.Instance != null ) {
            CharacterManager.Instance.onEventCharacter( _event );
        }
    }

    /// <summary>
    /// 음식이 다 익거나 상하면 조리대/배식대 위 음식 모양을 바꾼다.
    /// </summary>
    private void onEventFoodStateManager( BaseEvent _event ) {
        FoodEvent foodEvent = _event as FoodEvent;
        if ( foodEvent == null || foodEvent.GetFoodIDList() == null ) {
            return;
        }

        bool isDump = foodEvent.GetEventType() == FoodEvent.FOOD_DUMP;
        List<ulong> foodIDList = foodEvent.GetFoodIDList();
        for ( int i = 0; i < foodIDList.Count; i++ ) {
            CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByUniqueID( foodIDList[i] );
            if ( foodInfo.FoodUniqueID == 0 ) {
                continue;
            }
            getInteriorLayer().SetFoodByObjectUniqueID( foodInfo.ObjectUniqueID, foodInfo.RecipeID, isDump, !isDump );
        }
    }

    /// <summary>
    /// 배식대 메뉴의 "food throw" / "food eat": 선택한 배식대의 음식을 버리거나 먹는다.
    /// </summary>
    private void onEventDistributionMenu( BaseEvent _event ) {
        Single.UIRestaurant.RemoveEventListener( "food throw", onEventDistributionMenu );
        Single.UIRestaurant.RemoveEventListener( "food eat", onEventDistributionMenu );

        FoodEvent foodEvent = _event as FoodEvent;
        if ( foodEvent == null || foodEvent.GetFoodIDList() == null ) {
            return;
        }

        List<ulong> foodIDList = foodEvent.GetFoodIDList();
        for ( int i = 0; i < foodIDList.Count; i++ ) {
            CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByUniqueID( foodIDList[i] );
            if ( foodInfo.FoodUniqueID == 0 ) {
                continue;
            }
            getInteriorLayer().ThrowFoodByObjectUniqueID( foodInfo.ObjectUniqueID, false );
            FoodStateManager.Instance.ThrowFood( foodInfo.FoodUniqueID );
        }

        m_selectedDistribution = null;
        SetLayerMode( Cook2.LayerModeType.LayerWork );
    }

    private void onEventCommonButtons( BaseEvent _event ) {
        Single.UIRestaurant.RemoveEventListener( "opened", onEventCommonButtons );
    }

    #endregion
}
