using System;
using System.Collections.Generic;
using Cook2;
using GameProtocol;

/// <summary>
/// CharacterManager 의 필드 조각: 레스토랑 캐릭터(셰프, 웨이터, 손님, 페코리) 상태표와 갱신 루프,
/// 다른 조각들이 쓰는 정보 추가/삭제 함수.
/// </summary>
public partial class CharacterManager : DispatcherObject
{
	private const float TIME_SERVED                 = 3.0f;   // 서빙 후 다음 행동까지
	private const float TIME_WAITING_GUEST_SEATING  = 30.0f;  // 손님이 앉아서 음식을 기다리는 시간
	private const float TIME_EATING                 = 10.0f;  // 손님이 식사하는 시간
	private const uint  PECORI_ID                   = 10000u;
	private const uint  PECORI_TO_EAT_ID            = 10010u;
	private const float PECORI_EAT_TIME             = 600.0f; // 먹으러 오는 페코리 간격

	// Singleton
	private static CharacterManager m_instance;
	public static CharacterManager Instance { get { return m_instance; } }

	[UnityEngine.HideInInspector] public uint PecoriIndex = 4;
	public int PecoriRankIndex = 0;
	public string PecoriWords = string.Empty;
	public bool bCheckLeftImageOnGonro = false;

	private uint m_lastCharacterIndex = 0;
	private bool m_isProcessing = false;
	private float m_spawnTime = 0.0f;
	private float m_timeForSpawning = 0.0f;
	private float m_pecoriEatTime = 0.0f;
	private bool m_ContinueToEat = false;
	private bool m_ContinueToCreate = false;
	private ulong m_DeliveryWaiterUniqueID = 0ul;
	private PecoriState m_PecoriState = PecoriState.DEFAULT;

	private Grid[] m_quatroDirection = new Grid[4] { new Grid(1, 0), new Grid(0, 1), new Grid(-1, 0), new Grid(0, -1) };

	// 캐릭터 인덱스 -> 캐릭터 정보
	public Dictionary<uint, RestaurantCharInfo> m_restaurantCharInfoList = new Dictionary<uint, RestaurantCharInfo>();
	// 캐릭터 인덱스 -> 남은 대기 시간(초)
	private Dictionary<uint, float> m_idleTimeList = new Dictionary<uint, float>();
	private Dictionary<uint, float> m_addIdleTimeList = new Dictionary<uint, float>();
	private List<uint> m_removeIdleTimeIndexList = new List<uint>();
	// 다음 갱신에서 상태를 진행할 캐릭터 인덱스
	private List<uint> m_processIndexList = new List<uint>();
	// 이동 중인 캐릭터 인덱스 -> 남은 경로
	public Dictionary<uint, List<Grid>> m_characterMoveInfo = new Dictionary<uint, List<Grid>>();
	// 멈춘 동안(m_isProcessing == false) 다음 칸을 기다리는 캐릭터
	public Dictionary<uint, Grid> m_holdCharacterIndexListByMoving = new Dictionary<uint, Grid>();

	// 의자 -> 손님 인덱스
	private Dictionary<ulong, uint> m_pairedChairUIDAndSitingGuestIndexList = new Dictionary<ulong, uint>();
	private Dictionary<ulong, uint> m_pairedChairUIDAndWaitingGuestIndexList = new Dictionary<ulong, uint>();
	private Dictionary<ulong, uint> m_pairedChairUIDAndEatingGuestIndexList = new Dictionary<ulong, uint>();
	// 의자 -> 입구(0,0)부터의 경로
	private Dictionary<ulong, List<Grid>> m_pathGridListByPairedChairFromDoor = new Dictionary<ulong, List<Grid>>();
	// 빈 접시가 놓인 테이블
	private List<ulong> m_dishTableUIDList = new List<ulong>();

	// 캐릭터 인덱스 -> 목표 오브젝트(조리대, 테이블) / 들고 있는 음식
	public Dictionary<uint, ulong> m_pairedCharIndexAndTargetObjUIDList = new Dictionary<uint, ulong>();
	private Dictionary<uint, CUserFoodInfo> m_pairedCharIndexAndUserFoodInfoList = new Dictionary<uint, CUserFoodInfo>();
	private Dictionary<uint, ulong> m_FoodUniqueIDDic = new Dictionary<uint, ulong>();
	// 테이블(의자) -> 서빙 대기열
	public Dictionary<ulong, ServingInfo> m_servingInfoList = new Dictionary<ulong, ServingInfo>();

