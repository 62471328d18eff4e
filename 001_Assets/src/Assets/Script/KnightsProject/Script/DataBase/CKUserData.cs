/*
 * Keeps one user's client-side game state in memory and answers lookups on it: map size per
 * location, floor-expansion shop entries, limit info, placed objects, quest data, recipe cards,
 * chance-group picks and teacher rewards. Objects live in two stores that must move together:
 * m_dicObjectInfo maps unique id to info, and m_InvenInfoForCount maps object id to the list of
 * its unique ids. Every add or remove here updates both, so the scan-based and index-based counts
 * agree. Recipe cards sit in m_dicRecipeInfo; SetRecipeInfo, AddRecipeInfo and
 * ChangeRecipeInfoByCookPoint raise m_pEventRecipeAdd after storing a card. Several methods read
 * Single.User or Single.Table rather than this instance's own fields.
 */
using System;
using System.Collections.Generic;
using UniLinq;
using Cook2;
using Cook2.Town;
using GameProtocol;
using Cook2Network;

public partial class CKUserData : CKBaseData
{
    /// <summary>
    /// Scans MapInfo for the first entry whose Location equals the enum cast to int and copies its
    /// Location, MapSize and MapSlotCount into a new NMapInfo. When nothing matches, the new object
    /// keeps its default field values and no null is returned, so callers should check Location.
    /// </summary>
    public NMapInfo GetMapInfo(CobjectLocation location)
    {
        NMapInfo map = new NMapInfo();

        for (int i = 0; i < MapInfo.Count; i++)
        {
            if (MapInfo[i].Location == (int)location)
            {
                map.Location = MapInfo[i].Location;
                map.MapSize = MapInfo[i].MapSize;
                map.MapSlotCount = MapInfo[i].MapSlotCount;
                break;
            }
        }

        return map;
    }
    /// <summary>
    /// Same lookup as GetMapInfo, but over the list returned by Single.User.GetFriendMapInfo()
    /// instead of this instance's MapInfo.
    /// </summary>
    public NMapInfo GetFriendMapInfo(CobjectLocation location)
    {
        NMapInfo map = new NMapInfo();

        List<NMapInfo> FriendMap = Single.User.GetFriendMapInfo();
        for (int i = 0; i < FriendMap.Count; i++)
        {
            if (FriendMap[i].Location == (int)location)
            {
                map.Location = FriendMap[i].Location;
                map.MapSize = FriendMap[i].MapSize;
                map.MapSlotCount = FriendMap[i].MapSlotCount;
                break;
            }
        }

        return map;
    }

    /// <summary>
    /// Upsert by Location: replaces the first entry with the same Location and returns, otherwise
    /// appends. MapInfo holds one entry per location as long as every write goes through here.
    /// </summary>
    public void ModifyMapInfo(NMapInfo pInfo)
    {
        for (int i = 0; i < MapInfo.Count; i++)
        {
            if (MapInfo[i].Location == pInfo.Location)
            {
                MapInfo[i] = pInfo;
                return;
            }
        }

        MapInfo.Add(pInfo);
    }

    /// <summary>
    /// Builds the shop entries that grow the current floor's grid by exactly one step. Each
    /// qualifying table row gives up to two entries, one per currency with a positive price. Grid
    /// size and current floor come from Single.User, not from this instance.
    /// </summary>
    public List<LayoutItemInfo> GetLayoutItemMapExpansion()
    {
        Dictionary<uint, MapExpansionData> AllFloorInfo = Single.Table.GetFloorInfos();

        List<LayoutItemInfo> pInfo = new List<LayoutItemInfo>();

        foreach (var map in AllFloorInfo)
        {
            // 확장 가능한 판인지 조사.
            if (map.Value.Size <= Single.User.MapGridSize.X)
                continue;

            // Only the next size qualifies: with MapGridSize.X of 10, a row of Size 11 passes,
            // while rows of Size 10 (already reached) and Size 12 (difference 2) are skipped.
            if (map.Value.Size - Single.User.MapGridSize.X != 1)
                continue;

            // 현재의 인덱스에 맞는 것을 찾아서 추가.
            if (map.Value.Floor == (int)CobjectLocation.Floor1 && Single.User.m_eCurFloor == CobjectLocation.Floor1)
            {
                // A row priced in both coin and ruby yields two entries with the same Id and key,
                // told apart only by the goods type argument.
                if (map.Value.PriceCoin > 0)
                {
                    LayoutItemInfo coinItem = new LayoutItemInfo(map.Value.Id, map.Key, LayoutCategory.Floor_Expansion, (int)CGoodsType.Coin, true, ExpandType.MapSize, CobjectLocation.Floor1);
                    pInfo.Add(coinItem);
                }

                if (map.Value.PriceRuby > 0)
                {
                    LayoutItemInfo RubyItem = new LayoutItemInfo(map.Value.Id, map.Key, LayoutCategory.Floor_Expansion, (int)CGoodsType.Ruby, true, ExpandType.MapSize, CobjectLocation.Floor1);
                    pInfo.Add(RubyItem);
                }
            }
            else if (map.Value.Floor == (int)CobjectLocation.BFloor1 && Single.User.m_eCurFloor == CobjectLocation.BFloor1)
            {
                if (map.Value.PriceCoin > 0)
                {
                    LayoutItemInfo coinItem = new LayoutItemInfo(map.Value.Id, map.Key, LayoutCategory.Floor_Expansion, (int)CGoodsType.Coin, true, ExpandType.MapSize, CobjectLocation.BFloor1);
                    pInfo.Add(coinItem);
                }

                if (map.Value.PriceRuby > 0)
                {
                    LayoutItemInfo RubyItem = new LayoutItemInfo(map.Value.Id, map.Key, LayoutCategory.Floor_Expansion, (int)CGoodsType.Ruby, true, ExpandType.MapSize, CobjectLocation.BFloor1);
                    pInfo.Add(RubyItem);
                }
            }
        }

        return pInfo;
    }

