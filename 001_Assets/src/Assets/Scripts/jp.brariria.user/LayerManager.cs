/*
 * Drives the restaurant scene's per-frame and timed work. A coroutine refreshes the markers over
 * each stove. Update keeps the selection grid under the selected object and raises a one-shot
 * notice when premium expires. FixedUpdate checks two midnight rollovers, one for the waiter list
 * and one for the food-state popup. The tile-selection grid methods share m_selectedObject,
 * m_SelectedTileGrid and m_ValidGrid: ShowTileSelectGrid picks and shows a grid, then
 * ProcessSelectTileGrid switches animations only when validity changes. Food accounting while away
 * runs in three steps: SetCalculateFoodTime stamps a start time, ProcessCalculateFoodOnSleepMode
 * asks the server to settle, and ProcessCalculateFoodOnSleepModResult applies the reply.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using Cook2;
using Cook2Network;
using Cook2.MVC;

using GameProtocol;

public partial class LayerManager : DispatcherObject {
		
	/// <summary>
	/// Handles a 'complete' event from ScreenCaptureTool. The listener removes itself first, so a
	/// later capture will not reach it unless it is added again. It logs only when the capture
	/// succeeded and logging is on.
	/// </summary>
	void onCompleteSaveCapture(BaseEvent _event) {
		ScreenCaptureTool.Instance.RemoveEventListener("complete", onCompleteSaveCapture);
		
		if (ScreenCaptureTool.Instance.IsSuccess && SelectServerSetting.m_ShowLog) {
			Debug.Log("Saved.");
		}
	}
	
	/// <summary>
	/// Calls UpdateStoveIcons once per frame and never ends on its own, so it runs until it is
	/// stopped or this behaviour is disabled or destroyed.
	/// </summary>
	IEnumerator updateStoveState() {
		while (true) {
			UpdateStoveIcons();
			yield return null;
		}
	}
	
	/// <summary>
	/// Keeps one status marker on each stove that matches its food. RecipeBook shows when nothing
	/// is cooking. Distribution or Distribution_None shows for Fresh or Dump food, chosen by
	/// HasEmptyDistribution. Other states get no marker. Each branch first checks IsOnEffect, so a
	/// marker that is already correct is left alone. Only a change detaches the old effects and
	/// attaches a new pooled SpineObject, which keeps the per-frame cost low.
	/// </summary>
	void UpdateStoveIcons () {
		// While visiting a friend or on BFloor1, stove markers are left exactly as they are.
		if (Single.User.IsVisitFriend() || Single.User.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1) {
			return;
		}
		
		// An active tile grid means layout editing is under way, so the markers are not touched
		// while objects are being arranged.
		if (m_TileGrid.gameObject.activeInHierarchy == true) {
			return;
		}
		
		ObjectLayer objectLayer = getObjectLayerByObjectCategory(ObjectCategory.Stove);
		
		List<BaseObject> list = objectLayer.GetObjectListByCategory (ObjectCategory.Stove);
		for (int i = 0; i < list.Count; ++i) {
			SpineObject stove = list [i] as SpineObject;
			
			if (stove == null) {
				continue;
			}
			
			// Food is matched to each placed stove by a unique ID looked up from the object ID and
			// its grid cell. Two stoves of the same type therefore resolve separately.
			ulong uniqueID = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject (stove.GetID (), stove.GetCurrentGrid ());				
			CUserFoodInfo _foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID (uniqueID);
			
			// A FoodUniqueID of 0 is treated as an empty stove.
			if (_foodInfo.FoodUniqueID == 0) {
				if (stove.IsOnEffect (StoveEffectType.RecipeBook.ToString ())) {
					continue;
				}
				
				// Clearing first means a leftover Distribution marker cannot stay next to the
				// recipe book.
				stove.DetachAllEffect ();
				
				SpineObject recipeBook = getInteriorLayer ().GetSpineObjectFromPool ();
				recipeBook.SetExtensionType (ObjectExtensionType.Effect_Stove);
				recipeBook.SetStoveEffectType (StoveEffectType.RecipeBook);
				stove.AttachEffect (StoveEffectType.RecipeBook.ToString (), recipeBook);
				
				continue;
			}
			
			//재고가 0인 경우
			bool _hasEmpty = FoodStateManager.Instance.HasEmptyDistribution (_foodInfo.RecipeID, _foodInfo.State);
			
			// Example: a Fresh stove whose HasEmptyDistribution is true and which already shows
			// Distribution is skipped. If it showed RecipeBook instead, that marker is cleared and
			// a Distribution effect is attached.
			switch (_foodInfo.State) {
				case CFoodState.Fresh:
				case CFoodState.Dump:
					if (_hasEmpty) {
						if (stove.IsOnEffect (StoveEffectType.Distribution.ToString ())) {
							continue;
						}
						
						stove.DetachAllEffect ();
						
						SpineObject distributionObject = getInteriorLayer ().GetSpineObjectFromPool ();
						distributionObject.SetExtensionType (ObjectExtensionType.Effect_Stove);
						distributionObject.SetStoveEffectType (StoveEffectType.Distribution);
						stove.AttachEffect (StoveEffectType.Distribution.ToString (), distributionObject);
						
					} else {
						if (stove.IsOnEffect (StoveEffectType.Distribution_None.ToString ())) {
							continue;
						}
						
						stove.DetachAllEffect ();
						
						SpineObject distributionObject = getInteriorLayer ().GetSpineObjectFromPool ();
						distributionObject.SetExtensionType (ObjectExtensionType.Effect_Stove);
						distributionObject.SetStoveEffectType (StoveEffectType.Distribution_None);
						stove.AttachEffect (StoveEffectType.Distribution_None.ToString (), distributionObject);
					}
					
					break;
				// Other food states should show no marker. If none of the three marker effects is
				// on, the stove is skipped; otherwise DetachAllEffect clears it.
				default:
					if (!stove.IsOnEffect (StoveEffectType.RecipeBook.ToString ())
						&& !stove.IsOnEffect (StoveEffectType.Distribution.ToString ())
						&& !stove.IsOnEffect (StoveEffectType.Distribution_None.ToString ())) {
						continue;
					}
					
					stove.DetachAllEffect ();
					
					break;
			}
		}
	}
	
	/// <summary>
	/// Runs three separate jobs each frame: leaving the editing modes when the layout UI is hidden,
	/// keeping the selection grid under the selected object, and showing the premium-expired
	/// notice.
	/// </summary>
	private void Update() {
		// If the layout indicator is hidden while the mode is still select, move or dispose, the
		// mode falls back to LayerWork and an open dispose menu is closed. This stops editing from
		// continuing without its UI.
		if (Single.UIRestaurant.Indicator_LayoutUI != null) {
			if (!Single.UIRestaurant.Indicator_LayoutUI.gameObject.activeSelf) {
				if (m_touchMode == LayerModeType.ObjectSelect || m_touchMode == LayerModeType.ObjectMove || m_touchMode == LayerModeType.DisposeObject) {
					SetLayerMode (LayerModeType.LayerWork);
					
					if (Single.UIRestaurant.Menu_ObjectDispose != null) {
						if (Single.UIRestaurant.Menu_ObjectDispose.IsOpened ()) {
							Single.UIRestaurant.Menu_ObjectDispose.Close ();
						}
					}
				}
			}
		}
		
		// Only one grid is moved per frame, and m_TileSelectGrid wins when both are active. The z
		// of 0.001 is set on the copied position before it is applied.
		if (this.m_selectedObject != null && m_TileSelectGrid != null && m_TileSelectGrid.gameObject.activeSelf) {
			Vector3 pos = this.m_selectedObject.GetLocalPos ();
			pos.z = 0.001f;
			m_TileSelectGrid.SetLocalPos (pos);
		} else if (this.m_selectedObject != null && m_TileSelectGrid2 != null && m_TileSelectGrid2.gameObject.activeSelf) {
			
			Vector3 pos = this.m_selectedObject.GetLocalPos ();
			pos.z = 0.001f;
			
			m_TileSelectGrid2.SetLocalPos (pos);
		}
		
		// The PlayerPrefs key 'Premium' works as a one-shot flag. The popup opens only when the
		// flag is 1 and no panel or popup is open. Its callback sets the flag to 0, so the notice
		// is not raised again every frame after premium runs out.
		if (!Single.User.IsVisitFriend() && 
		    Single.User.m_CheckPremium && 
		    Single.User.GetPremiumRemainTimeForSec() <= 0) {
			
			int _premiumInt = PlayerPrefs.GetInt ("Premium");
			
			if (_premiumInt == 1 && !Single.UIPanel.HasOpenedPanel () && !Single.UIPanel.HasOpenedPopup ()) {
				// The window is released and then initialized with a controller whose action opens
				// the shop on its Premium tab.
				Single.UIPanel.OpenPopup<PremiumView_NoticeWindow>((PremiumView_NoticeWindow w) => {
					PlayerPrefs.SetInt ("Premium", 0);
					
					w.Release ();
					w.Initialize (null, new PremiumController_ExtensionWindow (Single.Table.GetString (9010052), () => {						
						Single.UIPanel.OpenShopPanel (CShopMenuTabType.Premium, null);					
					}));
					
				}, null);
			}
		}
	}
	
	/// <summary>
	/// Fetches the layer by category and casts it with as, so this relies on the Deco category
	/// holding a DecoLayer.
	/// </summary>
	public void SetFriendWarp(bool _enable) {
		DecoLayer _layer = getLayerByCategory(LayerCategory.Deco) as DecoLayer;
		
		_layer.SetWarpVisible(_enable);
	}
	
	/// <summary>
	/// Forwards to the Interior layer found by category. The next two methods follow the same
	/// pattern.
	/// </summary>
	public List<SpriteRenderer> GetQuestIconList () {
		InteriorLayer _layer = getLayerByCategory (LayerCategory.Interior) as InteriorLayer;
		
		return _layer.GetQuestIconList ();
	}

	public void QuestIconListHide () {
		InteriorLayer _layer = getLayerByCategory (LayerCategory.Interior) as InteriorLayer;
		
		_layer.QuestIconListHide ();
	}
	
	public void HideOrShowFoodInChefMode (bool _enable) {
		InteriorLayer _layer = getLayerByCategory (LayerCategory.Interior) as InteriorLayer;
		
		_layer.HideOrShowFoodInChefMode (_enable);
	}

	/// <summary>
	/// Every m_MaxTime seconds, forces a full managed garbage collection and then unloads unused
	/// Unity assets. One WaitForSeconds object is created and reused for every wait, and the loop
	/// runs until the coroutine is stopped.
	/// </summary>
	private IEnumerator CheckGarbageCollection () {
		var interval = new WaitForSeconds(this.m_MaxTime);
		while(true) {
			yield return interval;
			
			if (SelectServerSetting.m_ShowLog) {
				Debug.LogWarning("Call System.GC.Collect()");
			}
			
			System.GC.Collect();
			
			Resources.UnloadUnusedAssets();
		}
	}

	public void SetChefEffectNull () {
		getInteriorLayer ().SetChefEffectNull ();
	}
	/// <summary>
	/// m_FriendFoodToEatList works as a first-in, first-out queue. Items are appended here, with
	/// null ignored, read from index 0 by GetFirstFriendFoodToEatInfo and removed from index 0 by
	/// RemoveFirstFriendFoodToEatInfo.
	/// </summary>
	public void AddFriendFoodToEat(BaseObject baseObject){
		if(baseObject == null) return;
		
		this.m_FriendFoodToEatList.Add(baseObject);
	}
	public void ClearFriendFoodToEatInfo(){
		this.m_FriendFoodToEatList.Clear();
	}
	/// <summary>
	/// Returns the field's list itself, so any change the caller makes affects this queue.
	/// </summary>
	public List<BaseObject> GetFriendFoodInfoToEatInfo(){
		return this.m_FriendFoodToEatList;
	}
	/// <summary>
	/// Returns null instead of throwing when the queue is empty.
	/// </summary>
	public BaseObject GetFirstFriendFoodToEatInfo(){
		if (m_FriendFoodToEatList.Count > 0)
			return m_FriendFoodToEatList [0];
		
		return null;
	}
	/// <summary>
	/// Does nothing when the queue is empty.
	/// </summary>
	public void RemoveFirstFriendFoodToEatInfo(){
		if (m_FriendFoodToEatList.Count > 0)
			m_FriendFoodToEatList.RemoveAt (0);
	}

	/// <summary>
	/// Showing plays the '{X}x{Y}_start' animation for the current grid size. It also starts a
	/// coroutine that switches to the looping animation after two seconds. Hiding stops that
	/// coroutine first, so the loop cannot be set on a grid being turned off, then clears the
	/// tracks. Example: a 10x12 grid plays '10x12_start' and later '10x12_loop'.
	/// </summary>
	public void ShowLayoutGroundEffect(bool showEffect) {
		if (m_TileGrid != null) {
			
			if (showEffect) {
				m_TileGrid.gameObject.SetActive (showEffect);
				m_TileGrid.m_skeletonAnimation.Initialize (true);
					
				string strAniName = string.Format ("{0}x{1}_start", m_gridSize.X, m_gridSize.Y);
				string strAniName2 = string.Format ("{0}x{1}_loop", m_gridSize.X, m_gridSize.Y);
				m_TileGrid.m_skeletonAnimation.state.SetAnimation (0, strAniName, false);
				
				// The coroutine is started by its string name so that StopCoroutine with the same
				// name can stop it.
				StartCoroutine ("SetLayoutGroundAnimationLoop");
			}
			else {
				StopCoroutine ("SetLayoutGroundAnimationLoop");

				m_TileGrid.m_skeletonAnimation.state.ClearTracks ();
				m_TileGrid.gameObject.SetActive (showEffect);
			}
		}
	}
	/// <summary>
	/// The nested checks cover the grid or its skeleton state being gone when the two-second wait
	/// ends.
	/// </summary>
	IEnumerator SetLayoutGroundAnimationLoop () {
		yield return new WaitForSeconds(2.0f);
		
		string strAniName = string.Format ("{0}x{1}_loop", m_gridSize.X, m_gridSize.Y);
		if (m_TileGrid != null) {
			if (m_TileGrid.m_skeletonAnimation != null) {
				if (m_TileGrid.m_skeletonAnimation.state != null) {
					m_TileGrid.m_skeletonAnimation.state.SetAnimation (0, strAniName, true);
				}
			}
		}
	}
	/// <summary>
	/// Jumps straight to the looping animation for the current m_gridSize without replaying the
	/// start animation.
	/// </summary>
	public void UpdateLayoutGroundEffect() {
		if (m_TileGrid != null) {
			if (m_TileGrid.m_skeletonAnimation != null) {
				if (m_TileGrid.m_skeletonAnimation.state != null) {
					string strAniName2 = string.Format ("{0}x{1}_loop", m_gridSize.X, m_gridSize.Y);
					m_TileGrid.m_skeletonAnimation.state.SetAnimation (0, strAniName2, true);
				}
			}
		}
	}
	
	/// <summary>
	/// Mats (ObjectCategory.Matt) use m_TileSelectGrid2 and every other object uses
	/// m_TileSelectGrid. The grid is chosen whenever an object is selected, even when hiding.
	/// Showing needs table info with a non-zero ID and a category other than Door. The animation
	/// name is the object's grid size, such as '2x3', and the grid is mirrored on X when the object
	/// faces Front_Right or Rear_Left. Each path that shows or hides a grid sets m_ValidGrid to
	/// true.
	/// </summary>
	public void ShowTileSelectGrid(bool showEffect) {
		if (m_selectedObject != null) {
			ObjectInfo _objectInfo = Single.Table.GetObjectInfo (m_selectedObject.GetID ());
			
			if (_objectInfo != null && _objectInfo.Category == ObjectCategory.Matt) {
				m_SelectedTileGrid = m_TileSelectGrid2;
			}
			else {
				m_SelectedTileGrid = m_TileSelectGrid;
			}
		}
	
		if (showEffect && m_selectedObject != null && m_SelectedTileGrid != null) {
			ObjectInfo _objectInfo = Single.Table.GetObjectInfo (m_selectedObject.GetID ());
			
			if (_objectInfo != null && 
			    _objectInfo.ID != 0 && 
			    _objectInfo.Category != ObjectCategory.Door) {
				// Position and scale are reset before any mirroring, so a previous object's flip
				// does not carry over.
				m_SelectedTileGrid.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.001f);
				m_SelectedTileGrid.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				m_SelectedTileGrid.gameObject.SetActive (true);
				m_SelectedTileGrid.m_skeletonAnimation.Initialize (true);
				
				string _tileSizeString = string.Format("{0}x{1}", _objectInfo.GridSize.X, _objectInfo.GridSize.Y);
				m_SelectedTileGrid.m_skeletonAnimation.state.SetAnimation(0, _tileSizeString, true);
				if(m_selectedObject.GetDirection() == ObjectDirection.Front_Right || m_selectedObject.GetDirection() == ObjectDirection.Rear_Left) {
					m_SelectedTileGrid.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
				}
				m_ValidGrid = true;
			}
			else {
				// Doors and objects without usable table info get no selection grid, so the chosen
				// grid is hidden.
				showEffect = false;
				m_SelectedTileGrid.gameObject.SetActive (showEffect);
				m_ValidGrid = true;
			}
		}
		else {
			if (showEffect == false ) {
				m_ValidGrid = true;
				
				if (m_SelectedTileGrid != null) {
					m_SelectedTileGrid.gameObject.SetActive (showEffect);
				}
			}
		}
	}
	/// <summary>
	/// Restores the normal '{X}x{Y}' animation and the facing-based mirror on the grid already
	/// chosen. It does not choose between the two grids, so ShowTileSelectGrid must have run for
	/// the current selection.
	/// </summary>
	public void UpdateTileSelectGrid() {
		if (m_selectedObject != null && m_SelectedTileGrid != null) {
			ObjectInfo _objectInfo = Single.Table.GetObjectInfo (m_selectedObject.GetID ());
			
			if (_objectInfo != null && 
			    _objectInfo.ID != 0 && 
			    _objectInfo.Category != ObjectCategory.Door) {
				string _tileSizeString = string.Format ("{0}x{1}", _objectInfo.GridSize.X, _objectInfo.GridSize.Y);
				m_SelectedTileGrid.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				if(m_selectedObject.GetDirection() == ObjectDirection.Front_Right || m_selectedObject.GetDirection() == ObjectDirection.Rear_Left) {
					m_SelectedTileGrid.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
				}
				m_SelectedTileGrid.m_skeletonAnimation.state.SetAnimation (0, _tileSizeString, true);
			}
		}
	}
	/// <summary>
	/// Works like UpdateTileSelectGrid but plays the disable variant, for example '2x2_disable', to
	/// mark a placement that is not allowed.
	/// </summary>
	public void UpdateTileSelectGridDisable() {
		if (m_selectedObject != null && m_SelectedTileGrid != null) {
			ObjectInfo _objectInfo = Single.Table.GetObjectInfo (m_selectedObject.GetID ());
		
			if (_objectInfo != null && 
				_objectInfo.ID != 0 && 
				_objectInfo.Category != ObjectCategory.Door) {
				string _tileSizeString = string.Format ("{0}x{1}_disable", _objectInfo.GridSize.X, _objectInfo.GridSize.Y);
				m_SelectedTileGrid.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				if(m_selectedObject.GetDirection() == ObjectDirection.Front_Right || m_selectedObject.GetDirection() == ObjectDirection.Rear_Left) {
					m_SelectedTileGrid.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
				}
				m_SelectedTileGrid.m_skeletonAnimation.state.SetAnimation (0, _tileSizeString, true);
			}
		}
	}
	
	/// <summary>
	/// Takes a map from each cell to whether it is valid. The first false entry switches to the
	/// disable animation and returns. A map of all true values, or a null map, switches back to the
	/// normal animation. m_ValidGrid holds the state last shown, so an animation restarts only on a
	/// change. For example, two invalid frames in a row call UpdateTileSelectGridDisable once.
	/// </summary>
	public void ProcessSelectTileGrid(Dictionary<Grid, bool> _validList) {
		if (_validList != null) {
			foreach (var item in _validList) {
				int _idx = item.Key.X * m_gridSize.Y + item.Key.Y;
					
				if (false == item.Value) {
					if (m_ValidGrid == true) {
						m_ValidGrid = false;
						UpdateTileSelectGridDisable();
					}

					return;
				}
			}
		}
		
		if (m_ValidGrid == false) {
			m_ValidGrid = true;
			UpdateTileSelectGrid();
		}
	}

	/// <summary>
	/// Stores the object passed in as the selected sound or trophy object. Passing null clears the
	/// stored reference.
	/// </summary>
	public void SetSelectedSoundObject(BaseObject baseObject) {
		this.m_SelectedSoundObject = baseObject;
	}
	public void SetSelectedTrophyObject(BaseObject baseObject) {
		this.m_SelectedTrophyObject = baseObject;
	}

	/// <summary>
	/// Uses the cached more-game collection when it has entries. Otherwise it fetches the guide
	/// list, stores and downloads it, and opens the panel from the download callback. A failed
	/// result ends quietly, before the loading panel is opened.
	/// </summary>
	public void ProcessMoreGame () {
		if (Single.MoreGame._collection.Count > 0) {
			OpenMoreGamePanel ();
		}
		else {
			Single.Web.RequestObbemexGuide ((Res_ObbemexGuide result) => {
				if (result.Result != (int)Cook2Network.CProtocolResult.Succeed) return;
				
				Single.UIGlobal.OpenLoadingPanel();
				
				Single.MoreGame.Set (result.GuideList);
				Single.MoreGame.DownLoad (() => {
					OpenMoreGamePanel ();
				});
			});
		}
	}

	/// <summary>
	/// The loading panel is closed inside the open callback, after the window and its controller
	/// are set up.
	/// </summary>
	void OpenMoreGamePanel () {
		Single.UIPanel.OpenPanel<MoreGameView_MainWindow>((MoreGameView_MainWindow w) => {
			w.Release ();
			
			w.Initialize ();
			w.SetController<MoreGameController_MainWindow>(new MoreGameController_MainWindow ());
			
			Single.UIGlobal.CloseLoadingPanel();
		}, null);
	}

	/// <summary>
	/// Starts timing for food accounting only when all of these hold: the Restaurant scene, the
	/// player's own restaurant, not BFloor1, no chef menu or layout UI showing, and timing not
	/// already running. An earlier start time is therefore never overwritten.
	/// </summary>
	public void SetCalculateFoodTime () {
		if (Single.Scene.GetCurrentScene () == eSceneType.Restaurant) {
				if (!Single.User.IsVisitFriend () &&
				    false == Single.User.m_ComputeFood &&
				    Single.User.m_eCurFloor != Cook2Network.CobjectLocation.BFloor1 &&
				    !GetIndicatorChefMenuActive () &&
				    !GetIndicatorLayoutUIActive ()) {
						Single.User.m_ComputeStartTime = ServerTime.Now;
						Single.User.m_ComputeFood = true;
				} //if
		} //if
	} //SetCalculateFoodTime()

	/// <summary>
	/// Treats the chef menu as open while its back button is active. Returns false when the
	/// restaurant UI or chef menu is missing.
	/// </summary>
	public bool GetIndicatorChefMenuActive () {
		if (Single.UIRestaurant != null && Single.UIRestaurant.Menu_Chef != null) {
		    if (Single.UIRestaurant.Menu_Chef.Indicator_ChefMenu.Button_Back != null) {
				return Single.UIRestaurant.Menu_Chef.Indicator_ChefMenu.Button_Back.gameObject.activeSelf;
			}
		}
		
		return false;
	}
	/// <summary>
	/// Returns false when the restaurant UI or its layout indicator is missing.
	/// </summary>
	public bool GetIndicatorLayoutUIActive () {
		if (Single.UIRestaurant != null && Single.UIRestaurant.Indicator_LayoutUI != null) {
		    return Single.UIRestaurant.Indicator_LayoutUI.gameObject.activeSelf;
		}
		
		return false;
	}
	/// <summary>
	/// Closes the timing window opened by SetCalculateFoodTime and clears m_ComputeFood, so each
	/// window is handled once. Only when five minutes or more have passed does it request serving
	/// and ask the server to settle food sold meanwhile. With sleepMode true, characters are
	/// restored and reset first. Example: 4 min 59 s gives 4.98 minutes, so nothing is sent;
	/// exactly 5 min sends both requests.
	/// </summary>
	public void ProcessCalculateFoodOnSleepMode (bool sleepMode = false) {
		if (Single.Scene != null && Single.Scene.GetCurrentScene () == eSceneType.Restaurant) {
			if (!Single.User.IsVisitFriend()) {
				if (Single.User.m_ComputeFood && Single.User.m_eCurFloor != Cook2Network.CobjectLocation.BFloor1) {
					Single.User.m_ComputeFood = false;
					
					Single.User.m_ComputeEndTime = ServerTime.Now;
					TimeSpan ts = Single.User.m_ComputeEndTime - Single.User.m_ComputeStartTime;
					
					if (ts.TotalMinutes >= 5) {
						if (sleepMode && CharacterManager.Instance != null) {
							CharacterManager.Instance.Restore();
							CharacterManager.Instance.Reset();
						}
						
						Single.GameScene.RequestServing (false);
						
						Single.Web.RequestSellFoodOnExceptionalState ();
					}
				}
			}
		}
	} //ProcessCalculateFoodOnSleepMode()
	
	/// <summary>
	/// Applies the server's settlement to each returned food whose amount differs from the local
	/// record. An amount of 0 or less cleans the placed object by its unique ID and drops the food
	/// record. Any other amount removes the record, updates its amount and state, and adds it back.
	/// </summary>
	public void ProcessCalculateFoodOnSleepModResult (Res_CalculationFoodInSleepMode resultData) {
		if (resultData.FoodList != null && resultData.FoodList.Count > 0) {
			for (int i = 0; i < resultData.FoodList.Count; ++i) {
				if (FoodStateManager.Instance != null) {
					CUserFoodInfo _foodInfo = FoodStateManager.Instance.GetUserFoodInfoByUniqueID (resultData.FoodList [i].FoodUniqueID);

					if (!_foodInfo.Amount.Equals (resultData.FoodList [i].Amount)) {
						if (resultData.FoodList [i].Amount <= 0) {
							CleaningByObjectUniqueID (resultData.FoodList [i].CobjectUniqueID);
							
							FoodStateManager.Instance.RemoveUserFoodInfoByID (resultData.FoodList [i].FoodUniqueID);
						} else {							
							CUserFoodInfo _userFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByUniqueID (resultData.FoodList [i].FoodUniqueID);
							
							FoodStateManager.Instance.RemoveUserFoodInfoByID (resultData.FoodList [i].FoodUniqueID);
							
							_userFoodInfo.Amount = resultData.FoodList [i].Amount;
							_userFoodInfo.State = (CFoodState)resultData.FoodList [i].State;
							
							FoodStateManager.Instance.AddUserFoodInfo (_userFoodInfo);
						}
					}
				}
			}
		}

		// Reputation is added to, but Coin is replaced with TotalCoin, so the server's coin count
		// overrides the local one.
		Single.User.ReputationPoint += resultData.GuestReputationPoint;
		Single.User.Coin = resultData.TotalCoin;

		if (CharacterManager.Instance != null) {
			// The customer spawn time is recomputed from the updated reputation total.
			CharacterManager.Instance.SetSpawnTime (Single.Table.GetReputationInfoByCloseReputationPoint (Single.User.ReputationPoint).visitSecond);
		}
		
		// When NewCoin is greater than 0, a message is shown that is built from table string
		// 1010011 with the amount put in as its parameter.
		if (resultData.NewCoin > 0) {
			string _newCoinString = Single.Table.GetString (1010011);
			_newCoinString = StringUtility.ReplaceByParameter (_newCoinString, new string[] {resultData.NewCoin.ToString ()});
			
			Single.UIPanel.OpenOkWindow (_newCoinString, null);			
		}
	}
	/// <summary>
	/// Both midnight checks run on the fixed-update tick and return early until their stored tick
	/// counts have passed.
	/// </summary>
	private void FixedUpdate () {
		CheckUpdateWaiterList ();
		CheckUpdateFoodStatePopup ();
	}
	/// <summary>
	/// Keeps the HUD premium-days button visible only while premium time remains. SetVisible is
	/// called only when the state has to change, and nothing happens if any HUD object on the path
	/// is missing.
	/// </summary>
	public void CheckPremium () {
		if (Single.UIGlobal != null &&
			Single.UIGlobal.m_pGlobalCanvas &&
			Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null &&
			Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_PremiumRemainDayButton != null) {
			if (0 >= Single.User.GetPremiumRemainTimeForSec()) {
				if (Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_PremiumRemainDayButton.IsActive()) {
					Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_PremiumRemainDayButton.SetVisible (false);
				}
			} else {
				if (!Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_PremiumRemainDayButton.IsActive()) {
				Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_PremiumRemainDayButton.SetVisible (true);
				} //if
			} //if
		} //if
	} //CheckPremium()
	/// <summary>
	/// Triggers one waiter-list refresh after the stored midnight passes. It waits while that tick
	/// count is 0 or less, before that time, while loading is shown, and while requests are in
	/// flight. SetNextMidnightTime is called before the request starts, so the next tick does not
	/// start a second refresh.
	/// </summary>
	private void CheckUpdateWaiterList () {
		if (Single.Scene.GetCurrentScene () != eSceneType.Restaurant) return;
		if (CKSingleton<UIManager>.IsExists == false) return;

		if (0 >= Single.User.m_iNextMidnightDateTimeTicks) return;
		if (DateTime.Now.Ticks <= Single.User.m_iNextMidnightDateTimeTicks) return;

		if (Single.UIGlobal.IsOpenedLoadingPanel()) return;
		if (Single.Web.GetServerSendCount () != 0) return;
		
		Single.User.SetNextMidnightTime ();
	    
		// Started on Single.Web, so the coroutine belongs to that behaviour rather than to this
		// one.
		Single.Web.StartCoroutine (CheckGetWaiterList ());
	} //CheckUpdateWaiterList()
	
	/// <summary>
	/// Waits frame by frame until no request is pending. The completion listener is added before
	/// the request is sent.
	/// </summary>
	IEnumerator CheckGetWaiterList () {
		while (Single.Web.GetServerSendCount () > 0) {
			yield return null;
		} //while (Single.Web.GetServerSendCount () > 0)

		if (Single.Web.GetServerSendCount () == 0) {
	    	Single.Web.AddEventListener("common web complete", onCompleteRequestWaiterList);
			Single.Web.RequestWaiterList(Single.Web.GetProtocolSeq());
		} //if (Single.Web.GetServerSendCount () == 0)
	} //CheckGetWaiterList()
	
	/// <summary>
	/// Reads the WaiterList response. On a null packet, a non-zero Result or an empty raw string,
	/// it closes loading and unregisters itself. On success it unregisters, then listens for 'close
	/// loading' before closing the panel, so the list refresh follows the close.
	/// </summary>
	void onCompleteRequestWaiterList(BaseEvent _event) {
		string _stringresultData = Single.Web.GetStringResultData(PROTODEF.WaiterList);
		Res_WaiterList _resultData = GameReceivePacket.ResponsePacketData<Res_WaiterList>(_stringresultData);
		
		if (null == _resultData) {
			Single.UIGlobal.CloseLoadingPanel ();
			Single.Web.RemoveEventListener("common web complete", onCompleteRequestWaiterList);
		    
			return;
		} //if (null == _resultData)
	    
		if (0 != _resultData.Result) {
			Single.UIGlobal.CloseLoadingPanel ();
			Single.Web.RemoveEventListener("common web complete", onCompleteRequestWaiterList);
		    
			return;
		} //if (0 != _resultData.Result)
	    
		if (string.IsNullOrEmpty(_stringresultData)) {
			Single.UIGlobal.CloseLoadingPanel ();
			Single.Web.RemoveEventListener("common web complete", onCompleteRequestWaiterList);
		    
			return;
		} //if (string.IsNullOrEmpty(_stringresultData))

		Single.Web.RemoveEventListener("common web complete", onCompleteRequestWaiterList);

		Single.UIGlobal.AddEventListener("close loading", onCloseLoadingPanel);
		Single.UIGlobal.CloseLoadingPanel ();
	} //onCompleteRequestWaiterList()

	/// <summary>
	/// Runs once: it removes itself, then refreshes the waiter list scroll view.
	/// </summary>
	void onCloseLoadingPanel (BaseEvent _event) {
		Single.UIGlobal.RemoveEventListener("close loading", onCloseLoadingPanel);

		ProfileWaiterListPanel.RefreshScrollList (true);
		
		if (SelectServerSetting.m_ShowLog) { 
			Debug.Log("Update Midnight Waiter List!!");
		}		
	}

	/// <summary>
	/// Passes the current selection, which may be null, to the Interior layer. Nothing happens if
	/// that layer is missing.
	/// </summary>
	public void UpdateObjectTransparent () {
		InteriorLayer interior = this.getInteriorLayer();
		if (interior != null) {
			interior.UpdateObjectTransparent (this.m_selectedObject);
		}
	}

	/// <summary>
	/// Opens the level-up panel only in the player's own restaurant and only when the restaurant UI
	/// reports a level-up to show.
	/// </summary>
	public void ProcessRestaurantLevelup () {
		if (Single.User.IsVisitFriend()) return;
		
		if (Single.UIRestaurant.GetShowLevelup()) {
			Single.UIRestaurant.OpenRestaurantLevelupPanel (0);
		} //if
	} //ProcessRestaurantLevelup()

	/// <summary>
	/// For players below level 11, once the stored food-midnight tick count passes, it moves that
	/// count to the next midnight. It then flags the food state popup to show and resets the
	/// 'KeepFoodState' preference to 0.
	/// </summary>
	private void CheckUpdateFoodStatePopup () {
		if (Single.User.Level >= 11) return;
		if (Single.Scene.GetCurrentScene () != eSceneType.Restaurant) return;
		if (CKSingleton<UIManager>.IsExists == false) return;
		    
		if (0 >= Single.User.m_iFoodNextMidnightDateTimeTicks) return;
		if (DateTime.Now.Ticks <= Single.User.m_iFoodNextMidnightDateTimeTicks) return;
		
		Single.User.SetNextMidnightTimeFood ();
		
		Single.User.m_ShowFoodStatePopup = true;
		UnityEngine.PlayerPrefs.SetInt("KeepFoodState", 0);
	} //CheckUpdateFoodStatePopup()
	
	/// <summary>
	/// Serializable, so category-to-layer pairs can be set in the Unity inspector and saved with
	/// the object.
	/// </summary>
	[System.Serializable]
	public class Layer {
		public LayerCategory Category;
		public BaseLayer LayerObject;
	}
	
	/// <summary>
	/// Sends the 'initialize' event with this GameObject, then starts the SetInputLock coroutine.
	/// </summary>
	void DispatchInitialize () {
		DispatchEvent (new BaseEvent ("initialize", base.gameObject));
		
		StartCoroutine (this.SetInputLock ());
	}
}