	// 배달: 웨이터 고유 식별자 -> 음식 / 조리대
	private List<ulong> m_SelectedWaiterToDeliveryList = new List<ulong>();
	private Dictionary<ulong, ulong> m_FoodUniqueIDList = new Dictionary<ulong, ulong>();
	private Dictionary<ulong, SpineObject> m_SelectedStoveList = new Dictionary<ulong, SpineObject>();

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

	private void FixedUpdate()
	{
		bool chefMode = Single.UIRestaurant != null && Single.UIRestaurant.IsChefMode();
		processUpdateByRestaurantCharacters(chefMode);

		if (m_isProcessing && 0.0f < m_pecoriEatTime && !Single.User.IsVisitFriend())
		{
			m_pecoriEatTime -= UnityEngine.Time.fixedDeltaTime;
			if (m_pecoriEatTime <= 0.0f)
			{
				m_pecoriEatTime = PECORI_EAT_TIME;
				SpawnPecoriToEat(CharacterState.SpawnToEat, PecoriState.DEFAULT);
			}
		}
	}

	#region 캐릭터 정보

	public bool HasRestaurantCharInfoByIndex(uint _index)
	{
		return m_restaurantCharInfoList.ContainsKey(_index);
	}

	public RestaurantCharInfo GetRestaurantInfoByIndex(uint _index)
	{
		if (m_restaurantCharInfoList.ContainsKey(_index))
		{
			return m_restaurantCharInfoList[_index];
		}
		return new RestaurantCharInfo(0u, Grid.Zero(), Grid.Zero());
	}

	/// <summary>
	/// 캐릭터를 등록하고 새 인덱스를 돌려준다. 다음 갱신에서 상태가 진행된다.
	/// </summary>
	public uint AddRestaurantCharInfo(uint _characterID, Grid _grid, ulong _retentionUniqueID = 0ul, CharacterState _state = CharacterState.Empty)
	{
		do
		{
			++m_lastCharacterIndex;
		}
		while (m_lastCharacterIndex == 0 || m_restaurantCharInfoList.ContainsKey(m_lastCharacterIndex));

		uint index = m_lastCharacterIndex;
		m_restaurantCharInfoList.Add(index, new RestaurantCharInfo(_characterID, _grid, _grid, _retentionUniqueID, _state));
		m_processIndexList.Add(index);
		return index;
	}

	public void RemoveRestaurantCharInfoByIndex(uint _index)
	{
		m_restaurantCharInfoList.Remove(_index);
		m_idleTimeList.Remove(_index);
		m_addIdleTimeList.Remove(_index);
		m_characterMoveInfo.Remove(_index);
		m_holdCharacterIndexListByMoving.Remove(_index);
		m_pairedCharIndexAndTargetObjUIDList.Remove(_index);
		m_pairedCharIndexAndUserFoodInfoList.Remove(_index);
		m_FoodUniqueIDDic.Remove(_index);
		while (m_processIndexList.Remove(_index)) { }

		removeChairPairByIndex(m_pairedChairUIDAndSitingGuestIndexList, _index);
		removeChairPairByIndex(m_pairedChairUIDAndWaitingGuestIndexList, _index);
		removeChairPairByIndex(m_pairedChairUIDAndEatingGuestIndexList, _index);
	}

	private void removeChairPairByIndex(Dictionary<ulong, uint> _list, uint _index)
	{
		List<ulong> removeKeys = new List<ulong>();
		foreach (KeyValuePair<ulong, uint> pair in _list)
		{
			if (pair.Value == _index)
			{
				removeKeys.Add(pair.Key);
			}
		}
		for (int i = 0; i < removeKeys.Count; i++)
		{
			_list.Remove(removeKeys[i]);
		}
	}

	public List<RestaurantCharInfo> GetRestaurantCharInfoListByCharacterType(CharacterType _type)
	{
		List<RestaurantCharInfo> list = new List<RestaurantCharInfo>();
		foreach (KeyValuePair<uint, RestaurantCharInfo> pair in m_restaurantCharInfoList)
		{
			CCharacterInfo info = Single.Table.GetCharacterInfo(pair.Value.CharacterID);
			if (info != null && info.Type == _type)
			{
				list.Add(pair.Value);
			}
		}
		return list;
	}