    /// <summary>
    /// Returns at most one coin/ruby pair, tagged with ExpandType.Floor, for opening the basement
    /// floor. It returns an empty list when the stored BFloor1 map entry has Location 100.
    /// </summary>
    public List<LayoutItemInfo> GetLayoutItemFloorExpansion()
    {
        List<LayoutItemInfo> pInfo = new List<LayoutItemInfo>();

        var bFloor1 = Single.User.GetMapInfo(CobjectLocation.BFloor1);
        if (bFloor1.Location == 100)
            return pInfo;

        Dictionary<uint, MapExpansionData> AllFloorInfo = Single.Table.GetFloorInfos();

        foreach (var map in AllFloorInfo)
        {
            // Rows for floor 1 are skipped. The first other row in the dictionary's enumeration
            // order is used, and the break at the loop's end stops after that one row.
            if (map.Value.Floor == 1) continue;

            // Every entry produced here is tagged BFloor1, whatever Floor value the chosen row
            // carries.
            var cur = CobjectLocation.BFloor1;
            if (map.Value.PriceCoin > 0)
            {
                LayoutItemInfo coinItem = new LayoutItemInfo(map.Value.Id, map.Key, LayoutCategory.Floor_Expansion, (int)CGoodsType.Coin, true, ExpandType.Floor, cur);
                pInfo.Add(coinItem);
            }

            if (map.Value.PriceRuby > 0)
            {
                LayoutItemInfo rubyItem = new LayoutItemInfo(map.Value.Id, map.Key, LayoutCategory.Floor_Expansion, (int)CGoodsType.Ruby, true, ExpandType.Floor, cur);
                pInfo.Add(rubyItem);
            }
            break;
        }

        return pInfo;
    }

    public void SetLimitContentInfo(List<NLimitInfo> limitList)
    {
        // Clearing first empties the old list object for anyone still holding it. The new list is
        // then stored by reference, so later edits by the caller show up here.
        m_pUserBasicInfo.m_LimitList.Clear();
        m_pUserBasicInfo.m_LimitList = limitList;
    }

    public NLimitInfo GetLimitContentInfo(LimitType contentType)
    {
        return m_pUserBasicInfo.GetLimitContentInfo(contentType);
    }

