using System;
using System.Collections.Generic;
using Cook2;

/// <summary>
/// 레스토랑에 놓인 음식(조리대, 배식대)의 상태를 관리한다.
/// 조리 완료 시간이 지나면 Fresh 로 바꾸고 "food cooked", 신선도 시간이 지나면 Dump 로 바꾸고 "food dump" 를 보낸다.
/// </summary>
public class FoodStateManager : DispatcherObject
{
	// 조리 요청 응답에서 받은 값: 다음 AddUserFoodInfo(Cooking) 에 쓰인다
	public static int TempExpertFoodCount = 0;
	public static long m_FoodEndTickTime = 0;
	public static long m_FreshTickTime = 0;

	// Singleton
	private static FoodStateManager m_instance;
	public static FoodStateManager Instance { get { return m_instance; } }

	// 음식 고유 식별자 -> 음식 정보
	private Dictionary<ulong, CUserFoodInfo> m_userFoodInfoList = new Dictionary<ulong, CUserFoodInfo>();
	// 입구에서 갈 수 있는 배식대 위의 음식
	private List<ulong> m_validFoodUIDList = new List<ulong>();

	public override void Awake()
	{
		base.Awake();
		m_instance = this;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		if (m_instance == this)
		{
			m_instance = null;
		}
	}

	private void Update()
	{
		if (m_userFoodInfoList.Count == 0)
			return;

		long now = ServerTime.Now.Ticks;
		List<CUserFoodInfo> cookedList = new List<CUserFoodInfo>();
		List<CUserFoodInfo> dumpList = new List<CUserFoodInfo>();

		foreach (KeyValuePair<ulong, CUserFoodInfo> pair in m_userFoodInfoList)
		{
			CUserFoodInfo info = pair.Value;
			if (info.State == CFoodState.Cooking && info.EndTimeTicks <= now)
			{
				cookedList.Add(info);
			}
			else if (info.State == CFoodState.Fresh && 0 < info.FreshTimeTicks && info.FreshTimeTicks <= now)
			{
				dumpList.Add(info);
			}
		}

		for (int i = 0; i < cookedList.Count; i++)
		{
			CUserFoodInfo info = cookedList[i];
			info.State = CFoodState.Fresh;
			m_userFoodInfoList[info.FoodUniqueID] = info;
			dispatchFoodEvent(FoodEvent.FOOD_COOKED, info);
		}

		for (int i = 0; i < dumpList.Count; i++)
		{
			CUserFoodInfo info = dumpList[i];
			info.State = CFoodState.Dump;
			m_userFoodInfoList[info.FoodUniqueID] = info;
			dispatchFoodEvent(FoodEvent.FOOD_DUMP, info);
		}
	}

	private void dispatchFoodEvent(string _type, CUserFoodInfo _info)
	{
		List<ulong> foodIDList = new List<ulong>();
		foodIDList.Add(_info.FoodUniqueID);
		DispatchEvent(new FoodEvent(_type, gameObject, foodIDList, _info.RecipeUniqueID, _info.RecipeID));
	}

	private static CUserFoodInfo emptyFoodInfo()
	{
		return new CUserFoodInfo(0ul, 0ul, 0u, 0ul, CFoodState.Empty, 0, 0L, 0L);
	}

	#region 추가 / 삭제

	public void AddUserFoodInfo(CUserFoodInfo _userFoodInfo)
	{
		if (_userFoodInfo.FoodUniqueID == 0ul)
			return;

		m_userFoodInfoList[_userFoodInfo.FoodUniqueID] = _userFoodInfo;
	}

	public void AddUserFoodInfo(ulong _foodUniqueID, ulong _recipeUniqueID, uint _recipeID, ulong _objectUniqueID, CFoodState _state, int _amount, long _endTimeTicks, long _freshTimeTicks)
	{
		AddUserFoodInfo(new CUserFoodInfo(_foodUniqueID, _recipeUniqueID, _recipeID, _objectUniqueID, _state, _amount, _endTimeTicks, _freshTimeTicks));
	}