	/// <summary>
	/// 경로를 등록하고 첫 칸으로 이동을 시작한다 (멈춘 동안에는 보류). 한 칸 도착마다 onEventCharacter 가 다음 칸을 준다.
	/// </summary>
	public void AddCharacterMoveInfo(uint _index, List<Grid> _pathList)
	{
		if (_pathList == null || _pathList.Count == 0)
			return;

		m_characterMoveInfo[_index] = new List<Grid>(_pathList);

		if (m_isProcessing)
		{
			LayerManager.Instance.MoveCharacterByCharacterIndex(_index, _pathList[0]);
		}
		else
		{
			m_holdCharacterIndexListByMoving[_index] = _pathList[0];
		}
	}

	private void SetGuestSit(uint _index, bool _isSit)
	{
		if (m_restaurantCharInfoList.ContainsKey(_index))
		{
			RestaurantCharInfo info = m_restaurantCharInfoList[_index];
			info.SetSit(_isSit);
			m_restaurantCharInfoList[_index] = info;
		}
	}

	#endregion

	#region 진행 제어

	public void SetSpawnTime(float _spawnTime)
	{
		m_spawnTime = _spawnTime;
		m_timeForSpawning = 0.0f;
	}

	/// <summary>
	/// 캐릭터 진행을 켜고 끈다. 켤 때 멈춘 동안 보류된 이동을 재개한다.
	/// </summary>
	public void SetProcessing(bool _processing)
	{
		m_isProcessing = _processing;

		if (m_isProcessing && 0 < m_holdCharacterIndexListByMoving.Count)
		{
			Dictionary<uint, Grid> holdList = new Dictionary<uint, Grid>(m_holdCharacterIndexListByMoving);
			m_holdCharacterIndexListByMoving.Clear();
			foreach (KeyValuePair<uint, Grid> pair in holdList)
			{
				LayerManager.Instance.MoveCharacterByCharacterIndex(pair.Key, pair.Value);
			}
		}
	}

	public void SetContinueToEat(bool _continue)
	{
		m_ContinueToEat = _continue;
	}

	public void SetContinueToCreate(bool _continue)
	{
		m_ContinueToCreate = _continue;
	}

	public void InitPecoriEatTimer()
	{
		m_pecoriEatTime = PECORI_EAT_TIME;
	}

	/// <summary>
	/// 모든 캐릭터를 내리고 상태표를 비운다.
	/// </summary>
	public void Restore()
	{
		if (LayerManager.Instance != null)
		{
			foreach (uint index in new List<uint>(m_restaurantCharInfoList.Keys))
			{
				LayerManager.Instance.RestoreCharacterLinkedObject(index);
				LayerManager.Instance.RestoreCharacterByIndex(index);
			}
		}

		m_restaurantCharInfoList.Clear();
		m_idleTimeList.Clear();
		m_addIdleTimeList.Clear();
		m_removeIdleTimeIndexList.Clear();
		m_processIndexList.Clear();
		m_characterMoveInfo.Clear();
		m_holdCharacterIndexListByMoving.Clear();
		m_pairedChairUIDAndSitingGuestIndexList.Clear();
		m_pairedChairUIDAndWaitingGuestIndexList.Clear();
		m_pairedChairUIDAndEatingGuestIndexList.Clear();
		m_dishTableUIDList.Clear();
		m_pairedCharIndexAndTargetObjUIDList.Clear();
		m_pairedCharIndexAndUserFoodInfoList.Clear();
		m_FoodUniqueIDDic.Clear();
		m_servingInfoList.Clear();
		m_SelectedWaiterToDeliveryList.Clear();
		m_FoodUniqueIDList.Clear();
		m_SelectedStoveList.Clear();
		m_timeForSpawning = 0.0f;
		m_lastCharacterIndex = 0;
	}