    /*        Object 관련        */
    /// <summary>전체 오브젝트 추가</summary>
    public bool AddObjectInventoryInfo(ulong ulUID, uint uiObjectID)
    {
        // Convenience overload that wraps the two ids in a UserObjectInvenInfo and goes through
        // the same duplicate check.
        return AddObjectInventoryInfo(new UserObjectInvenInfo(ulUID, uiObjectID));
    }
    /// <summary>
    /// Returns false and changes nothing when the unique id is already present. Otherwise it writes
    /// the main dictionary and then the per-object-id index, keeping the two stores in step.
    /// </summary>
    public bool AddObjectInventoryInfo(UserObjectInvenInfo pInfo)
    {
        if (HasObjectInventoryByUniqueID(pInfo.ObjectUniqueID))
            return false;

        m_dicObjectInfo.Add(pInfo.ObjectUniqueID, pInfo);
        AddObjectInventoryInfoForCount(pInfo.ObjectID, pInfo.ObjectUniqueID);

        return true;
    }
    /// <summary>
    /// Creates the list for a new object id, rebuilds it if the slot holds null, and skips a unique
    /// id already listed. Adding unique 7 twice for object 3 leaves [7].
    /// </summary>
    public void AddObjectInventoryInfoForCount(uint objectID, ulong uniqueID)
    {
        if (m_InvenInfoForCount.ContainsKey(objectID) == false)
        {
            List<ulong> list = new List<ulong>();
            list.Add(uniqueID);

            m_InvenInfoForCount.Add(objectID, list);
        }
        else
        {
            if (m_InvenInfoForCount[objectID] == null)
            {
                List<ulong> list = new List<ulong>();
                list.Add(uniqueID);

                m_InvenInfoForCount[objectID] = list;
            }
            else
            {
                if (m_InvenInfoForCount[objectID].IndexOf(uniqueID) == -1)
                    m_InvenInfoForCount[objectID].Add(uniqueID);
            }
        }
    }
    /// <summary>전체 오브젝트 처분함에서 복구</summary>
    public bool RestoringObjectInvenByUnieuqID(ulong ulUID)
    {
        // A returned ObjectUniqueID of 0 is treated as not found, so unique id 0 can never be
        // restored.
        UserObjectDisposeInfo objectInfo = GetDisposeObjectByUniqueID(ulUID);
        if (objectInfo.ObjectUniqueID == 0)
            return false;

        // The object leaves the dispose store before it is added back. If the add fails because
        // the unique id is already in inventory, the method returns false after the dispose entry
        // has already been removed.
        RemoveDisposeObjectByUniqueID(objectInfo.ObjectUniqueID);

        return AddObjectInventoryInfo(objectInfo.ObjectUniqueID, objectInfo.ObjectID);
    }
    public bool RestoringObjectInvenByObjectIDAtGrid(uint uiObjectID, Grid pGrid)
    {
        // Resolves which disposed object sits at that grid with that object id, then restores it
        // by its unique id.
        return RestoringObjectInvenByUnieuqID(GetUniqueIDByObjectIDAndGridAtDisposeObject(uiObjectID, pGrid));
    }
    /// <summary>전체 오브젝트 삭제</summary>
    public bool RemoveObjectInventoryByUniqueID(ulong uiUID)
    {
        if (HasObjectInventoryByUniqueID(uiUID) == false)
            return false;

        // The entry is read before removal so its ObjectID is still known for updating the count
        // index.
        var info = m_dicObjectInfo[uiUID];
        m_dicObjectInfo.Remove(uiUID);
        RemoveObjectInventoryForCount(info.ObjectID, uiUID);

        return true;
    }
    public void RemoveObjectInventoryForCount(uint objectID, ulong uniqueID)
    {
        // Only the unique id leaves the list. The object id key stays with a possibly empty list,
        // for which GetObjectInventoryCount returns 0.
        if (m_InvenInfoForCount.ContainsKey(objectID))
        {
            m_InvenInfoForCount[objectID].Remove(uniqueID);
        }
    }
    /// <summary>
    /// Removes the first entry, in dictionary enumeration order, whose ObjectID matches, and
    /// returns its unique id. It returns 0 when none matches, so 0 doubles as "nothing removed".
    /// The nullable only marks during the scan whether a match was found.
    /// </summary>
    public ulong RemoveObjectInventoryByObjectIDAtFirst(uint uiObjectID)
    {
        ulong? uid = null;

        foreach (var info in m_dicObjectInfo)
        {
            if (uiObjectID != info.Value.ObjectID)
                continue;

            uid = info.Value.ObjectUniqueID;
            break;
        }

        if (uid == null)
            return 0;

        m_dicObjectInfo.Remove(uid.Value);
        RemoveObjectInventoryForCount(uiObjectID, uid.Value);
        return uid.Value;
    }
    /// <summary>
    /// Finds the entry by walking the dictionary and comparing the stored ObjectUniqueID field, not
    /// the key, and removes it from both stores. It returns the id, or 0 when not found.
    /// </summary>
    public ulong RemoveObjectInventoryByObjectUniqueID(ulong uniqueID)
    {
        ulong? uid = null;

        foreach (var info in m_dicObjectInfo)
        {
            if (uniqueID != info.Value.ObjectUniqueID)
                continue;

            uid = info.Value.ObjectUniqueID;
            break;
        }

        if (uid == null)
            return 0;

        var info1 = m_dicObjectInfo[uid.Value];
        m_dicObjectInfo.Remove(uid.Value);
        RemoveObjectInventoryForCount(info1.ObjectID, uid.Value);
        return uid.Value;
    }
    /// <summary>전체 오브젝트 제거 초기화</summary>
    public void ClearObjectInventoryInfo()
    {
        // Both stores are cleared together so the index never lists unique ids that the main
        // dictionary no longer has.
        m_dicObjectInfo.Clear();
        m_InvenInfoForCount.Clear();
    }

