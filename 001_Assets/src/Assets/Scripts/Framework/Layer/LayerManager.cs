/*
 * Adds placement, rollback, storage, character-movement and touch-handling behaviour to the layer
 * manager, built on the interior layer, the object layers and the floor grid layer. The
 * auto-placement searches scan the map grid for the first anchor whose whole footprint is free and
 * return the footprint's far corner plus a facing direction through ref parameters. Selection
 * state (m_selectedObject, the remembered previous grid, the two previous directions and
 * m_ValidGrid) is shared by rollback, store and touch code, and each of those paths clears the
 * selection and returns the mode to ObjectSelect when it finishes. Grid resizing pushes the new
 * square size to the user data, the camera, every grid layer, the island and the deco layers, then
 * recentres the layer.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2;

public partial class LayerManager : DispatcherObject
{
    /// <summary>
    /// Finds a spot for a Matt object by scanning anchors from the highest X and Y down to zero and
    /// testing the object's footprint against the map bounds and the Matt layer. Example: on an 8x8
    /// map with a free 2x2 object, every anchor with x=7 fails because offset (1,1) lands on x=8;
    /// then (6,7) fails on y=8, and (6,6) passes, giving floorGridByMovePos (7,7).
    /// </summary>
    private bool DisposeMattObject(ObjectInfo info, ref Grid floorGridByMovePos, ref ObjectDirection prevDirectionOfSelectedObject)
    {
        bool bSuccess = true;
        // X is the outer loop, so all Y values for the largest X are tried before X moves down.
        for (int x = Single.User.MapGridSize.X - 1; x >= 0; x--)
        {
            for (int y = Single.User.MapGridSize.Y - 1; y >= 0; y--)
            {
                Grid floorGrid = new Grid(x, y);
                // Offsets run from the far corner back to (0,0), so an anchor too close to the map
                // edge fails on its very first cell.
                for (int j = info.GridSize.X - 1; j >= 0; j--)
                {
                    for (int i = info.GridSize.Y - 1; i >= 0; i--)
                    {
                        Grid offset = new Grid(j, i);
                        Grid sumGrid = floorGrid + offset;
                        // The break leaves only the inner loop; the bSuccess check after it leaves
                        // the offset loop as well, and the next anchor is then tried.
                        if (IsOverSize(sumGrid))
                        {
                            bSuccess = false;
                            break;
                        }

                        // A cell fails when IsZero() reports true or when the Matt layer already
                        // holds an object there, so two Matt objects never overlap.
                        if (sumGrid.IsZero() || getObjectLayerByObjectCategory(ObjectCategory.Matt).GetDisposeObjectByGrid(sumGrid) != null)
                        {
                            bSuccess = false;
                            break;
                        }
                        // Reset after each cell that passes, so bSuccess only stays true when the
                        // last cell tested, and therefore every cell, passed.
                        bSuccess = true;
                    }
                    if (false == bSuccess)
                        break;
                }
                if(bSuccess)
                {
                    // The reported grid is the anchor plus (size - 1) on each axis, which is the
                    // footprint corner farthest from the anchor, not the anchor itself.
                    floorGridByMovePos = floorGrid + new Grid(info.GridSize.X - 1, info.GridSize.Y - 1);
                    prevDirectionOfSelectedObject = (ObjectDirection)ObjectDirection.Front_Left;
                    return bSuccess;
                }
            }
        }
        // When every anchor was tried, this returns the result of the last anchor, which is false.
        return bSuccess;
    }

    /// <summary>
    /// Places an interior object on cells that the interior layer reports as empty, trying each
    /// empty cell as an anchor in list order. The first pass keeps the footprint as X by Y and
    /// faces Front_Left. If that fails, a second pass turns it to Y by X and faces Front_Right. For
    /// a 2x1 object at anchor (3,3), the first pass needs (3,3) and (4,3) free, and the second
    /// needs (3,3) and (3,4).
    /// </summary>
    private bool DisposeInteriorObject(ObjectInfo info, ref Grid floorGridByMovePos, ref ObjectDirection prevDirectionOfSelectedObject)
    {
        bool bSuccess = true;
        // The list both supplies the anchors and acts as the free-cell test through Contains. That
        // check is linear, so the cost grows with the square of the number of empty cells.
        List<Grid> dispsableList = getInteriorLayer().GetEmptyGrid();
        for (int k = 0; k < dispsableList.Count; ++k)
        {
            for (int j = info.GridSize.X - 1; j >= 0; j--)
            {
                for (int i = info.GridSize.Y - 1; i >= 0; i--)
                {
                    Grid offset = new Grid(j, i);
                    Grid sumGrid = dispsableList[k] + offset;
                    if (IsOverSize(sumGrid))
                    {
                        bSuccess = false;
                        break;
                    }

                    // Every footprint cell must itself be in the empty list. This also rejects
                    // cells that fall off the low side of the map, which IsOverSize does not
                    // check.
                    if (sumGrid.IsZero() || !dispsableList.Contains(sumGrid))
                    {
                        bSuccess = false;
                        break;
                    }
                    bSuccess = true;
                }
                if (false == bSuccess)
                    break;
            }
            if (bSuccess)
            {
                floorGridByMovePos = dispsableList[k] + new Grid(info.GridSize.X - 1, info.GridSize.Y - 1);
                prevDirectionOfSelectedObject = (ObjectDirection)ObjectDirection.Front_Left;
                return bSuccess;
            }
        }

        // Runs only when the first pass tested anchors and every one of them failed.
        if (!bSuccess)
        {
            for (int k = 0; k < dispsableList.Count; ++k)
            {
                for (int j = info.GridSize.X - 1; j >= 0; j--)
                {
                    for (int i = info.GridSize.Y - 1; i >= 0; i--)
                    {
                        // The offset arguments are swapped here, so the footprint spans GridSize.Y
                        // along X and GridSize.X along Y.
                        Grid offset = new Grid(i, j);
                        Grid sumGrid = dispsableList[k] + offset;
                        if (IsOverSize(sumGrid))
                        {
                            bSuccess = false;
                            break;
                        }

                        if (sumGrid.IsZero() || !dispsableList.Contains(sumGrid))
                        {
                            bSuccess = false;
                            break;
                        }
                        bSuccess = true;
                    }
                    if (false == bSuccess)
                        break;
                }
                if (bSuccess)
                {
                    // Swapped for the same reason, so the reported far corner matches the turned
                    // footprint.
                    floorGridByMovePos = dispsableList[k] + new Grid(info.GridSize.Y - 1, info.GridSize.X - 1);
                    prevDirectionOfSelectedObject = (ObjectDirection)ObjectDirection.Front_Right;
                    return bSuccess;
                }
            }
        }

        return bSuccess;
    }

    /// <summary>
    /// Checks only the upper bounds against the user's current map size; negative coordinates are
    /// not rejected here.
    /// </summary>
    private bool IsOverSize(Grid grid)
    {
        if (grid.X >= Single.User.MapGridSize.X || grid.Y >= Single.User.MapGridSize.Y)
            return true;

        return false;
    }

    /// <summary>
    /// Returns false for the fixed scenery categories (Sky, Island, Floor, Wall, Mail, Sign) and
    /// true for every other category.
    /// </summary>
    public bool IsValidCategory(ObjectCategory category)
    {
        if (category == ObjectCategory.Sky ||
            category == ObjectCategory.Island ||
            category == ObjectCategory.Floor ||
            category == ObjectCategory.Wall ||
            category == ObjectCategory.Mail ||
            category == ObjectCategory.Sign)
            return false;

        return true;
    }

    /// <summary>
    /// Cancels the current selection. Depending on purchase state and whether the object was
    /// already placed, it either hands the object back to its layer through RollbackDisposeObject
    /// or snaps it to the remembered previous grid and direction. It then turns off selection,
    /// hides the guider, returns to ObjectSelect and closes the object menu.
    /// </summary>
    public void RollbackSelectedObject()
    {
        if (m_selectedObject != null)
        {
            ObjectLayer disposeObjectLayer = getObjectLayerByObject(m_selectedObject);
            ObjectInfo dispsableObjInfo = Single.Table.GetObjectInfo(m_selectedObject.GetID());
            
            // Door and Saving objects take the second branch, which can also restore the previous
            // object ID.
            if (!dispsableObjInfo.Category.Equals(ObjectCategory.Door) && 
                !dispsableObjInfo.Category.Equals(ObjectCategory.Saving))
            {
                Grid grid = m_selectedObject.GetCurrentGrid();

                // A previous grid of (-1,-1) is treated as no remembered position, so that case
                // goes to the else branch even if the object moved.
                if (!grid.Equals(m_prevGridOfSelectedObj) && !m_prevGridOfSelectedObj.Equals(new Grid(-1, -1)))
                {
                    // The && binds tighter than ||, so the test reads "purchase button shown, or
                    // (not purchasing and not yet disposed)"; either case hands the object back to
                    // its layer instead of moving it.
                    if (Single.UIRestaurant.Menu_ObjectDispose.Button_Purchase.gameObject.activeSelf ||
                        Single.UIRestaurant.Menu_ObjectDispose.IsPurchase() == false && m_selectedObject.GetDisposed() == false)
                    {
                        if (disposeObjectLayer != null)
                            disposeObjectLayer.RollbackDisposeObject(m_selectedObject);
                    }
                    else
                    {
                        Vector3 localPos = getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(m_prevGridOfSelectedObj);
                        m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject2);
                        m_selectedObject.SetCurrentGrid(m_prevGridOfSelectedObj);
                        m_selectedObject.SetLocalPos(localPos);
                    }
                }
                else
                {
                    // The object is on its previous grid, or there is no remembered grid. Outside
                    // purchase mode, an object that was not yet disposed is handed back to its
                    // layer, and a disposed one is put back on the previous grid.
                    if (Single.UIRestaurant.Menu_ObjectDispose.IsPurchase() == false)
                    {
                        if (m_selectedObject.GetDisposed() == false)
                        {
                            if (disposeObjectLayer != null)
                                disposeObjectLayer.RollbackDisposeObject(m_selectedObject);
                        }
                        else
                        {
                            Vector3 localPos = getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(m_prevGridOfSelectedObj);
                            // m_ValidGrid, also returned by IsValidObjectPos, decides which of the
                            // two remembered directions is applied here.
                            if (m_ValidGrid)
                            {
                                m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject2);
                            }
                            else
                            {
                                m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject);
                            }
                            m_selectedObject.SetCurrentGrid(m_prevGridOfSelectedObj);
                            m_selectedObject.SetLocalPos(localPos);
                        }
                    }
                    else
                    {
                        // In purchase mode, only a visible purchase button causes a rollback;
                        // otherwise the object is left where it is.
                        if (Single.UIRestaurant.Menu_ObjectDispose.Button_Purchase.gameObject.activeSelf)
                        {
                            if (disposeObjectLayer != null)
                                disposeObjectLayer.RollbackDisposeObject(m_selectedObject);
                        }
                    }
                }
                // The "complete" event is raised only on this non-Door, non-Saving path.
                DispatchEvent(new BaseEvent("complete", gameObject));
            }
            else
            {
				// A stored ID of 0 means there is no earlier ID to restore.
				if (m_prevObjectID != 0)
                	m_selectedObject.SetID(m_prevObjectID, false);

                Grid grid = m_selectedObject.GetCurrentGrid();

                if (!grid.Equals(m_prevGridOfSelectedObj))
                {
                    Vector3 localPos = getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(m_prevGridOfSelectedObj);

                    m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject2);
                    m_selectedObject.SetCurrentGrid(m_prevGridOfSelectedObj);

                    // A Door gets its own current local position applied again, while a Saving
                    // object is moved to the floor position of its previous grid.
                    if (dispsableObjInfo.Category.Equals(ObjectCategory.Door))
                        m_selectedObject.SetLocalPos(m_selectedObject.GetLocalPos());
                    else if (!dispsableObjInfo.Category.Equals(ObjectCategory.Empty))
                        m_selectedObject.SetLocalPos(localPos);
                }
            }

            // The steps below run for every category.
            m_selectedObject.EnableSelectedMode(false);
			Guider.gameObject.SetActive(false);

			// This runs after the branch-specific SetDirection calls, so the object always ends
			// with m_prevDirectionOfSelectedObject2.
			m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject2);

			SetLayerMode(LayerModeType.ObjectSelect);

			// Cleared only after its last use above; CloseObjectMenu and the depth sort run with
			// no selection.
			m_selectedObject = null;

			Single.UIRestaurant.CloseObjectMenu();

            getInteriorLayer().SortingObjectsDepth();
        }
    }

	/// <summary>
	/// Passes whether the food is in the Dump state as a flag, together with the quick and warm
	/// options, to the interior layer for the object that holds the food.
	/// </summary>
	public void DisposeFoodByInfo(CUserFoodInfo _info, bool _bquick = false, bool _bwarm = false)
    {
        InteriorLayer interiorLayer = getInteriorLayer();
		if (interiorLayer != null)
		{
            interiorLayer.SetFoodByObjectUniqueID(_info.ObjectUniqueID, _info.RecipeID, _info.State.Equals(CFoodState.Dump), true, _bquick, _bwarm);
		}
    }

    /// <summary>
    /// Index 0 gives a fixed position far behind on z (0,0,-1000) and does not query the interior
    /// layer.
    /// </summary>
    public Vector3 GetCharacterLocalPosByIndex(uint _index)
    {
        Vector3 localPos = new Vector3(0, 0, -1000f);
        if (0 < _index)
        {
            localPos = getInteriorLayer().GetCharacterObjectByIndex(_index).GetLocalPos();
        }
        return localPos;
    }
    
    /// <summary>
    /// Creates the character through the interior layer and positions it on the floor grid, or at
    /// an off-map spawn point when the grid's X is negative. Chefs are drawn slightly in front.
    /// Waiters whose skill 20 is present get that skill's effect shown, except while visiting a
    /// friend.
    /// </summary>
    public void DisposeCharacter(uint _index, uint _characterID, Grid _initGrid, ulong _characterUniqueID = 0, bool isChef = false, bool isPecori = false)
    {
        CharacterObject createdCharacerObject = getInteriorLayer().DisposeCharacter(_index, _characterID, _characterUniqueID);
        if (createdCharacerObject != null)
        {
            GridLayer layer = getGridLayerByCategory(LayerCategory.Floor);

            Vector3 localPosition = layer.GetObjLocalPosByGrid(_initGrid);
            // A small z step puts the character just in front of objects on the same grid
            // position.
            localPosition.z += -0.0005f;

            // For a negative X the grid-based position is replaced, and z is set to 0.5, which
            // discards the small step above.
            if (_initGrid.X < 0)
            {
                //x를 증가시켜서 입구쪽에서 등장하도록.
                localPosition.x = (SPAWN_GRID_COUNT_BY_ONE + Single.User.MapGridSize.X) * 84f;
                // Both coordinates scale with MapGridSize.X, which matches Y because the grid is
                // kept square; 84 and 28 keep a 3:1 x to y ratio.
                localPosition.y = (SPAWN_GRID_COUNT_BY_ONE + Single.User.MapGridSize.X) * 28f;
                if (isPecori)
                {
                    // This fixed spawn point works out to (1512, 504) and does not depend on map
                    // size.
                    localPosition.x = 3 * 21 * 24;
                    localPosition.y = 3 * 21 * 8;
                }
                localPosition.z = 0.5f;
            }

            createdCharacerObject.SetCurrentGrid(_initGrid);

            // Applied after the spawn override, so a chef gets the offset on either path.
            if (isChef)
                localPosition.z -= 0.1f;

            createdCharacerObject.SetLocalPos(localPosition);

            // The unique-ID comparison serves as the "waiter found" test.
            GameProtocol.NWaiterInfo waiterInfo = Single.User.GetWaiterInfoByUniqueID(_characterUniqueID);
            if (waiterInfo.CharacterUniqueId == _characterUniqueID)
            {
                List<GameProtocol.NWaiterSkillInfo> info = Single.User.GetWaiterSkillListbyUniqueID(_characterUniqueID);
                if (info != null && info.Count > 0)
                {
                    // The returned skill counts only when its Id is 20.
                    GameProtocol.NWaiterSkillInfo skill = Single.User.GetWaiterSkillInfo(_characterUniqueID, 20);
                    if (skill.Id == 20)
                    {
                        if (!Single.User.IsVisitFriend())
                        {
                            ShowSkillEffect(createdCharacerObject, 20);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves a character toward a target grid and listens for "move grid complete". Index 0 and an
    /// unknown index are ignored.
    /// </summary>
    public void MoveCharacterByCharacterIndex(uint _index, Grid _targetGrid)
    {
        if (0 < _index)
        {
            CharacterObject createdObject = getInteriorLayer().GetCharacterObjectByIndex(_index);

            if (createdObject == null)
                return;

            Vector3 localPosition = new Vector3(0f, 0f, 0f);

            if (_targetGrid.X < 0)
            {
                // An off-map grid is turned into a position by scaling the negated X. Example: X =
                // -3 gives (252, 70, 0.5), since -3*84*-1 = 252 and -3*28*-1 - 14 = 70.
                localPosition.x = _targetGrid.X * 84 * -1;
                localPosition.y = _targetGrid.X * 28 * -1 - 14;
                localPosition.z = 0.5f;
            }
            else if (_targetGrid.Equals(TO_EXIT))
            {
                localPosition.x = (SPAWN_GRID_COUNT_BY_ONE + Single.User.MapGridSize.X) * 84 * -1;
                localPosition.y = (SPAWN_GRID_COUNT_BY_ONE + Single.User.MapGridSize.X) * 28;
                localPosition.z = 0.5f;
            }
            else
            {
                localPosition = getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(_targetGrid);
            }

            // The listener is added on every call, before MovePosition starts.
            createdObject.AddEventListener("move grid complete", onEventCharacterObject);
            createdObject.MovePosition(localPosition, _targetGrid);
        }
    }

    /// <summary>
    /// Moves the object found at the given grid, using the same off-map, exit and floor position
    /// rules as MoveCharacterByCharacterIndex. It assigns _index to the object first; objects that
    /// are not SpineObject are skipped.
    /// </summary>
    public void MoveObjectByObjectIndex(uint _index, Grid grid, Grid _targetGrid)
    {
        if (0 < _index)
        {
            // The as cast yields null for a non-Spine object, which the check below treats like an
            // empty grid.
            SpineObject createdObject = getInteriorLayer().GetObjectByGrid(grid) as SpineObject;

            if (createdObject == null)
                return;

            createdObject.SetIndex(_index);

            Vector3 localPosition = new Vector3(0f, 0f, 0f);

            if (_targetGrid.X < 0)
            {
                localPosition.x = _targetGrid.X * 84 * -1;
                localPosition.y = _targetGrid.X * 28 * -1 - 14;
                localPosition.z = 0.5f;
            }
            else if (_targetGrid.Equals(TO_EXIT))
            {
                localPosition.x = (SPAWN_GRID_COUNT_BY_ONE + Single.User.MapGridSize.X) * 84 * -1;
                localPosition.y = (SPAWN_GRID_COUNT_BY_ONE + Single.User.MapGridSize.X) * 28;
                localPosition.z = 0.5f;
            }
            else
            {
                localPosition = getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(_targetGrid);
            }

            createdObject.AddEventListener("object move grid complete", onEventMovingObject);
            createdObject.MovePosition(localPosition, _targetGrid);
        }

    }

    /// <summary>
    /// This and the following methods forward their arguments to the interior layer unchanged and
    /// do not check that the layer exists.
    /// </summary>
    public void LookedCharacterObjectByIndex(uint _index, CharacterType characterType = CharacterType.Empty)
    {
        getInteriorLayer().LookedCharacterObjectByIndex(_index, characterType);
    }

    public void LookedMovingObjectByIndex(uint _index, Grid grid)
    {
        getInteriorLayer().LookedMovingObjectByIndex(_index, grid);
    }

    public void UpdateSitingCharacterDirectionByIndex(uint _index)
    {
        getInteriorLayer().UpdateSitingCharacterDirectionByIndex(_index);
    }

    public void UpdateEatCharacterDirectionByIndex(uint _index)
    {
        getInteriorLayer().UpdateEatCharacterDirectionByIndex(_index);
    }

    public void UpdateJoyCharacterDirectionByIndex(uint _index)
    {
        getInteriorLayer().UpdateJoyCharacterDirectionByIndex(_index);
    }

    public void UpdateDeliveryCharacterDirectionByIndex(uint _index, SpineObject stoveObject)
    {
        getInteriorLayer().UpdateDeliveryCharacterDirectionByIndex(_index, stoveObject);
    }

    public void ServingCharacterByIndex(uint _index, uint _recipeID, CFoodState _state)
    {
        getInteriorLayer().ServingCharacterByIndex(_index, _recipeID, _state);
    }

    public void ServedToTableByCharacterIndex(uint _index, ulong _tableUID)
    {
        getInteriorLayer().ServedToTableByCharacterIndex(_index, _tableUID);
    }

    public void EatingCharacterByIndex(uint _index)
    {
        getInteriorLayer().EatingCharacterByIndex(_index);
    }

    public void ChangeFoodToDishByTableUniqueID(ulong _tableUID, uint _recipeid = 0, ulong _foodUID = 0)
    {
        getInteriorLayer().ChangeFoodToDishByTableUniqueID(_tableUID, _recipeid, _foodUID);
    }

    public void CleaningByObjectUniqueID(ulong _uid)
    {
        getInteriorLayer().CleaningByObjectUniqueID(_uid);
    }

    public bool RestoreCharacterByIndex(uint _index)
    {
        return getInteriorLayer().RestoreCharacterByIndex(_index);
    }

    public void RestoreCharacterLinkedObject(uint _index)
    {
        getInteriorLayer().RestoreCharacterLinkedObject(_index);
    }

    public void CookingOrCleaningCharacterByIndex(uint _index)
    {
        getInteriorLayer().CookingOrCleaningCharacterByIndex(_index);
    }

    public void ShowCoinEffectWhenCleanDish(ulong _tableUID, uint _recipeid = 0)
    {
        getInteriorLayer().ShowCoinEffectWhenCleanDish(_tableUID, _recipeid);
    }

    public void ShowSkillEffect(CharacterObject _obj, uint _skillID)
    {
        getInteriorLayer().ShowSkillEffect(_obj, _skillID);
    }

    /// <summary>
    /// Unlike the plain forwarders above, this checks that the interior layer exists first.
    /// </summary>
    public void ShowObbemexEffect(CharacterObject obj)
    {
        InteriorLayer interiorLayer = getInteriorLayer();
        if (interiorLayer != null)
        {
            interiorLayer.ShowObbemexEffect(obj);
        }
    }
    
    /// <summary>
    /// Applies a square grid size of size by size to the user data, every grid layer, the island
    /// and the deco layers, then moves the layer back to x=0, y=0.
    /// </summary>
    public void UpdateGridSize(int size)
    {
        m_gridSize.X = size;
        m_gridSize.Y = size;

        // The camera zoom is recalculated only when the stored map size actually changes.
        if (Single.User.MapGridSize.Equals(m_gridSize) == false)
        {
            Single.User.MapGridSize = m_gridSize;
            CKSingleton<CameraManager>.Instance.UpdateZoomValueByGridSize();
        }

        for (int i = 0; i < LayerList.Length; i++)
        {
            if (LayerList[i].LayerObject.GetLayerType().Equals(LayerType.Grid))
            {
                (LayerList[i].LayerObject as GridLayer).SetGridSize(m_gridSize);
            }
        }

        (getLayerByCategory(LayerCategory.Island) as IslandLayer).SetIslandGridSize(m_gridSize.X);
        (getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetDecoGridSize(m_gridSize.X);

        // The z value is kept; only x and y go back to zero.
        Vector3 layerPos = m_transform.localPosition;
        layerPos.x = 0;
        layerPos.y = 0;
        if (m_transform.localPosition.Equals(layerPos) == false)
        {
            Vector3 skyPos = getLayerByCategory(LayerCategory.Sky).transform.localPosition;
            // With layerPos x and y at zero, the sky offset also becomes (0,0); for example, 0 *
            // -0.275 = 0.
            skyPos.x = layerPos.x * -0.275f;
            skyPos.y = layerPos.y * -0.2f;
            getLayerByCategory(LayerCategory.Sky).transform.localPosition = skyPos;

            SetLayerPosition(layerPos);
        }
    }

    /// <summary>
    /// Grows the current floor's map by one cell per side, up to 16. The new size is saved to the
    /// floor's map info, the floor and ground effect are refreshed, and an "update" event is
    /// raised; at 16, the call does nothing.
    /// </summary>
    public void IncreaseGrid()
    {
        int size = m_gridSize.X;

        // With the < test before the increment, 16 is the largest size reached: 15 becomes 16, and
        // 16 stays.
        if (size < 16)
        {
            size++;

            m_gridSize.X = size;
            m_gridSize.Y = size;

            // The floor's saved map size is updated before the layers are resized, so the stored
            // data already holds the new size.
            GameProtocol.NMapInfo mapinfo = Single.User.GetMapInfo(Single.User.m_eCurFloor);
            mapinfo.MapSize = m_gridSize.X;
            Single.User.ModifyMapInfo(mapinfo);

            int i = 0;
            Vector3 layerPos, skyPos;

            if (Single.User.MapGridSize.Equals(m_gridSize) == false)
            {
                Single.User.MapGridSize = m_gridSize;
                CKSingleton<CameraManager>.Instance.UpdateZoomValueByGridSize();
            }

            for (i = 0; i < LayerList.Length; i++)
            {
                if (LayerList[i].LayerObject.GetLayerType().Equals(LayerType.Grid))
                {
                    (LayerList[i].LayerObject as GridLayer).SetGridSize(m_gridSize);
                }
            }

            FloorLayer floorLayer = getLayerByCategory(LayerCategory.Floor) as FloorLayer;
            // The floor is refreshed after every grid layer already has the new size.
            floorLayer.RefreshFloor();

            IslandLayer islandLayer = getLayerByCategory(LayerCategory.Island) as IslandLayer;
            islandLayer.SetIslandGridSize(m_gridSize.X);

            DecoLayer decoLayer = getLayerByCategory(LayerCategory.Deco) as DecoLayer;
            decoLayer.SetDecoGridSize(m_gridSize.X);

            layerPos = m_transform.localPosition;
            layerPos.x = 0;
            layerPos.y = 0;
			if (this.m_transform.localPosition.Equals(layerPos) == false)
			{
				skyPos = getLayerByCategory (LayerCategory.Sky).transform.localPosition;
				skyPos.x = layerPos.x * -0.275f;
				skyPos.y = layerPos.y * -0.2f;
				getLayerByCategory (LayerCategory.Sky).transform.localPosition = skyPos;

				SetLayerPosition(layerPos);
			}
            // These two steps happen only when the grid grew, not when the layer position was
            // already at the origin.
            UpdateLayoutGroundEffect();
            DispatchEvent(new BaseEvent("update", gameObject));
        }
    }

    public void OpenDoor()
    {
        getInteriorLayer().OpenDoor();
    }

    public void CloseDoor()
    {
        getInteriorLayer().CloseDoor();
    }

    public bool IsOpenedDoor()
    {
        return getInteriorLayer().IsOpenedDoor();
    }

    /// <summary>
    /// Hands the selected object back to its layer and hides the guider. Unlike
    /// RollbackSelectedObject, the selection reference and the layer mode are left unchanged.
    /// </summary>
    public void CloseGuiderObjectAndSelectedObject()
    {
        if (m_selectedObject != null)
        {
            m_selectedObject.EnableSelectedMode(false);
            ObjectLayer layer = getObjectLayerByObject(m_selectedObject);
            if (layer != null)
                layer.RollbackDisposeObject(m_selectedObject);
        }

        if (Guider != null)
            Guider.gameObject.SetActive(false);

        DispatchEvent(new BaseEvent("complete", gameObject));
    }

    /// <summary>
    /// Hides the guider and raises "complete" without touching the selection.
    /// </summary>
    public void CloseGuiderObject()
    {
        if (Guider != null)
            Guider.gameObject.SetActive(false);

        DispatchEvent(new BaseEvent("complete", gameObject));
    }

    public Dictionary<Grid, bool> GetInteriorLayerDisposeInfoForPathFind()
    {
        return getInteriorLayer().GetObjectDisposedInfoListForPathFind();
    }

    /// <summary>
    /// Sends every storable placed object on the current grid back to inventory. Food held by such
    /// an object is moved to the storing list. The same is done for the current selection, and the
    /// interior object list is then reset and re-sorted.
    /// </summary>
    public void StoreAllObject()
    {
        InteriorLayer interiorLayer = getInteriorLayer();

        // Walks the manager's own grid size, so cells outside it are not visited.
        for (int x = 0; x < m_gridSize.X; x++)
        {
            for (int y = 0; y < m_gridSize.Y; y++)
            {
                Grid grid = new Grid(x, y);
                List<UserObjectDisposeInfo> disposeList = Single.User.GetDisposeObjectByGrid(grid);
                if (disposeList == null || disposeList.Count == 0)
                    continue;

                for (int k = 0; k < disposeList.Count; k++)
                {
                    UserObjectDisposeInfo disposeInfo = disposeList[k];
                    ObjectInfo objInfo = Single.Table.GetObjectInfo(disposeInfo.ObjectID);
                    if (objInfo == null || objInfo.ID == 0)
                        continue;

                    // This set is the one excluded by IsValidCategory plus Door, Saving and Stove,
                    // which therefore stay placed.
                    bool bStorable = true;
                    if (objInfo.Category == ObjectCategory.Sky ||
                        objInfo.Category == ObjectCategory.Island ||
                        objInfo.Category == ObjectCategory.Floor ||
                        objInfo.Category == ObjectCategory.Door ||
                        objInfo.Category == ObjectCategory.Saving ||
                        objInfo.Category == ObjectCategory.Stove ||
                        objInfo.Category == ObjectCategory.Wall ||
                        objInfo.Category == ObjectCategory.Mail ||
                        objInfo.Category == ObjectCategory.Sign)
                        bStorable = false;

                    if (bStorable == false)
                        continue;

                    // The food is registered as storing and removed from the food manager even
                    // when the interior layer does not throw it.
                    if (FoodStateManager.Instance != null && FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(disposeInfo.ObjectUniqueID))
                    {
                        CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(disposeInfo.ObjectUniqueID);
                        if (interiorLayer != null && interiorLayer.ThrowFoodByObjectUniqueID(foodInfo.ObjectUniqueID, false))
                            FoodStateManager.Instance.ThrowFood(foodInfo.FoodUniqueID);

                        Single.User.AddStoringFoodUniqueID(foodInfo.FoodUniqueID);
                        FoodStateManager.Instance.RemoveUserFoodInfoByID(foodInfo.FoodUniqueID);
                    }

                    // Inventory is restored before the scene object is rolled back, using the
                    // unique ID from the placement record.
                    Single.User.RestoringObjectInvenByUnieuqID(disposeInfo.ObjectUniqueID);

                    ObjectLayer categoryLayer = getObjectLayerByObjectCategory(objInfo.Category);
                    if (categoryLayer != null)
                    {
                        // The scene object is looked up by the loop cell in the layer for its
                        // category.
                        BaseObject disposedObject = categoryLayer.GetDisposeObjectByGrid(grid);
                        if (disposedObject != null)
                        {
                            ObjectLayer objectLayer = getObjectLayerByObject(disposedObject);
                            if (objectLayer != null)
                                objectLayer.RollbackDisposeObjectForRestoreAll(disposedObject);

                            disposedObject.SetDisposed(false);
                        }
                    }
                }
            }
        }

        // The selection is handled separately after the scan, then cleared, and the mode goes back
        // to ObjectSelect.
        if (m_selectedObject != null)
        {
            ObjectLayer selectedLayer = getObjectLayerByObject(m_selectedObject);
            if (selectedLayer != null)
                selectedLayer.RollbackDisposeObjectForRestoreAll(m_selectedObject);

            m_selectedObject.SetDisposed(false);
            m_selectedObject = null;
            SetLayerMode(LayerModeType.ObjectSelect);
        }

        // Resetting and re-sorting happen once, after all objects are rolled back.
        if (interiorLayer != null)
        {
            interiorLayer.ResetObjectList();
            interiorLayer.SortingObjectsDepth();
        }
    }

    /// <summary>
    /// Stores one placed object by unique ID. Its food moves to the storing list, its placement
    /// record becomes an inventory entry, and its scene object is rolled back. Any current
    /// selection is also rolled back and cleared, whether or not it is this object.
    /// </summary>
    public void StoreObjectByObjectUniqueID(ulong _uid)
    {
        UserObjectDisposeInfo disposeInfo = Single.User.GetDisposeObjectByUniqueID(_uid);
        // A record with a different unique ID is treated as not found, and nothing changes,
        // including the layer mode.
        if (disposeInfo.ObjectUniqueID.Equals(_uid) == false)
            return;

        if (FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(disposeInfo.ObjectUniqueID))
        {
            CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(disposeInfo.ObjectUniqueID);
            Single.User.AddStoringFoodUniqueID(foodInfo.FoodUniqueID);
            FoodStateManager.Instance.RemoveUserFoodInfoByID(foodInfo.FoodUniqueID);
        }

        Single.User.RemoveDisposeObjectByUniqueID(disposeInfo.ObjectUniqueID);
        Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo(disposeInfo.ObjectUniqueID, disposeInfo.ObjectID));

        ObjectInfo objInfo = Single.Table.GetObjectInfo(disposeInfo.ObjectID);
        if (objInfo != null)
        {
            ObjectLayer layer = getObjectLayerByObjectCategory(objInfo.Category);
            if (layer != null)
            {
                // If nothing is at the recorded grid, the object at the selection's current grid
                // in the same category layer is used instead.
                BaseObject disposedObject = layer.GetDisposeObjectByGrid(disposeInfo.DispositionGrid);
                if (disposedObject == null && m_selectedObject != null)
                    disposedObject = layer.GetDisposeObjectByGrid(m_selectedObject.GetCurrentGrid());

                if (disposedObject != null)
                    layer.RollbackDisposeObject(disposedObject);

                // Here the selection is rolled back through the stored object's category layer,
                // not through its own layer.
                if (m_selectedObject != null)
                {
                    layer.RollbackDisposeObject(m_selectedObject);
                    m_selectedObject.SetDisposed(false);
                    m_selectedObject = null;
                }
            }
        }

        // Reached even when the table has no info for the object, so the mode is reset after any
        // successful lookup.
        SetLayerMode(LayerModeType.ObjectSelect);
    }

    /// <summary>
    /// Returns the selected object to the pool of its category layer and clears the selection.
    /// Inventory and food records are not changed here.
    /// </summary>
    public void StoreObjectBySelectedObject()
    {
        if (m_selectedObject == null || Single.Table == null)
            return;

        ObjectInfo objInfo = Single.Table.GetObjectInfo(m_selectedObject.GetID());
        if (objInfo == null)
            return;

        ObjectLayer layer = getObjectLayerByObjectCategory(objInfo.Category);
        if (layer != null)
            layer.RollbackDisposeObject(m_selectedObject);

        // The disposed flag and the selection are reset even when no layer exists for the
        // category.
        m_selectedObject.SetDisposed(false);
        m_selectedObject = null;
        SetLayerMode(LayerModeType.ObjectSelect);
    }

    #region Layer Event

    /// <summary>
    /// After a touch down, this stops listening for touch down and starts listening for stationary,
    /// move, up and "selected". applyTouchEndedEvent reverses it, so the two must alternate to keep
    /// one registration per handler.
    /// </summary>
    private void applyTouchBeginEvent()
    {
        Single.Input.RemoveEventListener("touch down", onTouchEvent);

        Single.Input.AddEventListener("touch stationary", onTouchEvent);
        Single.Input.AddEventListener("touch move", onTouchEvent);
        Single.Input.AddEventListener("touch up", onTouchEvent);

        Single.Input.AddEventListener("selected", onSelected);
    }

    /// <summary>
    /// Restores the idle state in which only touch down is handled.
    /// </summary>
    private void applyTouchEndedEvent()
    {
        Single.Input.RemoveEventListener("touch stationary", onTouchEvent);
        Single.Input.RemoveEventListener("touch move", onTouchEvent);
        Single.Input.RemoveEventListener("touch up", onTouchEvent);

        Single.Input.RemoveEventListener("selected", onSelected);

        Single.Input.AddEventListener("touch down", onTouchEvent);
    }

    /// <summary>
    /// Records the touch for the current mode. In object modes, it decides whether dragging should
    /// move the whole layer (touch outside the selected object) or the object itself. In layer-work
    /// modes it stops the coroutine that returns the layer to its normal position.
    /// </summary>
    private void processTouchDown()
    {
        // Nothing is recorded while input is locked or multi-touch is disabled.
        if (CKSingleton<InputManager>.Instance.m_Locked || Input.multiTouchEnabled == false)
            return;

        Vector2 inputPos = Single.Input.GetTouchPosByEventType("touch down");
        Vector2 pos = revisionPositionByCamera(inputPos);

        // Saved so later touch handling can measure how far the layer moved since this touch
        // began.
        m_touchDownLayerPos = m_transform.localPosition;


        // In chef mode the raw screen position is kept, not the camera-adjusted one.
        if (m_touchMode == LayerModeType.ChefMode)
        {
            m_prevInputPosByChefMode = inputPos;

            if (Single.UIRestaurant != null && Single.UIRestaurant.Menu_Chef != null)
            {
                if(Single.UIRestaurant.Menu_Chef.IsStartChefMode == true && Single.UIRestaurant.Menu_Chef.IsOpenedInputIndow() == false)
                {
                    Single.UIRestaurant.Menu_Chef.IsTouchUp = false;
                    Single.UIRestaurant.Menu_Chef.SetEffect(true, true);
                    // A touch on any UI button other than the block bath button is left to the UI,
                    // and the layer ignores it.
                    GameObject o = Single.UIRestaurant.m_EventSystem.currentSelectedGameObject;
                    if (o)
                    {
                        BaseUIButton button = o.GetComponent<BaseUIButton>();
                        if (button != null && button != Single.UIRestaurant.Menu_Chef.Indicator_ChefMenu.Button_BlockBath)
                        {
                            //UI터치
                            return;
                        }
                    }
                }
            }
        }

        switch (m_touchMode)
        {
            case LayerModeType.ChefMode:
                break;
            case LayerModeType.ObjectMove:
            case LayerModeType.DisposeObject:
            case LayerModeType.NoneByDispose:
                {
                    // Without a selection, or without a layer for it,
                    // m_moveLayerWorkByObjectSelect keeps the value it already had.
                    if (m_selectedObject != null)
                    {
                        ObjectLayer layer = getObjectLayerByObject(m_selectedObject);
                        if (layer != null)
                        {
                            // A touch on empty space or on a different object drags the layer; a
                            // touch on the selected object leaves the layer still so the object
                            // can be dragged.
                            BaseObject intersectObject = layer.GetIntersectObject(pos);

                            if (intersectObject == null)
                            {
                                m_moveLayerWorkByObjectSelect = true;
                            }
                            else
                            {
                                m_moveLayerWorkByObjectSelect = (intersectObject != m_selectedObject);
                            }
                        }

                        if (m_moveLayerWorkByObjectSelect)
                        {
                            // Stopping by name only affects a coroutine that was started by name.
                            StopCoroutine("processRevertLayerPos");
                        }
                    }
                }
                break;
            case LayerModeType.LayerWork:
            case LayerModeType.TakeAPicture:
                // 레이어 정상화 Co Routine 멈추기
                {
                    if (Single.UIRestaurant != null && Single.UIRestaurant.Menu_Chef != null)
                    {
                        Single.UIRestaurant.Menu_Chef.IsTouchUp = true;
                        Single.UIRestaurant.Menu_Chef.IsStrokeChef = false;
                    }
                    
                    // During a multi-touch, the revert coroutine keeps running.
                    if (IsMultiTouched() == false)
                        StopCoroutine("processRevertLayerPos");
                }
                break;
        }
    }

    private void processTouchStationary()
    {
    }
     
    #endregion

    #region Menu

    /// <summary>
    /// Returns the same flag that RollbackSelectedObject uses to choose which remembered direction
    /// to restore.
    /// </summary>
    public bool IsValidObjectPos()
    {
        return m_ValidGrid;
    }

    #endregion
}