	/// <summary>
	/// 배치된 셰프와 웨이터(친구 방문 중이면 친구의 캐릭터)를 가게에 다시 세우고 진행을 시작한다.
	/// </summary>
	public void Reset()
	{
		Restore();

		List<UserCharRetentionInfo> disposedList = Single.User.IsVisitFriend()
			? Single.User.GetVisitedFriendCharRetentionInfoListByDisposed()
			: Single.User.GetCharacterInfoListByDisposed();

		if (disposedList != null)
		{
			Dictionary<Grid, bool> gridMap = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
			List<Grid> freeGridList = new List<Grid>();
			if (gridMap != null)
			{
				foreach (KeyValuePair<Grid, bool> pair in gridMap)
				{
					if (pair.Value && !pair.Key.Equals(Grid.Zero()))
					{
						freeGridList.Add(pair.Key);
					}
				}
			}

			for (int i = 0; i < disposedList.Count; i++)
			{
				CCharacterInfo charInfo = Single.Table.GetCharacterInfo(disposedList[i].CharacterID);
				if (charInfo == null)
					continue;

				Grid initGrid;
				bool isChef = charInfo.Type == CharacterType.Chef;
				if (isChef && 0 < freeGridList.Count)
				{
					// 셰프는 가게 안 빈칸에서 시작
					initGrid = freeGridList[UnityEngine.Random.Range(0, freeGridList.Count)];
					freeGridList.Remove(initGrid);
				}
				else
				{
					// 웨이터는 입구 밖(입구 옆 칸)에서 걸어 들어온다: 목록의 순서와 상관없이 모두 같은 칸
					initGrid = new Grid(-1, 0);
				}

				uint index = AddRestaurantCharInfo(charInfo.CharacterID, initGrid, disposedList[i].CharUniqueID, CharacterState.Empty);
				LayerManager.Instance.DisposeCharacter(index, charInfo.CharacterID, initGrid, disposedList[i].CharUniqueID, isChef, false);
			}
		}

		CalcPathListByPairedChair(null);
		SetProcessing(true);
	}

	#endregion

	#region 손님

	/// <summary>
	/// 입구 밖(SPAWN_POS)에 손님 한 명을 세운다. 앉을 의자가 없으면 부르지 않는다.
	/// </summary>
	private void SpawnGuest()
	{
		if (VaildChairCountByVaildPath <= m_pairedChairUIDAndSitingGuestIndexList.Count + m_pairedChairUIDAndWaitingGuestIndexList.Count + m_pairedChairUIDAndEatingGuestIndexList.Count)
			return;

		List<CCharacterInfo> guestList = Single.Table.GetCharacterInfoToType(CharacterType.Guest);
		if (guestList == null || guestList.Count == 0)
			return;

		CCharacterInfo guest = guestList[UnityEngine.Random.Range(0, guestList.Count)];
		uint index = AddRestaurantCharInfo(guest.CharacterID, LayerManager.SPAWN_POS, 0ul, CharacterState.Empty);
		LayerManager.Instance.DisposeCharacter(index, guest.CharacterID, LayerManager.SPAWN_POS, 0ul, false, false);
	}

	/// <summary>
	/// 손님이 가게에 들어서면 다음 손님 시간을 당긴다: 웨이터의 繁盛ポイント 스킬(20)이 있으면 그 값(초)만큼.
	/// </summary>
	private void ProcessSkillCreateGuest()
	{
		if (Single.User.IsVisitFriend() || m_spawnTime <= 0.0f)
			return;

		float skillValue = ReputationSkillPoint();
		if (0.0f < skillValue)
		{
			m_timeForSpawning = UnityEngine.Mathf.Min(m_spawnTime, m_timeForSpawning + skillValue);
		}
	}

	/// <summary>
	/// 입구(0,0)에서 각 유효 의자까지의 경로를 다시 계산한다.
	/// </summary>
	public void CalcPathListByPairedChair(Action _onComplete)
	{
		m_pathGridListByPairedChairFromDoor.Clear();

		if (LayerManager.Instance != null)
		{
			Dictionary<Grid, bool> gridMap = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
			List<ulong> chairUIDList = Single.User.GetValidChairUniqueIDList();
			if (gridMap != null && chairUIDList != null)
			{
				for (int i = 0; i < chairUIDList.Count; i++)
				{
					UserObjectDisposeInfo chair = Single.User.GetDisposeObjectByUniqueID(chairUIDList[i]);
					Dictionary<Grid, bool> map = new Dictionary<Grid, bool>(gridMap);
					map[chair.DispositionGrid] = true;
					map[Grid.Zero()] = true;

					IPathFinder pathFinder = new DijkstraPathFinder(map);
					pathFinder.ComputingPath(Grid.Zero(), chair.DispositionGrid);
					List<Grid> pathList = pathFinder.GetFindOutPathList();
					if (0 < pathList.Count)
					{
						m_pathGridListByPairedChairFromDoor[chairUIDList[i]] = pathList;
					}
				}
			}
		}

		if (_onComplete != null)
		{
			_onComplete();
		}
	}