    /// <summary>전체 오브젝트 추가여부</summary>
    public bool HasObjectInventoryByUniqueID(ulong uiUID)
    {
        return m_dicObjectInfo.ContainsKey(uiUID);
    }
    public bool HasObjectInventoryByObjectID(uint uiObjectID)
    {
        // Linear scan over every owned object; nothing is indexed by object id in m_dicObjectInfo.
        foreach (var info in m_dicObjectInfo)
        {
            if (uiObjectID == info.Value.ObjectID)
                return true;
        }

        return false;
    }
    public int GetObjectInventoryCountByID(uint _objectID)
    {
        // Counts by scanning the main dictionary. GetObjectInventoryCount below reads the index
        // list instead; the two agree only while all changes go through the paired add/remove
        // methods.
        int count = 0;

        foreach(var info in m_dicObjectInfo)
        {
            if (_objectID == info.Value.ObjectID)
                count += 1;
        }

        return count;
    }
    public int GetObjectInventoryCount(uint _objectID)
    {
        // O(1) count from the per-object-id index. An object id never added returns 0.
        if (m_InvenInfoForCount.ContainsKey(_objectID))
            return m_InvenInfoForCount[_objectID].Count;

        return 0;
    }
    public int GetTotalRetentionObjectCountByID(uint _objectID)
    {
        // Scan-based inventory count plus the count from GetAllDisposeObjectCountByID.
        return GetObjectInventoryCountByID(_objectID) + GetAllDisposeObjectCountByID(_objectID);
    }
    public int GetTotalRetentionObjectCount(uint _objectID)
    {
        // Index-based inventory count plus the two separate dispose counters. It combines
        // different counters than GetTotalRetentionObjectCountByID.
        return GetObjectInventoryCount(_objectID) + GetDisposeObjectCount(_objectID) + GetOtherDisposeObjectCount(_objectID);
    }

    public UserObjectInvenInfo GetObjectInvenInfoByUniqueObjectID(ulong ulUID)
    {
        // A missing key yields a new UserObjectInvenInfo(0, 0), so a unique id of 0 in the result
        // signals absence.
        if (m_dicObjectInfo.ContainsKey(ulUID) == false)
            return new UserObjectInvenInfo(0, 0);

        return m_dicObjectInfo[ulUID];
    }
    public List<UserObjectInvenInfo> GetObjectInvenInfoListByObjectCategory(ObjectCategory eCategory)
    {
        List<UserObjectInvenInfo> pInfo = new List<UserObjectInvenInfo>();

        foreach (var invenInfo in m_dicObjectInfo)
        {
            // Objects whose id has no table entry are left out, not reported; the result order
            // follows dictionary enumeration.
            var objInfo = Single.Table.GetObjectInfo(invenInfo.Value.ObjectID);
            if (objInfo == null)
                continue;

            if (eCategory != objInfo.Category)
                continue;

            pInfo.Add(invenInfo.Value);
        }

        return pInfo;
    }
    public ulong GetObjectUniqueIDToFirstByUserObjectInvenInfo(uint uiObjectID)
    {
        // Returns the key of the first owned object with that object id in enumeration order, or 0
        // when none is owned.
        foreach (var InvenInfo in m_dicObjectInfo)
        {
            if (uiObjectID != InvenInfo.Value.ObjectID)
                continue;

            return InvenInfo.Key;
        }

        return 0;
    }
    /// <summary>
    /// Collects owned objects of objectID, skipping the one whose unique id equals uniqueID, and
    /// stops once count items have been gathered. With uniques 1, 2, 3 of object 5, uniqueID 2 and
    /// count 1, it returns only the entry for 1 when 1 comes first in enumeration.
    /// </summary>
    public List<UserObjectInvenInfo> GetObjectListInvenInfo(uint objectID, ulong uniqueID, int count)
    {
        List<UserObjectInvenInfo> list = new List<UserObjectInvenInfo>();
        int totalCount = 0;

        foreach (var info in m_dicObjectInfo)
        {
            var invenInfo = info.Value;
            if (invenInfo.ObjectID == objectID)
            {
                if (info.Value.ObjectUniqueID != uniqueID)
                {
                    list.Add(info.Value);
                    totalCount += 1;
                }
            }

            if (totalCount == count)
                break;
        }

        return list;
    }

