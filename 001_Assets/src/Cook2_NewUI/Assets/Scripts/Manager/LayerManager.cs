/*
 * Drives the restaurant layer's camera-focus tweens and the menus that open once focusing on an
 * object or chef has finished. The per-frame focus callbacks move the layer from
 * m_layerAutoWorkBeginPos toward that point plus m_layerAutoWorkPos, and drag the sky layer the
 * opposite way for parallax. The completion callbacks snap the layer, switch the layer mode and
 * open the matching UI menu at a zoom-corrected position. Menu events return through handlers
 * registered on Single.UIRestaurant when a menu opens and removed when its close event arrives, so
 * each open path must be paired with a close path. Placement state is shared through
 * m_selectedObject, the remembered previous grid and direction fields and m_touchMode: change and
 * confirm edit it, and the close handlers either commit it to the user's dispose data, revert the
 * object or return it to inventory.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cook2;

public partial class LayerManager : DispatcherObject
{
    //--------------------------------------------------------------------------
    // Focusing
    //--------------------------------------------------------------------------
    private void onUpdateFocusing(float _value) // for Move X, Y
    {
        // layer
        Vector3 localPos = m_transform.localPosition;

        // Linear tween: _value moves the layer from the begin position by the stored offset. For
        // example, begin (0,0), offset (100,40) and _value 0.5 give (50,20). Only x and y are set,
        // so z keeps the layer's current depth.
        localPos.x = m_layerAutoWorkBeginPos.x + (m_layerAutoWorkPos.x * _value);
        localPos.y = m_layerAutoWorkBeginPos.y + (m_layerAutoWorkPos.y * _value);
        SetLayerPosition(localPos);

        // background
        Vector3 localPos2 = getLayerByCategory(LayerCategory.Sky).transform.localPosition;

        // The sky follows the layer in the opposite direction and more slowly, for parallax: with
        // the layer at (50,20) the sky sits at (-13.75,-4). The sky's z is kept.
        localPos2.x = localPos.x * -0.275f;
        localPos2.y = localPos.y * -0.2f;
        getLayerByCategory(LayerCategory.Sky).transform.localPosition = localPos2;
    }

    /// <summary>
    /// Same interpolation and sky parallax as onUpdateFocusing, kept as a separate callback for the
    /// Gonro focusing tween.
    /// </summary>
    private void onUpdateFocusing_Gonro(float _value) // for Move X, Y
    {
        // layer
        Vector3 localPos = m_transform.localPosition;

        localPos.x = m_layerAutoWorkBeginPos.x + (m_layerAutoWorkPos.x * _value);
        localPos.y = m_layerAutoWorkBeginPos.y + (m_layerAutoWorkPos.y * _value);
        SetLayerPosition(localPos);

        // background
        Vector3 localPos2 = getLayerByCategory(LayerCategory.Sky).transform.localPosition;

        localPos2.x = localPos.x * -0.275f;
        localPos2.y = localPos.y * -0.2f;
        getLayerByCategory(LayerCategory.Sky).transform.localPosition = localPos2;
    }

    private void onCompleteFoucing()
    {
        // The tween can finish after the selection was cleared; then no menu opens and the layer
        // mode is left as it was.
        if (m_selectedObject == null)
        {
            return;
        }

        // Places the layer at the tween's end point (begin plus offset), the same spot _value 1
        // gives.
        SetLayerPosition(m_layerAutoWorkBeginPos + m_layerAutoWorkPos);

        ObjectInfo info = Single.Table.GetObjectInfo(m_selectedObject.GetID());

        // Finds the placed object's unique id from its object ID and current grid; the cook and
        // distribution menus are keyed by this id.
        ulong disposedUID = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(m_selectedObject.GetID(), m_selectedObject.GetCurrentGrid());

        // revisionPositionByZoom turns the object's local position into the menu anchor, corrected
        // for the current zoom.
        Vector3 pos = revisionPositionByZoom(m_selectedObject.GetLocalPos());

        if (info.Category.Equals(ObjectCategory.Stove))
        {
            // Every cook-menu event, including close, is routed to onEventCookMenu, whose close
            // case removes all six listeners again.
            Single.UIRestaurant.AddEventListener("food distribution", onEventCookMenu);
            Single.UIRestaurant.AddEventListener("food quick finish", onEventCookMenu);
            Single.UIRestaurant.AddEventListener("food boil", onEventCookMenu);
            Single.UIRestaurant.AddEventListener("food throw", onEventCookMenu);
            Single.UIRestaurant.AddEventListener("food delivery", onEventCookMenu);
            Single.UIRestaurant.AddEventListener("close", onEventCookMenu);

            Single.UIRestaurant.OpenCookMenu(pos, disposedUID);

            if (!Single.User.IsVisitFriend())
            {
                Single.UIRestaurant.Menu_Chef.IsStartGonroOrDistribution = false;
            }
        }
        else if (info.Category.Equals(ObjectCategory.Distribution))
        {
            CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(disposedUID);

            // When visiting a friend, the object's own unique id replaces the one looked up from
            // the grid, and the menu opens whether or not food is present.
            if (Single.User.IsVisitFriend())
            {
                disposedUID = m_selectedObject.GetUniqueID();
                foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(disposedUID);
                Single.User.TempObjectUniuqeId = disposedUID;

                Single.UIRestaurant.AddEventListener("food throw", onEventDistributionMenu);
                Single.UIRestaurant.AddEventListener("food eat", onEventDistributionMenu);

                Single.UIRestaurant.OpenDistributionMenu(pos, disposedUID);
            }
            else if (foodInfo.FoodUniqueID > 0 && foodInfo.Amount > 0)
            {
                // In the owner's restaurant, the distribution menu opens only for a counter
                // holding food with a non-zero amount. An empty counter opens nothing but still
                // switches the mode below.
                Single.User.TempObjectUniuqeId = disposedUID;

                Single.UIRestaurant.AddEventListener("food throw", onEventDistributionMenu);
                Single.UIRestaurant.AddEventListener("food eat", onEventDistributionMenu);

                Single.UIRestaurant.OpenDistributionMenu(pos, disposedUID);


                if (!Single.User.IsVisitFriend())
                {
                    Single.UIRestaurant.Menu_Chef.IsStartGonroOrDistribution = false;

                }
            }
        }

        // Reached on every path once an object is selected, including a category that opens no
        // menu.
        SetLayerMode(LayerModeType.SelectRecipe);
    }

    /// <summary>
    /// Finish work after the objectMenu.
    /// </summary>
    private void onCompleteObjectSoundMenu()
    {
        // The mode switches to LayerWork before the menu opens, so an unknown object ID (null info
        // or ID 0) leaves that mode set without a menu.
        if (m_SelectedSoundObject != null)
        {
            SetLayerMode(LayerModeType.LayerWork);

            ObjectInfo info = Single.Table.GetObjectInfo(m_SelectedSoundObject.GetID());
            if (info != null && info.ID != 0)
            {
                Vector3 pos = m_SelectedSoundObject.GetLocalPos();
                MeshRenderer renderer = m_SelectedSoundObject.gameObject.GetComponent<MeshRenderer>();
                if (renderer != null)
                {
                    // Raises the anchor by half of the renderer's half-height: a mesh whose bounds
                    // are 4 units tall (extents.y 2) moves the menu up by 1. Without a
                    // MeshRenderer, the object's own position is used.
                    pos.y += renderer.bounds.extents.y * 0.5f;
                }

                Vector3 position = revisionPositionByZoom(pos);
                Single.UIRestaurant.OpenObjectSoundMenu(m_SelectedSoundObject, position, info);
            }
        }
    }

    private void onCompleteTrophyInfoMenu()
    {
        // Same flow as the sound menu: LayerWork mode, table lookup, anchor lifted by a quarter of
        // the mesh height, then the trophy info menu opens.
        if (m_SelectedTrophyObject != null)
        {
            SetLayerMode(LayerModeType.LayerWork);

            ObjectInfo info = Single.Table.GetObjectInfo(m_SelectedTrophyObject.GetID());
            if (info != null && info.ID != 0)
            {
                Vector3 pos = m_SelectedTrophyObject.GetLocalPos();
                MeshRenderer renderer = m_SelectedTrophyObject.gameObject.GetComponent<MeshRenderer>();
                if (renderer != null)
                {
                    pos.y += renderer.bounds.extents.y * 0.5f;
                }

                Vector3 position = revisionPositionByZoom(pos);
                Single.UIRestaurant.OpenTrophyInfoMenu(m_SelectedTrophyObject, position, info);
            }
        }
    }
    //--------------------------------------------------------------------------
    private void onCompleteFocusingChef()
    {
        if (m_selectedChef != null)
        {
            // Chef mode is entered before the chef menu opens. The cook and distribution menus are
            // then closed so only the chef menu shows, and listeners receive the chef mode event.
            SetLayerMode(LayerModeType.ChefMode);
            Vector3 pos = revisionPositionByZoom(m_selectedChef.GetLocalPos());
            Single.UIRestaurant.OpenChefMenu(pos, m_selectedChef.GetID(), false);

            Single.UIRestaurant.Button_SkipScript.gameObject.SetActive(false);
            Single.UIRestaurant.Menu_Chef.IsStartChefMode = true;
            Single.UIRestaurant.Menu_CookDispose.Close();
            Single.UIRestaurant.Menu_Distribution.Close();
            DispatchEvent(new GameEvent("chef mode", this));
        }
    }

    private void onCompleteFoucingBySingleDisposeObject()
    {
        if (m_selectedObject != null)
        {
            SetLayerMode(LayerModeType.DisposeObject);

            Vector3 pos = revisionPositionByZoom(m_selectedObject.GetLocalPos());

            // The guard keeps a single 'opened' registration even if focusing completes several
            // times before the menu opens; onOpenObjectMenuPanel removes it on its first call.
            if (!Single.UIRestaurant.HasEventListener("opened", onOpenObjectMenuPanel))
            {
                Single.UIRestaurant.AddEventListener("opened", onOpenObjectMenuPanel);
            }
            Single.UIRestaurant.OpenObjectMenu(pos, Single.UIRestaurant.IsPurchaseBySelectedItem());
        }
    }

    private void onOpenObjectMenuPanel(BaseEvent _event)
    {
        if (Single.UIRestaurant == null)
        {
            return;
        }

        // One-shot: removed before anything else so that later opens of the same panel do not
        // rerun this setup.
        Single.UIRestaurant.RemoveEventListener("opened", onOpenObjectMenuPanel);

        if (m_selectedObject == null)
        {
            return;
        }

        // These four panel events stay registered until one of the close handlers removes them.
        Single.UIRestaurant.AddEventListener("create", onEventObjectMenuPanel);
        Single.UIRestaurant.AddEventListener("confirm", onEventObjectMenuPanel);
        Single.UIRestaurant.AddEventListener("change", onEventObjectMenuPanel);
        Single.UIRestaurant.AddEventListener("cancel", onEventObjectMenuPanel);

        SetLayerMode(LayerModeType.DisposeObject);

        ObjectInfo info = Single.Table.GetObjectInfo(m_selectedObject.GetID());

        // Doors get no grid guide; every other object shows a footprint guide.
        if (!info.Category.Equals(ObjectCategory.Door))
        {
            Grid guideSize = Single.Table.GetObjectInfo(m_selectedObject.GetID()).GridSize;

            // Front_Right and Rear_Left are the rotated facings, so the footprint's X and Y swap:
            // a 3x1 object becomes 1x3.
            if (m_selectedObject.GetDirection() == ObjectDirection.Front_Right ||
                m_selectedObject.GetDirection() == ObjectDirection.Rear_Left)
            {
                int temp = guideSize.Y;
                guideSize.Y = guideSize.X;
                guideSize.X = temp;
            }

            if (Guider != null)
            {
                Guider.SetGridSize(guideSize);
                Guider.gameObject.SetActive(true);
            }

            // Positions the guide at m_prevGridOfSelectedObj, the grid the object stood on before
            // editing began.
            updateGridGuider(m_prevGridOfSelectedObj);
        }
    }

    void onCloseObjectMenuPanelByRevert(BaseEvent _event)
    {
        // Removes itself first so this revert runs once per close.
        Single.UIRestaurant.Menu_ObjectDispose.RemoveEventListener("close", onCloseObjectMenuPanelByRevert);

        SetLayerMode(LayerModeType.ObjectSelect);

        Single.UIRestaurant.RemoveEventListener("change", onEventObjectMenuPanel);
        Single.UIRestaurant.RemoveEventListener("confirm", onEventObjectMenuPanel);
        Single.UIRestaurant.RemoveEventListener("create", onEventObjectMenuPanel);
        Single.UIRestaurant.RemoveEventListener("cancel", onEventObjectMenuPanel);

        Guider.gameObject.SetActive(false);

        if (m_selectedObject != null)
        {
            m_selectedObject.EnableSelectedMode(false);

            // The facing is put back to the last accepted one whether or not the object moved.
            if (m_selectedObject.GetDirection() != m_prevDirectionOfSelectedObject2)
            {
                m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject2);
            }

            // Only an object that left its previous grid is moved back, reported with a change
            // event and deselected. An unmoved object stays in m_selectedObject.
            if (!m_selectedObject.GetCurrentGrid().Equals(m_prevGridOfSelectedObj))
            {
                Vector3 layerPos = getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(m_prevGridOfSelectedObj);

                m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject2);
                m_selectedObject.SetCurrentGrid(m_prevGridOfSelectedObj);
                m_selectedObject.SetLocalPos(layerPos);

                DispatchEvent(new BaseEvent("change", this.gameObject));

                m_selectedObject = null;
            }
        }
    }

    void onCloseObjectMenuPanelByRestore(BaseEvent _event)
    {
        Single.UIRestaurant.Menu_ObjectDispose.RemoveEventListener("close", onCloseObjectMenuPanelByRestore);

        if (m_selectedObject != null)
        {
            // The object returns to inventory only while moving or selecting; in any other mode it
            // stays placed, and the selection is still cleared below.
            if (m_touchMode.Equals(LayerModeType.ObjectMove) ||
                m_touchMode.Equals(LayerModeType.ObjectSelect))
            {
                uint objID = m_selectedObject.GetID();
                Grid gridPos = m_selectedObject.GetCurrentGrid();

                m_selectedObject.EnableSelectedMode(false);
                // The user data is updated first, then the object is taken off its layer, then
                // listeners get a change event.
                Single.User.RestoringObjectInvenByObjectIDAtGrid(objID, gridPos);
                getObjectLayerByObject(m_selectedObject).RollbackDisposeObject(m_selectedObject);
                DispatchEvent(new BaseEvent("change", this.gameObject));

                if (!m_selectedObject.GetDirection().Equals(m_prevDirectionOfSelectedObject2))
                {
                    m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject2);
                }
            }
        }

        m_selectedObject = null;
        SetLayerMode(LayerModeType.ObjectSelect);
        Guider.gameObject.SetActive(false);

        Single.UIRestaurant.RemoveEventListener("change", onEventObjectMenuPanel);
        Single.UIRestaurant.RemoveEventListener("confirm", onEventObjectMenuPanel);
        Single.UIRestaurant.RemoveEventListener("create", onEventObjectMenuPanel);
        Single.UIRestaurant.RemoveEventListener("cancel", onEventObjectMenuPanel);
    }

    private void onCloseObjectMenuPanel(BaseEvent _event)
    {
        // Commit path for the object menu, registered by the create and confirm cases of
        // onEventObjectMenuPanel.
        Single.UIRestaurant.Menu_ObjectDispose.RemoveEventListener("close", onCloseObjectMenuPanel);

        Single.UIRestaurant.RemoveEventListener("change", onEventObjectMenuPanel);
        Single.UIRestaurant.RemoveEventListener("confirm", onEventObjectMenuPanel);
        Single.UIRestaurant.RemoveEventListener("create", onEventObjectMenuPanel);
        Single.UIRestaurant.RemoveEventListener("cancel", onEventObjectMenuPanel);

        // With no selected object, nothing is committed and the mode is left as it is.
        if (m_selectedObject != null)
        {
            uint objID = m_selectedObject.GetID();
            Grid gridPos = m_selectedObject.GetCurrentGrid();
            // ID, grid and facing are read before the facing is reset below, so objDir holds the
            // facing the user chose.
            ObjectDirection objDir = m_selectedObject.GetDirection();

            Guider.gameObject.SetActive(false);
            m_selectedObject.EnableSelectedMode(false);

            if (!m_selectedObject.GetDirection().Equals(m_prevDirectionOfSelectedObject2))
            {
                m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject2);
            }

            if (m_touchMode.Equals(LayerModeType.DisposeObject))
            {
                ObjectInfo info = Single.Table.GetObjectInfo(objID);

                // A door swaps with the previous one: the object with m_prevObjectID goes back to
                // inventory and the new one is placed. Both use Grid.Zero and Front_Left.
                if (info.Category.Equals(ObjectCategory.Door))
                {
                    Single.User.RestoringObjectInvenByObjectIDAtGrid(m_prevObjectID, Grid.Zero());
                    Single.User.DisposeObjectByObjectIDAndGridAtUserObjectInvenInfoFirstIndex(objID, Grid.Zero(), ObjectDirection.Front_Left);
                }
                else if (info.Category.Equals(ObjectCategory.Saving))
                {
                    // Saving objects swap the same way but keep their grids: the m_prevObjectID
                    // object is restored from the previous grid, and the new object is placed on
                    // its current grid.
                    Single.User.RestoringObjectInvenByObjectIDAtGrid(m_prevObjectID, m_prevGridOfSelectedObj);
                    Single.User.DisposeObjectByObjectIDAndGridAtUserObjectInvenInfoFirstIndex(objID, gridPos, ObjectDirection.Front_Left);
                }
            }
            else if (m_touchMode.Equals(LayerModeType.ObjectMove) ||
                     m_touchMode.Equals(LayerModeType.ObjectSelect))
            {
                // A moved object keeps its record: its unique id is found at the previous grid,
                // the record is updated to the new grid and facing, and the id is written back
                // onto the object.
                ulong uid = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(objID, m_prevGridOfSelectedObj);
                Single.User.UpdateDisposedObjectByUniqueID(uid, m_prevGridOfSelectedObj, gridPos, objDir);
                m_selectedObject.SetUniqueID(uid);
                Guider.gameObject.SetActive(false);
            }

            m_selectedObject = null;
            // Re-enables the restaurant UI and returns to ObjectSelect for the next tap.
            Single.UIRestaurant.SetEnable(true);
            SetLayerMode(LayerModeType.ObjectSelect);
        }
    }

    private void onEventObjectMenuPanel(BaseEvent _event)
    {
        string type = _event.GetEventType();

        switch (type)
        {
            case "change":
                // Rotation is ignored while more than one touch is down.
                if (IsMultiTouched()) return;

                if (m_selectedObject != null)
                {
                    ObjectInfo info = Single.Table.GetObjectInfo(m_selectedObject.GetID());

                    if (info.Category != ObjectCategory.Door)
                    {
                        // Steps the object to its next facing, then sizes the guide with X and Y
                        // swapped for rotated facings.
                        m_selectedObject.AppliedNextDirection();

                        Grid gridSize = info.GridSize;

                        if (m_selectedObject.GetDirection().Equals(ObjectDirection.Front_Right) ||
                           m_selectedObject.GetDirection().Equals(ObjectDirection.Rear_Left))
                        {
                            gridSize.X = info.GridSize.Y;
                            gridSize.Y = info.GridSize.X;
                        }

                        Guider.SetGridSize(gridSize);
                        UpdateTileSelectGrid();

                        updateGridGuider(m_selectedObject.GetCurrentGrid());

                        // m_ValidGrid is read right after the guide update. A valid grid makes the
                        // new facing the one restored on close; otherwise the last confirmed
                        // facing is kept.
                        if (m_ValidGrid)
                        {
                            m_prevDirectionOfSelectedObject2 = m_selectedObject.GetDirection();
                        }
                        else
                        {
                            m_prevDirectionOfSelectedObject2 = m_prevDirectionOfSelectedObject;
                        }
                    }
                }
                break;
            case "create":
                // Accepting placement reports change and complete, stores the current facing and
                // grid as the new baseline in both prev fields, then closes the menu through
                // onCloseObjectMenuPanel.
                if (m_selectedObject != null)
                {
                    m_selectedObject.EnableSelectedMode(false);
                    DispatchEvent(new BaseEvent("change", this.gameObject));
                    DispatchEvent(new BaseEvent("complete", this.gameObject));

                    m_prevDirectionOfSelectedObject = m_selectedObject.GetDirection();
                    m_prevDirectionOfSelectedObject2 = m_selectedObject.GetDirection();
                    m_prevGridOfSelectedObj = m_selectedObject.GetCurrentGrid();
                    m_prevGridOfSelectedObj2 = m_selectedObject.GetCurrentGrid();

                    // The HasEventListener guard keeps a single close registration even after
                    // repeated create or confirm events.
                    if (!Single.UIRestaurant.Menu_ObjectDispose.HasEventListener("close", onCloseObjectMenuPanel))
                    {
                        Single.UIRestaurant.Menu_ObjectDispose.AddEventListener("close", onCloseObjectMenuPanel);
                    }
                    Single.UIRestaurant.CloseObjectMenu();
                }
                break;
            case "cancel":
                RollbackSelectedObject();
                break;
            case "confirm":
                // The layer is looked up before m_selectedObject is checked. A missing layer only
                // logs when SelectServerSetting.m_ShowLog is set, and the menu stays open.
                ObjectLayer objectLayer = getObjectLayerByObject(m_selectedObject);
                if (objectLayer == null)
                {
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.LogError("processTouchUp Error");
                    }
                }
                else if (m_selectedObject != null)
                {
                    Vector3 pos = m_selectedObject.GetLocalPos();
                    // The object's current local position, not its stored grid, decides the target
                    // cell.
                    Grid gridPos = ConvertTouchPosToGrid(pos);

                    ObjectInfo info = Single.Table.GetObjectInfo(m_selectedObject.GetID());
                    int xSize = info.GridSize.X;
                    int ySize = info.GridSize.Y;
                    // Rotated facings swap the footprint; for a 1x1 object the swap would change
                    // nothing, so it is skipped.
                    if (xSize > 1 || ySize > 1)
                    {
                        if (m_selectedObject.GetDirection() == ObjectDirection.Front_Right ||
                            m_selectedObject.GetDirection() == ObjectDirection.Rear_Left)
                        {
                            int temp = xSize;
                            xSize = ySize;
                            ySize = temp;
                        }
                    }

                    // The footprint extends toward lower indices from gridPos: at (3,5), a 2x3
                    // object covers X 2–3 and Y 3–5. A cell holding any object other than the
                    // selected one marks the spot as taken. The break leaves only the inner loop,
                    // but isEmpty cannot become true again.
                    bool isEmpty = true;
                    for (int x = 0; x < xSize; ++x)
                    {
                        for (int y = 0; y < ySize; ++y)
                        {
                            Grid scanGrid = new Grid(gridPos.X - x, gridPos.Y - y);

                            BaseObject foundObject = objectLayer.GetDisposeObjectByGrid(scanGrid);
                            if (foundObject != null && !m_selectedObject.Equals(foundObject))
                            {
                                isEmpty = false;
                                break;
                            }
                        }
                    }


                    // The object leaves selected mode and is flagged as disposed before the fit
                    // check, on both branches.
                    m_selectedObject.EnableSelectedMode(false);
                    m_selectedObject.SetDisposed(true);

                    // Placement is rejected when the spot is taken or the footprint leaves the
                    // grid. With m_gridSize (10,10) and a 2x3 footprint, gridPos must have X in
                    // 1..9 and Y in 2..9.
                    if (isEmpty == false ||
                        ((gridPos.X - (xSize - 1)) < 0 || gridPos.X >= m_gridSize.X) ||
                        ((gridPos.Y - (ySize - 1)) < 0 || gridPos.Y >= m_gridSize.Y))
                    {
                        // revert
                        objectLayer.RollbackDisposeObject(m_selectedObject);
                        Guider.gameObject.SetActive(false);
                    }
                    else
                    {
                        // Snaps the object onto the floor grid's position for the cell, keeping
                        // its z.
                        Vector3 layerPos = getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(gridPos);
                        if (!pos.Equals(layerPos))
                        {
                            pos.x = layerPos.x;
                            pos.y = layerPos.y;
                            m_selectedObject.SetLocalPos(pos);
                        }
                        m_selectedObject.SetCurrentGrid(gridPos);

                        uint objID = m_selectedObject.GetID();
                        Grid currentGrid = m_selectedObject.GetCurrentGrid();
                        ObjectDirection direction = m_selectedObject.GetDirection();

                        // Only a new placement (DisposeObject mode) writes to the user's dispose
                        // data here; a moved object's record is updated later in
                        // onCloseObjectMenuPanel.
                        if (m_touchMode.Equals(LayerModeType.DisposeObject))
                        {
                            Single.User.DisposeObjectByObjectIDAndGridAtUserObjectInvenInfoFirstIndex(objID, currentGrid, direction);
                        }

                        // The confirmed facing becomes the baseline used by later reverts.
                        m_prevDirectionOfSelectedObject = direction;
                        m_prevDirectionOfSelectedObject2 = direction;
                    }

                    // Sent on both the accept and revert branches, and the menu is closed either
                    // way.
                    DispatchEvent(new BaseEvent("change", this.gameObject));
                    DispatchEvent(new BaseEvent("complete", this.gameObject));

                    if (!Single.UIRestaurant.Menu_ObjectDispose.HasEventListener("close", onCloseObjectMenuPanel))
                    {
                        Single.UIRestaurant.Menu_ObjectDispose.AddEventListener("close", onCloseObjectMenuPanel);
                    }
                    Single.UIRestaurant.CloseObjectMenu();
                }
                break;
        }
    }

    private void onRestoreObject(BaseEvent _event)
    {
        string type = _event.GetEventType();
        // Any event type other than 'restore' clears the whole grid.
        bool isAll = true;

        if (type.Equals("restore"))
        {
            isAll = false;
            // A single restore needs a selection; without one, nothing happens.
            if (m_selectedObject == null)
            {
                return;
            }
        }

        if (isAll)
        {
            // Walks every cell of m_gridSize and returns each disposed object there to inventory,
            // except doors and stoves.
            for (int x = 0; x < m_gridSize.X; x++)
            {
                for (int y = 0; y < m_gridSize.Y; y++)
                {
                    Grid grid = new Grid(x, y);
                    List<UserObjectDisposeInfo> objectInfoList = Single.User.GetDisposeObjectByGrid(grid);
                    for (int i = 0; i < objectInfoList.Count; ++i)
                    {
                        UserObjectDisposeInfo info = objectInfoList[i];
                        ObjectInfo tableInfo = Single.Table.GetObjectInfo(info.ObjectID);

                        bool isRestore = true;

                        if (tableInfo.Category.Equals(ObjectCategory.Door) ||
                            tableInfo.Category.Equals(ObjectCategory.Stove))
                        {
                            isRestore = false;
                        }

                        if (isRestore)
                        {
                            Single.User.RestoringObjectInvenByUnieuqID(info.ObjectUniqueID);
                            // The scene object is found on the layer for its category at that cell
                            // and rolled back off the layer. The inventory update happens even
                            // when no scene object is found.
                            BaseObject curObject = getObjectLayerByObjectCategory(tableInfo.Category).GetDisposeObjectByGrid(grid);
                            if (curObject != null)
                            {
                                getObjectLayerByObject(curObject).RollbackDisposeObject(curObject);
                            }
                        }
                    }
                }
            }
            // One change event is sent after the whole sweep, not one per object.
            DispatchEvent(new BaseEvent("change", this.gameObject));
        }
        else
        {
            // A single restore is deferred: closing the object menu triggers
            // onCloseObjectMenuPanelByRestore, which does the work.
            if (!Single.UIRestaurant.Menu_ObjectDispose.HasEventListener("close", onCloseObjectMenuPanelByRestore))
            {
                Single.UIRestaurant.Menu_ObjectDispose.AddEventListener("close", onCloseObjectMenuPanelByRestore);
            }
            Single.UIRestaurant.CloseObjectMenu();
        }
    }

    // 선택된 레시피에 해당하는 이벤트 핸들러.
    public void onEventRecipePanel(BaseEvent _event)
    {
        string type = _event.GetEventType();
        switch (type)
        {
            case "close":
                // Close removes both recipe listeners, resumes character processing and returns to
                // LayerWork.
                Single.UIRestaurant.RemoveEventListener("close", onEventRecipePanel);
                Single.UIRestaurant.RemoveEventListener("food cooking", onEventRecipePanel);

                if (CharacterManager.Instance != null)
                {
                    CharacterManager.Instance.SetProcessing(true);
                }

                SetLayerMode(LayerModeType.LayerWork);
                break;
            case "food cooking":
                {
                    FoodEvent foodEvent = _event as FoodEvent;
                    if (foodEvent != null)
                    {
                        // Events without a positive recipe ID, or arriving with no selected
                        // object, are ignored, and the panel stays open.
                        if (foodEvent.GetRecipeID() > 0)
                        {
                            if (m_selectedObject != null)
                            {
                                Grid gridPos = m_selectedObject.GetCurrentGrid();
                                uint recipeID = foodEvent.GetRecipeID();
                                uint objID = m_selectedObject.GetID();
                                ulong recipeUniqueID = foodEvent.GetRecipeUniqueID();
                                ulong disposedUID = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(objID, gridPos);

                                ulong foodUniqueID = Single.UIPanel.Get<RecipePanel>().GetSelectedFoodUniqueID();
                                RecipeData recipe = Single.Table.GetRecipeData((int)recipeID);
                                CUserRecipeInfo userRecipeInfo = Single.User.GetRecipeInfoByUniqueID(recipeUniqueID);

                                // Creates the food record in Cooking state on the selected stove.
                                // The amount is recipe.cookQuantity plus the user's
                                // m_iAddedQuantity plus FoodStateManager.TempExpertFoodCount, e.g.
                                // 3 + 1 + 0 = 4 portions. End and fresh tick times come from
                                // FoodStateManager's static fields.
                                FoodStateManager.Instance.AddUserFoodInfo(foodUniqueID, recipeUniqueID, recipeID, disposedUID,
                                    CFoodState.Cooking, (recipe.cookQuantity + userRecipeInfo.m_iAddedQuantity) + FoodStateManager.TempExpertFoodCount,
                                        FoodStateManager.m_FoodEndTickTime, FoodStateManager.m_FreshTickTime);
                                // Shows the recipe's utensil on the stove, addressed by the
                                // stove's unique id.
                                getInteriorLayer().SetUtensilByObjecyUniqueID(disposedUID, recipe.utensilType, 0);

                                // Restores the last accepted facing, removes any attached spine
                                // effects, clears the selection, then closes the recipe panel.
                                if (!m_selectedObject.GetDirection().Equals(m_prevDirectionOfSelectedObject2))
                                {
                                    m_selectedObject.SetDirection(m_prevDirectionOfSelectedObject2);
                                }

                                SpineObject spineObject = m_selectedObject as SpineObject;
                                if (spineObject != null)
                                {
                                    spineObject.DetachAllEffect();
                                }
                                m_selectedObject = null;
                                Single.UIPanel.ClosePanel();
                            }
                        }
                    }
                    break;
                }
        }
    }

    private void onEventCookMenu(BaseEvent _event)
    {
        string type = _event.GetEventType();

        // Every case, close included, does nothing when no object is selected.
        if (m_selectedObject != null)
        {
            // Food on the selected stove is found through the stove's dispose unique id.
            ulong uid = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(m_selectedObject.GetID(), m_selectedObject.GetCurrentGrid());
            CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(uid);

            switch (type)
            {
                case "food distribution":
                    ulong distributionObjectUID = Single.UIRestaurant.GetDistributionObjectUniqueID();

                    // Distribution needs a target chosen in the UI; an id of 0 leaves the food and
                    // the menu as they are.
                    if (distributionObjectUID > 0)
                    {
                        FoodStateManager.Instance.DistributeCookedFood(foodInfo.FoodUniqueID, distributionObjectUID);

                        if (Single.UIRestaurant.IsOpenedCookMenu())
                        {
                            Single.UIRestaurant.CloseCookMenu();
                        }
                    }

                    break;
                case "food quick finish":
                    // Finishes cooking at once, then reopens the cook menu at the stove so its
                    // buttons reflect the new food state. Only the close listener is registered
                    // again here.
                    FoodStateManager.Instance.QuickFinishCookingFood(foodInfo.FoodUniqueID);

                    // change button panel
                    Vector3 position = revisionPositionByZoom(m_selectedObject.GetLocalPos());
                    ulong disposedUID = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(m_selectedObject.GetID(), m_selectedObject.GetCurrentGrid());
                    Single.UIRestaurant.AddEventListener("close", onEventCookMenu);
                    Single.UIRestaurant.OpenCookMenu(position, disposedUID);
                    break;
                case "food boil":
                    // Boils the dumped food, then reloads the food record to redraw the stove from
                    // its updated state.
                    FoodStateManager.Instance.BoilingDumpedFood(foodInfo.FoodUniqueID);
                    CUserFoodInfo changedBoilFood = FoodStateManager.Instance.GetUserFoodInfoByUniqueID(foodInfo.FoodUniqueID);
                    getInteriorLayer().SetFoodByObjectUniqueID(changedBoilFood.ObjectUniqueID, changedBoilFood.RecipeID,
                        false, false, false, true);

                    if (Single.UIRestaurant.IsOpenedCookMenu())
                    {
                        Single.UIRestaurant.CloseCookMenu();
                    }
                    break;
                case "food throw":
                    bool isDelivery = false;

                    // The interior layer removes the food first. FoodStateManager drops the record
                    // only if that succeeded, and then the serve flag on the cook dispose menu is
                    // cleared.
                    if (getInteriorLayer().ThrowFoodByObjectUniqueID(foodInfo.ObjectUniqueID, isDelivery))
                    {
                        FoodStateManager.Instance.ThrowFood(foodInfo.FoodUniqueID);

                        if (Single.UIRestaurant.IsOpenedCookMenu())
                        {
                            Single.UIRestaurant.CloseCookMenu();
                        }

                        if (Single.UIRestaurant.Menu_CookDispose.bEventServe)
                        {
                            Single.UIRestaurant.Menu_CookDispose.bEventServe = false;
                        }
                    }

                    break;
                case "food delivery":
                    bool isDelivery2 = true;
                    // Delivery removes the food from the interior with the delivery flag set and,
                    // unlike throw, does not call FoodStateManager.ThrowFood.
                    if (getInteriorLayer().ThrowFoodByObjectUniqueID(foodInfo.ObjectUniqueID, isDelivery2))
                    {
                        if (Single.UIRestaurant.IsOpenedCookMenu())
                        {
                            Single.UIRestaurant.CloseCookMenu();
                        }

                        if (Single.UIRestaurant.Menu_CookDispose.bEventServe)
                        {
                            Single.UIRestaurant.Menu_CookDispose.bEventServe = false;
                        }
                    }
                    break;
                case "close":
                    {
                        // Removes all six cook-menu listeners added by onCompleteFoucing, clears
                        // the selection and returns to LayerWork.
                        Single.UIRestaurant.RemoveEventListener("food distribution", onEventCookMenu);
                        Single.UIRestaurant.RemoveEventListener("food quick finish", onEventCookMenu);
                        Single.UIRestaurant.RemoveEventListener("food boil", onEventCookMenu);
                        Single.UIRestaurant.RemoveEventListener("food throw", onEventCookMenu);
                        Single.UIRestaurant.RemoveEventListener("food delivery", onEventCookMenu);
                        Single.UIRestaurant.RemoveEventListener("close", onEventCookMenu);

                        m_selectedObject = null;
                        SetLayerMode(LayerModeType.LayerWork);
                    }
                    break;
            }
        }
    }
}