	public int VaildChairCountByVaildPath
	{
		get { return m_pathGridListByPairedChairFromDoor.Count; }
	}

	#endregion

	#region 웨이터

	private List<KeyValuePair<uint, RestaurantCharInfo>> getWaiterPairList()
	{
		List<KeyValuePair<uint, RestaurantCharInfo>> list = new List<KeyValuePair<uint, RestaurantCharInfo>>();
		foreach (KeyValuePair<uint, RestaurantCharInfo> pair in m_restaurantCharInfoList)
		{
			CCharacterInfo info = Single.Table.GetCharacterInfo(pair.Value.CharacterID);
			if (info != null && info.Type == CharacterType.Waiter && 0ul < pair.Value.RetensionUniqueID)
			{
				list.Add(pair);
			}
		}
		return list;
	}

	/// <summary>
	/// 가게에 있는 웨이터들의 繁盛ポイント 획득량 스킬(IncreaseRestaurantPoint) 합.
	/// </summary>
	public float ReputationSkillPoint()
	{
		float point = 0.0f;
		if (Single.User.IsVisitFriend())
			return point;

		List<KeyValuePair<uint, RestaurantCharInfo>> waiterList = getWaiterPairList();
		for (int i = 0; i < waiterList.Count; i++)
		{
			NWaiterSkillInfo skillInfo = Single.User.GetWaiterSkillInfo(waiterList[i].Value.RetensionUniqueID, (uint)WaiterSkill.IncreaseRestaurantPoint);
			if (skillInfo != null && skillInfo.Id == (uint)WaiterSkill.IncreaseRestaurantPoint && 0 < skillInfo.Level)
			{
				WaiterSkillData skillData = Single.Table.GetWaiterSkillData(skillInfo.Id);
				if (skillData != null && skillData.Lv != null && skillInfo.Level <= skillData.Lv.Length)
				{
					point += skillData.Lv[skillInfo.Level - 1];
				}
			}
		}
		return point;
	}

	/// <summary>
	/// 가게에서 일하는 친구의 웨이터 (도움 요청한 친구의 웨이터) 정보. 없으면 null.
	/// </summary>
	public NWaiterInfo GetFriendWaiterInfo()
	{
		List<uint> helpUserIdList = Single.User.GetRequestHelpSocialUserIdList();
		if (helpUserIdList == null || helpUserIdList.Count == 0)
			return null;

		List<KeyValuePair<uint, RestaurantCharInfo>> waiterList = getWaiterPairList();
		for (int i = 0; i < waiterList.Count; i++)
		{
			NWaiterInfo waiterInfo = Single.User.GetWaiterInfoByUniqueID(waiterList[i].Value.RetensionUniqueID);
			if (waiterInfo != null && waiterInfo.CharacterUniqueId == waiterList[i].Value.RetensionUniqueID && helpUserIdList.Contains((uint)waiterInfo.UserId))
			{
				return waiterInfo;
			}
		}
		return null;
	}

	public bool IsIncludedFoodUniqueID(ulong _foodUniqueID)
	{
		return m_FoodUniqueIDList.ContainsValue(_foodUniqueID);
	}

	private bool isFreeWaiter(KeyValuePair<uint, RestaurantCharInfo> _pair)
	{
		CharacterState state = _pair.Value.State;
		if (state != CharacterState.Idle && state != CharacterState.Wait && state != CharacterState.LookAround && state != CharacterState.Spawn)
			return false;
		if (m_SelectedWaiterToDeliveryList.Contains(_pair.Value.RetensionUniqueID) || m_FoodUniqueIDList.ContainsKey(_pair.Value.RetensionUniqueID))
			return false;
		return 0 <= _pair.Value.CurrentGrid.X;
	}