    public bool AddQuestDataInfo(NSetQuestData _info)
    {
        // Rejects _info when QuestDataList already holds an entry with both the same QuestType and
        // the same ReferenceId, and returns false. Entries that share only one of the two fields
        // are accepted and appended.
        for (int i = 0; i < QuestDataList.Count; i++)
        {
            if (_info.QuestType == QuestDataList[i].QuestType)
            {
                for (int j = 0; j < QuestDataList.Count; j++)
                {
                    if (_info.QuestType == QuestDataList[j].QuestType && _info.ReferenceId == QuestDataList[j].ReferenceId)
                        return false;
                }
            }
        }

        QuestDataList.Add(_info);

        return true;

    }
    public List<NSetQuestData> GetQuestDataList()
    {
        // Returns the stored list itself, not a copy, so caller changes alter this user's quest
        // data.
        return QuestDataList;
    }


    public void ClearQuestDatas()
    {
        QuestDataList.Clear();
    }

    /*        Quest 정보        */
    public bool AddQuestInfo(NQuestData _info)
    {
        // Keyed by QuestId. Adding refuses an existing id, while ChangeQuestInfo below inserts or
        // overwrites.
        if (HasQuestInfoByID(_info.QuestId))
            return false;

        m_dicQuestInfo.Add(_info.QuestId, _info);

        return true;
    }
    public void ChangeQuestInfo(NQuestData _info)
    {
        if (m_dicQuestInfo.ContainsKey(_info.QuestId) == false)
        {
            m_dicQuestInfo.Add(_info.QuestId, _info);
        }
        else
        {
            m_dicQuestInfo[_info.QuestId] = _info;
        }
    }
    public bool HasQuestInfoByID(uint _uid)
    {
        return m_dicQuestInfo.ContainsKey(_uid);
    }
    public NQuestData GetQuestInfoByID(uint _id)
    {
        // A missing id returns a fresh NQuestData instead of null.
        if (m_dicQuestInfo.ContainsKey(_id) == false)
            return new NQuestData();

        return m_dicQuestInfo[_id];
    }
    public List<uint> GetQuestInfoIDList()
    {
        // Returns a snapshot of the ids; later adds do not show in the returned list.
        return new List<uint>(m_dicQuestInfo.Keys);
    }

    /*        요리 정보        */
    public void SetRecipeInfo(CUserRecipeInfo pInfo)
    {
        // Insert or overwrite with no capacity check and no analytics events, unlike
        // AddRecipeInfo. The add event fires in both cases.
        if (m_dicRecipeInfo.ContainsKey(pInfo.m_ulRecipeUID) == false)
        {
            m_dicRecipeInfo.Add(pInfo.m_ulRecipeUID, pInfo);
        }
        else
        {
            m_dicRecipeInfo[pInfo.m_ulRecipeUID] = pInfo;
        }

        m_pEventRecipeAdd.CallBack(this, pInfo);
    }
    
    public bool AddRecipeInfo(CUserRecipeInfo pInfo, bool _AppsFlyer = true)
    {
        // Fails on a duplicate unique id, and also when the stored count has reached
        // Single.User.CountRecipeInventory: with capacity 50 and 50 cards stored, it returns
        // false. Analytics, storage and the add event happen only after both checks pass.
        if (HasRecipeInfoByUniqueID(pInfo.m_ulRecipeUID))
            return false;

        // 실제로, 레시피 인벤토리 개수는 보유량 + 텔포로 산정하도록 한다.
        if (Single.User.CountRecipeInventory <= m_dicRecipeInfo.Count)
            return false;

        {
            // Every event carries the same payload holding the recipe id. Only one colour event is
            // sent, and purple is checked only when the main category is not Blue, Green or Red.
            // Only one rarity event is sent, for 3 to 5 stars. A powder-type card also sends its
            // own event.
            if (_AppsFlyer)
            {
                Dictionary<string, string> eventValue = new Dictionary<string, string>();
                eventValue.Add("af_recipe_id", pInfo.m_uiRecipeID.ToString());
                AppsFlyer.trackRichEvent("af_recipe_add", eventValue);

                if (pInfo.GetMainCategory() == CRecipeCategory.Blue)
                    AppsFlyer.trackRichEvent("af_recipe_blue_add", eventValue);
                else if (pInfo.GetMainCategory() == CRecipeCategory.Green)
                    AppsFlyer.trackRichEvent("af_recipe_green_add", eventValue);
                else if (pInfo.GetMainCategory() == CRecipeCategory.Red)
                    AppsFlyer.trackRichEvent("af_recipe_red_add", eventValue);
                else if (pInfo.GetPurpleCard())
                    AppsFlyer.trackRichEvent("af_recipe_purple_add", eventValue);

                if (pInfo.GetRareStar() == RECIPE_CARD_RARE.RARE_5)
                    AppsFlyer.trackRichEvent("af_recipe_rare5_add", eventValue);
                else if (pInfo.GetRareStar() == RECIPE_CARD_RARE.RARE_4)
                    AppsFlyer.trackRichEvent("af_recipe_rare4_add", eventValue);
                else if (pInfo.GetRareStar() == RECIPE_CARD_RARE.RARE_3)
                    AppsFlyer.trackRichEvent("af_recipe_rare3_add", eventValue);

                if (pInfo.GetRecipeType() == RecipeUseType.Powder)
                    AppsFlyer.trackRichEvent("af_total_powder", eventValue);
            }
        }

        m_dicRecipeInfo.Add(pInfo.m_ulRecipeUID, pInfo);
        m_pEventRecipeAdd.CallBack(this, pInfo);

        return true;
    }

