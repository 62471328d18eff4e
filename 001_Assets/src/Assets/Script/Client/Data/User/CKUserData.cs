/*
 * Keeps the client-side friend state of the user data object. This covers the friend list keyed by
 * UID, a snapshot of the friend restaurant being visited, and bookkeeping for the selected friend,
 * hunter preferences, purchases, mail and map screenshots. SetVisitFriendInfo fills the snapshot
 * and pairs chairs with tables. SetVisitingFriend sets the flag that makes the valid-table queries
 * read that snapshot instead of the user's own m_dicValidTableUID, and ClearFriendVisitInfo
 * empties the snapshot and resets the flag. None of the friend-list methods here adds a friend:
 * they only overwrite entries whose UID is already present. Many getters return the stored
 * collections themselves, so a caller that changes a returned list changes the stored state.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Cook2;
using GameProtocol;
using Cook2Network;
using UniLinq;

public partial class CKUserData : CKBaseData
{
	/// <summary>
	/// Only bReward_Friend changes; the rest of the stored entry is kept, and _info supplies just
	/// the key. The entry is read, changed and written back, which is what keeps the change if
	/// CUserFriendInfo is a value type.
	/// </summary>
	public void ChangeFriendInfoByRewardFriend(CUserFriendInfo _info, bool _brewarded)
	{
		if (!m_dicFriendInfo.ContainsKey(_info.FriendUID))
			return;

		CUserFriendInfo info = m_dicFriendInfo[_info.FriendUID];
		info.bReward_Friend = _brewarded;
		m_dicFriendInfo[_info.FriendUID] = info;
	}

	/// <summary>
	/// Replaces the whole stored entry with _info. A UID not already in the list is ignored.
	/// </summary>
	public void ChangeFriendInfo(CUserFriendInfo _info)
	{
		if (!m_dicFriendInfo.ContainsKey(_info.FriendUID))
			return;

		m_dicFriendInfo[_info.FriendUID] = _info;
	}

	/// <summary>
	/// Behaves exactly like ChangeFriendInfo: the whole entry is replaced, and only for a UID
	/// already present.
	/// </summary>
	public void ChangeFriendInfoByRewardLevel15(CUserFriendInfo _info)
	{
		if (!m_dicFriendInfo.ContainsKey(_info.FriendUID))
			return;
		
		m_dicFriendInfo[_info.FriendUID] = _info;
	}

	public bool HasFriendInfoByUID(ulong _friendUID)
	{
		return m_dicFriendInfo.ContainsKey(_friendUID);
	}

	/// <summary>
	/// For an unknown UID this returns a placeholder with FriendUID 0 instead of null.
	/// SetFriendUserId tells the two apart by testing FriendUID &gt; 0.
	/// </summary>
	public CUserFriendInfo GetFriendInfoByUID(ulong _friendUID)
	{
		if (!HasFriendInfoByUID(_friendUID))
			return new CUserFriendInfo(0,string.Empty,0,string.Empty,0f,CFriendType.None,CFriendAcceptState.None,0,0,0,false,false,false,false,false,false,false,0,0,0,string.Empty);

		return m_dicFriendInfo[_friendUID];
	}

	public List<CUserFriendInfo> GetFriendInfoListByFriendType(CFriendType _type)
	{
		// None matches nothing and returns an empty list. Any other type is a linear scan, and the
		// result follows dictionary enumeration order.
		if (_type.Equals(CFriendType.None))
			return new List<CUserFriendInfo>();

		List<CUserFriendInfo> infoList = new List<CUserFriendInfo>();
		foreach(KeyValuePair<ulong, CUserFriendInfo> info in m_dicFriendInfo)
		{
			if (!_type.Equals(info.Value.Type))
				continue;
			infoList.Add(info.Value);
		}
		return infoList;
	}

	public List<CUserFriendInfo> GetFriendInfoListByAcceptState(CFriendType _type, CFriendAcceptState _acceptState)
	{
		// None for either argument returns an empty list. Otherwise the type filter runs first and
		// the accept state filters that result.
		if (_type.Equals(CFriendType.None) || _acceptState.Equals(CFriendAcceptState.None))
			return new List<CUserFriendInfo>();

		List<CUserFriendInfo> infoList = new List<CUserFriendInfo>();
		List<CUserFriendInfo> friendInfoList = GetFriendInfoListByFriendType(_type);
		for (int i = 0; i < friendInfoList.Count; i++)
		{
			if (!_acceptState.Equals(friendInfoList[i].AcceptType))
				continue;
			infoList.Add(friendInfoList[i]);
		}
		return infoList;
	}

	public void SetVisitFriendInfo(ulong _friendUID, int _level, string _name, int _likeCount, float _spawnTime, 
		List<NMapInfo> _maplist, List<UserObjectDisposeInfo> _objDisposeInfoList, List<CUserFoodInfo> _foodInfoList, List<UserCharRetentionInfo> _charRetentionInfoList, int _exp)
	{
		// The scalar fields are overwritten on every call, and the map list is stored by
		// reference. Objects, food and characters are merged instead: entries already present by
		// unique ID are skipped, so only ClearFriendVisitInfo empties them.
		m_pFriendVisitInfo.FriendUID 		= _friendUID;
		m_pFriendVisitInfo.Level			= _level;
		m_pFriendVisitInfo.Name				= _name;
		m_pFriendVisitInfo.Exp				= _exp;
		m_pFriendVisitInfo.LikeCount		= _likeCount;
		m_pFriendVisitInfo.SpawnTime		= _spawnTime;
		m_pFriendVisitInfo.MapInfoList		= _maplist;

		if (_objDisposeInfoList != null)
		{
			for (int i = 0; i < _objDisposeInfoList.Count; ++i)
			{
				if (m_pFriendVisitInfo.HasUserObjectDisposeInfoByUniqueID(_objDisposeInfoList[i].ObjectUniqueID))
					continue;

				UserObjectDisposeInfo info = _objDisposeInfoList[i];
				// The object is added before its category is checked. Because of this, objects
				// later in the same list can find it by grid when they look for a partner.
				m_pFriendVisitInfo.ObjectDisposeInfoList.Add(info.ObjectUniqueID, info);

				var objinfo = Single.Table.GetObjectInfo(info.ObjectID);
				// ValidTableUIDList maps table UID to chair UID. A chair looks only at objects
				// already added and a table looks only at chairs already added, so a pair forms
				// whichever of the two comes first in the list.
				if (objinfo.Category == ObjectCategory.Chair)
				{
					// A chair already stored as some table's partner is not paired again.
					if (m_pFriendVisitInfo.ValidTableUIDList.ContainsValue(info.ObjectUniqueID))
						continue;

					Grid checkGrid = info.DispositionGrid;

					// The chair's direction picks the cell it faces. For example, a chair at (3,5)
					// checks (4,5) for Front_Left, (3,6) for Front_Right, (2,5) for Rear_Right and
					// (3,4) for Rear_Left. Any other direction leaves checkGrid at the chair's own
					// cell.
					switch(info.Direction)
					{
						case ObjectDirection.Front_Left :
							checkGrid.X = checkGrid.X + 1;
							break;

						case ObjectDirection.Front_Right :
							checkGrid.Y = checkGrid.Y + 1;
							break;

						case ObjectDirection.Rear_Right :
							checkGrid.X = checkGrid.X - 1;
							break;

						case ObjectDirection.Rear_Left :
							checkGrid.Y = checkGrid.Y - 1;
							break;
					}

					var objlist = m_pFriendVisitInfo.GetUserObjectDisposeInfoByGrid(checkGrid);
					for (int j = 0; j < objlist.Count; ++j)
					{
						// Tables that already have a chair are skipped. The break stops at the
						// first unpaired table found in that cell.
						if (m_pFriendVisitInfo.ValidTableUIDList.ContainsKey(objlist[j].ObjectUniqueID))
							continue;

						var tableinfo = Single.Table.GetObjectInfo(objlist[j].ObjectID);
						if (tableinfo.Category != ObjectCategory.Table)
							continue;

						m_pFriendVisitInfo.ValidTableUIDList.Add(objlist[j].ObjectUniqueID, info.ObjectUniqueID);
						break;
					}
				}
				else if (objinfo.Category == ObjectCategory.Table)
				{
					if (m_pFriendVisitInfo.ValidTableUIDList.ContainsKey(info.ObjectUniqueID))
						continue;

					// Neighbours are tested at index 0 to 3. Each index is converted to a
					// direction, and a neighbouring chair counts only if its Direction equals that
					// direction, so every side expects its own chair facing.
					Grid[] checkGrid = new Grid[]{ new Grid(-1, 0), new Grid(0, -1), new Grid(1, 0), new Grid(0, 1) };

					Grid tableGrid = info.DispositionGrid;
					for (int j = 0; j < checkGrid.Length; ++j)
					{
						ObjectDirection tableDirection = Converter.ConvertIntegerToObjectDirection(j);

						var nearbyobjlist = m_pFriendVisitInfo.GetUserObjectDisposeInfoByGrid(tableGrid + checkGrid[j]);
						if (0 >= nearbyobjlist.Count)
							continue;

						// Once an earlier offset has paired this table, this check skips the
						// remaining offsets, so a table is given at most one chair here.
						if (m_pFriendVisitInfo.ValidTableUIDList.ContainsKey(info.ObjectUniqueID))
							continue;

						for (int k = 0; k < nearbyobjlist.Count; ++k)
						{
							var chairinfo = Single.Table.GetObjectInfo(nearbyobjlist[k].ObjectID);
							if (chairinfo.Category != ObjectCategory.Chair)
								continue;

							if (!nearbyobjlist[k].Direction.Equals(tableDirection))
								continue;

							m_pFriendVisitInfo.ValidTableUIDList.Add(info.ObjectUniqueID, nearbyobjlist[k].ObjectUniqueID);
							break;
						}
					}
				}
			}
		}

		if (_foodInfoList != null)
		{
			for (int i = 0; i < _foodInfoList.Count; ++i)
			{
				// Duplicates are detected by FoodUniqueID. New foods are appended in input order.
				if (m_pFriendVisitInfo.HasUserFoodInfoByUniqueID(_foodInfoList[i].FoodUniqueID))
					continue;

				m_pFriendVisitInfo.FoodInfoList.Add(_foodInfoList[i]);
			}
		}

		if (_charRetentionInfoList != null)
		{
			for (int i = 0; i < _charRetentionInfoList.Count; ++i)
			{
				// Characters are keyed by CharUniqueID; a unique ID already present keeps its
				// earlier entry.
				if (m_pFriendVisitInfo.HasRetentionCharacterInfoByUniqueID(_charRetentionInfoList[i].CharUniqueID))
					continue;

				m_pFriendVisitInfo.CharacterRetentionInfoList.Add(_charRetentionInfoList[i].CharUniqueID, _charRetentionInfoList[i]);
			}
		}
	}

	/// <summary>
	/// SetVisitFriendInfo does not set this flag. Both calls are needed before the valid-table
	/// queries switch to the friend snapshot.
	/// </summary>
	public void SetVisitingFriend()
	{
		m_bIsVisitFriend = true;
	}

	public void ClearFriendVisitInfo()
	{
		// This does nothing unless the flag is set. Snapshot data loaded without SetVisitingFriend
		// is therefore not cleared by this call.
		if (! IsVisitFriend())
			return;

		m_pFriendVisitInfo.Clear();
		m_bIsVisitFriend = false;
	}

	public bool IsVisitFriend()
	{
		return m_bIsVisitFriend;
	}

	public bool HasValidTable()
	{
		// While visiting, this reports whether the friend snapshot has any table-chair pair;
		// otherwise it checks the user's own pairs.
		if(IsVisitFriend())
			return 0 < m_pFriendVisitInfo.ValidTableUIDList.Count;

		return 0 < GetValidChairCount();
	}

	public int GetValidChairCount()
	{
		// Each entry is one table-chair pair. This counts the user's own pairs even while visiting
		// a friend.
		return m_dicValidTableUID.Count;
	}

	public ulong GetValidTableUniqueIDByChairUniqueID(ulong _chairUID)
	{
		if (IsVisitFriend())
		{
			// The reverse lookup by chair is a linear scan. With no match, FirstOrDefault yields a
			// default pair whose Key is 0, so 0 means not found.
			var resultobj = m_pFriendVisitInfo.ValidTableUIDList.Where(v => v.Value == _chairUID).FirstOrDefault();
			return resultobj.Key;
		}
	
		// The user's own pairs are searched the same way, again returning 0 when no table holds
		// this chair.
		var obj = m_dicValidTableUID.Where(v => v.Value == _chairUID).FirstOrDefault();
		return obj.Key;
	}

	public ulong GetValidChairUniqueIDByTableUniqueID(ulong _tableUID)
	{
		if (IsVisitFriend())
		{
			// The friend snapshot is used while visiting; a table without a chair falls through to
			// 0.
			if (m_pFriendVisitInfo.ValidTableUIDList.ContainsKey(_tableUID))
				return m_pFriendVisitInfo.ValidTableUIDList[_tableUID];
		}
		else
		{	
			if (m_dicValidTableUID.ContainsKey(_tableUID))
				return m_dicValidTableUID[_tableUID];
		}
		return 0;
	}

	public List<ulong> GetValidTableUniqueIDList()
	{
		if (IsVisitFriend())
		{
			// Returns a new list built from the keys. Changing it does not affect the stored
			// pairs.
			return new List<ulong>(m_pFriendVisitInfo.ValidTableUIDList.Keys);
		}

		return new List<ulong>(m_dicValidTableUID.Keys);
	}

	public List<ulong> GetValidChairUniqueIDList()
	{
		if (IsVisitFriend())
		{
			// ToList copies the chair UIDs, in the same enumeration order as
			// GetValidTableUniqueIDList gives the table UIDs.
			return m_pFriendVisitInfo.ValidTableUIDList.Values.ToList();
		}

		return m_dicValidTableUID.Values.ToList();
	}

	public List<UserObjectDisposeInfo> GetVisitedFriendDisposeObjectListByCategory(ObjectCategory _category)
	{
		List<UserObjectDisposeInfo> list = new List<UserObjectDisposeInfo>();
		// This reads the snapshot regardless of IsVisitFriend, and looks up the table data once
		// per object to get its category.
		foreach(KeyValuePair<ulong, UserObjectDisposeInfo> info in m_pFriendVisitInfo.ObjectDisposeInfoList)
		{
			ObjectInfo objInfo = Single.Table.GetObjectInfo(info.Value.ObjectID);
			if (!_category.Equals(objInfo.Category))
				continue;			

			list.Add(info.Value);
		}
		return list;
	}

	public List<UserObjectDisposeInfo> GetVisitedFriendDisposeObjectByGrid(Grid _grid)
	{
		List<UserObjectDisposeInfo> list = new List<UserObjectDisposeInfo>();
		foreach(KeyValuePair<ulong, UserObjectDisposeInfo> info in m_pFriendVisitInfo.ObjectDisposeInfoList)
		{
			UserObjectDisposeInfo dispoInfo = info.Value;
			// Only objects whose DispositionGrid equals _grid exactly are returned. Unlike the
			// pairing code, no neighbouring cells are checked.
			if (!dispoInfo.DispositionGrid.Equals(_grid))
				continue;			
			
			list.Add(info.Value);
		}
		return list;
	}

	public Dictionary<ulong, UserObjectDisposeInfo> GetVisitedFriendDisposeObjectInfo()
	{
		// Returns the live dictionary, not a copy. Null is returned only when the property itself
		// is null.
		if (m_pFriendVisitInfo.ObjectDisposeInfoList != null)
			return m_pFriendVisitInfo.ObjectDisposeInfoList;

		return null;
	}

	public float GetVisitedFriendSpawnTime()
	{
		return m_pFriendVisitInfo.SpawnTime;
	}

	public List<CUserFoodInfo> GetVisitedFriendFoodInfoList()
	{
		return m_pFriendVisitInfo.FoodInfoList;
	}

	public CUserFoodInfo GetFriendUserFoodInfoByObjectUniqueID(ulong _objectUniqueID)
	{
		// The result is a placeholder with state Empty and zero IDs when _objectUniqueID is 0 or
		// no food matches. A stored food whose state is Empty also yields the placeholder, because
		// the presence check treats Empty as absent.
		CUserFoodInfo info = new CUserFoodInfo(0, 0, 0, 0, CFoodState.Empty, 0, 0, 0);
		if (0 < _objectUniqueID)
		{
			if (HasFriendUserFoodInfoByObjectUniqueID(_objectUniqueID) == true)
			{
				List<CUserFoodInfo> infoList = GetVisitedFriendFoodInfoList();
				for (int i = 0; i < infoList.Count; ++i)
				{
					CUserFoodInfo foodInfo = infoList[i];
					if (foodInfo.ObjectUniqueID.Equals(_objectUniqueID))
					{
						info = infoList[i];
						break;
					}
				}
			}
		}
		return info;
	}

	public bool HasFriendUserFoodInfoByObjectUniqueID(ulong _objectUniqueID)
	{
		bool ret = false;
		// Returns true only when the first food on that object has a state other than Empty.
		CFoodState foodState = getFriendUserFoodStateByObjectUniqueID(_objectUniqueID);
		if (!foodState.Equals(CFoodState.Empty))
		{
			ret = true;
		}
		return ret;
	}

	private CFoodState getFriendUserFoodStateByObjectUniqueID(ulong _objectUniqueID)
	{
		// This scans the snapshot food list and returns the state of the first food whose
		// ObjectUniqueID matches, or Empty when none does.
		CFoodState state = CFoodState.Empty;
		for(int i = 0; i < m_pFriendVisitInfo.FoodInfoList.Count; ++i)
		{
			CUserFoodInfo foodInfo = m_pFriendVisitInfo.FoodInfoList[i];
			if (foodInfo.ObjectUniqueID.Equals(_objectUniqueID))
			{
				state = m_pFriendVisitInfo.FoodInfoList[i].State;
				break;
			}
		}
		return state;
	}

	public List<UserCharRetentionInfo> GetVisitedFriendCharRetentionInfoListByDisposed()
	{
		List<UserCharRetentionInfo> list = new List<UserCharRetentionInfo>();
		foreach(KeyValuePair<ulong, UserCharRetentionInfo> info in m_pFriendVisitInfo.CharacterRetentionInfoList)
		{
			// Only characters whose IsDispose flag is set are returned.
			if (!info.Value.IsDispose)
				continue;

			list.Add(info.Value);
		}
		return list;
	}

	public ulong GetUniqueIDByObjectIDAndGridAtFriendObjectDisposeInfo(uint _objectID, Grid _grid)
	{
		// Returns the key of the first object matching both ID and grid, or 0 when none matches.
		foreach(KeyValuePair<ulong, UserObjectDisposeInfo> info in m_pFriendVisitInfo.ObjectDisposeInfoList)
		{
			if (!_objectID.Equals(info.Value.ObjectID))
				continue;

			UserObjectDisposeInfo dispoInfo = info.Value;
			if (!dispoInfo.DispositionGrid.Equals(_grid))
				continue;			

			return info.Key;
		}
		return 0;
	}

	public List<UserCharRetentionInfo> GetFriendCharRetentionInfoListByType(Cook2.CharacterType _type)
	{
		List<UserCharRetentionInfo> list = new List<UserCharRetentionInfo>();
		foreach(KeyValuePair<ulong, UserCharRetentionInfo> info in m_pFriendVisitInfo.CharacterRetentionInfoList)
		{
			// Characters with no table entry are skipped instead of failing.
			CCharacterInfo charInfo = Single.Table.GetCharacterInfo(info.Value.CharacterID);
			if (charInfo == null)
				continue;

			if (!charInfo.Type.Equals(_type))
				continue;

			list.Add(info.Value);
		}
		return list;
	}

	public List<CUserFoodInfo> GetFriendFoodInfo()
	{
		return m_pFriendVisitInfo.FoodInfoList;
	}

	public int GetVisitedFriendLevel()
	{
		return m_pFriendVisitInfo.Level;
	}

	public string GetVisitedFriendName()
	{
		return m_pFriendVisitInfo.Name;
	}

	public int GetVisitedFriendExp()
	{
		return m_pFriendVisitInfo.Exp;
	}

	public int GetVisitedFriendLikeCount()
	{
		return m_pFriendVisitInfo.LikeCount;
	}

	public ulong GetVisitedFriendUniqueID()
	{
		return m_pFriendVisitInfo.FriendUID;
	}

	public void AddFriendSlotRewardList(int _number)
	{
		// The list behaves like a set: a duplicate add is ignored, and removing an absent number
		// does nothing.
		if (m_pFriendSlotReward.Contains(_number) == true)
			return;

		m_pFriendSlotReward.Add(_number);
	}

	public void RemoveFriendSlotRewardList(int _number)
	{
		if (m_pFriendSlotReward.Contains(_number) == false)
			return;

		m_pFriendSlotReward.Remove(_number);
	}

	public void ClearFriendSlotRewardList()
	{
		m_pFriendSlotReward.Clear();
	}

	public List<int> GetFriendSlotRewardList()
	{
		return m_pFriendSlotReward;
	}

	public void SetSelectedFriendInfo(CUserFriendInfo _info, bool _bGM = false)
	{
		// Unless _bGM is set, the friend list entry is also overwritten, but only if that UID is
		// already listed. The selected friend is set either way.
		if (!_bGM)
			ChangeFriendInfo(_info);

		m_pSelectedFriendInfo = _info;
	}

	public CUserFriendInfo GetSelectedFriendInfo()
	{
		return m_pSelectedFriendInfo;
	}

	public CUserFriendInfo GetPreviousFriendInfo()
	{
		return m_pPreviousFriendInfo;
	}
	public void SetPreviousFriendInfo( CUserFriendInfo _info )
	{
		m_pPreviousFriendInfo = _info;
	}

	public void SetFriendFeverPoint( int _point )
	{
		m_FriendFeverPoint = _point;
	}

	public int GetFriendFeverPoint()
	{
		return m_FriendFeverPoint;
	}

	public void SetFriendUserId(int _id)
	{
		CUserFriendInfo userFriendInfo = Single.User.GetFriendInfoByUID((ulong)_id);
		// The balloon button update and the m_FriendUserId assignment below run even when the UID
		// is not in the list.
		if(userFriendInfo.FriendUID > 0) //리스트에 있는 유저인 경우에만 대입
			SetSelectedFriendInfo(userFriendInfo);
		Single.UIRestaurant.Menu_Chef.UpdateBallonBtn(true);
		m_FriendUserId = _id;
	}

	public int GetFriendUserId()
	{
		return m_FriendUserId;
	}

	public void SetFriendGameOption(int gameOption)
	{
		m_FriendGameOption = gameOption;
	}

	public int GetFriendGameOption()
	{
		return m_FriendGameOption;
	}

	public bool IsFriendOptionExist(GameOptionType optionType)
	{
		// This is a bitmask test. With m_FriendGameOption 5 (0b101), option 4 gives 4 and returns
		// true, while option 2 gives 0 and returns false. An option value with several bits set
		// returns true if any one of them is set.
		int isOption = m_FriendGameOption & (int)optionType;
		return isOption != 0;
	}

	public void SetFriendQuestRecipeIdList(List<uint> _idlist)
	{
		// The old list is emptied, which also empties it for anyone holding it from the getter.
		// After that, the caller's own list instance is stored, so later changes by the caller
		// show up here. The three setters below work the same way.
		m_iFriendRecipeIdList.Clear();
		m_iFriendRecipeIdList = _idlist;
	}
	public void SetFriendQuestMainCategoryIdList(List<uint> _idlist)
	{
		m_iFriendMainIdList.Clear();
		m_iFriendMainIdList = _idlist;
	}
	public void SetFriendQuestFoodCategoryIdList(List<uint> _idlist)
	{
		m_iFriendFoodIdList.Clear();
		m_iFriendFoodIdList = _idlist;
	}
	public void SetFriendQuestThemeCategoryIdList(List<uint> _idlist)
	{
		m_iFriendThemeIdList.Clear();
		m_iFriendThemeIdList = _idlist;
	}
	public void SetFriendQuestAllCategory(bool _bAll)
	{
		m_bFriendAllCategory = _bAll;
	}

	public List<uint> GetFriendQuestRecipeIdList()
	{
		return m_iFriendRecipeIdList;
	}
	public List<uint> GetFriendQuestMainCategoryIdList()
	{
		return m_iFriendMainIdList;
	}
	public List<uint> GetFriendQuestFoodCategoryIdList()
	{
		return m_iFriendFoodIdList;
	}
	public List<uint> GetFriendQuestThemeCategoryIdList()
	{
		return m_iFriendThemeIdList;
	}
	public bool GetFriendQuestAllCategory()
	{
		return m_bFriendAllCategory;
	}

	//친구 月드
	public void SetFriendMapInfo(List<NMapInfo> _infolist)
	{
		// The input is copied into a new list, so later changes to the caller's list do not reach
		// the stored one. A null input stores an empty list, and the previous list is cleared
		// before it is replaced.
		List<NMapInfo> maplist = new List<NMapInfo>();
		if (_infolist != null)
		{
			for (int i = 0; i < _infolist.Count; i++)
				maplist.Add(_infolist[i]);
		}
		m_pFriendMapInfoList.Clear();
		m_pFriendMapInfoList = maplist;
	}

	public List<NMapInfo> GetFriendMapInfo()
	{
		return m_pFriendMapInfoList;
	}

	public void SetFriendUserComment(string userComment)
	{
		m_FriendUserComment = userComment;
	}

	public string GetFriendUserComment()
	{
		return m_FriendUserComment;
	}

	public void SetShowMyRoom(bool _enable)
	{
		m_bShowMyRoom = _enable;
	}

	public bool GetShowMyRoom()
	{
		return m_bShowMyRoom;
	}

	// Special menu
	public void AddHunterLikeRecipeList(ulong _likerecipe, float _value)
	{
		// The first value for a key wins. Later adds with the same key are ignored until the
		// dictionary is cleared.
		if (!m_dicHunterLikeRecipe.ContainsKey(_likerecipe))
			m_dicHunterLikeRecipe.Add(_likerecipe, _value);
	}

	public void AddHunterLikeThemeList(ulong _likerecipe, float _value)
	{
		if (!m_dicHunterLikeTheme.ContainsKey(_likerecipe))
			m_dicHunterLikeTheme.Add(_likerecipe, _value);
	}

	public void AddHunterLikeFoodCategoryList(List<NLikeFoodCategoryData> _data)
	{
		// Despite the name, this replaces the stored list: the old list is cleared and the
		// caller's list instance is stored.
		ClearHunterLikeFoodCategoryList();
		m_pHunterLikeFoodCategory = _data;
	}
	
	public void AddHunterLikeMainCategoryList(List<NLikeMainCategoryData> _data)
	{
		ClearHunterLikeMainCategoryList();
		m_pHunterLikeMainCategory = _data;
	}

	public void ClearHunterLikeRecipeList()
	{
		m_dicHunterLikeRecipe.Clear();
	}

	public void ClearHunterLikeThemetList()
	{
		m_dicHunterLikeTheme.Clear();
	}

	public void ClearHunterLikeFoodCategoryList()
	{
		m_pHunterLikeFoodCategory.Clear();
	}
	
	public void ClearHunterLikeMainCategoryList()
	{
		m_pHunterLikeMainCategory.Clear();
	}

	public Dictionary<ulong, float> GetHunterLikeRecipeList()
	{
		return m_dicHunterLikeRecipe;
	}
	
	public Dictionary<ulong, float> GetHunterLikeThemeList()
	{
		return m_dicHunterLikeTheme;
	}

	public List<NLikeFoodCategoryData> GetHunterLikeFoodCategoryList()
	{
		return m_pHunterLikeFoodCategory;
	}

	public List<NLikeMainCategoryData> GetHunterLikeMainCategoryList()
	{
		return m_pHunterLikeMainCategory;
	}

	// Item Purchase
	public void AddPurchasedItem(uint _itemID, int _count = 1)
	{
		// Counts of zero or less are ignored, and positive counts accumulate. For example, Add(7)
		// then Add(7, 3) leaves 4 for item 7.
		if (0 >= _count)
			return;
		
		if (!m_dicPurchasedItem.ContainsKey(_itemID))
			m_dicPurchasedItem.Add(_itemID, _count);
		else
			m_dicPurchasedItem[_itemID] += _count;
	}

	public void ClearPurchasedItemList() {
		m_dicPurchasedItem.Clear();
	}

	public int GetPurchasedItemCountByItemID(uint _itemID)
	{
		int count = 0;

		// An item never added counts as 0.
		if (!m_dicPurchasedItem.ContainsKey(_itemID))
		{
			return count;
		}

		return m_dicPurchasedItem[_itemID];
	}

	public void AddLimitedItem(uint _itemID, int _count = 1)
	{
		// Works like AddPurchasedItem, but keeps its tally in a separate dictionary.
		if (0 >= _count)
			return;
		
		if (!m_dicLimitedItem.ContainsKey(_itemID))
			m_dicLimitedItem.Add(_itemID, _count);
		else
			m_dicLimitedItem[_itemID] += _count;
	}
	
	public void ClearLimitedItemList() {
		m_dicLimitedItem.Clear();
	}
	
	public int GetLimitedItemCountByItemID(uint _itemID)
	{
		int count = 0;
		
		if (!m_dicLimitedItem.ContainsKey(_itemID))
		{
			return count;
		}
		
		return m_dicLimitedItem[_itemID];
	}
	
	public NReceiveMail FindMessageMail(ulong key)
	{
		// All four mail lookups here return null for every key.
		return null;
	}

	public NReceiveMail ChangeMessageMailState(ulong key)
	{
		return null;
	}

	public NReceiveRecipeMail FindRecipeMail(ulong key)
	{
		return null;
	}

	public NReceiveFoodMail FindFoodMail(ulong key)
	{
		return null;
	}

	public bool IsExistNewMail()
	{
		// This only reports anything while the mail panel is open; a closed or missing panel
		// returns false and leaves the flags untouched.
		MailBoxPanel mail = Single.UIPanel.Get<MailBoxPanel>();
		if (mail != null && mail.IsOpened())
		{
			if (GeneralMailContainer.Count > 0)
			{
				foreach (var model in GeneralMailContainer.Values)
				{
					// Any unopened general mail counts as new. Any recipe or food mail at all also
					// counts, whether or not it has been opened.
					if (!model.Packet.IsOpen)
						return true;
				}
			}
			
			if (RecipeMailContainer.Count > 0)
				return true;
			
			if (FoodMailContainer.Count > 0)
				return true;
			
			// These three flags are reset only when the panel is open and nothing new was found.
			Single.User.HasGeneralMail = false;
			Single.User.HasRecipeMail = false;
			Single.User.HasFoodMail = false;
		}

		return false;
	}

	//Map screenshot
	public bool AddMapScreenShot(NMapScreenShot _screenshot)
	{
		// This inserts or replaces by slot and always returns true.
		if (!HasMapScreenShotInfoBySlot(_screenshot.Slot))
			m_dicMapScreenShot.Add(_screenshot.Slot, _screenshot);
		else
			m_dicMapScreenShot[_screenshot.Slot] = _screenshot;

		return true;
	}

	public void ClearMapScreenShot()
	{
		m_dicMapScreenShot.Clear();
	}

	public bool HasMapScreenShotInfoBySlot(int _slot)
	{
		return m_dicMapScreenShot.ContainsKey(_slot);
	}

	public NMapScreenShot GetMapScreenShotListBySlot(int iSlot)
	{
		// A missing slot returns a new placeholder with Slot 0 and Location taken from the current
		// floor. The placeholder is not stored.
		if (!m_dicMapScreenShot.ContainsKey(iSlot))
		{
			NMapScreenShot _ss = new NMapScreenShot();
			_ss.Slot = 0;
			_ss.SaveDate = string.Empty;
			_ss.SkyObjectId = 0;
			_ss.IslandObjectId = 0;
			_ss.Location = (int)m_eCurFloor;

			return _ss;
		}

		return m_dicMapScreenShot[iSlot];
	}

	public int GetMapScreenShotCount()
	{
		return m_dicMapScreenShot.Count;
	}

	private void InitiToWorldSizeUnit()
	{
		// The values are added in ascending order 6, 8, 11 and 14. Callers receive indexes into
		// this list, so the order matters.
		m_pWorldSizeUnit.Add(6);
		m_pWorldSizeUnit.Add(8);
		m_pWorldSizeUnit.Add(11);
		m_pWorldSizeUnit.Add(14);
	}

	private int GetClosestWorldSizeUnit(int _size)
	{
		// Returns an index, not a size, or -1 when the list is empty.
		if (0 >= m_pWorldSizeUnit.Count)
			return -1;

		int locate = 0;
		int value = m_pWorldSizeUnit[0];
		for(int i = 1; i < m_pWorldSizeUnit.Count; i++)
		{
			// The strict comparison keeps the earlier index on ties. Size 7 is 1 away from both 6
			// and 8, so it gives index 0. Size 10 gives index 2, since 11 is 1 away and 8 is 2
			// away. Size 20 gives index 3.
			if(Mathf.Abs(m_pWorldSizeUnit[i] - _size) < Mathf.Abs(value - _size))
			{
				locate = i;
				value = m_pWorldSizeUnit[i];
			}
		}
		return locate;
	}

	public int GetIndexByWorldSizeUnitList(int _size)
	{
		return GetClosestWorldSizeUnit(_size);
	}

	public List<int> GetWorldSizeUnitList()
	{
		// Returns the stored list itself, so any change a caller makes alters later closest-size
		// lookups.
		return m_pWorldSizeUnit;
	}
}
