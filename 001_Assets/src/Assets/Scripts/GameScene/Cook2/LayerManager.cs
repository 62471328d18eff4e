/*
 * Handles a single tap on the restaurant scene for the LayerManager partial class. onSelected
 * first closes any open overlay menus. It then branches on m_touchMode: it picks an interior
 * object to move, settles or rolls back an object already being moved, or hands the tap to
 * LayerWorkAction. LayerWorkAction finds the tapped character, object or deco item and routes the
 * tap to chef mode, a focus pan, the saving-box gacha request, stove and distribution menus, the
 * town sign or the warp. The selected object, its saved grid and direction, m_revertVector and
 * m_WarpClicked persist between taps. Camera pans all go through processingAutoWorkLayer.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using JsonFx.Json;
using GameProtocol;
using Cook2Network;
using Cook2;
using CharacterType = Cook2.CharacterType;

public partial class LayerManager : DispatcherObject
{
	// 객체를 선택했을 때 호출되는 이벤트 함수, EventListener함수 Type를 쓰면 UIManager에 EventListener를 만들기 때문에 주의(즉, 만들어놓기만 하고 미사용)
    public void onSelected(BaseEvent _event)
	{
        // Nothing happens while input is locked or multi-touch is disabled. No menu is closed in
        // that case either.
        if(InputManager.Instance.m_Locked || !UnityEngine.Input.multiTouchEnabled)
            return;
        // When the master UI is showing, the tap only closes it and is used up; no mode handling
        // runs for this tap.
        if (Single.UIRestaurant.GetShowMaster())
        {
            Single.UIRestaurant.CloseRestaurantMasterUI();
            return;
        }

        // The sound and trophy menus close, but unlike the master UI, processing continues into
        // the mode switch.
        if (Single.UIRestaurant.IsOpenedObjectSoundMenu())
        {
            Single.UIRestaurant.CloseObjectSoundMenu();
        }

        if (Single.UIRestaurant.IsOpenedTrophyInfoMenu())
        {
            Single.UIRestaurant.CloseTrophyInfoMenu();
        }

        // applyTouchEndedEvent runs for every mode except None, and it runs before the switch
        // below reads m_touchMode.
        if (!m_touchMode.Equals(Cook2.LayerModeType.None))
        {
            applyTouchEndedEvent();
		}

        // Every branch uses the "touch down" position rather than the current touch position. Each
        // branch passes it through revisionPositionByCamera before any hit test.
        Vector2 touchBeganPos = Single.Input.GetTouchPosByEventType("touch down");
        switch (m_touchMode)
		{
			case Cook2.LayerModeType.SelectRecipe:		//객체가 선택되지 않은 상태에서 꾸미기/조리대/시식대를 선택한 경우 : 해당 객체 반투명화 + 주방모드에서는 주방가구 전체를 반투명화
                {
                    // Error on resolution above 1280 : 카메라 이동 폭을 rayCast에 반영시키지 않음.
                    Vector2 touchPos = revisionPositionByCamera(touchBeganPos);
                    // In SelectRecipe mode only the Interior layer is hit-tested. Matt objects are
                    // not considered here.
                    BaseObject obj = getGridLayerByCategory(Cook2.LayerCategory.Interior).GetIntersectObject(touchPos);
			
                    // Leaves SelectRecipe when nothing was hit or when a different object than the
                    // selected one was hit. Tapping the same object, or any object while
                    // m_selectedObject is null, falls to the else branch and keeps the mode.
                    if (obj == null || (m_selectedObject != null && !((UnityEngine.Object)m_selectedObject).Equals(obj)))
                    {
                        // The cook menu stays open while Menu_CookDispose.bEventServe is set.
                        if (Single.UIRestaurant.IsOpenedCookMenu() == true && !Single.UIRestaurant.Menu_CookDispose.bEventServe)
                            Single.UIRestaurant.CloseCookMenu();

                        if (Single.UIRestaurant.IsOpenedDistributionMenu() == true)
                        {
                            // When visiting a friend and tapping another object, the distribution
                            // menu closes and the same tap is replayed at once as a LayerWork tap.
                            // The return skips the mode change below.
                            if(m_selectedObject != null && !((UnityEngine.Object)m_selectedObject).Equals(obj) && Single.User.IsVisitFriend() == true)
                            {
                                Single.UIRestaurant.CloseDistributionMenu();

                                LayerWorkAction(touchBeganPos);
                                return;
                            }
                            else
                            {
                                // The "food throw" and "food eat" listeners are added each time
                                // the distribution menu is opened. Removing them here keeps them
                                // from piling up on the next open.
                                Single.UIRestaurant.RemoveEventListener("food throw", onEventDistributionMenu);
                                Single.UIRestaurant.RemoveEventListener("food eat", onEventDistributionMenu);
                                Single.UIRestaurant.CloseDistributionMenu();
                            }
                        }
					    
                        // Only the mode changes here. The break means LayerWorkAction is not run
                        // for this tap, so the next tap is handled by the LayerWork case.
                        SetLayerMode(LayerModeType.LayerWork);
                        break;
                    }
                    else
                    {
                        break;			//선택된 객체가 없을 시
                    }
                }	
			
			case LayerModeType.LayerWork:	//객체가 선택되지 않은 상태에서 일반 배경을 터치한 경우
                // A plain tap in LayerWork mode goes straight to the full routing in
                // LayerWorkAction.
                LayerWorkAction(touchBeganPos);
				break;
//--------------------------------------------------------------------------------------------------------------------
			case LayerModeType.ObjectSelect:	//객체를 꾸미거나 움직이기 위해 선택해야 하는 상황
				{
					// A second finger cancels selection, so pinch gestures don't pick objects.
					if(IsMultiTouched())
						break;
						
                    // Error on resolution above 1280 : 카메라 이동 폭을 rayCast에 반영시키지 않음.
                    Vector2 touchPos = revisionPositionByCamera(touchBeganPos);
					// Interior objects are tested first, and Matt objects only when no interior
					// object is hit. Where the two overlap, the interior object wins.
					BaseObject	obj = getGridLayerByCategory(Cook2.LayerCategory.Interior).GetIntersectObject(touchPos);
                    if (obj==null)
					    obj = getGridLayerByCategory(Cook2.LayerCategory.Matt).GetIntersectObject(touchPos);
						
					if(obj != null)		//객체가 선택됨
					{
						// A different or repeated object was tapped while one is still selected,
						// so the old selection must be settled before switching.
						if(m_selectedObject != null)	//이전에 선택된 객체가 존재하는 경우
						{
                            Cook2.Grid currentGrid = m_selectedObject.GetCurrentGrid();
							// If the object sits on the grid and direction recorded when it was
							// picked, it is put back exactly. Its position is rebuilt from the
							// Floor layer for that grid, so the z = -10 set on selection is
							// replaced too.
							if(currentGrid.Equals(m_prevGridOfSelectedObj) &&	//처음 보던 객체가 선택됨..
								m_selectedObject.GetDirection().Equals(m_prevDirectionOfSelectedObject))	//	...단, 방향성 변화 없을 때
							{
                                Vector3 localPos = getGridLayerByCategory(Cook2.LayerCategory.Floor).GetObjLocalPosByGrid(m_prevGridOfSelectedObj);
                                m_selectedObject.EnableSelectedMode(false);     // ObjectMove인 상태 벗어나기
                                m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject);
                                m_selectedObject.SetCurrentGrid(m_prevGridOfSelectedObj);
                                m_selectedObject.SetLocalPos(localPos);
								
                                // Closing the object menu here adds no "close" listener, unlike
                                // the empty-tap path further down.
                                Single.UIRestaurant.CloseObjectMenu();
									
								getInteriorLayer().SortingObjectsDepth();
							}
							else
							{
                                // A moved or rotated object is committed only when m_ValidGrid is
                                // set; otherwise it is rolled back. Depth sorting runs after
                                // either outcome.
                                if (m_ValidGrid)        // 그리드 유효하다면..
                                {
                                    processDisposeObject(false);
                                }
                                else
                                {
                                    RollbackSelectedObject();
                                }
                                getInteriorLayer().SortingObjectsDepth();
							}
						}
					
                        // 처음 보는 객체가 선택됨
						m_selectedObject = obj;
                        
						// The new object enters selected mode before its state is recorded. Its
						// direction is saved twice, in the primary and the "2" copy.
						m_selectedObject.EnableSelectedMode(true);
						m_prevDirectionOfSelectedObject = m_selectedObject.GetDirection();
                        m_prevDirectionOfSelectedObject2 = m_selectedObject.GetDirection();

                        // The grid is saved only when m_ValidGrid is true. When it is false,
                        // m_prevGridOfSelectedObj keeps whatever grid an earlier selection left,
                        // while the direction fields are already updated.
                        if (m_ValidGrid)        // 그리드 유효하다면..
                        {
                            m_prevDirectionOfSelectedObject = m_selectedObject.GetDirection();
                            m_prevDirectionOfSelectedObject2 = m_selectedObject.GetDirection();

                            m_prevGridOfSelectedObj = m_selectedObject.GetCurrentGrid();    //보던 객체 정보 저장
                            m_prevGridOfSelectedObj2 = m_selectedObject.GetCurrentGrid();
                        }

                        // Menu placement uses the zoom-corrected position, not the raw local
                        // position.
                        Vector3 convertPos = (Vector3)revisionPositionByZoom(m_selectedObject.GetLocalPos()); // Ortho 변경으로 인한 팝업창 위치 복구
                        // The guard keeps onOpenObjectMenuPanel from being registered twice across
                        // repeated selections.
                        if (!Single.UIRestaurant.HasEventListener("opened", onOpenObjectMenuPanel))
                            Single.UIRestaurant.AddEventListener("opened", onOpenObjectMenuPanel);
						Single.UIRestaurant.OpenObjectMenu(convertPos, false);	// (꾸미기/이동/버리기/취소) 가 있는 메뉴를 염, 초기에는 꾸미기가 선택됨, 현재위치와 이동할 수 있는지 여부 체크
					
						// While selected, the object's z is set to -10 with x and y unchanged. The
						// restore paths reset it from the Floor grid position.
						Vector3	vec = m_selectedObject.GetLocalPos();
                        vec.z = -10f;
						m_selectedObject.SetLocalPos(vec);
						
						// GridSize comes from the object table, so the footprint depends only on
						// the object ID.
						ObjectInfo	objInfo = Single.Table.GetObjectInfo(m_selectedObject.GetID());		//객체 크기/공간차지 정보
						
						Cook2.Grid	grid = objInfo.GridSize;
						
						// These two directions are the rotated orientations, so the footprint's X
						// and Y are swapped. For example, a table size of X=2, Y=1 facing
						// Front_Right gives the guider X=1, Y=2.
						if(m_selectedObject.GetDirection().Equals(ObjectDirection.Front_Right) || 
							m_selectedObject.GetDirection().Equals(ObjectDirection.Rear_Left))
						{
							int	temp = grid.X;
							grid.X = grid.Y;
							grid.Y = temp;
						}
						
						// The guider gets the footprint first, then is placed at the object's
						// current grid. updateGridGuider needs the size already set.
						Guider.SetGridSize(grid);                                   // 선택된 객체 사이즈가 Guider로 넘어감
						updateGridGuider(m_selectedObject.GetCurrentGrid());    
						
						// From here on, taps go to the ObjectMove case, which commits or rolls
						// back this object.
						SetLayerMode(Cook2.LayerModeType.ObjectMove);
						
						getInteriorLayer().SortingObjectsDepth();
					}
					else		//객체가 선택되지 않음
					{
						// Tapping empty ground while an object is selected settles it the same way
						// as tapping another object. The difference is that the guider is hidden
						// afterwards.
						if(m_selectedObject != null)	//일단 선택되어 있던 객체는 보라색이 아닌 정상색으로 변경
						{
                            Cook2.Grid grid = m_selectedObject.GetCurrentGrid();
							if(grid.Equals(m_prevGridOfSelectedObj) &&
								m_selectedObject.GetDirection().Equals(m_prevDirectionOfSelectedObject))
							{
                                Vector3 localPos = getGridLayerByCategory(Cook2.LayerCategory.Floor).GetObjLocalPosByGrid(m_prevGridOfSelectedObj);
                                m_selectedObject.EnableSelectedMode(false);
                                m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject);
                                m_selectedObject.SetCurrentGrid(m_prevGridOfSelectedObj);
                                m_selectedObject.SetLocalPos(localPos);

                                // The close listener is added before CloseObjectMenu so that
                                // onCloseObjectMenuPanel handles this close.
                                if (!Single.UIRestaurant.Menu_ObjectDispose.HasEventListener("close", onCloseObjectMenuPanel))
                                    Single.UIRestaurant.Menu_ObjectDispose.AddEventListener("close", onCloseObjectMenuPanel);
                                Single.UIRestaurant.CloseObjectMenu();
									
								getInteriorLayer().SortingObjectsDepth();
								
								Guider.gameObject.SetActive(false);
							}
							else
							{
                                // On the commit path no depth sort happens here; only the rollback
                                // path sorts.
                                if (m_ValidGrid)        // 그리드 유효하다면..
                                {
                                    processDisposeObject(false);
                                }
                                else
                                {
                                    RollbackSelectedObject();
                                    getInteriorLayer().SortingObjectsDepth();
                                }
							}
						}
						else
						{
																//계속 선택되지 않았더라도 Layer를 제자리로 돌림
							if(!m_revertVector.Equals(Vector2.zero))
								StartCoroutine("processRevertLayerPos");
                            getInteriorLayer().SortingObjectsDepth();
                        }
					}
				}
				break;
			// ObjectMove and DisposeObject share one handler. The outcome depends only on whether
			// the dispose menu is in purchase state, not on what was tapped.
			case LayerModeType.ObjectMove:
            case LayerModeType.DisposeObject:	//객체를 버리려고 하는 상황인데 휴지통 창이 나온 중
				{
					if(IsMultiTouched())
						break;
						
                    // Error on resolution above 1280 : 카메라 이동 폭을 rayCast에 반영시키지 않음.
                    Vector2 touchPos = revisionPositionByCamera(touchBeganPos);

					BaseObject	obj = getGridLayerByCategory(Cook2.LayerCategory.Interior).GetIntersectObject(touchPos);
					if (obj==null)
                        obj = getGridLayerByCategory(Cook2.LayerCategory.Matt).GetIntersectObject(touchPos);

					// The restaurant UI is re-enabled before the object is committed or rolled
					// back.
					Single.UIRestaurant.SetEnable(true);
					
                    // Outside purchase state the object is committed in place. In purchase state
                    // it is rolled back to where it was before moving.
                    if (!Single.UIRestaurant.Menu_ObjectDispose.IsPurchase()) 
                    {
                        processDisposeObject(false);
                    }
                    else 
                    {
						RollbackSelectedObject();
                        getInteriorLayer().SortingObjectsDepth();
					}

					//layer revert : Object terminate일 때도 layer 되돌아감
					if(!m_revertVector.Equals(Vector2.zero))
					{
						// The layer reverts after the object is settled, including when the object
						// was removed.
						StartCoroutine("processRevertLayerPos");
                        getInteriorLayer().SortingObjectsDepth();
                    }
				}
				break;
			default:
				break;
		}
	}
	// 공통 부분 나누었음
    private void processingAutoWorkLayer(Vector2 _endPos, float _maxTime, System.Action<float> _onUpdateListener, System.Action _onCompleteListener)
    {
        // _endPos is an offset from the layer's current position, not an absolute target. The
        // starting position is saved so the listeners can use both values.
        m_layerAutoWorkPos = _endPos;
        m_layerAutoWorkBeginPos = (Vector2)m_transform.localPosition;

        // The mode switches to LayerAutoWork for the duration of the pan.
        SetLayerMode(LayerModeType.LayerAutoWork);

        // The pan length is the offset's distance from the origin.
        float distance = MathUtility.Distance(Vector2.zero, m_layerAutoWorkPos);
        // Duration = 0.25 × clamp(distance / 100, 0, _maxTime). For example, with _maxTime 2 a
        // distance of 100 gives 0.25 s, and a distance of 300 clamps to 2, giving 0.5 s. A zero
        // offset gives a zero-length tween.
        float time = 0.25f * Mathf.Clamp((distance / 100f), 0, _maxTime);

        // The tween moves nothing itself. It feeds an ease-out-expo 0-to-1 value to
        // _onUpdateListener each frame and calls _onCompleteListener at the end.
        LeanTween.value(base.gameObject, 0.0f, 1.0f, time)
            .setEase(LeanTweenType.easeOutExpo)
            .setOnUpdate(_onUpdateListener)
            .setOnComplete(_onCompleteListener);
    }

    /// <summary>
    /// Routes a tap that selected nothing to the right action. The order is: character check, chef
    /// mode, the one-time character event, the friend waiter tag, then object, deco and chef-here
    /// handling. Every early return also skips the layer revert at the end of the method.
    /// </summary>
    private void LayerWorkAction(Vector2 touchDownPos)
    {
        // Multi-touch taps are ignored entirely, with no menu closing and no revert.
        if (IsMultiTouched())
            return;
        // Error on resolution above 1280 : 카메라 이동 폭을 rayCast에 반영시키지 않음.
        Vector2 touchPos = revisionPositionByCamera(touchDownPos);

        // The character hit test runs first. Its result, sCObj, is reused by chef mode, the waiter
        // tag and the fever handling.
        CharacterObject sCObj = getInteriorLayer().GetInterSectCharacter(touchPos, false);

        // The main menu closes only when the tap missed every character.
        if (sCObj == null && Single.UIRestaurant.IsOpenedMainMenu())
            Single.UIRestaurant.CloseMainMenu();

        // IsClickChef is cleared here, so the check after CheckChefMode sees only what
        // CheckChefMode set during this tap.
        Single.UIRestaurant.Menu_Chef.IsClickChef = false;

        // cInfo is only read in the visiting branch of the condition below. In the player's own
        // restaurant, the || short-circuits before cInfo is used.
        CUserFriendInfo cInfo = Single.User.GetSelectedFriendInfo();

        // GM은 예쁜이기 때문에 Touch시 반응 X.
        if (!Single.User.IsVisitFriend() || (Single.User.IsVisitFriend() && !Single.User.GetFeverMode() && !cInfo.GM && cInfo.FriendUID > Cook2.Constants.FRIEND_GM_RANGE)) // 내 레스토랑, 방문 했는데 피버 모드 아닐때, GM 계정 아님.
            CheckChefMode(sCObj);    // 버튼은 제일 마지막에

        #region 니쿠츠메 리뷰 이벤트
        // Runs once per true-to-false cycle of m_TouchedObbemex, only in the player's own
        // restaurant and only when the tapped character's ID is 10020. The flag is set before
        // ProcessMoreGame, and the linked spine object is removed afterwards.
        if (!Single.User.IsVisitFriend() && sCObj != null && sCObj.GetID() == 10020 && !Single.User.m_TouchedObbemex)
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.LogWarning("You Touched OBBEMEX!!!!!");
            Single.User.m_TouchedObbemex = true;
            ProcessMoreGame();
            InteriorLayer interiorLayer = getInteriorLayer();
            if( interiorLayer != null )
            {
                interiorLayer.RemoveLinkedSpineObject(sCObj);
            }
        }

        #endregion

        if (!Single.UIRestaurant.Menu_Chef.IsClickChef)
        {
            // When the tap becomes a waiter-tag toggle, the object handling below is skipped for
            // this tap.
            bool friendFloorTagIndicator = false;
            // 친구 집에서 가게에서 일하는 예쁜이에게 터치시 말풍선 출력 ( 말풍선 닫으면 다시 출력 안됨)
            if (Single.User.IsVisitFriend().Equals(false) && CharacterManager.Instance.GetFriendWaiterInfo() != null)
            {
                if (sCObj != null)
                {
                    NWaiterInfo waiterInfo = CharacterManager.Instance.GetFriendWaiterInfo();
                    RestaurantCharInfo restaurantInfo = CharacterManager.Instance.GetRestaurantInfoByIndex(sCObj.GetIndex());

                    if (waiterInfo != null && restaurantInfo.RetensionUniqueID.Equals(waiterInfo.CharacterUniqueId))
                    {
                        friendFloorTagIndicator = true;
                        // Tapping the waiter toggles the tag: an open tag is closed, otherwise a
                        // new one opens.
                        if (Single.UIRestaurant.IsOpendFriendWaiterTagIndicator() == true)
                        {
                            Single.UIRestaurant.CloseFriendWaiterTagIndicator();
                        }
                        else
                        {
                            // Fills the two parameters of the tag string in order: the user's
                            // waiter name for friends, then the friend waiter's name.
                            string contents = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_ID_FRIEND_WAITER_TAG), new string[]{
                                                                        Single.User.m_strWaiterNameToFriend,
                                                                        waiterInfo.Name});
                            Single.UIRestaurant.OpenFriendWaiterTagIndicator(contents, sCObj);
                        }
                    }
                }
            }

            if(friendFloorTagIndicator.Equals(false))
            {
                // Object taps are tested against the interior layer only.
                BaseObject touchObject = getInteriorLayer().GetIntersectObject(touchPos);
                if (touchObject != null)
                {
                    uint objectID = touchObject.GetID();
                    ObjectInfo info = Single.Table.GetObjectInfo(objectID);

                    // Objects with a sound and trophies share the focus pan. If an object has
                    // both, the sound menu is chosen.
                    if (info.SoundType != Const_Object_Sound_Type.NONE || ObjectCategory.Trophy.Equals(info.Category))
                    {
                        System.Action fnComplete = null;

                        m_selectedObject = touchObject;
                        if (info.SoundType != Const_Object_Sound_Type.NONE)
                        {
                            m_SelectedSoundObject = touchObject;
                            fnComplete = onCompleteObjectSoundMenu;
                        }
                        else
                        {
                            m_SelectedTrophyObject = touchObject;
                            fnComplete = onCompleteTrophyInfoMenu;
                        }

                        // The layer must move opposite to the object, so the negated
                        // bound-corrected position is where the layer would centre it. For
                        // example, an object at (100, 50) with the layer at (-20, 0) gives an
                        // offset of (-80, -50 + the Y correction × zoom ratio).
                        Vector3 typicalPos = revisionLayerLocalPosByBound(touchObject.GetLocalPos());
                        typicalPos.x *= -1;
                        typicalPos.y *= -1;

                        Vector2 layerEndPos = new Vector2();
                        layerEndPos.x = typicalPos.x - m_transform.localPosition.x;
                        layerEndPos.y = typicalPos.y - m_transform.localPosition.y + REVISION_POS_Y_BY_STOVE_AND_DISTRIBUTION_FOCUS * CameraManager.Instance.GetZoomRatio();

                        // With a maximum of 2 the pan lasts at most 0.5 s. The chosen menu opens
                        // in the completion callback.
                        processingAutoWorkLayer(layerEndPos, 2.0f, onUpdateFocusing, fnComplete);
                    }
                    else if (ObjectCategory.Saving.Equals(info.Category))   // 저금통 일때
                    {
                        // The saving box only responds in the player's own restaurant and while
                        // the main menu is closed. The tapped object is kept in m_selectedSave for
                        // the reward effect.
                        if (false == Single.User.IsVisitFriend() && false == Single.UIRestaurant.Indicator_MainUI.Menu_Main.IsOpened())
                        {
                            m_selectedSave = touchObject;
                            // 내 레스토랑 저금통 터치시 여러개 이벤트 처리를 위한 수정
                            StartCoroutine(CheckRequestAcquireGachaPoint());
                            if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null) GAManager.Instance.LogMenu("Restaurant : Saving Object");
                        }
                    }
                    else if (ObjectCategory.Stove.Equals(info.Category) || ObjectCategory.Distribution.Equals(info.Category))    // 조리대, 시식대
                    {
                        // Stoves and distribution tables ignore taps during chef mode or with more
                        // than one finger down.
                        if (Single.UIRestaurant.Menu_Chef.IsStartChefMode || UnityEngine.Input.touchCount > 1)
                        {
                            return;
                        }
                        // 예쁜이 진화 먹을 때 안나게 추가
                        ulong objUniqueID = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(info.ID, touchObject.GetCurrentGrid());
                        CUserFoodInfo tmpFood = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(objUniqueID);
                        if (ObjectCategory.Stove.Equals(info.Category) && CharacterManager.Instance.IsIncludedFoodUniqueID(tmpFood.FoodUniqueID))
                        {
                            return;
                        }

                        // The tapped object becomes the selection and its direction is saved, but
                        // no grid is saved on this path.
                        m_selectedObject = touchObject;

                        m_prevDirectionOfSelectedObject = m_selectedObject.GetDirection();
                        m_prevDirectionOfSelectedObject2 = m_selectedObject.GetDirection();

                        m_selectedDistribution = touchObject;

                        bool startFocus = false;
                        Vector2 focusPosition = new Vector2();
                        
                        // 조리대 처리.
                        if (false == Single.User.IsVisitFriend() && ObjectCategory.Stove.Equals(info.Category))
                        {
                            UserObjectDisposeInfo disposeInfo = Single.User.GetDisposeObjectByUniqueID(objUniqueID);
                            SpineObject cookStoveObj  = getInteriorLayer().GetDisposeObjectByGrid(disposeInfo.DispositionGrid) as SpineObject;
                            // If the stove's spine object has nothing linked, the food state is
                            // forced to Empty. The switch below then opens the recipe panel
                            // instead of the cook menu.
                            if(cookStoveObj != null && cookStoveObj.GetLinkedObject() == null)
                            {
                                if (SelectServerSetting.m_ShowLog) Debug.Log("Food is null Food uid = " + tmpFood.FoodUniqueID);
                                tmpFood.State = Cook2.CFoodState.Empty;
                            }
                            // 조리중이나 신선, 덤프있을 때 버튼 처리.
                            switch (tmpFood.State)
                            {
                            	// Cooking, Fresh and Dump stoves get the cook menu, but only once
                            	// the layer is already centred on the stove.
                            	case CFoodState.Cooking:
                             	case CFoodState.Fresh:
                             	case CFoodState.Dump: 
                                    {
                                        if( false == Single.User.IsVisitFriend() ) 
                                            Single.UIRestaurant.Menu_Chef.IsStartGonroOrDistribution = true;

                                        Vector3 typicalPos = m_selectedObject.GetLocalPos();

                                        typicalPos.x *= -1;
                                        typicalPos.y *= -1;

                                        // 본부를 기준으로 처리.
                                        if (typicalPos.Equals(m_transform.localPosition))
                                        {
                                            Vector3 convertPos = (Vector3)revisionPositionByZoom(m_selectedObject.GetLocalPos());   // Ortho 변경으로 인한 팝업창 위치 복구
                                            // Five events, including "close", are routed to
                                            // onEventCookMenu before the menu opens.
                                            Single.UIRestaurant.AddEventListener("food distribution", onEventCookMenu);
                                            Single.UIRestaurant.AddEventListener("food quick finish", onEventCookMenu);
                                            Single.UIRestaurant.AddEventListener("food boil", onEventCookMenu);
                                            Single.UIRestaurant.AddEventListener("food throw", onEventCookMenu);
                                            Single.UIRestaurant.AddEventListener("close", onEventCookMenu);
                                            Single.UIRestaurant.OpenCookMenu(convertPos, objUniqueID);
                                            // SelectRecipe mode makes the next tap go through the
                                            // SelectRecipe case, which closes this menu.
                                            SetLayerMode(Cook2.LayerModeType.SelectRecipe);

                                        }
                                        else    // 본부가 아니라면 렌즈 방향을 조리대로 선회.
                                        {
                                            float tmpRatio = CameraManager.Instance.GetZoomRatio();

                                            // Same offset formula as the sound and trophy pan,
                                            // here using the current zoom ratio.
                                            focusPosition.x = typicalPos.x - m_transform.localPosition.x;
                                            focusPosition.y = typicalPos.y - m_transform.localPosition.y + REVISION_POS_Y_BY_STOVE_AND_DISTRIBUTION_FOCUS * tmpRatio;

                                            startFocus = true;
                                        }

                                        break;
                                    }
                             	// An empty stove drops its leftover image and opens the recipe
                             	// panel in Gonro show type. The show type is set before OpenPanel
                             	// so the panel opens in that mode.
                             	case CFoodState.Empty:	// 비어있을 떼 요리 선택창 출력.
                                {
                                    
                                    getInteriorLayer().ThrowLeftImageByObjectUniqueID(objUniqueID);
                                    Single.UIRestaurant.AddEventListener("close", onEventRecipePanel);
                                    Single.UIRestaurant.AddEventListener("food cooking", onEventRecipePanel);
                                    Single.User.SetRecipeShowType(Cook2.CRecipeShowType.Gonro);
                                    Single.UIPanel.OpenPanel<RecipePanel>(null);
                                    // Listeners are attached to the panel fetched after opening
                                    // it, so they target the open instance.
                                    Single.UIPanel.Get<RecipePanel>().AddEventListener("selected", Single.UIRestaurant.onEventRecipePanel);
                                    Single.UIPanel.Get<RecipePanel>().AddEventListener("close", Single.UIRestaurant.onCloseRecipePanel);
                                    
                                    break;
                                }   // 비어 있을때.
                            }
                        //시식대인 경우.
                        }
                        else if (ObjectCategory.Distribution.Equals(info.Category))
                        {
                            // While visiting, the unique ID and food info are switched to the
                            // friend's tables. They are also kept in TempFriendFoodUid and
                            // m_TempFriendObject for later handlers.
                            if (Single.User.IsVisitFriend())
                            {   // 결국 여기에서 친구방 테이블 접근하는군..
                                objUniqueID = Single.User.GetUniqueIDByObjectIDAndGridAtFriendObjectDisposeInfo(info.ID, touchObject.GetCurrentGrid());
                                tmpFood = FoodStateManager.Instance.GetFriendFoodInfoByOjbectUniqueID(objUniqueID);
                                this.TempFriendFoodUid = objUniqueID;
                                this.m_TempFriendObject = touchObject;
                            }
                            // 조리대나 신선, 덤프가 아닐 떄..  내쌀에 있을때 뭐 들어 있을 때. 남의 쌀에 있을 때 오브젝트 유니크 id로...
                            if (0 != (int)tmpFood.State)
                            {
                                // 버튼을 지워서 꾸미기 버튼을 막기에 쓴다.
                                if (false == Single.User.IsVisitFriend())
                                    Single.UIRestaurant.Menu_Chef.IsStartGonroOrDistribution = true;
                                
                                // Same centring rule as stoves: the menu opens only when the layer
                                // already matches the negated object position, otherwise the
                                // camera pans.
                                Vector3 typicalPos = m_selectedObject.GetLocalPos();
                                typicalPos.x *= -1;
                                typicalPos.y *= -1;
                     
                                // 로컬의 위치와 본부의 위치가 일치하는가
                                if (typicalPos.Equals(m_transform.localPosition))
                                {
                                    {
                                        // 음식 옵젝 정보
                                        CUserFoodInfo objFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(objUniqueID);

                                        // 남의 쌀일 때
                                        if (Single.User.IsVisitFriend())
                                        {
                                        	// On a friend's table the distribution menu opens
                                        	// whatever the food amount is.
                                        	Single.User.TempObjectUniuqeId = objUniqueID;
                                            Vector3 convertPos = (Vector3)revisionPositionByZoom(m_selectedObject.GetLocalPos());   // Ortho 변경으로 인한 팝업창 위치 복구
                                            Single.UIRestaurant.AddEventListener("food throw", onEventDistributionMenu);
                                            Single.UIRestaurant.AddEventListener("food eat", onEventDistributionMenu);
                                            Single.UIRestaurant.OpenDistributionMenu(convertPos,objUniqueID);
                                            SetLayerMode(Cook2.LayerModeType.SelectRecipe);
                                        }
                                        else if (0 < objFoodInfo.FoodUniqueID && 0 < objFoodInfo.Amount) //내 쌀이면서 시식대에 아무것도 없는(갯수가 0이거나 아니면 음식옵젝유니크가 0 이면 할 필요 없으니까..)
                                        {
                                            // In the player's own restaurant the menu opens only
                                            // when the table holds food with a unique ID above 0
                                            // and an amount above 0. Otherwise nothing opens.
                                            Single.User.TempObjectUniuqeId = objUniqueID;
                                            Vector3 convertPos = (Vector3)revisionPositionByZoom(m_selectedObject.GetLocalPos());   // Ortho 변경으로 인한 팝업창 위치 복구
                                            Single.UIRestaurant.AddEventListener("food throw", onEventDistributionMenu);
                                            Single.UIRestaurant.AddEventListener("food eat", onEventDistributionMenu);
                                            Single.UIRestaurant.OpenDistributionMenu(convertPos,objUniqueID);

                                            // The flag set true when this branch was entered is
                                            // cleared again once the menu is open.
                                            if (false == Single.User.IsVisitFriend()) 
                                                Single.UIRestaurant.Menu_Chef.IsStartGonroOrDistribution = false;

                                                SetLayerMode(Cook2.LayerModeType.SelectRecipe);
                                        }
                                    }
                                }
                                else    // 아직 타입 맞추지 못했다면.. 카메라 이동( 조리대 시식대에서 예쁘루들 시식 및 선택하는 작업.. )
                                {                           
                                    // The offset is built the same way as on the stove path. The
                                    // pan below uses the stove callbacks for both object types.
                                    focusPosition.x = typicalPos.x   - m_transform.localPosition.x;
                                    focusPosition.y = typicalPos.y   - m_transform.localPosition.y + REVISION_POS_Y_BY_STOVE_AND_DISTRIBUTION_FOCUS * CameraManager.Instance.GetZoomRatio();

                                    startFocus = true;
                                }
                            }
                        }

                        // Stoves and tables share one pan call, using onUpdateFocusing_Gonro and
                        // onCompleteFoucing.
                        if (startFocus)
                        {
                            processingAutoWorkLayer(focusPosition, 2.0f, onUpdateFocusing_Gonro, onCompleteFoucing);
                        }
                    }
                }
                else
                {
                    // isTouchEvent records whether a deco item consumed the tap, which decides
                    // whether the chef-here handling below runs.
                    bool isTouchEvent = false;

                    //오브제가 아닌 기본 그라운드에서 딱지나 랜턴 클릭 처리
                    if (!Single.User.IsVisitFriend() && (getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).GetIntersectObject(touchPos) != null)
                    {
                        // 우편물
                        if ((getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).IsSelectedMailBox())
                        {
                            // While a chef request is pending, the mail box tap is dropped.
                            if (Single.User.bRequestChef)
                            {
                                return;
                            }

                            Single.UIRestaurant.Menu_CookDispose.Close();

                            // The mail box doesn't open anything directly. It dispatches "main
                            // menu mail box" on the main menu and lets that menu react.
                            Single.UIRestaurant.Indicator_MainUI.Menu_Main.DispatchEvent(new GameEvent("main menu mail box", this.gameObject));
                            isTouchEvent = true;
                            
                            if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null) GAManager.Instance.LogMenu("Restaurant : Mailbox Object");
                        }

                        if ((getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).IsSelectedSign())
                        {
                            // When this constant is set, the sign tap returns before any other
                            // handling.
                            if (Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE) return;
                            
                            if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
                                Single.UIGlobal.m_pGlobalCanvas.m_GuideInfo.Close();

                            if (Single.User.bRequestChef)
                            {
                                return;
                            }

                            // A PASS result enters the town. Any other result shows a message: one
                            // string ID for LimitDate and another for every other result.
                            if (Single.User.IsPossibleContent(Cook2Network.LimitType.Town) == LimitContentReturn.PASS)
                            {
                                // 한번 방전되었으면 방전이 해제될 때까지 진입못하도록.
                                if (Single.User.bTownSignPrevent == true)
                                {
                                    return;
                                }
                                
                                //GameScene이 없는 상태에서 꾸미기 마스터의 말풍선 보이기 버튼을 계속 누를 수 있는 버그 발견
                                if (Single.UIRestaurant != null && Single.UIRestaurant.Button_SkipScript != null && Single.UIRestaurant.Button_SkipScript.gameObject.activeSelf == true)
                                    return;

                                isTouchEvent = true;
                                Single.UIRestaurant.Menu_Pecori.HideBalloon();
                                Single.UIRestaurant.CloseObjectSoundMenu();
                                Single.UIRestaurant.CloseTrophyInfoMenu();

                                // RequestServing(true) runs before "visit town" is dispatched to
                                // this object's listeners.
                                Single.GameScene.RequestServing(true);
                                DispatchEvent(new GameEvent("visit town", this));

                                if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null) GAManager.Instance.LogMenu("Restaurant : Sign Object");
                            }
                            else
                            {
                                uint resID = 0;
                                if (Single.User.IsPossibleContent(Cook2Network.LimitType.Town) == LimitContentReturn.LimitDate)
                                {
                                    resID = 1010146;
                                }
                                else
                                {
                                    resID = 1010145;
                                }

                                Single.UIRestaurant.OpenMessageBox(resID, MESSAGE_BOX_TYPE.OK);
                            }

                        }



                    }
                    if ((getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).GetIntersectObject(touchPos) != null)
                    {
                        if ((getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).IsSelectedWarp())
                        {
                            if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
                                Single.UIGlobal.m_pGlobalCanvas.m_GuideInfo.Close();

                            if (Single.User.bRequestChef)
                            {
                                return;
                            }

                            // m_WarpClicked latches the warp so repeated taps do nothing. In this
                            // code it is only cleared by onCompleteCloseWarningPanel.
                            if(this.m_WarpClicked == false)
                            {
                                Single.UIRestaurant.CloseObjectSoundMenu();
                                Single.UIRestaurant.CloseTrophyInfoMenu();

                                this.m_WarpClicked = true;
                                isTouchEvent = true;
                                #region 내 방
                                if (Single.User.IsVisitFriend() == false)
                                {
                                    // In the player's own restaurant the warp toggles floors. From
                                    // BFloor1 it returns to Floor1. From any other floor it goes
                                    // to BFloor1, but only while bWarpPrevent is false.
                                    if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
                                    {
                                        if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null) GAManager.Instance.LogMenu("Restaurant : Myroom Object");

                                        // 한번 방전되었으면 방전이 해제될 때까지 진입못하도록.
                                        if (Single.User.bWarpPrevent == false)
                                        {
                                            Single.GameScene.RequestServing(true);
                                            
                            				RequestMoveFloor(CobjectLocation.BFloor1);  // 지하1층으로 이동
                                        }                                        
                                    }
                                    else
                                    {
                                        RequestMoveFloor(CobjectLocation.Floor1);
                                    }
                                }
                                #endregion

                                #region 남의 방
                                else
                                {
                                    CUserFriendInfo tmpInfo = Single.User.GetSelectedFriendInfo();

                                    // 보여주기 설정으로 지워짐.
                                    if( Single.User.GetShowMyRoom() == false )
                                    {
                                        Single.UIPanel.Get<WarningPanel>().AddEventListener("close", onCompleteCloseWarningPanel);
                                        Single.UIRestaurant.OpenWarningPanel(WarningMessageText.NO_ENTER_MYROOM, true);
                                    }
                                    else if (Single.User.m_eCurFriendFloor != CobjectLocation.BFloor1)
                                    {
                                        // Before moving to the friend's BFloor1, the characters
                                        // are restored and the selected chef is cleared.
                                        CharacterManager.Instance.Restore();
                                        Single.UIRestaurant.Menu_Chef.SelectedCharacter = null;
                                        RequestFriendMoveFloor((int)tmpInfo.FriendUID, CobjectLocation.BFloor1);
                                    }
                                    else
                                    {
                                        // When the friend is already on BFloor1, the visit view is
                                        // refreshed via FriendVisitOnFloor instead of a floor
                                        // request.
                                        Single.UIRestaurant.FriendVisitOnFloor((int)tmpInfo.FriendUID, true);
                                    }
                                }
                                #endregion
                            }
                        }
                    }

                    // 처음 점선 원안에 Chef가 터치시 처리: isTouchEvent = false(idle 순간)  --> true (wait 순간)
                    if (!Single.UIRestaurant.Menu_Chef.IsClickChef && !isTouchEvent && touchObject == null && !Single.UIRestaurant.GetUIPointDown())   // UI를 누르게 됐는지 확인.
                    {
                        // 피버 게이지가 차 있거나 피버 모드 일때.
                        if ((!Single.User.GetFeverMode() && Single.UIRestaurant.Menu_Chef.Slider_Fever.value >= 0.9f) || Single.User.GetFeverMode())
                        {
                            // A full gauge (0.9 or more) outside fever mode passes the outer check
                            // but does nothing inside. Only fever mode resets the here-time to 5 s
                            // and sets the chef button.
                            if (Single.User.GetFeverMode())
                            {
                                Single.UIRestaurant.Menu_Chef.ResetHereTime(5.0f);

                                if (Single.User.IsVisitFriend() && sCObj != null)
                                {
                                    // The chef button appears only when the tapped character is
                                    // the chef returned for index 0. When visiting, the
                                    // here-button coroutine is also started.
                                    if (sCObj == CharacterManager.Instance.GetCharacterObjectInfoByType(0, CharacterType.Chef))
                                    {
                                        Single.UIRestaurant.Menu_Chef.Button_Chef.gameObject.SetActive(true);
                                        // 예쁜이 미션처리 
                                        Single.UIRestaurant.Menu_Chef.CoSetEnableHereButton(sCObj);
                                    }
                                }
                                else if (!Single.User.IsVisitFriend() && sCObj != null)
                                {
                                    if (sCObj == CharacterManager.Instance.GetCharacterObjectInfoByType(0, CharacterType.Chef))
                                    {
                                        Single.UIRestaurant.Menu_Chef.Button_Chef.gameObject.SetActive(true);
                                    }
                                }
                                else
                                {
                                    // In fever mode, a tap that hit no character hides the chef
                                    // button.
                                    Single.UIRestaurant.Menu_Chef.Button_Chef.gameObject.SetActive(false);
                                }
                            }
                        }
                        else if (Single.UIRestaurant.Menu_Chef.IsOpened())
                        {
                            // With the gauge below 0.9 and no fever, an open chef menu closes.
                            Single.UIRestaurant.Menu_Chef.Close();
                        }
                        // The chef "here" effect plays on every tap that reaches this block,
                        // whatever the fever branch did.
                        CharacterManager.Instance.SetEffectChef(ChefEffect.HERE, AnimationType.FL_Joy);
                    }
                }
            }
        }
        //Layer Work로 다른 조작이 마무리 된 다음 - 객체가 선택되지 않은 경우 Layer를 되돌림
        if(!m_revertVector.Equals(Vector2.zero))
            StartCoroutine("processRevertLayerPos");
    }

    /// <summary>
    /// The warning-panel listener removes itself on first close and releases the warp latch, so the
    /// next warp tap works again.
    /// </summary>
    private void onCompleteCloseWarningPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<WarningPanel>().RemoveEventListener("close", onCompleteCloseWarningPanel);
        this.m_WarpClicked = false;
    }

    /// <summary>
    /// Polls once per frame until no web requests are in flight, so the gacha request doesn't
    /// overlap pending sends.
    /// </summary>
    private IEnumerator CheckRequestAcquireGachaPoint()
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }
        
        if (Single.Web.GetServerSendCount() == 0)
        {
            // The listener is added before the request is sent, so its completion event is
            // handled.
            Single.Web.AddEventListener("common web complete", onCompleteAcquireGachaPoint);
            Single.Web.RequestAcquireGachaPoint(Single.Web.GetProtocolSeq());
        }
    }

    private void onCompleteAcquireGachaPoint(BaseEvent _event)
    {
        // The response is looked up by protocol ID and parsed into Res_AcquireGachaPoint.
        string data = Single.Web.GetStringResultData(PROTODEF.AcquireGachaPoint);
        Res_AcquireGachaPoint packet = Cook2Network.GameReceivePacket.ResponsePacketData<Res_AcquireGachaPoint>(data);

        // A null packet, a non-zero result or empty data ends handling silently. The listener is
        // removed on this path and on success alike, so each request is handled once.
        if (null == packet || packet.Result != 0 || (string.IsNullOrEmpty(data)))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteAcquireGachaPoint);
            return;
        }
        
        Single.Web.RemoveEventListener("common web complete", onCompleteAcquireGachaPoint);

        // 모인 저금통 금액이 0이면 
        if (packet.AcquireGachaPoint == 0)
        { 
            // A zero amount shows the "nothing collected" message and changes no points.
            Single.UIRestaurant.OpenMessageBox(STRING_NOT_AQUIRE_GACHA_POINT, MESSAGE_BOX_TYPE.OK, null);
        }
        else
        {
            // 저금통에 모인 가차 포인트 획득.
            getInteriorLayer().EffectUpMoveGachaPoint(m_selectedSave, "+" + packet.AcquireGachaPoint.ToString());
            // The amount is shown as "+N" over the saving box and then added to GachaPoint. For
            // example, 30 shows "+30" and raises GachaPoint by 30.
            Single.User.GachaPoint += packet.AcquireGachaPoint;
        }
    }
}