    public void RemoveRecipeInfo(ulong recipeUniqueID)
    {
        // A missing id is ignored. Removal fires no event and does not touch m_pDeleteToRecipeID.
        if (HasRecipeInfoByUniqueID(recipeUniqueID) == false)
            return;

        m_dicRecipeInfo.Remove(recipeUniqueID);
    }
    public void ClearRecipeInfo()
    {
        m_dicRecipeInfo.Clear();
    }
    public bool HasRecipeInfoByUniqueID(ulong _uid)
    {
        return m_dicRecipeInfo.ContainsKey(_uid);
    }
    public bool HasRecipeInfoByRecipeId(uint id, int quantity)
    {
        // Counts stored cards whose GetRecipeID equals id. A quantity of 0 or less returns true
        // even when none are owned.
        int count = m_dicRecipeInfo.Values.Where(v => v.GetRecipeID() == id).ToList().Count;
        if (count >= quantity)
        {
            return true;
        }
        return false;
    }
    
    public CUserRecipeInfo GetRecipeInfoByUniqueID(ulong _uniqueID)
    {
        // A missing id returns a placeholder card built with all-zero and false arguments, not
        // null.
        if (m_dicRecipeInfo.ContainsKey(_uniqueID) == false)
            return new CUserRecipeInfo(0, (uint)0, 0, 0, 0, 0, 0, false, false, false, 0, (int)0);

        return m_dicRecipeInfo[_uniqueID];
    }
    public List<ulong> GetRecipeInfoUniqueIDList()
    {
        List<ulong> pList = new List<ulong>();
        foreach (var info in m_dicRecipeInfo)
        {
            // Unique ids waiting in m_pDeleteToRecipeID are skipped. Together with the cool-time
            // check below, only non-pending cards with a positive remaining cool time are
            // returned.
            if (m_pDeleteToRecipeID.Contains(info.Key))
                continue;

            // 진행 중인 녀석들이다.
            if (info.Value.m_iRemainCoolTime <= 0)
                continue;

            pList.Add(info.Key);
        }

        return pList;
    }
    public List<CUserRecipeInfo> GetRecipeInfo()
    {
        // Snapshot copy of the stored cards.
        return new List<CUserRecipeInfo>(this.m_dicRecipeInfo.Values);
    }
    public List<CUserRecipeInfo> GetRecipeInfoByCategory(CRecipeCategory _category)
    {
        List<CUserRecipeInfo> pList = new List<CUserRecipeInfo>();

        // For All, only cards whose recipe id exists in the table are kept. Other categories also
        // require the table to place the recipe in that category.
        switch (_category)
        {
            // 전체
            case CRecipeCategory.All:
                //전체 레시피에서 계산해달라는 요청때문에 바뀌었다.
                {
                    foreach (var user in m_dicRecipeInfo)
                    {
                        if (!Single.Table.IsContainRecipeData((int)user.Value.m_uiRecipeID))
                            continue;

                        pList.Add(user.Value);
                    }
                }
                break;
            default:
                {
                    foreach (var user in m_dicRecipeInfo)
                    {
                        if (Single.Table.IsContainRecipeData((int)user.Value.m_uiRecipeID) == false)
                            continue;

                        if (Single.Table.IsVaildRecipeIDByRecipeCategory((int)user.Value.m_uiRecipeID, _category) == false)
                            continue;

                        pList.Add(user.Value);
                    }
                }
                break;
        }

        return pList;
    }
    public void ChangeRecipeInfoBookMarkState(ulong _uniqueID, bool _enable, BookMarkShape _shape)
    {
        // Does nothing for an unknown unique id, or when the chosen bookmark flag already equals
        // _enable.
        if (HasRecipeInfoByUniqueID(_uniqueID) == false)
            return;

        CUserRecipeInfo pInfo = m_dicRecipeInfo[_uniqueID];

        switch (_shape)
        {
            case BookMarkShape.HEART:
                {
                    if (pInfo.m_bSelectedBookmark_Heart.Equals(_enable) == false)
                    {
                        // The changed card is stored again by removing the old entry and passing
                        // pInfo through AddRecipeInfo with its default analytics flag. That re-add
                        // sends the recipe-add analytics events and fires the add event, and it is
                        // subject to the capacity check.
                        RemoveRecipeInfo(pInfo.m_ulRecipeUID);

                        pInfo.m_bSelectedBookmark_Heart = _enable;

                        AddRecipeInfo(pInfo);
                    }
                }
                break;
            case BookMarkShape.SUN:
                {
                    if (pInfo.m_bSelectedBookmark_Sun.Equals(_enable) == false)
                    {
                        RemoveRecipeInfo(pInfo.m_ulRecipeUID);

                        pInfo.m_bSelectedBookmark_Sun = _enable;

                        AddRecipeInfo(pInfo);
                    }
                }
                break;
            case BookMarkShape.CRESCENT:
                {
                    if (pInfo.m_bSelectedBookmark_Crescent.Equals(_enable) == false)
                    {
                        RemoveRecipeInfo(pInfo.m_ulRecipeUID);

                        pInfo.m_bSelectedBookmark_Crescent = _enable;

                        AddRecipeInfo(pInfo);
                    }
                }
                break;
        }
    }
    public void ChangeUserRecipeInfoByRemainedTime(ulong _uniqueID, int _remainedTime)
    {
        // Same remove, update, re-add pattern as the bookmark change, skipped when the cool time
        // is unchanged.
        if (HasRecipeInfoByUniqueID(_uniqueID) == false)
            return;

        CUserRecipeInfo pInfo = m_dicRecipeInfo[_uniqueID];
        if (pInfo.m_iRemainCoolTime.Equals(_remainedTime))
            return;

        RemoveRecipeInfo(pInfo.m_ulRecipeUID);

        pInfo.m_iRemainCoolTime = _remainedTime;

        AddRecipeInfo(pInfo);
    }
    public List<CUserRecipeInfo> GetRecipeItemByCategory(CRecipeCategory _category)
    {
        List<CUserRecipeInfo> pList = new List<CUserRecipeInfo>();

        // All and BookMark both keep every card whose recipe exists in the table. Other categories
        // also require a category match from the table.
        switch (_category)
        {
            // 전체
            case CRecipeCategory.All:
                {
                    foreach (var info in m_dicRecipeInfo)
                    {
                        if (!Single.Table.IsContainRecipeData((int)info.Value.m_uiRecipeID))
                            continue;

                        pList.Add(info.Value);
                    }
                }
                break;
            // 북마크
            case CRecipeCategory.BookMark:
                {
                    foreach (var info in m_dicRecipeInfo)
                    {
                        if (!Single.Table.IsContainRecipeData((int)info.Value.m_uiRecipeID))
                            continue;

                        pList.Add(info.Value);
                    }
                }
                break;
            default:
                {
                    foreach (var info in m_dicRecipeInfo)
                    {
                        if (Single.Table.IsContainRecipeData((int)info.Value.m_uiRecipeID) == false)
                            continue;

                        if (Single.Table.IsVaildRecipeIDByRecipeCategory((int)info.Value.m_uiRecipeID, _category) == false)
                            continue;

                        pList.Add(info.Value);
                    }
                }
                break;
        }

        return pList;
    }
    public int GetRecipeInfoByType(RecipeUseType _userType)
    {
        int count = 0;

        // Works on a snapshot and looks each card's recipe up in the table to compare its useType.
        // The result is the number of matching cards.
        List<CUserRecipeInfo> pRecipeInfo = GetRecipeInfo();

        for (int i = 0; i < pRecipeInfo.Count; i++)
        {
            RecipeData pRecipeData = Single.Table.GetRecipeData((int)pRecipeInfo[i].m_uiRecipeID);

            if (_userType != pRecipeData.useType)
                continue;

            count++;
        }

        return count;
    }
    public void ChangeRecipeInfoByCookPoint(ulong _uniqueID, CUserRecipeInfo _changedinfo)
    {
        // Stores under _uniqueID, which is used as given even if it differs from
        // _changedinfo.m_ulRecipeUID. It fires the add event like SetRecipeInfo.
        if (m_dicRecipeInfo.ContainsKey(_uniqueID) == false)
        {
            m_dicRecipeInfo.Add(_uniqueID, _changedinfo);
        }
        else
        {
            m_dicRecipeInfo[_uniqueID] = _changedinfo;
        }

        m_pEventRecipeAdd.CallBack(this, _changedinfo);
    }
    public int GetRecipeInfoCount()
    {
        // Subtracts pending deletions that are still stored: with 10 cards stored and a delete
        // list [a, b] where only a is stored, the result is 9.
        int count = m_dicRecipeInfo.Count;

        for (int i = 0; i < m_pDeleteToRecipeID.Count; i++)
        {
            if (m_dicRecipeInfo.ContainsKey(m_pDeleteToRecipeID[i]) == false)
                continue;

            --count;
        }

        return count;
    }
    public void ResetTimeToRecipeInfo()
    {
        //맛보기 스텝 끝날때 버프를 초기화.
        List<ulong> pList = GetRecipeInfoUniqueIDList();

        for (int i = 0; i < pList.Count; i++)
        {
            CUserRecipeInfo info = m_dicRecipeInfo[pList[i]];
            info.m_iRemainCoolTime = 0;
            info.m_pCoolTimeEndTick = ServerTime.Now.Ticks;

            // Writes the updated card back under the same key after changing its fields.
            m_dicRecipeInfo[pList[i]] = info;
        }
    }
    public void SetRecipeShowType(CRecipeShowType _type)
    {
        m_eRecipeShowType = _type;
    }
    public CRecipeShowType GetRecipeShowType()
    {
        return m_eRecipeShowType;
    }