	/// <summary>
	/// 서버 목록으로 다시 맞출 때: 같은 오브젝트 위의 다른 음식은 지우고 넣는다.
	/// </summary>
	public void AddUserFoodInfoToReset(ulong _foodUniqueID, ulong _recipeUniqueID, uint _recipeID, ulong _objectUniqueID, CFoodState _state, int _amount, long _endTimeTicks, long _freshTimeTicks)
	{
		List<ulong> removeList = new List<ulong>();
		foreach (KeyValuePair<ulong, CUserFoodInfo> pair in m_userFoodInfoList)
		{
			if (pair.Value.ObjectUniqueID == _objectUniqueID && pair.Key != _foodUniqueID)
			{
				removeList.Add(pair.Key);
			}
		}
		for (int i = 0; i < removeList.Count; i++)
		{
			m_userFoodInfoList.Remove(removeList[i]);
		}

		AddUserFoodInfo(_foodUniqueID, _recipeUniqueID, _recipeID, _objectUniqueID, _state, _amount, _endTimeTicks, _freshTimeTicks);
	}

	public void RemoveUserFoodInfoByID(ulong _foodUniqueID)
	{
		m_userFoodInfoList.Remove(_foodUniqueID);
		m_validFoodUIDList.Remove(_foodUniqueID);
	}

	public void ThrowFood(ulong _foodUniqueID)
	{
		if (m_userFoodInfoList.ContainsKey(_foodUniqueID))
		{
			CUserFoodInfo info = m_userFoodInfoList[_foodUniqueID];
			RemoveUserFoodInfoByID(_foodUniqueID);
			dispatchFoodEvent(FoodEvent.FOOD_THROW, info);
		}
	}

	public void ClearFoodInfoList()
	{
		m_userFoodInfoList.Clear();
		m_validFoodUIDList.Clear();
	}

	#endregion

	#region 조회

	public CUserFoodInfo GetUserFoodInfoByUniqueID(ulong _foodUniqueID)
	{
		if (m_userFoodInfoList.ContainsKey(_foodUniqueID))
		{
			return m_userFoodInfoList[_foodUniqueID];
		}
		return emptyFoodInfo();
	}

	public bool HasUserFoodInfoByObjectUniqueID(ulong _objectUniqueID)
	{
		foreach (KeyValuePair<ulong, CUserFoodInfo> pair in m_userFoodInfoList)
		{
			if (pair.Value.ObjectUniqueID == _objectUniqueID)
				return true;
		}
		return false;
	}

	public CUserFoodInfo GetUserFoodInfoByObjectUniqueID(ulong _objectUniqueID)
	{
		foreach (KeyValuePair<ulong, CUserFoodInfo> pair in m_userFoodInfoList)
		{
			if (pair.Value.ObjectUniqueID == _objectUniqueID)
				return pair.Value;
		}
		return emptyFoodInfo();
	}

	public CUserFoodInfo GetFriendFoodInfoByOjbectUniqueID(ulong _objectUniqueID)
	{
		return Single.User.GetFriendUserFoodInfoByObjectUniqueID(_objectUniqueID);
	}

	public List<CUserFoodInfo> GetUserFoodInfoListByState(CFoodState _state)
	{
		List<CUserFoodInfo> list = new List<CUserFoodInfo>();
		foreach (KeyValuePair<ulong, CUserFoodInfo> pair in m_userFoodInfoList)
		{
			if (pair.Value.State == _state)
				list.Add(pair.Value);
		}
		return list;
	}

	private ObjectCategory getObjectCategory(ulong _objectUniqueID)
	{
		UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_objectUniqueID);
		if (dispose.ObjectUniqueID != _objectUniqueID)
			return ObjectCategory.Empty;

		ObjectInfo objectInfo = Single.Table.GetObjectInfo(dispose.ObjectID);
		if (objectInfo == null)
			return ObjectCategory.Empty;

