/*
 * Handles touch input for the restaurant layers: it turns screen touches into layer-space
 * positions and floor grid cells, pans the layer stack with parallax on the sky layer, drags and
 * drops the selected object onto the grid, and drives the chef stroking interaction.
 * processTouchMove and processTouchUp branch on m_touchMode and share state through fields such as
 * m_selectedObject, m_touchDownLayerPos, m_revertVector and the remembered previous grid and
 * direction of the selected object. Both rely on revisionPositionByCamera and
 * ConvertTouchPosToGrid to turn a screen position into a grid cell. They then use updateGridGuider
 * to mark each footprint cell valid or blocked. Layer lookups go through LayerList, either by
 * index from the category value or by scanning for a matching category.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic; 
using Cook2;

public partial class LayerManager : DispatcherObject
{
    /// <summary>
    /// Maps a layer-space touch position, as produced by revisionPositionByCamera, onto a floor
    /// grid cell. The position is shifted so the floor's (0,0) tile sits at the origin, then
    /// combined into the two diamond grid axes with the y component weighted by fTileDiffCoef, and
    /// each axis is divided by the tile size and floored. Example: a touch at the floor origin
    /// position plus 28 in y gives fConvX = fConvY = 0 and so grid (0,0). Touches past the near
    /// edges floor to negative cells, which callers clamp or reject.
    /// </summary>
    public Grid ConvertTouchPosToGrid(Vector2 _touchPosByCenter) {
		// The (-1,-1) start value is always overwritten below, so it is never returned.
		Grid ret = new Grid(-1, -1);
		float fTileSize = 118.79508f;
		// Requires a Floor grid layer in LayerList; getGridLayerByCategory returns null otherwise
		// and this line would throw.
		Vector2 cFloorOriginPos = (Vector2)this.getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(new Grid(0, 0));
		// Evaluates to 3, the weight applied to the y terms of both axes below.
		float fTileDiffCoef = Mathf.FloorToInt(300f) * 0.01f;
		float fTileX = cFloorOriginPos.x * -1f;
		// fTileX and fTileY are the negated origin tile position, with y shifted by 28 before
		// negation, so adding them moves the floor's (0,0) tile to the origin.
		float fTileY = (cFloorOriginPos.y + 28) * -1f;     
		// Increasing x lowers fConvX and raises fConvY, while increasing y lowers both; this gives
		// the two diagonal axes of the tile layout.
		float fConvX = (0.7071f * ((_touchPosByCenter.x) + ((fTileDiffCoef) * _touchPosByCenter.y) + fTileX + fTileDiffCoef * fTileY)) * -1f;
		float fConvY = (0.7071f * ((_touchPosByCenter.x * -1) + ((fTileDiffCoef) * _touchPosByCenter.y) + fTileX * -1 + fTileDiffCoef * fTileY)) * -1f;
		// FloorToInt rather than truncation puts points just below an axis at -1 instead of 0, so
		// they are not mistaken for the first row or column.
		ret.X = Mathf.FloorToInt(fConvX / fTileSize);
		ret.Y = Mathf.FloorToInt(fConvY / fTileSize);
			
		return ret;
    }
	
    /// <summary>
    /// Hit-tests the touch of the given event type against the chef stroke area. The screen
    /// position is scaled by the inverse resolution ratio and shifted by half the reference screen
    /// size, giving a center-origin point that is compared with the stroke image's RectTransform
    /// rect.
    /// </summary>
    public bool CheckHitChef(string _event) {
		Vector2 cTouchPos = Single.Input.GetTouchPosByEventType(_event);        
		Vector2 cTouchPosByCamera = this.revisionPositionByCamera(cTouchPos);
		// Neither zoom nor the layer offset is applied here, so the result does not change when
		// the layer is panned or zoomed.
		Vector2 cTouchPosForChef = cTouchPos * CKSingleton<CameraManager>.Instance.GetInvertResolutionRatio() - (CKSingleton<CameraManager>.Instance.GetReferenceScreenSize() * 0.5f);       
		// Rect.Contains tests the point against the rect's local min and max, so the point and the
		// rect must share the same center origin.
		bool bContains = ((Graphic)Single.UIRestaurant.Menu_Chef.Image_ChefStrokeArea).rectTransform.rect.Contains(cTouchPosForChef);
		return bContains; 
    }
	
	//Revision
	private Vector2 revisionPositionByCamera(Vector2 _originPos)
	{
		// Converts a screen position to this layer's local space. It subtracts half the screen
		// size to get a center origin, scales by zoom and the inverse resolution ratio, then
		// subtracts the layer's local offset so panning is undone. Example: with zoom 1, ratio 1,
		// a 1000x600 screen and the layer at (100,0), a touch at (600,300) gives (0,0).
		Vector2 ret = new Vector2(0, 0);
		float fZoom = CKSingleton<CameraManager>.Instance.GetZoomRatio();
		float fInvertRatio = CKSingleton<CameraManager>.Instance.GetInvertResolutionRatio();
		Vector2 cCameraPos = CKSingleton<CameraManager>.Instance.GetScreenSize();
		Vector2 cLayerLocalPos = (Vector2)this.m_transform.localPosition;
		ret.x = (((_originPos.x - (cCameraPos.x * 0.5f)) * fZoom) * fInvertRatio) - cLayerLocalPos.x;
		ret.y = (((_originPos.y - (cCameraPos.y * 0.5f)) * fZoom) * fInvertRatio) - cLayerLocalPos.y;
		return ret;
	}
	/// <summary>
	/// Uses the same center-origin and resolution scaling as revisionPositionByCamera but without
	/// zoom or layer offset, giving a position that ignores camera zoom and layer panning.
	/// </summary>
	public Vector2 revisionPositionForCanvasByCamera(Vector2 _originPos)
	{
		Vector2 ret = new Vector2(0, 0);
		float fInvertRatio = CKSingleton<CameraManager>.Instance.GetInvertResolutionRatio();
		Vector2 cCameraPos = CKSingleton<CameraManager>.Instance.GetScreenSize();
		ret.x = ((_originPos.x - (cCameraPos.x * 0.5f)) *  fInvertRatio);
		ret.y = ((_originPos.y - (cCameraPos.y * 0.5f)) *  fInvertRatio);
		return ret;
	}
	
	//Revision
	public Vector2 revisionPositionByZoom(Vector2 _originPos)
	{
		// Maps a layer-space point back for UI placement by adding the layer's offset and dividing
		// by zoom. This reverses revisionPositionByCamera except for the half-screen shift and the
		// resolution ratio. Example: point (50,20), layer at (-10,0) and zoom 2 give (20,10). A
		// zoom ratio of 0 yields infinities.
		Vector2 ret = new Vector2(0, 0);
		float fZoom = CKSingleton<CameraManager>.Instance.GetZoomRatio();
		Vector2 cLayerLocalPos = (Vector2)this.m_transform.localPosition;
		ret.x = (_originPos.x + cLayerLocalPos.x) / fZoom;
		ret.y = (_originPos.y + cLayerLocalPos.y) / fZoom;
		return ret;
	}
	
    /// <summary>
    /// Indexes LayerList directly by the category's integer value minus one, so LayerList is
    /// expected to be ordered by category. Values below 1 return the first entry and values above 8
    /// return the last. Example: a category whose value is 3 returns LayerList[2].LayerObject.
    /// </summary>
    public BaseLayer getLayerByCategory(LayerCategory _type)
    {
		// A null list returns null, but an empty non-null list throws on the index below.
		if(this.LayerList == null){
			return null;
		}
		if((int)_type < 1)
			return this.LayerList[0].LayerObject;
		if((int)_type > 8)
			return this.LayerList[this.LayerList.Length - 1].LayerObject;
		return this.LayerList[(int)_type - 1].LayerObject;
    }
	
    /// <summary>
    /// Scans LayerList for the first entry whose object is non-null, reports LayerType.Grid and has
    /// the requested category, and returns it cast to GridLayer. It returns null when LayerList is
    /// null or nothing matches. Callers in this class dereference the result for Floor and Interior
    /// directly, so those entries must exist.
    /// </summary>
    public GridLayer getGridLayerByCategory(LayerCategory _type)
    {
        GridLayer gridLayer = null;
		
		if(this.LayerList != null){
			for (int i = 0; i < this.LayerList.Length; i++)
			{
				if (this.LayerList[i].LayerObject != null && this.LayerList[i].LayerObject.GetLayerType().Equals(LayerType.Grid) && this.LayerList[i].Category.Equals(_type))
				{
					// The as cast yields null if the object reports Grid but is not a GridLayer,
					// and the loop still stops here.
					gridLayer = (this.LayerList[i].LayerObject as GridLayer);
					break;
				}
			}
		}
		return gridLayer;
    }
	
    /// <summary>
    /// Returns the last LayerList entry with category Interior, because the loop does not stop at
    /// the first match. The result is null when that entry's object is not an InteriorLayer.
    /// LayerList must be non-null here, as it is not checked.
    /// </summary>
    public InteriorLayer getInteriorLayer()
    {
		InteriorLayer ret = null;
		for (int i = 0; i < this.LayerList.Length; i++) {
			if(this.LayerList[i].Category.Equals(LayerCategory.Interior)){
				ret = this.LayerList[i].LayerObject as InteriorLayer;
			}
		}
		return ret;
    }
	
    /// <summary>
    /// Uses the same last-match scan as getInteriorLayer, for the Floor category and the FloorLayer
    /// type.
    /// </summary>
    public FloorLayer getFloorLayer()
    {
		FloorLayer ret = null;
		for (int i = 0; i < this.LayerList.Length; i++) {
			if(this.LayerList[i].Category.Equals(LayerCategory.Floor)){
				ret = this.LayerList[i].LayerObject as FloorLayer;
			}
		}
		return ret;
    }
	
    /// <summary>
    /// Uses the same last-match scan, looking for the Matt category and returning it as an
    /// ObjectLayer.
    /// </summary>
    public ObjectLayer getObjectLayer()
    {
		ObjectLayer ret = null;
		for (int i = 0; i < this.LayerList.Length; i++) {
			if(this.LayerList[i].Category.Equals(LayerCategory.Matt)){
				ret = this.LayerList[i].LayerObject as ObjectLayer;
			}
		}
		
		return ret;
    }
	
    /// <summary>
    /// Finds the object layer for a placed object by looking up its table info through its ID and
    /// passing the category to getObjectLayerByObjectCategory. A null object returns null. The
    /// table result is dereferenced directly, so the object's ID must exist in the table.
    /// </summary>
    private ObjectLayer getObjectLayerByObject(BaseObject _obj)
    {
		ObjectLayer ret = null;
		if(_obj != null){
			ObjectInfo cObjInfo = Single.Table.GetObjectInfo(_obj.GetID());
			ret = this.getObjectLayerByObjectCategory(cObjInfo.Category);
		}
		return ret;
    }
	
	/// <summary>
	/// Toggles effects on every SpineObject in the layer that holds the given category. Null and
	/// non-Spine entries are skipped, and a missing layer or list leaves everything unchanged.
	/// </summary>
	public void ShowEffects(ObjectCategory category, bool bActive = true)
	{
		ObjectLayer objectLayer = getObjectLayerByObjectCategory(category);
		if(objectLayer != null){
			List<BaseObject> list = objectLayer.GetObjectListByCategory(category);
			if(list != null){
				for (int i = 0; i < list.Count; i++)
				{
					if(list[i] != null && list[i] is SpineObject){
						((SpineObject)list[i]).ShowEffects(bActive);
					}
				}
			}
		}		
	}

    /// <summary>
    /// Routes object categories to their layer: furniture-like categories go to the interior layer,
    /// Mail and Sign to the Island grid layer, and Matt to the Matt grid layer. Empty returns null
    /// silently; any other category returns null and logs when m_ShowLog is set.
    /// </summary>
    public ObjectLayer getObjectLayerByObjectCategory(ObjectCategory _category)
    {
		ObjectLayer ret = null;
		if(!_category.Equals(ObjectCategory.Empty))
		{
			switch (_category)
			{
				case ObjectCategory.Chair:
				case ObjectCategory.Door:
				case ObjectCategory.Interior:
				case ObjectCategory.Partition:
				case ObjectCategory.Saving:
				case ObjectCategory.Signboard:
				case ObjectCategory.Stove:
				case ObjectCategory.Table:
				case ObjectCategory.Distribution:
				case ObjectCategory.Trophy:
					ret = this.getInteriorLayer();
					break;
				case ObjectCategory.Mail:
				case ObjectCategory.Sign:
					// The as cast returns null when the Island grid layer is not an ObjectLayer,
					// and that null reaches callers, which log an error.
					ret = this.getGridLayerByCategory(LayerCategory.Island) as ObjectLayer;
					break;
				case ObjectCategory.Matt: 
					ret = this.getGridLayerByCategory(LayerCategory.Matt) as ObjectLayer;
					break;
				default:
					if(SelectServerSetting.m_ShowLog){
						Debug.LogError(_category + " is Not contain at ObjectLayer");
					}
					break;
			}       
		}
		return ret;
    }
	
    /// <summary>
    /// Builds the valid/blocked map for the selected object's footprint anchored at the given floor
    /// cell. It then shows the map through Guider and ProcessSelectTileGrid and moves Guider onto
    /// that cell. The footprint covers cells from the anchor back to (X-w+1, Y-h+1), so the anchor
    /// is its highest-indexed corner. Does nothing when no object is selected.
    /// </summary>
    private void updateGridGuider(Grid _currentFloorGrid)
    {
        if (this.m_selectedObject != null)
        {
            ObjectInfo objectInfo = Single.Table.GetObjectInfo(this.m_selectedObject.GetID());
            Dictionary<Grid, bool> dictionary = new Dictionary<Grid, bool>();
            int num = objectInfo.GridSize.X;
            int num2 = objectInfo.GridSize.Y;
            // Objects facing Front_Right or Rear_Left are rotated, so their width and height swap;
            // for a 1x1 object the swap would change nothing.
            if ((num > 1L || num2 > 1L) && (this.m_selectedObject.GetDirection().Equals(ObjectDirection.Front_Right) || this.m_selectedObject.GetDirection().Equals(ObjectDirection.Rear_Left)))
            {
                int num3 = num;
                num = num2;
                num2 = num3;
            }
            for (int i = 0; i < num; i++)
            {
                for (int j = 0; j < num2; j++)
                {
                    bool flag = false;
                    // Cells extend toward lower X and Y from the anchor; for a 2x3 footprint at
                    // (5,7) they run from (5,7) down to (4,5).
                    Grid grid = new Grid(_currentFloorGrid.X - i, _currentFloorGrid.Y - j);
                    ObjectLayer objectLayerByObjectCategory = this.getObjectLayerByObjectCategory(objectInfo.Category);
                    if (objectLayerByObjectCategory == null)
                    {
                        if (SelectServerSetting.m_ShowLog)
                        {
                            Debug.LogError("updateGridGuider Error");
                        }
                    }
                    else
                    {
                        BaseObject disposeObjectByGrid = objectLayerByObjectCategory.GetDisposeObjectByGrid(grid);
                        // A cell is a candidate only when no object is there or the object found
                        // is the selected one itself.
                        if (disposeObjectByGrid == null || this.m_selectedObject.Equals(disposeObjectByGrid))
                        {
                            // When the selected object already covers this cell, the user's stored
                            // placements on it are checked for anything else sharing the cell.
                            if (this.m_selectedObject.Equals(disposeObjectByGrid))
                            {
                                flag = true;
                                if (0 < Single.User.GetDisposeObjectByGrid(grid).Count)
                                {
                                    List<UserObjectDisposeInfo> disposeObjectByGrid2 = Single.User.GetDisposeObjectByGrid(grid);
                                    for (int k = 0; k < disposeObjectByGrid2.Count; k++)
                                    {
                                        if (disposeObjectByGrid != null)
                                        {
                                            ObjectInfo objectInfo2 = Single.Table.GetObjectInfo(disposeObjectByGrid2[k].ObjectID);
                                            // Placements of the other layer kind are ignored: a
                                            // Matt record does not block a non-Matt object, and a
                                            // non-Matt record does not block a Matt.
                                            if (objectInfo2 != null && objectInfo2.Category.Equals(ObjectCategory.Matt) && !objectInfo.Category.Equals(ObjectCategory.Matt))
                                            {
                                                continue;
                                            }
                                            if (objectInfo2 != null && !objectInfo2.Category.Equals(ObjectCategory.Matt) && objectInfo.Category.Equals(ObjectCategory.Matt))
                                            {
                                                continue;
                                            }
                                            // A different, nonzero object ID of the same layer
                                            // kind blocks the cell unless both objects are Saving;
                                            // the first blocking record ends the scan.
                                            if (!disposeObjectByGrid.GetID().Equals(disposeObjectByGrid2[k].ObjectID) && disposeObjectByGrid2[k].ObjectID != 0L)
                                            {
                                                ObjectInfo objectInfo3 = Single.Table.GetObjectInfo(disposeObjectByGrid.GetID());
                                                ObjectInfo objectInfo4 = Single.Table.GetObjectInfo(disposeObjectByGrid2[k].ObjectID);
                                                if (objectInfo3.Category == ObjectCategory.Saving && objectInfo4.Category == ObjectCategory.Saving)
                                                {
                                                    flag = true;
                                                }
                                                else
                                                {
                                                    flag = false;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Negative cells lie outside the floor and are always marked
                                // invalid.
                                if (flag && (grid.X < 0 || grid.Y < 0))
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                // An empty cell is valid as long as it is on the floor.
                                flag = true;
                                if (grid.X < 0 || grid.Y < 0)
                                {
                                    flag = false;
                                }
                            }
                        }
                        // On BFloor1 in the user's own restaurant, cell (0,0) is always blocked,
                        // whatever occupies it.
                        if (Single.User.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1 && !Single.User.IsVisitFriend() && grid.X == 0 && grid.Y == 0)
                        {
                            flag = false;
                        }
                        // The key is (w-1-i, h-1-j), the cell's offset from the footprint's lowest
                        // corner. In the 2x3 example, cell (5,7) gets key (1,2) and cell (4,5)
                        // gets (0,0). Each (i,j) pair yields a distinct key, so Add never meets a
                        // duplicate.
                        Grid key = new Grid(grid.X - (_currentFloorGrid.X - (num - 1)), grid.Y - (_currentFloorGrid.Y - (num2 - 1)));
                        dictionary.Add(key, flag);
                    }
                }
            }
            // Guider is switched on only in layout mode; outside it, an inactive guider still
            // receives the map but stays hidden.
            if (this.Guider.gameObject.activeSelf == false && Single.UIRestaurant.IsLayoutMode)
            {
                this.Guider.gameObject.SetActive(true);
            }
            this.Guider.UpdateValidGrid(dictionary);
            this.ProcessSelectTileGrid(dictionary);
            // The guider sits at the anchor cell's floor position, with z set to the Matt layer's
            // z plus 1 for Matt objects or the interior layer's z plus 1 otherwise.
            Vector3 objLocalPosByGrid = this.getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(_currentFloorGrid);
            if(objectInfo.Category == ObjectCategory.Matt){
				Vector3 layerLocalPos = this.getLayerByCategory(LayerCategory.Matt).transform.localPosition;
				objLocalPosByGrid.z = layerLocalPos.z + 1;
			} else {
				objLocalPosByGrid.z = this.getInteriorLayer().transform.localPosition.z + 1;
			}
            this.Guider.transform.localPosition = objLocalPosByGrid;
        }
    }
	
    /// <summary>
    /// Handles a drag. In ChefMode it tracks stroking of the chef; in the panning modes it moves
    /// the layer stack relative to where the touch went down. In ObjectMove or DisposeObject
    /// without panning it drags the selected object across the floor. It returns early when input
    /// is locked, multi-touch is disabled or PECORI_MODE_DO_NOT_TOUCH_MOVE is set.
    /// </summary>
    private void processTouchMove()
    {
        if (CKSingleton<InputManager>.Instance.m_Locked || !Input.multiTouchEnabled)
        {
            return;   
        }
        Vector2 touchPostHere = Single.Input.GetTouchPosByEventType("touch move");
            if (Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE)
            {
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.Log("Do Not Move ");
                }
                return;
            }
		
        switch (this.m_touchMode)
        {
            // 셰프 모드 시 Move
            case LayerModeType.ChefMode:
                // The previous position is updated only when the finger has moved at least 0.05,
                // so many small steps still add up against the last accepted position instead of
                // each being ignored.
                float distance = Mathf.Abs(Vector2.Distance(this.m_prevInputPosByChefMode, touchPostHere));
                if(distance < 0.05f)
                {
                    Single.UIRestaurant.Menu_Chef.IsDistanceShort = true;
                    Single.UIRestaurant.Menu_Chef.IsStrokeChef = false;
                    return;
                }
                else
                {
                    this.m_prevInputPosByChefMode = touchPostHere;
                    // Stroking starts only while the touch is still down; processTouchUp sets
                    // IsTouchUp.
                    if(Single.UIRestaurant.Menu_Chef.IsTouchUp == false) {
                        if(Single.UIRestaurant.Menu_Chef.IsStrokeChef == false){
                            Single.UIRestaurant.Menu_Chef.IsStrokeChef = true;
                        }
                    }
                    if (Single.UIRestaurant.Menu_Chef.IsStartChefMode)
                    {
                        // Once chef mode has started, the hit test overrides the flag set above,
                        // and IsDistanceShort follows the same result.
                        Single.UIRestaurant.Menu_Chef.IsStrokeChef = this.CheckHitChef("touch move");
                        if(Single.UIRestaurant.Menu_Chef.IsStrokeChef){
                            Single.UIRestaurant.Menu_Chef.IsDistanceShort = true;
                        } else {
                            Single.UIRestaurant.Menu_Chef.IsDistanceShort = false;
                        }
                        Single.UIRestaurant.Menu_Chef.SetEffect(true, false);			
                    }
                }
                break;
            // 식당 이동 시
            case LayerModeType.LayerWork:
            case LayerModeType.ObjectSelect:
            case LayerModeType.ObjectMove:
            case LayerModeType.DisposeObject:
			case LayerModeType.TakeAPicture:
                // ObjectMove and DisposeObject pan the layer only when
                // m_moveLayerWorkByObjectSelect is set; otherwise the drag moves the selected
                // object.
                if(this.m_moveLayerWorkByObjectSelect || 
					this.m_touchMode.Equals(LayerModeType.LayerWork) || 
					this.m_touchMode.Equals(LayerModeType.ObjectSelect) || 
					this.m_touchMode.Equals(LayerModeType.TakeAPicture))
                {
                    float zoomRatio = CKSingleton<CameraManager>.Instance.GetZoomRatio();
                    float invertRatio = CKSingleton<CameraManager>.Instance.GetInvertResolutionRatio();
                    Vector3 layerPos = this.m_transform.localPosition;
                    Vector2 touchDownPos = Single.Input.GetTouchPosByEventType("touch down");
                    // The new position comes from the finger's total displacement since touch
                    // down, not from the last move, scaled by zoom and the inverse resolution
                    // ratio.
                    layerPos.x = this.m_touchDownLayerPos.x + ((touchPostHere.x - touchDownPos.x) * zoomRatio * invertRatio);
                    layerPos.y = this.m_touchDownLayerPos.y + ((touchPostHere.y - touchDownPos.y) * zoomRatio * invertRatio);
                    // When clamping changes the position, the stored touch-down anchor is shifted
                    // by the same correction, so reversing the drag moves the layer at once.
                    // Example: max x 500, anchor x 400 and scaled displacement 150 give 550, which
                    // is clamped to 500, and the anchor becomes 350; moving back by 10 then gives
                    // 490.
                    Vector3 layerPosRevision = this.revisionLayerLocalPosByBound(layerPos);
                    if(layerPos != layerPosRevision)
                    {
                        // 레이어 Local Pos에 대한 revision
                        this.m_touchDownLayerPos = (Vector2)((Vector3)this.m_touchDownLayerPos + (layerPosRevision - layerPos));
                        layerPos = layerPosRevision;
                    }
                    // Layer-dependent work runs only when the position changed. First the
                    // overshoot past 70 percent of the bound is handed to RevertVector;
                    // processTouchUp starts processRevertLayerPos when m_revertVector is non-zero.
                    if (!this.m_transform.localPosition.Equals(layerPos))
                    {
                        // 레이어 이탈 방지 처리
                        this.RevertVector(this.revisionLayerRevertPosByBound(layerPos));
                        // 배경 평행 이동 처리
                        Vector3 localPosition3 = ((Component)this.getLayerByCategory(LayerCategory.Sky)).transform.localPosition;
                        // The sky layer moves opposite to the main layer at reduced rates, 0.275
                        // in x and 0.2 in y; a layer x of 100 puts the sky at x -27.5.
                        localPosition3.x = layerPos.x * -0.275f;
                        localPosition3.y = layerPos.y * -0.2f;
                        ((Component)this.getLayerByCategory(LayerCategory.Sky)).transform.localPosition = localPosition3;
						
                        this.SetLayerPosition(layerPos);
                    }
                    if (null != this.m_selectedObject)
                    {
                        // Panning moves the selected object on screen, so its menu and guider are
                        // refreshed at its unchanged grid cell.
                        Vector3 v = (Vector3) this.revisionPositionByZoom((Vector2) this.m_selectedObject.GetLocalPos());
                        Single.UIRestaurant.UpdateObjectMenuPos(v);
                        this.updateGridGuider(this.m_selectedObject.GetCurrentGrid());
                    }
                }
                else if (this.m_selectedObject != null)
                {
                    // Drags the selected object; doors are never moved by this branch.
                    ObjectInfo objectInfo = Single.Table.GetObjectInfo(this.m_selectedObject.GetID());
                    if (!objectInfo.Category.Equals(ObjectCategory.Door))
                    {
                        bool flag = true;
                        int x = objectInfo.GridSize.X;
                        int y = objectInfo.GridSize.Y;
                        // Rotated footprints swap width and height, as in updateGridGuider.
                        if ((x > 1L || y > 1L) && (this.m_selectedObject.GetDirection().Equals(ObjectDirection.Front_Right) || this.m_selectedObject.GetDirection().Equals(ObjectDirection.Rear_Left)))
                        {
                            int num5 = x;
                            x = y;
                            y = num5;
                        }
                        // flag stays true while the whole footprint fits inside the floor, letting
                        // the object follow the finger freely; any pinning below turns it false so
                        // the object snaps to a tile.
                        Vector2 touchPosByCenter = this.revisionPositionByCamera(touchPostHere);
                        Grid grid = this.ConvertTouchPosToGrid(touchPosByCenter);
                        Grid grid2 = grid;
                        // The footprint reaches back x-1 cells from the anchor, so an anchor at or
                        // below x-1 would touch column 0 or go negative and is pinned at x-1.
                        // Example: for a 2-wide object, a touch on column 0 or 1 gives X = 1 and
                        // snaps.
                        if (grid2.X - (x - 1) <= 0)
                        {
                            grid2.X = x - 1;
                            flag = false;
                        }
                        else if (this.m_gridSize.X - 1 <= grid2.X)
                        {
                            // An anchor at or past the last column is pinned to the last column.
                            grid2.X = this.m_gridSize.X - 1;
                            flag = false;
                        }
                        // The same pinning applies to rows, using the footprint height.
                        if (grid2.Y - (y - 1) <= 0)
                        {
                            grid2.Y = y - 1;
                            flag = false;
                        }
                        else if (this.m_gridSize.Y - 1 <= grid2.Y)
                        {
                            grid2.Y = this.m_gridSize.Y - 1;
                            flag = false;
                        }
                        Vector3 objLocalPosByGrid = this.getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(grid2);
						Vector3 destination = new Vector3();
						// Unsnapped drags use the raw layer-space touch position; snapped ones use
						// the floor position of the pinned cell.
						destination.x = flag ? touchPosByCenter.x : objLocalPosByGrid.x;
						destination.y = flag ? touchPosByCenter.y : objLocalPosByGrid.y;
						// z is fixed at -10 while dragging.
						destination.z = -10;
                        this.m_selectedObject.SetLocalPos(destination);
                        Vector3 v3 = (Vector3) this.revisionPositionByZoom((Vector2) destination);
                        Single.UIRestaurant.UpdateObjectMenuPos(v3);
                        // The guider is evaluated at the pinned cell, even while the object itself
                        // follows the finger.
                        this.updateGridGuider(grid2);
                    }
                }
                break;
        }
    }
	
    /// <summary>
    /// Finishes a touch. It ends chef stroking, drops a dragged object on a grid cell after
    /// checking every footprint cell for conflicts, starts the layer revert when the layer was
    /// pulled past its soft bound, or treats a tap on empty space as deselection. A rejected drop
    /// returns the object to m_prevGridOfSelectedObj2 and m_prevDirectionOfSelectedObject2. Returns
    /// early when input is locked or multi-touch is disabled.
    /// </summary>
    private void processTouchUp()
    {
        if (CKSingleton<InputManager>.Instance.m_Locked || !Input.multiTouchEnabled)
        {
            return;
        }
        // The touch-up position is converted to layer space once and reused by the drop and tap
        // paths.
        Vector2 touchPosHere = Single.Input.GetTouchPosByEventType("touch up");
        Vector2 touchPosByCenter = this.revisionPositionByCamera(touchPosHere);
            switch (m_touchMode)
            {
                case LayerModeType.ChefMode:
                    if (Single.UIRestaurant.Menu_Chef.IsStartChefMode)
                    {
                        // Ending the touch stops stroking and records IsTouchUp, which
                        // processTouchMove reads before starting a new stroke.
                        Single.UIRestaurant.Menu_Chef.IsStrokeChef = false;
                        Single.UIRestaurant.Menu_Chef.IsTouchUp = true;   
                        Single.User.m_eChefEffect = Cook2.ChefEffect.HERE;
                    }
                    break;
                case LayerModeType.ObjectMove:
                case LayerModeType.DisposeObject:
                case LayerModeType.NoneByDispose:
                    // Only an object drag is placed here; if this touch was panning the layer, the
                    // else branch handles the revert instead.
                    if (this.m_moveLayerWorkByObjectSelect.Equals(false))
                    {
                        // The drop cell is clamped into the floor, so unlike the drag path no
                        // negative cell reaches the checks below.
                        Grid grid = this.ConvertTouchPosToGrid(touchPosByCenter);
                        if (grid.X < 0)
                        {
                            grid.X = 0;
                        }
                        else if (grid.X > (this.m_gridSize.X - 1))
                        {
                            grid.X = (this.m_gridSize.X - 1);
                        }
                        if (grid.Y < 0)
                        {
                            grid.Y = 0;
                        }
                        else if (grid.Y > (this.m_gridSize.Y - 1))
                        {
                            grid.Y = (this.m_gridSize.Y - 1);
                        }
                        if (this.m_selectedObject != null)
                        {
                            ObjectLayer objectLayerByObject = this.getObjectLayerByObject(this.m_selectedObject);
                            if (objectLayerByObject == null)
                            {
                                if (SelectServerSetting.m_ShowLog)
                                {
                                    Debug.LogError("processTouchUp Error");
                                }
                                break;
                            }
                            ObjectInfo objectInfo = Single.Table.GetObjectInfo(this.m_selectedObject.GetID());
                            if (!objectInfo.Category.Equals(ObjectCategory.Door))
                            {
                                bool flag = true;
                                int x = objectInfo.GridSize.X;
                                int y = objectInfo.GridSize.Y;
                                // Unlike the drag path, this swap does not test for a multi-cell
                                // size; for a 1x1 object it changes nothing.
                                if ((this.m_selectedObject.GetDirection().Equals(ObjectDirection.Front_Right) || this.m_selectedObject.GetDirection().Equals(ObjectDirection.Rear_Left)))
                                {
                                    int num3 = x;
                                    x = y;
                                    y = num3;
                                }
                                // Footprints of 2x2 and 2x1 after rotation cannot anchor on column
                                // 0, and 2x2 also not on row 0, so the anchor is moved to 1. A 1x2
                                // footprint is moved off row 0. Other sizes are left to the bounds
                                // test further down.
                                if (((x == 2) && (y == 2)) || ((x == 2) && (y == 1)))
                                {
                                    if (grid.X == 0)
                                    {
                                        grid.X = 1;
                                    }
                                    if (((x == 2) && (y == 2)) && (grid.Y == 0))
                                    {
                                        grid.Y = 1;
                                    }
                                }
                                else if (((x == 1) && (y == 2)) && ((grid.Y == 0)))
                                {
                                    grid.Y = 1;
                                }
                                // Checks every footprint cell. A break leaves only the inner loop,
                                // but flag is never set back to true, so one conflict is final.
                                for (int i = 0; i < x; i++)
                                {
                                    for (int j = 0; j < y; j++)
                                    {
                                       Grid gridOfCheckingPossible = new Grid(grid.X - i, grid.Y - j);
                                        // In the user's own restaurant, cell (0,0) rejects
                                        // everything except Matt objects.
                                        if (!Single.User.IsVisitFriend() && gridOfCheckingPossible.X == 0 && gridOfCheckingPossible.Y == 0 && objectInfo.Category != ObjectCategory.Matt)
                                        {
                                            flag = false;
                                            break;
                                        }
                                        BaseObject disposeObjectByGrid = objectLayerByObject.GetDisposeObjectByGrid(gridOfCheckingPossible);
                                        if (disposeObjectByGrid != null)
                                        {
                                            ObjectInfo info2 = Single.Table.GetObjectInfo(disposeObjectByGrid.GetID());
                                            // Another object on the cell conflicts only when both
                                            // are Matt or both are non-Matt; a Matt and a non-Matt
                                            // may share a cell.
                                            if (!this.m_selectedObject.Equals(disposeObjectByGrid))
                                            {
                                                ObjectInfo info3 = Single.Table.GetObjectInfo(this.m_selectedObject.GetID());
                                                if ((info2.Category == ObjectCategory.Matt) && (info3.Category == ObjectCategory.Matt) || 
                                                    (info2.Category != ObjectCategory.Matt) && (info3.Category != ObjectCategory.Matt))
                                                {
                                                    flag = false;
                                                    break;
                                                }
                                            }
                                            else if (0 < Single.User.GetDisposeObjectByGrid(gridOfCheckingPossible).Count)
                                            {
                                                // When the object found is the selected one itself,
                                                // the user's stored placements on the cell are
                                                // checked for any other object ID of the same layer
                                                // kind.
                                                List<UserObjectDisposeInfo> disposeObjectByGrid2 = Single.User.GetDisposeObjectByGrid(gridOfCheckingPossible);
                                                for (int k = 0; k < disposeObjectByGrid2.Count; k++)
                                                {
                                                    if (!disposeObjectByGrid.GetID().Equals(disposeObjectByGrid2[k].ObjectID))
                                                    {
                                                        ObjectInfo info4 = Single.Table.GetObjectInfo(disposeObjectByGrid2[k].ObjectID);
                                                        if ((info2.Category == ObjectCategory.Matt) && (info4.Category == ObjectCategory.Matt) || 
                                                            (info2.Category != ObjectCategory.Matt) && (info4.Category != ObjectCategory.Matt))
                                                        {
                                                            flag = false;
                                                            break;
                                                        }
                                                    }                                            
                                                }
                                                // Stops the row scan once a conflict is found.
                                                if (flag == false)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // The anchor adjustments are repeated, then a conflict or a
                                // footprint outside the floor sends the object back to the last
                                // accepted cell. Example: a 2x2 anchor at (3,4) on a 10x10 floor
                                // covers (2,3) to (3,4) and passes the bounds test.
                                if (((x == 2) && (y == 2)) || ((x == 2) && (y == 1)))
                                {
                                    if (grid.X == 0)
                                    {
                                        grid.X = 1;
                                    }
                                    if (((x == 2) && (y == 2)) && (grid.Y == 0))
                                    {
                                        grid.Y = 1;
                                    }
                                    if ((flag.Equals(false) || (grid.X - (x - 1)) < 0) || ((this.m_gridSize.X <= grid.X) || ((grid.Y - (y - 1)) < 0) || (this.m_gridSize.Y <= grid.Y)))
                                    {
                                        grid = this.m_prevGridOfSelectedObj2;
                                    }
                                }
                                else if (((x == 1) && (y == 2)) && ((grid.Y == 0)))
                                {
                                    grid.Y = 1;
                                    if ((flag.Equals(false) || (grid.X - (x - 1)) < 0) || ((grid.X >= this.m_gridSize.X) || ((grid.Y - (y - 1)) < 0) || (this.m_gridSize.Y <= grid.Y)))
                                    {
                                        grid = this.m_prevGridOfSelectedObj2;
                                    }
                                }
								else if ((flag.Equals(false) || (grid.X - (x - 1)) < 0) || ((this.m_gridSize.X <= grid.X) || ((grid.Y - (y - 1)) < 0) || (this.m_gridSize.Y <= grid.Y)))
								{
									// Every other footprint size gets the same conflict and bounds
									// test without any anchor adjustment.
									grid = this.m_prevGridOfSelectedObj2;
                                }
                                Vector3 objLocalPosByGrid = this.getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(grid);
                                // A rejected drop also restores the direction accepted with the
                                // previous placement.
                                if (flag.Equals(false))
                                {
                                    this.m_selectedObject.SetDirection(this.m_prevDirectionOfSelectedObject2);
                                }
                                this.m_selectedObject.SetCurrentGrid(grid);
                                this.m_selectedObject.SetLocalPos(objLocalPosByGrid);
                                // The resulting cell, accepted or restored, becomes the fallback
                                // for the next drop.
                                this.m_prevGridOfSelectedObj2 = grid;				
                                // A dropped chair turns to face the first in-bounds neighbouring
                                // table that it may use. The chair's unique ID is looked up by its
                                // object ID at m_prevGridOfSelectedObj.
                                if (objectInfo.Category.Equals(ObjectCategory.Chair))
                                {
                                    ulong uniqueIDByObjectIDAndGridAtDisposeObject = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(objectInfo.ID, this.m_prevGridOfSelectedObj);
                                    ObjectDirection direction = this.m_selectedObject.GetDirection();
                                    bool bDirectionApply = false; 
                                    // Neighbours are tried in m_quatroDirection order; indices 0
                                    // to 3 map to Front_Left, Front_Right, Rear_Right and
                                    // Rear_Left, and the first usable table ends the search.
                                    for (int k = 0; k < this.m_quatroDirection.Length; k++)
                                    {
                                        Grid gridOfCheckingPossible = this.m_selectedObject.GetCurrentGrid() + this.m_quatroDirection[k];
                                        if ((0 <= gridOfCheckingPossible.X && gridOfCheckingPossible.X < this.m_gridSize.X) && 
                                            (0 <= gridOfCheckingPossible.Y && gridOfCheckingPossible.Y < this.m_gridSize.Y))
                                        {
                                            List<UserObjectDisposeInfo> disposeObjectByGrid = Single.User.GetDisposeObjectByGrid(gridOfCheckingPossible);
                                            for (int l = 0; l < disposeObjectByGrid.Count; l++)
                                            {
                                                ObjectInfo info5 = Single.Table.GetObjectInfo(disposeObjectByGrid[l].ObjectID);
                                                ulong num7 = Single.User.GetValidChairUniqueIDByTableUniqueID(disposeObjectByGrid[l].ObjectUniqueID);
                                                if (info5.Category.Equals(ObjectCategory.Table))
                                                {
                                                    // A valid chair ID of 0, or one equal to this
                                                    // chair's ID, lets the chair face the table; a table
                                                    // held by another chair is skipped.
                                                    if (num7.Equals(0L) || num7.Equals(uniqueIDByObjectIDAndGridAtDisposeObject))
                                                    {
                                                        bDirectionApply = true;
                                                        switch(k)
                                                        {
                                                            case 0:
                                                                direction = ObjectDirection.Front_Left;
                                                                break;
                                                            case 1:
                                                                direction = ObjectDirection.Front_Right;
                                                                break;
                                                            case 2:
                                                                direction = ObjectDirection.Rear_Right;
                                                                break;
                                                            case 3:
                                                                direction = ObjectDirection.Rear_Left;
                                                                break;
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                            if (bDirectionApply)
                                            {
                                                this.m_selectedObject.SetDirection(direction);
                                                if (!this.m_prevDirectionOfSelectedObject.Equals(direction))
                                                {
                                                    this.m_prevDirectionOfSelectedObject = direction;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Guider and object menu are refreshed at the final cell, after
                                // any chair rotation.
                                this.updateGridGuider(grid);
                                Vector3 v = (Vector3) this.revisionPositionByZoom((Vector2) this.m_selectedObject.GetLocalPos());
                                Single.UIRestaurant.UpdateObjectMenuPos(v);
                            }
                            else if (SelectServerSetting.m_ShowLog)
                            {
                                Debug.Log("press up : has selected obj " + (this.m_selectedObject != null));
                            }
                        }
                    }
                    else if (!this.m_revertVector.Equals(Vector2.zero))
                    {
                        // After a pan in these modes, a pending overshoot starts the revert. The
                        // coroutine is started by name, so processRevertLayerPos must remain an
                        // iterator method of this class.
                        base.StartCoroutine("processRevertLayerPos");
                    }
                    break;
                case LayerModeType.LayerWork:
                case LayerModeType.SelectRecipe:
                case LayerModeType.ObjectSelect:
				case LayerModeType.TakeAPicture:
                    // A touch that ended a pan past the soft bound is not treated as a tap; the
                    // revert starts only when IsMultiTouched is false.
                    if (!this.m_revertVector.Equals(Vector2.zero))
                    {
                        if(this.IsMultiTouched() == false)
                        {
                            base.StartCoroutine("processRevertLayerPos");
                        }
                        break;
                    }
					
					// TakeAPicture never selects or deselects objects.
					if(this.m_touchMode.Equals(LayerModeType.TakeAPicture)){
						break;
					}
					
                    // Tap handling: hitting nothing, or an object other than the selected one,
                    // closes open menus and clears the selection. Requires an Interior grid layer.
                    BaseObject intersectObject = this.getGridLayerByCategory(LayerCategory.Interior).GetIntersectObject(touchPosByCenter);
                    if ((intersectObject == null) || ((this.m_selectedObject != null) && !this.m_selectedObject.Equals(intersectObject)))
                    {
                        // The cook menu stays open while its serve event is running.
                        if (Single.UIRestaurant.IsOpenedCookMenu() && !Single.UIRestaurant.Menu_CookDispose.bEventServe)
                        {
                            Single.UIRestaurant.CloseCookMenu();
                        }
                        if (Single.UIRestaurant.IsOpenedDistributionMenu())
                        {
                            // Both listeners are removed before the distribution menu is closed.
                            Single.UIRestaurant.RemoveEventListener("food throw", new EventListener(onEventDistributionMenu));
                            Single.UIRestaurant.RemoveEventListener("food eat", new EventListener(onEventDistributionMenu));
                            Single.UIRestaurant.CloseDistributionMenu();
                        }
                        // An unconfirmed rotation of the deselected object is reverted to its last
                        // accepted direction.
                        if ((this.m_selectedObject != null) && !this.m_selectedObject.GetDirection().Equals(this.m_prevDirectionOfSelectedObject2))
                        {
                            this.m_selectedObject.SetDirection(this.m_prevDirectionOfSelectedObject2);
                        }
                        this.m_selectedObject = null;
                        // ObjectSelect stays in its own mode after deselection; the other modes
                        // return to LayerWork.
                        if (!this.m_touchMode.Equals(LayerModeType.ObjectSelect))
                        {
                            this.SetLayerMode(LayerModeType.LayerWork);
                        }
                    }
                    break;
				// None and ChefFocus ignore touch up without logging; any other unlisted mode logs
				// when m_ShowLog is set.
				case LayerModeType.None:
				case LayerModeType.ChefFocus:
					break;
                default:
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log(this.m_touchMode + " is not processing by TouchUp");
                    }
                    break;
            }
    }
	
    /// <summary>
    /// Clamps a layer position into GetLayerMaxBound, read as (minX, minY, maxX, maxY); z passes
    /// through unchanged.
    /// </summary>
    private Vector3 revisionLayerLocalPosByBound(Vector3 _layerLocalPos)
    {
        Vector4 layerMaxBound = this.GetLayerMaxBound();
        _layerLocalPos.x = Mathf.Clamp(_layerLocalPos.x, layerMaxBound.x, layerMaxBound.z);
        _layerLocalPos.y = Mathf.Clamp(_layerLocalPos.y, layerMaxBound.y, layerMaxBound.w);
        return _layerLocalPos;
    }
	
    /// <summary>
    /// Returns how far a layer position lies beyond a soft bound, the hard bound scaled by 0.7, on
    /// each axis, and zero on axes within it; z is always 0. Example: a minimum x of -1000 becomes
    /// -700, so a layer at x -800 yields -100.
    /// </summary>
    private Vector3 revisionLayerRevertPosByBound(Vector3 _layerLocalPos)
    {
        // Scaling the Vector4 pulls each limit toward zero, which shrinks the region only while
        // the minimums are negative and the maximums positive.
        Vector4 vector = this.GetLayerMaxBound() * 0.7f;
        Vector3 zero = Vector3.zero;
        if (_layerLocalPos.x < vector.x)
        {
            zero.x = _layerLocalPos.x - vector.x;
        }
        if (_layerLocalPos.x > vector.z)
        {
            zero.x = _layerLocalPos.x - vector.z;
        }
        if (_layerLocalPos.y < vector.y)
        {
            zero.y = _layerLocalPos.y - vector.y;
        }
        if (_layerLocalPos.y > vector.w)
        {
            zero.y = _layerLocalPos.y - vector.w;
        }
        return zero;
    }
}
