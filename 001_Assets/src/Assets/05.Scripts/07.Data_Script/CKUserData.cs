/*
 * Answers layout-screen queries about decoration objects, stores server cash-option lists, records
 * the order in which collection recipes and chefs are acquired, and maintains placed-object
 * ("dispose") state. Placed objects live in m_dicDisposeInfo keyed by unique ID.
 * m_DisposeInfoForCount indexes those unique IDs by object ID, and m_dicValidTableUID pairs a
 * table's unique ID with one chair's unique ID. AddDisposeObjectInfo,
 * RemoveDisposeObjectByUniqueID and ClearDisposeObjectList update all three together. Moves and
 * replacements are done as a remove followed by an add, so chair-table pairings are rebuilt from
 * the new grid and direction. Collection updates arrive through event handlers attached by
 * RegistCollectionEventListener.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UniLinq;

using Cook2;
using GameProtocol;

public partial class CKUserData : CKBaseData {

    /// <summary>
    /// Picks the list builder for the selected tab; any tab value other than Layout, Buy or Sell
    /// falls back to the plain Layout list, the same as the Layout case.
    /// </summary>
    public List<LayoutItemInfo> GetLayoutItemInfoListByCategoryAndLayout(LayoutCategory eCategory, LayoutTabCategory eTabCategory, int iTheme)
    {
        switch (eTabCategory)
        {
            case LayoutTabCategory.Layout:      return this.GetLayoutItemInfoListByCategory(eCategory, iTheme);
            case LayoutTabCategory.Buy:         return this.GetLayoutItemInfoListToBuyByCategory(eCategory, iTheme);
            case LayoutTabCategory.Sell:        return this.GetLayoutItemInfoListToSellByCategory(eCategory, iTheme);
        }

        return this.GetLayoutItemInfoListByCategory(eCategory, iTheme);
    }

    /// <summary>
    /// Builds one entry per distinct object ID across inventory and placed objects, skipping IDs
    /// missing from the object table. Three placed copies of ID 500 plus one in inventory still
    /// yield a single item. Every entry is tagged Cooking_All with the same fixed arguments,
    /// whatever the object's real category.
    /// </summary>
    public List<LayoutItemInfo> GetLayoutItemInfoListAll()
    {
        Dictionary<uint,LayoutItemInfo>     dicObjectID     = new Dictionary<uint, LayoutItemInfo>();

        foreach (KeyValuePair<ulong,Cook2.UserObjectInvenInfo> pItem in this.m_dicObjectInfo)
        {
            if (dicObjectID.ContainsKey(pItem.Value.ObjectID))
                continue;

            if (Single.Table.IsContainObjectInfo(pItem.Value.ObjectID) == false)
                continue;

            dicObjectID.Add(pItem.Value.ObjectID,new LayoutItemInfo(pItem.Value.ObjectID,0,LayoutCategory.Cooking_All,0,true));
        }

        foreach (KeyValuePair<ulong,Cook2.UserObjectDisposeInfo> pDisposeItem in this.m_dicDisposeInfo)
        {
            if (dicObjectID.ContainsKey(pDisposeItem.Value.ObjectID))
                continue;

            if (Single.Table.IsContainObjectInfo(pDisposeItem.Value.ObjectID) == false)
                continue;

            dicObjectID.Add(pDisposeItem.Value.ObjectID,new LayoutItemInfo(pDisposeItem.Value.ObjectID,0,LayoutCategory.Cooking_All,0,true));
        }

        return new List<LayoutItemInfo>(dicObjectID.Values);
    }

    /// <summary>
    /// Keeps an object ID only if it passes three filters: the layout category check, a theme equal
    /// to iTheme, and the placement flag for the current floor. The first passing instance of an ID
    /// is the only one added, so later copies of that ID are skipped before any lookup.
    /// </summary>
    public List<LayoutItemInfo> GetLayoutItemInfoListByCategory(LayoutCategory eCategory, int iTheme)
    {
        Dictionary<uint,LayoutItemInfo>     dicObjectID     = new Dictionary<uint, LayoutItemInfo>();

        foreach (KeyValuePair<ulong,UserObjectInvenInfo> pItem in this.m_dicObjectInfo)
        {
            if (dicObjectID.ContainsKey(pItem.Value.ObjectID))
                continue;

            UserObjectInvenInfo pData = pItem.Value;
            if (CKHard.IsVaildObjectIDByLayoutCategory(pData.ObjectID,eCategory) == false)
                continue;

            ObjectInfo pInfo = Single.Table.GetObjectInfo(pItem.Value.ObjectID);
            if (pInfo.Theme != iTheme)
                continue;

            // Floor rule: on BFloor1 the object needs PlaceB1 == 1; on any other floor value it
            // needs PlaceF1 == 1. For example, an object with PlaceB1 = 0 and PlaceF1 = 1 is
            // listed only when the current floor is not BFloor1.
            if (this.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1)
            {
                if (pInfo.PlaceB1 != 1)
                    continue;
            }
            else
            {
                if (pInfo.PlaceF1 != 1)
                    continue;
            }

            dicObjectID.Add(pItem.Value.ObjectID,new LayoutItemInfo(pItem.Value.ObjectID,0,LayoutCategory.Cooking_All,0,true));
        }

        // Same filters are applied to placed objects, so an item already set down still appears in
        // the layout list even if none remain in inventory.
        foreach (KeyValuePair<ulong,UserObjectDisposeInfo> pDisposeItem in this.m_dicDisposeInfo)
        {
            if (dicObjectID.ContainsKey(pDisposeItem.Value.ObjectID))
                continue;

            UserObjectDisposeInfo pData = pDisposeItem.Value;
            if (CKHard.IsVaildObjectIDByLayoutCategory(pData.ObjectID,eCategory) == false)
                continue;

            ObjectInfo pInfo = Single.Table.GetObjectInfo(pDisposeItem.Value.ObjectID);
            if (pInfo.Theme != iTheme)
                continue;

            if (this.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1)
            {
                if (pInfo.PlaceB1 != 1)
                    continue;
            }
            else
            {
                if (pInfo.PlaceF1 != 1)
                    continue;
            }

            dicObjectID.Add(pDisposeItem.Value.ObjectID,new LayoutItemInfo(pDisposeItem.Value.ObjectID,0,LayoutCategory.Cooking_All,0,true));
        }

        // A third pass over m_dicOtherDisposeInfo applies the identical filters, so objects placed
        // only in that map are listed too.
        foreach (KeyValuePair<ulong,UserObjectDisposeInfo> pDisposeItem in this.m_dicOtherDisposeInfo)
        {
            if (dicObjectID.ContainsKey(pDisposeItem.Value.ObjectID))
                continue;

            UserObjectDisposeInfo pData = pDisposeItem.Value;
            if (CKHard.IsVaildObjectIDByLayoutCategory(pData.ObjectID,eCategory) == false)
                continue;

            ObjectInfo pInfo = Single.Table.GetObjectInfo(pDisposeItem.Value.ObjectID);
            if (pInfo.Theme != iTheme)
                continue;

            if (this.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1)
            {
                if (pInfo.PlaceB1 != 1)
                    continue;
            }
            else
            {
                if (pInfo.PlaceF1 != 1)
                    continue;
            }

            dicObjectID.Add(pDisposeItem.Value.ObjectID,new LayoutItemInfo(pDisposeItem.Value.ObjectID,0,LayoutCategory.Cooking_All,0,true));
        }

        return new List<LayoutItemInfo>(dicObjectID.Values);
    }



    #region Cash Option Data

    /// <summary>
    /// Replaces the stored option list with the server's list. Clear runs on the previous list
    /// object before the reference is swapped, so any other holder of that old list also sees it
    /// emptied. When _list is null, the field keeps the old list, now empty.
    /// </summary>
    public void SetCobjectOption(List<NCobjectOption> _list)
    {
        double _d = 0;

        m_pCobjectOption.Clear();

        if (_list != null)
            m_pCobjectOption = _list;

        // The sum is used only for the debug log line. For example, values 1.5 and 2 log 3.5.
        for (int i = 0; i < m_pCobjectOption.Count; i++)
        {
            _d = _d + m_pCobjectOption[i].Value;
        }

        if(SelectServerSetting.m_ShowLog)
        Debug.Log("m_pCobjectOption value = " + _d);
    }

    /// <summary>
    /// Same replace-then-sum pattern as SetCobjectOption, applied to the recipe-category option
    /// list.
    /// </summary>
    public void SetCobjectOptionRecipeCategory(List<NCobjectOptionRecipeCategory> _list)
    {
        double _d = 0;

        m_pCobjectRecipeCategory.Clear();

        if (_list != null)
            m_pCobjectRecipeCategory = _list;

        for (int i = 0; i < m_pCobjectRecipeCategory.Count; i++)
        {
            _d = _d + m_pCobjectRecipeCategory[i].Value;
        }

        if (SelectServerSetting.m_ShowLog)
        Debug.Log("m_pCobjectRecipeCategory value = " + _d);
    }

    /// <summary>
    /// Same replace-then-sum pattern, applied to the recipe food-category option list.
    /// </summary>
    public void SetCobjectOptionRecipeFoodCategory(List<NCobjectOptionRecipeFoodCategory> _list)
    {
        double _d = 0;

        m_pCobjectRecipeFoodCategory.Clear();

        if (_list != null)
            m_pCobjectRecipeFoodCategory = _list;

        for (int i = 0; i < m_pCobjectRecipeFoodCategory.Count; i++)
        {
            _d = _d + m_pCobjectRecipeFoodCategory[i].Value;
        }

        if (SelectServerSetting.m_ShowLog)
        Debug.Log("m_pCobjectRecipeFoodCategory value = " + _d);
    }

    /// <summary>
    /// Same replace-then-sum pattern, applied to the object-theme option list.
    /// </summary>
    public void SetCobjectOptionCobjectTheme(List<NCobjectOptionCobjectTheme> _list)
    {
        double _d = 0;

        m_pCobjectThemeOption.Clear();

        if (_list != null)
            m_pCobjectThemeOption = _list;

        for (int i = 0; i < m_pCobjectThemeOption.Count; i++)
        {
            _d = _d + m_pCobjectThemeOption[i].Value;
        }

        if (SelectServerSetting.m_ShowLog)
        Debug.Log("m_pCobjectThemeOption value = " + _d);
    }

    #endregion



#region CollectionInfo

    public int LastCollectionRecipeRewardIndex { get; set; }
    public int LastCollectionChefRewardIndex { get; set; }
    
    /// <summary>
    /// Resets all collection dictionaries and reward histories, and zeroes both last-reward
    /// indices.
    /// </summary>
    public void CollectionClear()
    {
        CollectionChefs.Clear();
        CollectionRecipes.Clear();
        CollectionSynthesisRecipes.Clear();

        CollectionRecipeRewardHistory.Clear();
        CollectionChefRewardHistory.Clear();

        LastCollectionRecipeRewardIndex = 0;
        LastCollectionChefRewardIndex = 0;
    }

    /// <summary>
    /// Attaches the two collection handlers to the recipe-add and chef-add events;
    /// UnRegistCollectionEventListener detaches the same two handlers.
    /// </summary>
    public void RegistCollectionEventListener()
    {
        m_pEventRecipeAdd.Add(UpdateRecipeCollection, false);
        m_pEventChefAdd.Add(UpdateChefCollection, false);
    }

    public void UnRegistCollectionEventListener()
    {
        m_pEventRecipeAdd.Del(UpdateRecipeCollection);
        m_pEventChefAdd.Del(UpdateChefCollection);
    }

    /// <summary>
    /// Runs when a recipe is added. It ignores recipes that are not in the collection, inactive, or
    /// already acquired, where a RetentionIndex of -1 means "not yet acquired". Otherwise it gives
    /// the recipe the next acquisition slot, marks it new, and records it in player prefs.
    /// </summary>
    public void UpdateRecipeCollection(System.Object pSender, System.EventArgs vArgs)
    {
        CUserRecipeInfo pArgs = Single.Event.GetArgs<CUserRecipeInfo>(vArgs);
        RecipeData recipeData = null;
        if (!CollectionRecipes.TryGetValue(pArgs.m_uiRecipeID, out recipeData))
            return;
        // 공개 비공개 체크
        if (recipeData.Active == 0)
            return;
        // 이미 획득했는지 체크.
        if (recipeData.RetentionIndex > -1)
            return;

        // The next slot is the largest RetentionIndex plus one. With indices -1, 0 and 3, the
        // recipe gets 4; if every index is still -1, it gets 0. The collection is never empty here
        // because TryGetValue just found an entry.
        int largestIndex = CollectionRecipes.Select(v => v.Value).Max(v => v.RetentionIndex);
        recipeData.RetentionIndex = largestIndex + 1;
        recipeData.IsNew = true;
        // The prefs key uses recipeData.id, while the lookup above used the event's m_uiRecipeID.
        CKPlayerPrefs.SetInt("Collection_Recipe_" + recipeData.id.ToString(), 1);
    }
    
    /// <summary>
    /// Chef counterpart of UpdateRecipeCollection. It uses the same -1 "not acquired" rule and the
    /// same max-plus-one slot numbering over CollectionChefs, keyed by the event's CharacterID.
    /// </summary>
    public void UpdateChefCollection(System.Object pSender, System.EventArgs vArgs)
    {
        UserCharRetentionInfo pDate = Single.Event.GetArgs<UserCharRetentionInfo>(vArgs);
        CCharacterInfo characterInfo = null;
        if (!CollectionChefs.TryGetValue(pDate.CharacterID, out characterInfo))
            return;
        // 공개 비공개 체크
        if (characterInfo.ActiveCharacter == 0)
            return;
        // 이미 획득했는지 체크.
        if (characterInfo.RetentionIndex > -1)
            return;

        int largestIndex = CollectionChefs.Select(v => v.Value).Max(v => v.RetentionIndex);
        characterInfo.RetentionIndex = largestIndex + 1;
        characterInfo.IsNew = true;
        CKPlayerPrefs.SetInt("Collection_Chef_" + characterInfo.CharacterID.ToString(), 1);
    }
    #endregion

	// 캐릭터 ====================
	public bool HasCharacterInfoByUniqueID( ulong ulUID) {
		return this.m_dicCharacterInfo.ContainsKey(ulUID);
	}
	// 캐릭터 정보 얻기
	public UserCharRetentionInfo GetCharacterInfo( ulong _charUID) {
		// For an unknown UID this returns a fresh placeholder built from (0, 0, false) rather than
		// null, so callers cannot tell a miss by a null check.
		if( HasCharacterInfoByUniqueID(_charUID) == false) {
			return new UserCharRetentionInfo(0,0,false);
		}

		return this.m_dicCharacterInfo[_charUID];
	}
	// 타입별로 정보리스트 얻기
	public List<UserCharRetentionInfo> GetCharacterInfoListByType( Cook2.CharacterType _type) {
		List<UserCharRetentionInfo> list = new List<UserCharRetentionInfo>();
		foreach( KeyValuePair<ulong, Cook2.UserCharRetentionInfo> keyPair in this.m_dicCharacterInfo) {
			CCharacterInfo pCharInfo = Single.Table.GetCharacterInfo( keyPair.Value.CharacterID);
			if( pCharInfo == null) {
				continue;
			}

			if( _type != pCharInfo.Type) {
				continue;
			}

			list.Add( keyPair.Value);
		}
		return list;
	}
	// 해당 캐릭터 중 해고 상태인 정보 얻기
	public List<UserCharRetentionInfo> GetCharacterInfoListByDisposed() {
		List<UserCharRetentionInfo> list = new List<UserCharRetentionInfo>();
		foreach( KeyValuePair<ulong, Cook2.UserCharRetentionInfo> keyPair in this.m_dicCharacterInfo) {
			if( keyPair.Value.IsDispose == false) {
				continue;
			}

			list.Add( keyPair.Value);
		}

		return list;
	}
    // 오브젝트 배치 ==============================

    //  배치 값 추가
    public bool AddDisposeObjectInfo(ulong _uid, uint _objectID, ObjectDirection _direction, Grid _grid)
	{
		return this.AddDisposeObjectInfo(new UserObjectDisposeInfo(_uid,_objectID,_direction,_grid));
	}

	/// <summary>
	/// Rejects a unique ID that is already placed by returning false with no state changed.
	/// Otherwise it stores the entry, indexes it by object ID, and then tries to pair a chair with
	/// a table. The method returns true whether or not a pairing is made.
	/// </summary>
	public bool AddDisposeObjectInfo(UserObjectDisposeInfo pDisposeInfo)
	{
		if (this.HasDisposeObjectByUniqueID(pDisposeInfo.ObjectUniqueID))
			return false;

		this.m_dicDisposeInfo.Add(pDisposeInfo.ObjectUniqueID, pDisposeInfo);
        this.AddDisposeObjectInfoForCount(pDisposeInfo.ObjectID, pDisposeInfo.ObjectUniqueID);

        ObjectInfo pInfo = Single.Table.GetObjectInfo(pDisposeInfo.ObjectID);

        // 의자면 테이블이 있는지 체크
        if (pInfo.Category == ObjectCategory.Chair)
        {
            // A chair is paired only if it is not already some table's partner. It then looks one
            // cell ahead in the direction it faces: Front_Left X+1, Front_Right Y+1, Rear_Right
            // X-1, Rear_Left Y-1. For example, a chair at (3,5) facing Front_Left checks (4,5).
            if (this.m_dicValidTableUID.ContainsValue(pDisposeInfo.ObjectUniqueID) == false)
            {
                Grid pGrid = pDisposeInfo.DispositionGrid;

                switch (pDisposeInfo.Direction)
                {
                    case ObjectDirection.Front_Left:	pGrid.X ++; break;
                    case ObjectDirection.Front_Right:	pGrid.Y ++; break;
                    case ObjectDirection.Rear_Right:	pGrid.X --; break;
                    case ObjectDirection.Rear_Left:		pGrid.Y --; break;
                }

                List<UserObjectDisposeInfo> pList = this.GetDisposeObjectByGrid(pGrid);

                // The first table in that cell that is not already a key in the map gets this
                // chair as its partner, stored as table UID → chair UID; the break stops further
                // tables in the cell from taking it too.
                for (int i=0; i<pList.Count; i++)
                {
                    // 이미 적용된 테이블이 있으면 패스
                    if (this.m_dicValidTableUID.ContainsKey(pList[i].ObjectUniqueID) == true)
                        continue;

                    ObjectInfo pCheckInfo = Single.Table.GetObjectInfo(pList[i].ObjectID);
                    if (pCheckInfo == null)
                        continue;

                    if (pCheckInfo.Category != ObjectCategory.Table)
                        continue;

                    this.m_dicValidTableUID.Add(pList[i].ObjectUniqueID, pDisposeInfo.ObjectUniqueID);
                    break;
                }
            }
        }
        else if(pInfo.Category == ObjectCategory.Table)
        {
            if (this.m_dicValidTableUID.ContainsKey(pDisposeInfo.ObjectUniqueID) == false)
            {
                // The offsets mirror the chair steps above. A table at (4,5) checks (3,5) with
                // offset (-1,0), where a chair must face the direction for index 0, labelled F_L;
                // a Front_Left chair at (3,5) points back at (4,5).
                Grid[] arrGrid = new Grid[] {			new Grid(-1,0),		// F_L
                                                        new Grid(0,-1),		// F_R
                                                        new Grid(1,0),		// R_R
                                                        new Grid(0,1)	};	// R_L

                // A table that is already a key in the map is skipped. Otherwise every one of the
                // four neighbouring cells is checked for a chair facing the direction that index i
                // converts to.
                for (int i = 0; i < arrGrid.Length; i++)
                {
                    ObjectDirection eDir = Converter.ConvertIntegerToObjectDirection(i);
                    Grid pGrid = pDisposeInfo.DispositionGrid + arrGrid[i];

                    List<UserObjectDisposeInfo> pList = this.GetDisposeObjectByGrid(pGrid);

                    for (int j = 0; j < pList.Count; j++)
                    {
                        ObjectInfo pCheckInfo = Single.Table.GetObjectInfo(pList[j].ObjectID);

                        if (pCheckInfo.Category != ObjectCategory.Chair)
                            continue;

                        if (eDir != pList[j].Direction)
                            continue;

                        // The break below exits only the inner loop, so a match at a later offset
                        // overwrites an earlier one; the table ends up paired with the chair from
                        // the last matching direction.
                        if (this.m_dicValidTableUID.ContainsKey(pDisposeInfo.ObjectUniqueID).Equals(false))
                            this.m_dicValidTableUID.Add(pDisposeInfo.ObjectUniqueID, pList[j].ObjectUniqueID);
                        else
                            this.m_dicValidTableUID[pDisposeInfo.ObjectUniqueID] = pList[j].ObjectUniqueID;

                        break;
                    }
                }
            }
        }

		return true;
	}

    // 오브젝트 개수관리
    public void AddDisposeObjectInfoForCount(uint objectID, ulong uniqueID)
    {
        if (!m_DisposeInfoForCount.ContainsKey(objectID))
        {
            List<ulong> temp = new List<ulong>();
            temp.Add(uniqueID);
            m_DisposeInfoForCount.Add(objectID, temp);
        }
        else
        {
            if (m_DisposeInfoForCount[objectID].IndexOf(uniqueID) == -1)
                m_DisposeInfoForCount[objectID].Add(uniqueID);
        }
    }

    /// <summary>
    /// Removing the last unique ID leaves an empty list under the object ID, which
    /// GetDisposeObjectCount then reports as 0.
    /// </summary>
    public void RemoveDisposeObjectInfoForCount(uint objectID, ulong uniqueID)
    {
        if (m_DisposeInfoForCount.ContainsKey(objectID))
        {
            m_DisposeInfoForCount[objectID].Remove(uniqueID);
        }
    }

    /// <summary>
    /// Reads the index rather than scanning placed objects; an object ID never indexed yields 0.
    /// </summary>
    public int GetDisposeObjectCount(uint objectID)
    {
        if (m_DisposeInfoForCount.ContainsKey(objectID))
        {
            return m_DisposeInfoForCount[objectID].Count;
        }
        return 0;
    }

    // 다른층에 오브젝트 개수관리
    public void AddOtherDisposeObjectInfoForCount(uint objectID, ulong uniqueID)
    {
        if (!m_OtherDisposeInfoForCount.ContainsKey(objectID))
        {
            List<ulong> temp = new List<ulong>();
            temp.Add(uniqueID);
            m_OtherDisposeInfoForCount.Add(objectID, temp);
        }
        else
        {
            if (m_OtherDisposeInfoForCount[objectID].IndexOf(uniqueID) == -1)
                m_OtherDisposeInfoForCount[objectID].Add(uniqueID);
        }
    }

    /// <summary>
    /// Removes the unique ID from the other-floor index; an unknown object ID is ignored.
    /// </summary>
    public void RemoveOtherDisposeObjectInfoForCount(uint objectID, ulong uniqueID)
    {
        if (m_OtherDisposeInfoForCount.ContainsKey(objectID))
        {
            m_OtherDisposeInfoForCount[objectID].Remove(uniqueID);
        }
    }

    /// <summary>
    /// Returns the number of other-floor unique IDs indexed for the object ID, or 0 when the ID has
    /// never been indexed.
    /// </summary>
    public int GetOtherDisposeObjectCount(uint objectID)
    {
        if (m_OtherDisposeInfoForCount.ContainsKey(objectID))
        {
            return m_OtherDisposeInfoForCount[objectID].Count;
        }

        return 0;
    }

    /// <summary>
    /// Places the first inventory instance of the object ID at the grid, facing Front_Left unless
    /// another direction is given.
    /// </summary>
    public bool DisposeObjectByObjectIDAndGridAtUserObjectInvenInfoFirstIndex(uint uiOjectID, Grid pGrid, ObjectDirection eDir = ObjectDirection.Front_Left)
	{
		// 인벤토리의 ObjectID를 가지고 있는 첫번째 Unique ID 취득하기
		ulong ulUID = this.GetObjectUniqueIDToFirstByUserObjectInvenInfo(uiOjectID);
		// Unique ID로 배치하기
		return this.DisposeObjectByObjectUniqueIDAndGridAtUserObjectInvenInfo(ulUID, pGrid, eDir);
	}

	/// <summary>
	/// The inventory entry is removed only after the placement succeeds. If the unique ID is
	/// already placed, nothing changes and false is returned.
	/// </summary>
	public bool DisposeObjectByObjectUniqueIDAndGridAtUserObjectInvenInfo(ulong ulUID, Grid pGrid, ObjectDirection eDir = ObjectDirection.Front_Left)
	{
		Cook2.UserObjectInvenInfo pInfo = this.GetObjectInvenInfoByUniqueObjectID(ulUID);

		if (this.AddDisposeObjectInfo(pInfo.ObjectUniqueID, pInfo.ObjectID, eDir, pGrid) == false)
			return false;

		this.RemoveObjectInventoryByUniqueID(ulUID);

		return true;
	}

	// 배치 값 업데이트
	public bool ChangeDisposeObject(ulong _uid, uint _objectID, ObjectDirection _direction, Grid _grid)
	{
		return this.ChangeDisposeObject(new Cook2.UserObjectDisposeInfo(_uid,_objectID,_direction,_grid));
	}

	/// <summary>
	/// Remove-then-add refreshes the count index and the chair-table pairing. A unique ID that was
	/// not placed is simply added, and the result is that of the add.
	/// </summary>
	public bool ChangeDisposeObject(Cook2.UserObjectDisposeInfo pInfo)
	{
		this.RemoveDisposeObjectByUniqueID(pInfo.ObjectUniqueID);
		return this.AddDisposeObjectInfo(pInfo);
	}

	/// <summary>
	/// A zero unique ID from the lookup is treated as "not placed" and returns false.
	/// ObjectDirection.Empty keeps the current facing. The entry is then removed and re-added from
	/// its updated fields, so pairings are recomputed at the new cell.
	/// </summary>
	public bool UpdateDisposedObjectByUniqueID(ulong ulUID, Grid pPrevGrid, Grid pUpdateGrid, ObjectDirection eDir = ObjectDirection.Empty)
	{
		UserObjectDisposeInfo pInfo = this.GetDisposeObjectByUniqueID(ulUID);

		if (pInfo.ObjectUniqueID == 0)
			return false;

		pInfo.DispositionGrid = pUpdateGrid;
		if (eDir != ObjectDirection.Empty)
			pInfo.Direction = eDir;

		this.RemoveDisposeObjectByUniqueID(pInfo.ObjectUniqueID);
		return this.AddDisposeObjectInfo(pInfo.ObjectUniqueID, pInfo.ObjectID, pInfo.Direction, pInfo.DispositionGrid);
	}


	//  배치 값 지우기
	public bool RemoveDisposeObjectByUniqueID(ulong ulUID)
	{
		if (this.HasDisposeObjectByUniqueID(ulUID) == false)
			return false;

		UserObjectDisposeInfo pInfo = this.m_dicDisposeInfo[ulUID];

		this.m_dicDisposeInfo.Remove(ulUID);
        this.RemoveDisposeObjectInfoForCount(pInfo.ObjectID,ulUID);

        // 의자,테이블이면 유니크 아이디 삭제
        if (this.m_dicValidTableUID.ContainsKey(ulUID) == true)
        {
            this.m_dicValidTableUID.Remove(ulUID);
        }
        else
        {
            // 의자,테이블과 연관된 오브젝트면 연관관계 삭제
            if (this.m_dicValidTableUID.ContainsValue(ulUID) == true)
            {
                // Only the first entry holding this chair is removed, and the break is required:
                // removing inside a foreach and then continuing the loop would throw on the
                // dictionary's next MoveNext.
                foreach (KeyValuePair<ulong,ulong> pPair in this.m_dicValidTableUID)
                {
                    if (ulUID == pPair.Value)
                    {
                        this.m_dicValidTableUID.Remove(pPair.Key);
                        break;
                    }
                }
            }
        }

		return true;
	}

	/// <summary>
	/// Clears the three live placement structures only; the cache and the other-floor maps are left
	/// as they are.
	/// </summary>
	public void ClearDisposeObjectList()
	{
		this.m_dicDisposeInfo.Clear();
        this.m_dicValidTableUID.Clear();
        this.m_DisposeInfoForCount.Clear();
	}

	/// <summary>
	/// Rebuilds the cache from the current placements, storing each entry's Clone() result instead
	/// of the live entry reference.
	/// </summary>
	public void CachedDisposeObjectList()
	{
		this.m_dicCacheDisposeInfo.Clear();

		foreach (KeyValuePair<ulong,UserObjectDisposeInfo> pPair in this.m_dicDisposeInfo)
		{
			this.m_dicCacheDisposeInfo.Add(pPair.Key,pPair.Value.Clone());
		}
	}

	/// <summary>
	/// Returns false when the unique ID is not cached; otherwise it returns the result of Remove.
	/// </summary>
	public bool DeleteCachedInfoByObjectUniqueID(ulong _objectUniqueID)
	{
		if (this.m_dicCacheDisposeInfo.ContainsKey(_objectUniqueID) == false)
			return false;

		return this.m_dicCacheDisposeInfo.Remove(_objectUniqueID);
	}

	// 여부 확인하기
	public bool HasDisposeObjectByUniqueID(ulong uiUID)
	{
		return this.m_dicDisposeInfo.ContainsKey(uiUID);
	}

	/// <summary>
	/// Scans placed objects and returns true at the first one whose table row has the requested
	/// category. Entries whose table row reports a different ID are skipped.
	/// </summary>
	public bool HasDisposeObjectByObjectCategory(ObjectCategory _category)
	{
		foreach (var item in this.m_dicDisposeInfo)
		{
			ObjectInfo pItem = Single.Table.GetObjectInfo(item.Value.ObjectID);

			if (item.Value.ObjectID != pItem.ID)
				continue;

			if (_category != pItem.Category)
				continue;

			return true;
		}

		return false;
	}

	/// <summary>
	/// Linear scan of placed objects for any instance with this object ID.
	/// </summary>
	public bool HasDisposeObjectByObjectID(uint uiObjectID)
	{
		foreach (KeyValuePair<ulong, Cook2.UserObjectDisposeInfo> pPair in this.m_dicDisposeInfo)
		{
			if (uiObjectID == pPair.Value.ObjectID)
				return true;
		}

		return false;
	}

    /// <summary>
    /// Counts by scanning m_dicDisposeInfo directly rather than reading the m_DisposeInfoForCount
    /// index.
    /// </summary>
    public int GetDisposeObjectCountByID(uint _objectID)
    {
        int _int = 0;
        
        foreach (KeyValuePair<ulong, Cook2.UserObjectDisposeInfo> pPair in this.m_dicDisposeInfo)
        {
            if (_objectID == pPair.Value.ObjectID)
                _int++;
        }
        
        return _int;
    }

    /// <summary>
    /// Adds the matches in m_dicOtherDisposeInfo to those in m_dicDisposeInfo. For example, two
    /// instances here and one there give 3.
    /// </summary>
    public int GetAllDisposeObjectCountByID(uint _objectID)
    {
        int _int = 0;

        foreach (KeyValuePair<ulong, Cook2.UserObjectDisposeInfo> pPair in this.m_dicDisposeInfo)
        {
            if (_objectID == pPair.Value.ObjectID)
                _int++;
        }

        foreach (KeyValuePair<ulong, Cook2.UserObjectDisposeInfo> pPair in this.m_dicOtherDisposeInfo)
        {
            if (_objectID == pPair.Value.ObjectID)
                _int++;
        }

        return _int;
    }

    /// <summary>
    /// Returns a new list of the placed entries, so adding to or removing from it does not change
    /// m_dicDisposeInfo.
    /// </summary>
    public List<UserObjectDisposeInfo> GetDisposeObjectList()
	{
		return new List<UserObjectDisposeInfo>(this.m_dicDisposeInfo.Values);
	}
}