		return objectInfo.Category;
	}

	public bool HasUserFoodInfoByObjectCategory(ObjectCategory _category)
	{
		foreach (KeyValuePair<ulong, CUserFoodInfo> pair in m_userFoodInfoList)
		{
			if (getObjectCategory(pair.Value.ObjectUniqueID) == _category)
				return true;
		}
		return false;
	}

	/// <summary>
	/// 같은 요리·같은 상태의 음식이 놓인 배식대의 음식 (없으면 FoodUniqueID 0)
	/// </summary>
	public CUserFoodInfo GetUserFoodInfoListByRecipeIDAndFoodStateAtDistribution(uint _recipeID, CFoodState _state)
	{
		foreach (KeyValuePair<ulong, CUserFoodInfo> pair in m_userFoodInfoList)
		{
			if (pair.Value.RecipeID == _recipeID && pair.Value.State == _state
				&& getObjectCategory(pair.Value.ObjectUniqueID) == ObjectCategory.Distribution)
			{
				return pair.Value;
			}
		}
		return emptyFoodInfo();
	}

	public bool HasUserFoodInfoByRecipeIDAndFoodStateAtDistribution(uint _recipeID, CFoodState _state)
	{
		return GetUserFoodInfoListByRecipeIDAndFoodStateAtDistribution(_recipeID, _state).FoodUniqueID != 0ul;
	}

	/// <summary>
	/// 음식을 놓을 배식대가 있는지: 빈 배식대, 또는 같은 요리·같은 상태가 놓인 배식대.
	/// </summary>
	public bool HasEmptyDistribution(uint _recipeID, CFoodState _state)
	{
		List<UserObjectDisposeInfo> distributionList = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Distribution);
		for (int i = 0; i < distributionList.Count; i++)
		{
			if (!HasUserFoodInfoByObjectUniqueID(distributionList[i].ObjectUniqueID))
				return true;

			CUserFoodInfo info = GetUserFoodInfoByObjectUniqueID(distributionList[i].ObjectUniqueID);
			if (info.RecipeID == _recipeID && info.State == _state)
				return true;
		}
		return false;
	}

	#endregion

	#region 배식대 경로

	/// <summary>
	/// 입구(0,0)에서 배식대 옆 칸까지 갈 수 있는지.
	/// </summary>
	private bool isReachableFromDoor(UserObjectDisposeInfo _distribution, Dictionary<Grid, bool> _gridMap)
	{
		Grid[] directions = new Grid[4] { new Grid(1, 0), new Grid(0, 1), new Grid(-1, 0), new Grid(0, -1) };
		Dictionary<Grid, bool> map = new Dictionary<Grid, bool>(_gridMap);
		map[Grid.Zero()] = true;

		for (int i = 0; i < directions.Length; i++)
		{
			Grid next = _distribution.DispositionGrid + directions[i];
			if (next.Equals(Grid.Zero()))
				return true;

			IPathFinder pathFinder = new DijkstraPathFinder(map);
			pathFinder.ComputingPath(Grid.Zero(), next);
			if (0 < pathFinder.GetFindOutPathList().Count)
				return true;
		}
		return false;
	}

	public bool IsVaildDistributionByUID(ulong _distributionUniqueID)
	{
		if (LayerManager.Instance == null)
			return false;

		Dictionary<Grid, bool> gridMap = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
		UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_distributionUniqueID);
		if (gridMap == null || dispose.ObjectUniqueID != _distributionUniqueID)
			return false;

		return isReachableFromDoor(dispose, gridMap);
	}

	/// <summary>
	/// 배식대 위 음식 중 입구에서 갈 수 있는 것을 다시 모은다 (배치 저장 때 서버로 보낸다).
	/// </summary>
	public void CalcVaildPathByDistribution(Action _onComplete)
	{
		m_validFoodUIDList.Clear();

		if (LayerManager.Instance != null)
		{
			Dictionary<Grid, bool> gridMap = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
			List<UserObjectDisposeInfo> distributionList = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Distribution);
			for (int i = 0; gridMap != null && i < distributionList.Count; i++)
			{
				if (!HasUserFoodInfoByObjectUniqueID(distributionList[i].ObjectUniqueID))
					continue;

				if (isReachableFromDoor(distributionList[i], gridMap))
				{
					m_validFoodUIDList.Add(GetUserFoodInfoByObjectUniqueID(distributionList[i].ObjectUniqueID).FoodUniqueID);
				}
			}
		}

		if (_onComplete != null)
		{
			_onComplete();
		}
	}

	public List<ulong> GetValidFoodUIDList()
	{
		return new List<ulong>(m_validFoodUIDList);
	}

	#endregion

	#region 상태 변경

	/// <summary>
	/// 조리대의 완성 음식을 배식대로 옮긴다. 같은 요리가 놓인 배식대면 수량을 더한다.
	/// </summary>
	public void DistributeCookedFood(ulong _foodUniqueID, ulong _distributionUniqueID)
	{
		if (!m_userFoodInfoList.ContainsKey(_foodUniqueID))
			return;

		CUserFoodInfo info = m_userFoodInfoList[_foodUniqueID];
		if (HasUserFoodInfoByObjectUniqueID(_distributionUniqueID))
		{
			CUserFoodInfo distributed = GetUserFoodInfoByObjectUniqueID(_distributionUniqueID);
			if (distributed.FoodUniqueID != _foodUniqueID)
			{
				distributed.Amount += info.Amount;
				m_userFoodInfoList[distributed.FoodUniqueID] = distributed;
				m_userFoodInfoList.Remove(_foodUniqueID);
				dispatchFoodEvent(FoodEvent.FOOD_DISTRIBUTION, distributed);
				return;
			}
		}

		info.ObjectUniqueID = _distributionUniqueID;
		m_userFoodInfoList[_foodUniqueID] = info;
		dispatchFoodEvent(FoodEvent.FOOD_DISTRIBUTION, info);
	}

	/// <summary>
	/// 루비로 즉시 완성: 지금 완성된 것으로.
	/// </summary>
	public void QuickFinishCookingFood(ulong _foodUniqueID)
	{
		if (!m_userFoodInfoList.ContainsKey(_foodUniqueID))
			return;

		CUserFoodInfo info = m_userFoodInfoList[_foodUniqueID];
		if (info.State != CFoodState.Cooking)
			return;

		long now = ServerTime.Now.Ticks;
		long freshTicks = info.FreshTimeTicks - info.EndTimeTicks;
		info.EndTimeTicks = now;
		if (0 < freshTicks)
		{
			info.FreshTimeTicks = now + freshTicks;
		}
		info.State = CFoodState.Fresh;
		m_userFoodInfoList[_foodUniqueID] = info;
		dispatchFoodEvent(FoodEvent.FOOD_COOKED, info);
	}

	/// <summary>
	/// 상한 음식을 다시 데운다: 원래 신선 시간만큼 다시 Fresh.
	/// </summary>
	public void BoilingDumpedFood(ulong _foodUniqueID)
	{
		if (!m_userFoodInfoList.ContainsKey(_foodUniqueID))
			return;

		CUserFoodInfo info = m_userFoodInfoList[_foodUniqueID];
		if (info.State != CFoodState.Dump)
			return;

		long now = ServerTime.Now.Ticks;
		long freshTicks = info.FreshTimeTicks - info.EndTimeTicks;
		info.EndTimeTicks = now;
		info.FreshTimeTicks = (0 < freshTicks) ? now + freshTicks : 0L;
		info.State = CFoodState.Fresh;
		m_userFoodInfoList[_foodUniqueID] = info;
		dispatchFoodEvent(FoodEvent.FOOD_BOIL, info);
	}

	/// <summary>
	/// 손님에게 한 접시 낸다. _decrease 가 false 면 (NotDecreaseFoodCount 스킬) 수량이 줄지 않는다.
	/// </summary>
	public void ServingFoodByUniqueID(ulong _foodUniqueID, bool _decrease)
	{
		if (!m_userFoodInfoList.ContainsKey(_foodUniqueID) || !_decrease)
			return;

		CUserFoodInfo info = m_userFoodInfoList[_foodUniqueID];
		info.Amount -= 1;
		if (info.Amount <= 0)
		{
			RemoveUserFoodInfoByID(_foodUniqueID);
		}
		else
		{
			m_userFoodInfoList[_foodUniqueID] = info;
		}
	}

	#endregion
}