    public void SetLikeRecipeList(List<NLikeRecipeData> pList)
    {
        m_pLikeRecipe = pList;
    }

    public void SetSelectedRecipeID(uint _recipeId)
    {
        // Stored from a uint; GetSelectedRecipeID returns it widened to ulong.
        m_iSelectedRecipeID = _recipeId;
    }

    public ulong GetSelectedRecipeID()
    {
        return m_iSelectedRecipeID;
    }

    public int GetCountRecipeHave()
    {
        return m_dicRecipeInfo.Count;
    }

    public bool IsFullRecipeInven()
    {
        // Full when the raw stored count reaches CountRecipeInventory. Unlike GetRecipeInfoCount,
        // cards pending deletion still count toward this limit.
        return GetCountRecipeHave() >= CountRecipeInventory;
    }

    public bool IsOnlyExpReward { get; set; }
    public void AddChanceGroupSelectedInfo(ChanceGroupInfo _info)
    {
        // Only the first info per UnitID is kept; later ones with the same UnitID are ignored, not
        // merged.
        if (m_dicChanceGroupSelected.ContainsKey(_info.UnitID))
            return;

        m_dicChanceGroupSelected.Add(_info.UnitID, _info);
    }
    public void ClearChanceGroupSelectedInfoList()
    {
        m_dicChanceGroupSelected.Clear();
    }
    public List<ChanceGroupInfo> GetChanceGroupSelectedInfoList()
    {
        // Snapshot of the selections, in dictionary enumeration order.
        return new List<ChanceGroupInfo>(m_dicChanceGroupSelected.Values);
    }