	/// <summary>
	/// 배달 보상 스킬(DeliveryPoint)을 가진, 지금 배달할 수 있는 웨이터. 없으면 0.
	/// </summary>
	public ulong SearchWaiterUseDeliverySkill(ulong _foodUniqueID)
	{
		if (Single.User.IsVisitFriend() || IsIncludedFoodUniqueID(_foodUniqueID))
			return 0ul;

		List<KeyValuePair<uint, RestaurantCharInfo>> waiterList = getWaiterPairList();
		for (int i = 0; i < waiterList.Count; i++)
		{
			if (!isFreeWaiter(waiterList[i]))
				continue;

			NWaiterSkillInfo skillInfo = Single.User.GetWaiterSkillInfo(waiterList[i].Value.RetensionUniqueID, (uint)WaiterSkill.DeliveryPoint);
			if (skillInfo != null && skillInfo.Id == (uint)WaiterSkill.DeliveryPoint && 0 < skillInfo.Level)
			{
				return waiterList[i].Value.RetensionUniqueID;
			}
		}
		return 0ul;
	}

	/// <summary>
	/// 배달할 음식을 가장 가까운 한가한 웨이터에게 맡긴다: 웨이터는 조리대로 가서 음식을 받아 입구로 나간다.
	/// </summary>
	public void SearchWaiterToDelivery(ulong _foodUniqueID)
	{
		if (IsIncludedFoodUniqueID(_foodUniqueID))
			return;

		CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByUniqueID(_foodUniqueID);
		if (foodInfo.FoodUniqueID != _foodUniqueID)
			return;

		SpineObject stoveObject = LayerManager.Instance.getInteriorLayer().GetObjectByUniqueID(foodInfo.ObjectUniqueID) as SpineObject;
		if (stoveObject == null)
			return;

		Grid stoveGrid = stoveObject.GetCurrentGrid();
		ulong selectedWaiter = SearchWaiterUseDeliverySkill(_foodUniqueID);
		uint selectedIndex = 0;
		int nearest = int.MaxValue;

		List<KeyValuePair<uint, RestaurantCharInfo>> waiterList = getWaiterPairList();
		for (int i = 0; i < waiterList.Count; i++)
		{
			if (!isFreeWaiter(waiterList[i]))
				continue;

			if (selectedWaiter != 0ul)
			{
				if (waiterList[i].Value.RetensionUniqueID == selectedWaiter)
				{
					selectedIndex = waiterList[i].Key;
					break;
				}
				continue;
			}

			Grid current = waiterList[i].Value.CurrentGrid;
			int distance = Math.Abs(current.X - stoveGrid.X) + Math.Abs(current.Y - stoveGrid.Y);
			if (distance < nearest)
			{
				nearest = distance;
				selectedIndex = waiterList[i].Key;
			}
		}

		if (selectedIndex == 0)
			return;

		ulong waiterUID = m_restaurantCharInfoList[selectedIndex].RetensionUniqueID;
		m_SelectedWaiterToDeliveryList.Add(waiterUID);
		m_FoodUniqueIDList[waiterUID] = _foodUniqueID;
		m_SelectedStoveList[waiterUID] = stoveObject;

		CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex(selectedIndex);
		if (characterObject != null)
		{
			characterObject.SetDelivery(true);
		}

		// 대기 중이면 바로 배달 상태로
		m_removeIdleTimeIndexList.Add(selectedIndex);
		if (!m_processIndexList.Contains(selectedIndex) && !m_characterMoveInfo.ContainsKey(selectedIndex))
		{
			m_processIndexList.Add(selectedIndex);
		}
	}

	/// <summary>
	/// 조리대에 도착한 배달 웨이터에게 조리대 위 음식 그림을 넘긴다.
	/// </summary>
	private void MoveFoodToSelectedWaiter(ulong _waiterUniqueID)
	{
		if (!m_SelectedStoveList.ContainsKey(_waiterUniqueID))
			return;

		SpineObject stoveObject = m_SelectedStoveList[_waiterUniqueID];
		CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByUniqueID(_waiterUniqueID);
		if (stoveObject == null || characterObject == null)
			return;

		BaseObject foodObject = stoveObject.GetLinkedObject();
		if (foodObject != null)
		{
			stoveObject.SetLinkedObject(null);
			characterObject.SetLinkedObject(foodObject);
		}
		characterObject.SetDelivery(true);
	}

	/// <summary>
	/// 웨이터가 배식대 음식까지 갈 수 있는지 (음식 오브젝트 옆 빈칸까지 경로가 있는지).
	/// </summary>
	private bool SearchWayToDelivery(CharacterObject _character, SpineObject _foodObject)
	{
		if (_character == null || _foodObject == null)
			return false;

		Dictionary<Grid, bool> gridMap = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
		Grid start = _character.GetCurrentGrid();
		Grid target = _foodObject.GetCurrentGrid();
		for (int i = 0; i < m_quatroDirection.Length; i++)
		{
			Grid next = target + m_quatroDirection[i];
			if (next.Equals(start))
				return true;

			IPathFinder pathFinder = new DijkstraPathFinder(gridMap);
			pathFinder.ComputingPath(start, next);
			if (0 < pathFinder.GetFindOutPathList().Count)
				return true;
		}
		return false;
	}

