/*
 * Runs the state machines of restaurant characters on each fixed update.
 * processUpdateByRestaurantCharacters empties m_processIndexList by calling processState, counts
 * down the per-character timers in m_idleTimeList and counts toward the next guest spawn.
 * processState picks a next-state builder by character type, stores the new state, queues a move
 * path and removes or restores characters that reach Exit. Builders either push an index back onto
 * m_processIndexList to be handled right away, or arm a timer whose expiry queues the index for a
 * later update. ClearDeliveryFoodInfo undoes a waiter's delivery assignment and its linked stove
 * object and food.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cook2;
using Random = UnityEngine.Random;

public partial class CharacterManager : DispatcherObject
{
	//WAITER####################################################################################3

	public bool IsIncludedDeleveryWaiter(uint index)
	{
		// This is true only when the index is known, the character is in Idle, Wait or LookAround,
		// its scene object exists and is standing still, and its unique ID is in
		// m_SelectedWaiterToDeliveryList.
		if (m_restaurantCharInfoList.ContainsKey(index))
		{
			if (m_restaurantCharInfoList[index].State == CharacterState.Idle
				|| m_restaurantCharInfoList[index].State == CharacterState.Wait
				|| m_restaurantCharInfoList[index].State == CharacterState.LookAround)
			{
				CharacterObject chr = LayerManager.Instance.GetCharacterObjectInfoByIndex(index);
				if(chr != null && ! chr.IsMoving() && m_SelectedWaiterToDeliveryList.IndexOf(chr.GetUniqueID()) != -1)
					return true;
			}
		}
		return false;
	}

	//#####################################################################################WAITER
	private void processUpdateByRestaurantCharacters(bool _chefmode)
	{
		// Nothing runs while processing is off or in chef mode.
		if (m_isProcessing && ! _chefmode)
		{
			if(0 < m_processIndexList.Count)
			{
				// processState can append to m_processIndexList, so indices queued during this
				// loop are also handled in the same update.
				while(0 < m_processIndexList.Count)
				{
					uint index = m_processIndexList[0];
					m_processIndexList.Remove(index);

					processState(index);
				}
			}

			if(null != m_idleTimeList && 0 < m_idleTimeList.Count)
			{
				// Removals staged since the last update are applied first, so a cancelled timer is
				// neither ticked nor expired.
				while (0 < m_removeIdleTimeIndexList.Count) 
				{
					uint index = m_removeIdleTimeIndexList[0];
					m_removeIdleTimeIndexList.Remove (index);
					m_idleTimeList.Remove (index);
				}

				// m_idleTimeList cannot be changed while it is enumerated, so surviving and
				// expired entries are collected here and written back after the loop.
				List<uint> removeIndexList = new List<uint>();
				Dictionary<uint, float> adjustIdleTimeList = new Dictionary<uint, float>();
				
				foreach(KeyValuePair<uint, float> keyValue in m_idleTimeList)
				{
					// With a fixedDeltaTime of 0.02, an 8.0 timer reads 7.98 after one update and
					// expires after about 400 updates.
					float timeValue = keyValue.Value - UnityEngine.Time.fixedDeltaTime;

					// A delivery waiter that is standing still has its timer forced to zero, so it
					// is queued for processing without waiting out the rest.
					if(IsIncludedDeleveryWaiter(keyValue.Key))
						timeValue = 0;

					if(0.0f < timeValue)
					{
						if(!adjustIdleTimeList.ContainsKey(keyValue.Key))
							adjustIdleTimeList.Add(keyValue.Key, timeValue);
						else
							adjustIdleTimeList[keyValue.Key] = timeValue;
					}
					else
					{
						removeIndexList.Add(keyValue.Key);
					}

					if(m_restaurantCharInfoList.ContainsKey(keyValue.Key))
					{
						if(m_restaurantCharInfoList[keyValue.Key].State.Equals(CharacterState.Spawn) || m_restaurantCharInfoList[keyValue.Key].State.Equals(CharacterState.Searching))
						{
							CharacterType currentCharType = CharacterType.Chef;
							CCharacterInfo charInfo = Single.Table.GetCharacterInfo(m_restaurantCharInfoList[keyValue.Key].CharacterID);
							if(! charInfo.Equals(null))
							{
								currentCharType = charInfo.Type;
							}

							// This holds when the remaining time rounds to a whole second. For
							// example, 2.00 gives 200 % 100 = 0 and triggers the look call, while
							// 1.98 gives 198 and does not.
							int intTimeValue = UnityEngine.Mathf.RoundToInt(timeValue*100);
							if(((intTimeValue%100).Equals(0)))
							{
								LayerManager.Instance.LookedCharacterObjectByIndex(keyValue.Key, currentCharType);
							}
						}
					}
				}

				// The dictionary is rebuilt from the survivors, which drops every expired entry.
				m_idleTimeList.Clear();
				foreach(KeyValuePair<uint, float> replaceTime in adjustIdleTimeList)
				{
					if(!m_idleTimeList.ContainsKey(replaceTime.Key))
						m_idleTimeList.Add(replaceTime.Key, replaceTime.Value);
					else
						m_idleTimeList[replaceTime.Key] = replaceTime.Value;
				}

				// Expired indices are queued after this update's drain has run, so processState
				// handles them on the next update.
				m_processIndexList.AddRange(removeIndexList);

				// Timers added during this update are merged last, so they start at their full
				// value and overwrite any surviving entry for the same index.
				foreach(KeyValuePair<uint, float> keyValue in m_addIdleTimeList)
				{
					if(!m_idleTimeList.ContainsKey(keyValue.Key))
						m_idleTimeList.Add(keyValue.Key, keyValue.Value);
					else
						m_idleTimeList[keyValue.Key] = keyValue.Value;
				}

				adjustIdleTimeList.Clear();
				removeIndexList.Clear();
				m_addIdleTimeList.Clear();
				m_removeIdleTimeIndexList.Clear();
			}

			// A spawn time of zero or less turns spawning off. Subtracting rather than resetting
			// carries the overshoot: with a spawn time of 5 and an accumulated 5.02, the next wait
			// starts at 0.02. At most one guest spawns per update.
			if(0.0f < m_spawnTime)
			{
				m_timeForSpawning += UnityEngine.Time.fixedDeltaTime;
				if(m_spawnTime <= m_timeForSpawning)
				{
					SpawnGuest();
					m_timeForSpawning -= m_spawnTime;
				}
			}
		}
	}

	public void processState(uint _index)
	{
		// Index 0 is never processed.
		if(0 < _index && HasRestaurantCharInfoByIndex(_index))
		{
			RestaurantCharInfo charInfo = m_restaurantCharInfoList[_index];
			CCharacterInfo charBaseInfo = Single.Table.GetCharacterInfo(charInfo.CharacterID);
			if (charBaseInfo == null)
				return ;
			
			// Types that no case handles keep their current state, so no change is applied.
			var currentState = new CharacterStateInfo(charInfo.State);


			switch (charBaseInfo.Type)
			{
			case CharacterType.Chef:
				currentState = createChefNextState(charInfo.State, _index);
				break;
			case CharacterType.Waiter:
				currentState = createWaiterNextState(charInfo.State, _index);
				break;
			case CharacterType.Guest:
				currentState = createGuestNextState(charInfo.State, _index);
				break;
			case CharacterType.Special:
				// Special characters other than ID 10020 use the Pecori builder with PecoriIndex
				// instead of _index; ID 10020 follows the guest logic.
				if(!(charBaseInfo.CharacterID.Equals(10020u)))
				{
					currentState = createPecoriNextState(charInfo.State, PecoriIndex);
				} else
				{
					currentState = createGuestNextState(charInfo.State, _index);
				}
				break;
			default:
				break;
			}

			// The entry is read again so that changes the builder made to it are kept. The same
			// key is then written back by removing and re-adding it.
			charInfo = m_restaurantCharInfoList[_index];
			
			if(! charInfo.State.Equals(currentState.NextState))
			{
				charInfo.State = currentState.NextState;
				
				// A path is queued only when the state actually changed.
				if(0 < currentState.PathList.Count)
				{
					AddCharacterMoveInfo(_index, currentState.PathList);
				}
			}

			m_restaurantCharInfoList.Remove (_index);
			m_restaurantCharInfoList.Add(_index, charInfo);

			// A non-waiter that exits without having eaten dispatches a "leave" event, and
			// SetGuestLeave's first argument records whether it was seated.
			if(charInfo.State.Equals(CharacterState.Exit) && charBaseInfo.Type != CharacterType.Waiter)
			{
				if(charInfo.IsEatFood == false && charInfo.IsSit == true)
				{
					CKSingleton<GameSceneManager>.Instance.SetGuestLeave(true, false);
					DispatchEvent(new CharacterEvent("leave", _index, 0ul, gameObject, null, 0ul));
				}
				else if(charInfo.IsEatFood == false && charInfo.IsSit == false)
				{
					CKSingleton<GameSceneManager>.Instance.SetGuestLeave(false, false);
					DispatchEvent(new CharacterEvent("leave", _index, 0ul, gameObject, null, 0ul));
				}
				// The type is looked up before RemoveRestaurantCharInfoByIndex, because that call
				// removes the entry this lookup reads.
				CCharacterInfo info = Single.Table.GetCharacterInfo(m_restaurantCharInfoList[_index].CharacterID);
				if (info.Type == CharacterType.Special && info.CharacterID != 10020 && (m_ContinueToCreate == true))
				{
					// The flag is cleared before respawning, so each set flag causes one respawn.
					m_ContinueToCreate = false;
					RespawnPecoriToEat (CharacterState.SpawnToEat, PecoriState.DEFAULT);
				}
				RemoveRestaurantCharInfoByIndex (_index);
				LayerManager.Instance.RestoreCharacterByIndex(_index);
				if (charBaseInfo.CharacterID == 10020 && Single.User.m_SpawnedObbemex == true)
				{
					Single.User.m_CurrentObbemexTime = 0.0f;
					Single.User.m_TouchedObbemex = false;
					Single.User.m_SpawnedObbemex = false;
				}
			}
			else if(charInfo.State.Equals(CharacterState.Exit) && charBaseInfo.Type == CharacterType.Waiter)
			{
				// Waiters in Exit keep their entry; only their linked object is restored.
				LayerManager.Instance.RestoreCharacterLinkedObject(_index);
			}
		}
	}

	private CharacterStateInfo createChefNextState(CharacterState _currentState, uint _index)
	{
		// Empty is the result for any state that no case below sets, such as Joy.
		var retInfo = new CharacterStateInfo(CharacterState.Empty);
		var charInfo = m_restaurantCharInfoList[_index];

		switch(_currentState)
		{
		case CharacterState.Spawn:
		case CharacterState.Wait:
		{
			bool isEmpty = true;
			var gridMap = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
			// The four neighbours inside the map bounds are checked. If none is walkable, the chef
			// is boxed in, becomes Empty and is processed again right away.
			for(int i=0; i<m_quatroDirection.Length; ++i)
			{
				Grid m= charInfo.CurrentGrid + m_quatroDirection[i];
				if(0 <= m.X && m.X < Single.User.MapGridSize.X && 0 <= m.Y && m.Y < Single.User.MapGridSize.Y)
				{
					if(gridMap.ContainsKey(m) && gridMap[m] == true)
					{
						isEmpty = false;
						break;
					}
				}
			}

			if(isEmpty == true)
			{
				retInfo.NextState = CharacterState.Empty;
				m_processIndexList.Add(_index);
			}
			else
			{
				var find = false;
				
				// 조리실로 이동 하기 PathFind
				List<UserObjectDisposeInfo> objectList = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Stove);
				if(0 < objectList.Count)
				{
					int sellectedCharPathListCount = 0;
					ulong targetObjectUniqueID = 0;
					List<Grid> targetObjectPosPathList = new List<Grid>();

					for(int i=0; i<objectList.Count; ++i)
					{
						if(FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(objectList[i].ObjectUniqueID))
						{
							CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(objectList[i].ObjectUniqueID);
							if(foodInfo.State.Equals(CFoodState.Cooking))
							{
								// Only stoves whose food is Cooking are candidates.
								Grid objectGrid = objectList[i].DispositionGrid;
								ObjectDirection direction = objectList[i].Direction;

								// 음식방향에 맞춰서 ( 4- 바리)
								// 이전 음식 다음 빈칸을 추가한다, 다음이 online 이면 목적지로 간다.
								for(int imatch=0; imatch<m_quatroDirection.Length; imatch++)
								{
									// The offset is reset on each try while the direction rotates.
									// Starting from Front_Left, the neighbours are tried in the
									// order +X, +Y, -X, -Y, and the first walkable one becomes the
									// target.
									Grid gridCorrection = new Grid(0, 0);
									switch(direction)
									{
									case ObjectDirection.Front_Left:
										gridCorrection.X = 1;
										direction = ObjectDirection.Front_Right;
										break;
									case ObjectDirection.Front_Right:
										gridCorrection.Y = 1;
										direction = ObjectDirection.Rear_Right;
										break;
									case ObjectDirection.Rear_Right:
										gridCorrection.X = -1;
										direction = ObjectDirection.Rear_Left;
										break;
									case ObjectDirection.Rear_Left:
										gridCorrection.Y = -1;
										direction = ObjectDirection.Front_Left;
										break;
									}
									
									if(gridMap.ContainsKey(objectGrid + gridCorrection) && gridMap[objectGrid + gridCorrection])
									{
										objectGrid = objectGrid + gridCorrection;
										break;
									}
								}

								// 현재 위치와 비교하여 계산
								if(!objectGrid.Equals(objectList[i].DispositionGrid)) {

									#region Dijkstra Path Find
									// The target still equals the stove's own grid when no
									// neighbour was walkable, and such a stove is skipped.
									var pathFinder = new DijkstraPathFinder(gridMap);
									// 조리대가 사람들에게 가로막혀 있을경우에는 길찾기 시작 점에서 조리대로 자동으로 이동을 할 수 없다. 
									// 그래서 조리대를 이미 점유되있다고 단정짓고 길찾기를 시작하는 하드코딩식의 처리를 한다.
									if(gridMap.ContainsKey(objectGrid) && !gridMap[objectGrid])
									{
										// This writes into gridMap itself, so the stoves checked
										// after this one also see the cell as walkable.
										gridMap[objectGrid] = true;
									}
									pathFinder.ComputingPath(charInfo.CurrentGrid, objectGrid);
									var findOutPathList = pathFinder.GetFindOutPathList();
									
									if(0 < findOutPathList.Count)
									{
										// The shortest path wins, and a tie keeps the stove found
										// first.
										if(sellectedCharPathListCount == 0 || findOutPathList.Count < sellectedCharPathListCount) {
											sellectedCharPathListCount = findOutPathList.Count;
											targetObjectUniqueID = objectList[i].ObjectUniqueID;
											targetObjectPosPathList = findOutPathList;
										}
									}
									pathFinder = null;
									#endregion
								} else {
									if(sellectedCharPathListCount == 0)
										targetObjectUniqueID = 0;
								}
							}
						}
					}

					// The chef heads to the stove with its path and is not queued again here. The
					// stove is recorded for the Cooking step unless a pairing already exists.
					if(0 < targetObjectUniqueID)
					{
						find = true;
						
						retInfo.NextState = CharacterState.ToStove;
						retInfo.PathList = targetObjectPosPathList;

						if (!m_pairedCharIndexAndTargetObjUIDList.ContainsKey(_index))
						{
							m_pairedCharIndexAndTargetObjUIDList.Add(_index, targetObjectUniqueID);
						}
					}
				}
				
				if(find.Equals(false))
				{
					// If no stove is reachable, the chef looks around on the next pass of the
					// current drain.
					retInfo.NextState = CharacterState.LookAround;
					m_processIndexList.Add(_index);
				}
			}

			gridMap = null;
		}
			break;
		case CharacterState.LookAround:
		{
			// 랜덤하게 둘러 볼 수 있는 리스트 중에 하나를 골라 둘러보고 대기 상태로 둔다.
			List<Grid> findList = new List<Grid>();
			Grid totalGrid = Single.User.MapGridSize;
			int xStart = 0;
			int xEnd = totalGrid.X;
			int yStart = 0;
			int yEnd = totalGrid.Y;
			var gridMap = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
			// Every walkable cell of the map is gathered as a possible place to look around.
			for(int i=xStart; i<xEnd; ++i)
			{
				for(int j=yStart; j<yEnd; j++)
				{
					Grid grid = new Grid(i, j);
					if(gridMap.ContainsKey(grid))
					{
						if(gridMap[grid].Equals(true))
						{
							findList.Add(grid);
						}
					}
				}
			}

			// Cells where characters with the same RetensionUniqueID stand, the chef included, are
			// taken out of the list.
			foreach(var it in m_restaurantCharInfoList)
			{
				if(findList.Contains(it.Value.CurrentGrid))
				{
					if(it.Value.RetensionUniqueID == charInfo.RetensionUniqueID)
					{
						findList.Remove(it.Value.CurrentGrid);
					}
				}
			}

			var find = false;
			var outPathList = new List<Grid>();

			// Random cells are tried and dropped one at a time until a path exists. If every cell
			// fails, the chef waits and is processed again.
			while(0 < findList.Count)
			{
				Grid lookAroundGrid;
				if(findList.Count == 1)
				{
					lookAroundGrid = findList[0];
				} else {
					lookAroundGrid = findList[UnityEngine.Random.Range(0, findList.Count-1)];
				}
				findList.Remove(lookAroundGrid);

				#region Dijkstra Path Find
				var pathFinder = new DijkstraPathFinder(gridMap);
				pathFinder.ComputingPath(charInfo.CurrentGrid, lookAroundGrid);
				outPathList = pathFinder.GetFindOutPathList();
				pathFinder = null;
				if(0 < outPathList.Count)
				{
					find = true;
					break;
				}
				#endregion
			}
			if(find == true)
			{
				retInfo.NextState = CharacterState.Idle;
				retInfo.PathList = outPathList;
			}
			else
			{
				retInfo.NextState = CharacterState.Wait;
				m_processIndexList.Add(_index);
			}
			gridMap = null;
		}
			break;
		case CharacterState.Idle:
		{
			// Any running timer is replaced with a fresh 8 seconds and its pending removal is
			// cancelled. When it expires, the Wait state starts the stove search again.
			if(m_idleTimeList.ContainsKey(_index))
			{
				m_idleTimeList.Remove(_index);
				
				if (m_removeIdleTimeIndexList.Contains(_index)) 
				{
					m_removeIdleTimeIndexList.Remove(_index);
				}
			}
			
			m_idleTimeList.Add(_index, 8.0f);
			retInfo.NextState = CharacterState.Wait;
		}
			break;
		case CharacterState.ToStove:
		{
			// On arrival at the stove the cooking animation starts, and the Cooking step follows
			// at once.
			LayerManager.Instance.CookingOrCleaningCharacterByIndex(_index);
			retInfo.NextState = CharacterState.Cooking;
			m_processIndexList.Add(_index);
		}
			break;
		case CharacterState.Cooking:
		{
			// The pairing is taken up and removed here, so Cooking expects ToStove to have
			// recorded it.
			ulong targetObjectUniqueID = m_pairedCharIndexAndTargetObjUIDList[_index];
			m_pairedCharIndexAndTargetObjUIDList.Remove(_index);

			if(FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(targetObjectUniqueID))
			{
				if(FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(targetObjectUniqueID).State.Equals(CFoodState.Cooking))
				{
					// 요리 위치에 도착
					if(! m_idleTimeList.ContainsKey(_index))
					{
						// While the food is still cooking, the chef stays for 9 seconds unless a
						// timer already runs, and the LookAround step begins when it expires.
						m_idleTimeList.Add(_index, 9.0f);
					}
					
					retInfo.NextState = CharacterState.LookAround;
				} else
				{
					// If the food is finished or gone, the chef becomes Idle and is processed
					// again right away, which arms the 8-second timer.
					retInfo.NextState = CharacterState.Idle;
					m_processIndexList.Add(_index);
				}
			} else
			{
				// 취소, 대기
				retInfo.NextState = CharacterState.Idle;
				m_processIndexList.Add(_index);
			}
		}
			break;
		case CharacterState.Empty:
			
			if(! m_idleTimeList.ContainsKey(_index))
			{
				// A random delay of 1 to 3 seconds passes before Spawn checks the surroundings
				// again.
				m_idleTimeList.Add(_index, UnityEngine.Random.Range(1f, 3f));
			}

			retInfo.NextState = CharacterState.Spawn;
			break;
		case CharacterState.Joy:
			break;
		}

		return retInfo;
	}

	public void ClearDeliveryFoodInfo (ulong waiterUniqueID, uint index)
	{
		// Nothing happens unless this waiter is in the delivery list. Otherwise its delivery flag,
		// linked stove object and recorded food are all cleared, and the food is thrown away.
		if (m_SelectedWaiterToDeliveryList.IndexOf(waiterUniqueID) != -1)
		{
			m_SelectedWaiterToDeliveryList.Remove(waiterUniqueID);

			CharacterObject CharObj = LayerManager.Instance.GetCharacterObjectInfoByIndex(index);
			if (CharObj != null)
			{
				CharObj.SetDelivery(false);
			}
			
			var stoveObject = m_SelectedStoveList[waiterUniqueID];
			if(stoveObject != null)
			{
				LayerManager.Instance.getInteriorLayer().RemoveLinkedObject(stoveObject);
				m_SelectedStoveList.Remove(waiterUniqueID);

				if (m_FoodUniqueIDList.ContainsKey(waiterUniqueID))
				{
					LayerManager.Instance.getInteriorLayer().RemoveLinkedObject(stoveObject);
					FoodStateManager.Instance.ThrowFood(m_FoodUniqueIDList[waiterUniqueID]);
					m_FoodUniqueIDList.Remove(waiterUniqueID);
				}
			}
		}
	}
}