    /// <summary>
    /// 가게 주인인 경우에 한해서 수신 보상을 효과적으로 체크하기 위한 함수들.
    /// </summary>
    public void AddRewardTeacherList(uint _reward)
    {
        // The list stays free of duplicates. Adding an existing reward or removing an absent one
        // is a no-op.
        if (m_pTeacherReward.Contains(_reward))
            return;

        m_pTeacherReward.Add(_reward);
    }
    public void RemoveRewardTeacherList(uint _reward)
    {
        if (m_pTeacherReward.Contains(_reward) == false)
            return;

        m_pTeacherReward.Remove(_reward);
    }
    public void ClearRewardTeacherList()
    {
        m_pTeacherReward.Clear();
    }
    public List<uint> GetRewardTeacherList()
    {
        // Returns the live list, so caller edits change the stored rewards.
        return m_pTeacherReward;
    }

    /// <summary>
    /// 낚시터 아이템 남은 버프리턴
    /// </summary>
    public long BuyFishingLodRemainTicks { get; set; }

    // 재료 관련 유틸
    public List<MaterialModel> GetTownMaterials()
    {
        // Delegates to m_pStorage; this class adds no filtering.
        return m_pStorage.GetMaterials();
    }

    // 화분 바인딩 유틸 베이스 제작
    public List<ToolModel> GetToolModel(PlantationTag eTagType)
    {
        // Delegates to m_pToolInven with the given tag.
        return m_pToolInven.ToList(eTagType);
    }

    // 화분 바인딩 유틸 베이스 제작
    public ToolModel GetToolItem(uint iID)
    {
        // Delegates the lookup by id to m_pToolInven.
        return m_pToolInven.GetItem(iID);
    }
}