	#endregion

	#region 셰프

	/// <summary>
	/// 셰프 모드에서 집어 든 셰프: 이동과 대기를 멈춘다.
	/// </summary>
	public void SetHoldChef(CharacterObject _character, uint _index)
	{
		m_characterMoveInfo.Remove(_index);
		m_holdCharacterIndexListByMoving.Remove(_index);
		m_idleTimeList.Remove(_index);
		m_addIdleTimeList.Remove(_index);
		while (m_processIndexList.Remove(_index)) { }

		if (m_restaurantCharInfoList.ContainsKey(_index))
		{
			RestaurantCharInfo info = m_restaurantCharInfoList[_index];
			if (_character != null)
			{
				info.CurrentGrid = _character.GetCurrentGrid();
			}
			info.State = CharacterState.Interactive;
			m_restaurantCharInfoList[_index] = info;
		}
	}

	/// <summary>
	/// 내려놓은 셰프를 그 칸에서 다시 움직이게 한다.
	/// </summary>
	public void SetResumeChef(Grid _grid, uint _index)
	{
		if (!m_restaurantCharInfoList.ContainsKey(_index))
			return;

		RestaurantCharInfo info = m_restaurantCharInfoList[_index];
		info.CurrentGrid = _grid;
		info.CurrentMoveGrid = _grid;
		info.State = CharacterState.Wait;
		m_restaurantCharInfoList[_index] = info;
		m_pairedCharIndexAndTargetObjUIDList.Remove(_index);

		if (!m_processIndexList.Contains(_index))
		{
			m_processIndexList.Add(_index);
		}
	}

	#endregion

	#region 페코리

	/// <summary>
	/// 페코리의 다음 상태: 입구 밖에서 걸어 들어와(Spawn/SpawnToEat) 입구 안쪽에서 기다리고(Wait),
	/// 찾기(Searching)면 출구로 나간다.
	/// </summary>
	private CharacterStateInfo createPecoriNextState(CharacterState _currentState, uint _index)
	{
		CharacterStateInfo stateInfo = new CharacterStateInfo(_currentState);
		if (!m_restaurantCharInfoList.ContainsKey(_index))
		{
			stateInfo.NextState = CharacterState.Empty;
			return stateInfo;
		}

		RestaurantCharInfo charInfo = m_restaurantCharInfoList[_index];

		switch (_currentState)
		{
		case CharacterState.Empty:
			m_idleTimeList[_index] = 0.1f;
			stateInfo.NextState = CharacterState.Spawn;
			break;

		case CharacterState.Spawn:
		case CharacterState.SpawnToEat:
		{
			List<Grid> spawnPath = new List<Grid>();
			for (int step = 0; step < UnityEngine.Mathf.Abs(charInfo.CurrentGrid.X); step++)
			{
				spawnPath.Add(new Grid(charInfo.CurrentGrid.X + (step + 1), 0));
			}
			stateInfo.NextState = (_currentState == CharacterState.SpawnToEat) ? CharacterState.WaitToEat : CharacterState.Wait;
			stateInfo.PathList = spawnPath;
			break;
		}

		case CharacterState.WaitToEat:
			// 먹으러 온 페코리는 잠시 머문 뒤 나간다
			m_idleTimeList[_index] = TIME_EATING;
			stateInfo.NextState = CharacterState.Searching;
			break;

		case CharacterState.Searching:
		{
			List<Grid> exitPath = new List<Grid>();
			exitPath.Add(LayerManager.TO_EXIT);
			stateInfo.NextState = CharacterState.ToExit;
			stateInfo.PathList = exitPath;
			break;
		}

		case CharacterState.ToExit:
			stateInfo.NextState = CharacterState.Exit;
			m_processIndexList.Add(_index);
			break;

		default:
			// Wait: 터치(InvokeStartOpenEvent)나 ExitPecori 를 기다린다
			break;
		}

		return stateInfo;
	}

	#endregion
}
