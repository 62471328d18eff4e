/*
 * Computes a restaurant waiter's next state. createWaiterNextState takes the waiter's index and
 * current CharacterState, looks up its grid, builds a Dijkstra path finder over the interior
 * layer's passability map, and returns a CharacterStateInfo holding the next state and, for moves,
 * a grid path. It shares many dictionaries and lists with the rest of the partial class: idle
 * timers, m_processIndexList of indices to handle again, waiter–dish-table and waiter–food
 * pairings, chair-to-guest maps, serving records, and delivery selections. Waiter skill levels
 * from Single.User and Single.Table add fixed or random effects at several steps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cook2;
using GameProtocol;
/// <summary>
/// CharacterManager is Manage Create Character Object and AI For moving etc.
/// </summary>
public partial class CharacterManager : DispatcherObject
{
    /// <summary>
    /// Create Waiter CharacterState
    /// </summary>
    /// <param name="_currentState">current state.</param>
    /// <param name="_index">Index.</param>
    private CharacterStateInfo createWaiterNextState( CharacterState _currentState, uint _index )
    {
        // Starts as Empty, so every early return and every branch that sets nothing else hands
        // back an Empty state with no path.
        CharacterStateInfo stateInfo = new CharacterStateInfo( CharacterState.Empty );
        
        // An index with no RestaurantCharInfo entry gets the default Empty result and no shared
        // list is touched.
        if( m_restaurantCharInfoList.ContainsKey( _index ) == false )
        {
            return stateInfo;
        }
        
        RestaurantCharInfo restaurantCharInfo = m_restaurantCharInfoList[_index];
        // The dictionary maps each grid cell to a flag; throughout this method a cell counts as
        // free to walk on only when its value is true.
        Dictionary<Grid, bool> list = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
        
        // Without a passability map no path can be computed, so the waiter is returned to Empty.
        if( list == null || list.Count == 0 )
        {
            return stateInfo;
        }
        
        // One path finder serves the whole call. Each ComputingPath is followed at once by
        // GetFindOutPathList, so the list read always belongs to the latest computation, and an
        // empty list is treated as "no route".
        IPathFinder pathFinder = new DijkstraPathFinder( list );
       
        switch( _currentState )
        {
        // Fresh or reset waiters get a new random idle value between 2 and 6, replacing any old
        // one, and then move on to Spawn.
        case CharacterState.Empty:
        {
            // Dictionary.Add throws on an existing key, so the existing entry is removed first;
            // the same remove-then-add pattern recurs below to overwrite values.
            if( false == m_idleTimeList.ContainsKey( _index ) )
            {
                m_idleTimeList.Add( _index, UnityEngine.Random.Range( 2.0f, 6.0f ) );
            }
            else
            {
                m_idleTimeList.Remove( _index );
                m_idleTimeList.Add( _index, UnityEngine.Random.Range( 2.0f, 6.0f ) );
            }
            
            stateInfo.NextState = CharacterState.Spawn;
            
            break;
        }
        // Spawn and Wait share the decision of what to do next: handle a delivery selection, clean
        // a dish table, serve a waiting guest, or wander.
        case CharacterState.Spawn:
        case CharacterState.Wait:
        {
            // Check if character is blocked on all sides
            bool blocked = true;
            
            // The waiter counts as blocked unless at least one neighbour offset in
            // m_quatroDirection lands inside the map bounds on a cell marked true. For example, a
            // waiter at (0,0) can only be freed by neighbours with non-negative coordinates.
            for (int i = 0; i < m_quatroDirection.Length; i++)
            {
                Grid grid = restaurantCharInfo.CurrentGrid + m_quatroDirection[i];
                if (0 <= grid.X && grid.X < Single.User.MapGridSize.X && 0 <= grid.Y && grid.Y < Single.User.MapGridSize.Y)
                {
                    if (list.ContainsKey(grid) == true)
                    {
                        if(list[grid].Equals(true) == true)
                        {
                            blocked = false;
                            break;
                        }                        
                    }
                }
            }
            
            // A boxed-in waiter drops back to Empty and is queued in m_processIndexList so the
            // state machine handles it again.
            if ( blocked == true )
            {
                stateInfo.NextState = CharacterState.Empty;
                m_processIndexList.Add( _index );
                
                // A pending delivery selection still wins when blocked: the selection is consumed
                // and ToStoveToDelivery runs its own blocked check, which can send the waiter back
                // to Wait.
                if( m_SelectedWaiterToDeliveryList.IndexOf( restaurantCharInfo.RetensionUniqueID ) != -1 )
                {
                	if( _currentState == CharacterState.Wait && SelectServerSetting.m_ShowLog == true )
				    	Debug.Log( "Change State From Wait To ToStoveToDelivery But Blocked");
				    // Remove Waiter Invalidate ID 
                    m_SelectedWaiterToDeliveryList.Remove( restaurantCharInfo.RetensionUniqueID );
                    stateInfo.NextState = CharacterState.ToStoveToDelivery;
                }
            }
            else
            {
            // Check Selected Waiter For Delivery
            // 서버로부터 배달 버튼과 함께 선택된 웨이터가 자신과 일치 하는지 확인 하여 일치 한다면 배달 상태로 전환
            if( m_SelectedWaiterToDeliveryList.IndexOf( restaurantCharInfo.RetensionUniqueID ) != -1 )
            {
            	if( _currentState == CharacterState.Wait && SelectServerSetting.m_ShowLog == true )
				{
                	Debug.Log("Change State From Wait To ToStoveToDelivery");
				}
				
                // Removing the RetensionUniqueID consumes the selection, so the same waiter is not
                // diverted twice for one request.
                m_SelectedWaiterToDeliveryList.Remove( restaurantCharInfo.RetensionUniqueID );
                stateInfo.NextState = CharacterState.ToStoveToDelivery;
                m_processIndexList.Add( _index );
            }
            else
        	{
                // Change State For Searching Dispose Destination
                // 배치 상태로 전환후 그리드 이동 명령
                ulong disposeUID = 0UL;
                // disposeUID holds the chosen dish table or guest table, and distributionUID holds
                // the food counter object; zero means nothing was chosen yet.
                ulong distributionUID = 0UL;
                
                List<Grid> findOutPathList = new List<Grid>();
                
                // Change State To Cleaning
                // 서버로부터 그릇개수가 0이상이고 현재 설거지 중이 아닐 때 설거지대에 있는 그릇을 설거지 하기 위해 최단 경로를 찾아 설거지 상태로 전환한다.
                if( 0 < m_dishTableUIDList.Count )
                {
                    // count holds the shortest path length found so far across all dish tables, so
                    // the closest reachable table wins overall, not just the closest neighbour of
                    // one table.
                    int count = 0;
                    
                    for( int i = 0; i < m_dishTableUIDList.Count; ++i )
                    {
                        ulong tableUniqueID = m_dishTableUIDList[i];
                        
                        // A table already paired with some waiter in
                        // m_pairedCharIndexAndTargetObjUIDList is skipped, so two waiters are
                        // never sent to clean the same table.
                        if( m_pairedCharIndexAndTargetObjUIDList.ContainsValue( tableUniqueID ) == false )
                        {
                            UserObjectDisposeInfo tableInfo = Single.User.GetDisposeObjectByUniqueID( tableUniqueID );
                            Grid tableGrid = tableInfo.DispositionGrid;
                            
                            for (int j = 0; j < m_quatroDirection.Length; j++)
                            {
                                // Each side of the table is tried as a target. If neighbour paths
                                // have lengths 7, 4 and 9, count ends at 4 and that path and table
                                // are kept.
                                pathFinder.ComputingPath(restaurantCharInfo.CurrentGrid, tableGrid + m_quatroDirection[j]);
                                List<Grid> pathList = pathFinder.GetFindOutPathList();
                                if( 0 < pathList.Count )
                                {
                                    // 비어있는 그리드 있으면서 젤 빠른 길 찾아온 놈으로 갱신
                                    if( count.Equals( 0 ) || pathList.Count < count )
                                    {
                                        count = pathList.Count;
                                        // 설거지 테이블 테이블 ID로 설정
                                        disposeUID = tableUniqueID;

                                        findOutPathList = pathList;
                                        
                                        stateInfo.NextState = CharacterState.Cleaning;
                                    }
                                }
                            }

                            // The chair fallback runs only while no table at all has produced a
                            // reachable neighbour yet, including tables checked earlier in this
                            // loop. It targets the table's chair but still records the table UID
                            // as the cleaning target.
                            if (disposeUID.Equals(0UL) == true)
                            {
                                ulong tChairUID = Single.User.GetValidChairUniqueIDByTableUniqueID(tableUniqueID);
                                UserObjectDisposeInfo ChairInfo = Single.User.GetDisposeObjectByUniqueID(tChairUID);
                                Grid chairGrid = ChairInfo.DispositionGrid;

                                for (int j = 0; j < m_quatroDirection.Length; j++)
                                {
                                    pathFinder.ComputingPath(restaurantCharInfo.CurrentGrid, chairGrid + m_quatroDirection[j]);
                                    List<Grid> pathList = pathFinder.GetFindOutPathList();

                                    if (0 < pathList.Count)
                                    {
                                        // 비어있는 그리드 있으면서 젤 빠른 길 찾아온 놈으로 갱신
                                        if (count.Equals(0) || pathList.Count < count)
                                        {
                                            count = pathList.Count;
                                            // 설거지 테이블 테이블 ID로 설정
                                            disposeUID = tableUniqueID;

                                            findOutPathList = pathList;

                                            stateInfo.NextState = CharacterState.Cleaning;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
                // Change State To ArriveDistribution
                // 서버로부터 받은 테이블별 서빙 상태가 존재하고 배달중인 음식이 존재할때 자신이 가져갈 음식이 있는지 확인하여
                // 존재한다면 가져갈 음식이 배치되어 있는 곳으로 최단 경로를 찾아 도착 배달 상태로 전환한다.
                if( disposeUID.Equals(0UL) == true )
				{	
                    // Serving is considered only if no dish table was chosen, at least one chair
                    // has a waiting guest, and FoodStateManager reports food on some object of the
                    // Distribution category.
                    if( m_pairedChairUIDAndWaitingGuestIndexList != null && 0 < m_pairedChairUIDAndWaitingGuestIndexList.Count && FoodStateManager.Instance.HasUserFoodInfoByObjectCategory( ObjectCategory.Distribution ) == true )
                    {
                        // A separate count for this search; it finds the guest table nearest to
                        // the waiter.
                        int count = 0;
                        
                        foreach (KeyValuePair<ulong, uint> item in m_pairedChairUIDAndWaitingGuestIndexList)
                        {
                            ulong tableUniqueID = Single.User.GetValidTableUniqueIDByChairUniqueID(item.Key);
                            
                            // A chair that already has a ServingInfo is being served by some
                            // waiter, so it is skipped.
                            if( true == m_servingInfoList.ContainsKey( item.Key ) )
                            {
                                continue;
                            }
                            
                            UserObjectDisposeInfo tableInfo = Single.User.GetDisposeObjectByUniqueID( tableUniqueID );
                            Grid tableGrid = tableInfo.DispositionGrid;
                            
                            for (int i = 0; i < m_quatroDirection.Length; i++)
                            {
                                // Same nearest-neighbour search as for dish tables. Each time a
                                // nearer table is found, the waiter's character object is flagged
                                // with SetApplySkill(true); ArriveDistribution clears that flag
                                // again.
                                pathFinder.ComputingPath(restaurantCharInfo.CurrentGrid, tableGrid + m_quatroDirection[i]);
                                List<Grid> pathList = pathFinder.GetFindOutPathList();
                                if( 0 < pathList.Count )
                                {
                                    // 비어있는 그리드 있으면서 젤 빠른 길 찾아온 놈으로 갱신
                                    if (count == 0 || pathList.Count < count)
                                    {
                                        CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex(_index);
                                        if (characterObject != null)
                                        {
                                            characterObject.SetApplySkill(true);
                                        }

                                        count = pathList.Count;
                                        // 손님 있는 테이블의 UID로 설정
                                        disposeUID = tableUniqueID;
                                        
                                        findOutPathList = pathList;
                                    }
                                }
                            }

                            // As with cleaning, the chair's neighbours are tried only while no
                            // guest table has yet been reached, and the table UID, not the chair
                            // UID, is recorded.
                            if (disposeUID.Equals(0UL) == true)
                            {
                                UserObjectDisposeInfo chairInfo = Single.User.GetDisposeObjectByUniqueID(item.Key);
                                Grid chairGrid = chairInfo.DispositionGrid;

                                for (int i = 0; i < m_quatroDirection.Length; i++)
                                {
                                    pathFinder.ComputingPath(restaurantCharInfo.CurrentGrid, chairGrid + m_quatroDirection[i]);
                                    List<Grid> pathList = pathFinder.GetFindOutPathList();
                                    if (0 < pathList.Count)
                                    {
                                        // 비어있는 그리드 있으면서 젤 빠른 길 찾아온 놈으로 갱신
                                        if (count.Equals(0) || pathList.Count < count)
                                        {
                                            CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex(_index);
                                            if (characterObject != null)
                                            {
                                                characterObject.SetApplySkill(true);
                                            }

                                            count = pathList.Count;
                                            // 손님 있는 테이블의 UID로 설정
                                            disposeUID = tableUniqueID;

                                            findOutPathList = pathList;
                                        }
                                    }
                                }
                            }
                        }
                        
                        // Check Have Distributioin Food
                        // 배달 음식이 비어있는 그리드로 0이 아니면 다음 state를 ArriveDistribution로 전환 아니라면 ToStoveToDistribution
                        if( 0UL < disposeUID )
                        {
                            // Reset so the search for a food counter below compares path lengths
                            // from scratch instead of against the guest table distance.
                            count = 0;

                            // dion becomes true once the skill branch has found deliverable food;
                            // the plain counter search then does not run.
                            bool dion = false;

                            CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex(_index);
                            
                            if (characterObject != null)
                            {
                                // Skill lookups use the waiter's unique ID and a skill ID; every
                                // skill here also needs a level above zero and is off while
                                // visiting a friend.
                                NWaiterSkillInfo findObj = Single.User.GetWaiterSkillInfo(characterObject.GetUniqueID(), 90u);

                                if (findObj.Id == 90u && Single.User.IsVisitFriend().Equals(false) && 0 < findObj.Level)
                                {
                                    WaiterSkillData skill = Single.Table.GetWaiterSkillData(findObj.Id);

                                    // Level is 1-based and Lv is indexed from 0, so level 1 reads
                                    // Lv[0]; the level check above keeps the index from going
                                    // negative.
                                    float percent = (skill.Lv[findObj.Level - 1]);

                                    // The chance is the Lv value times 100, truncated to int, and
                                    // the roll is 1 to 100 inclusive. With Lv 0.25, percentResult
                                    // is 25, so rolls 1–25 trigger (25 in 100).
                                    int percentResult = (int)((percent * 100.0f));
                                    int range = UnityEngine.Random.Range(1, 101);

                                    if (range <= percentResult)
                                    {
                                        InteriorLayer objectLayer = LayerManager.Instance.getInteriorLayer();

                                        List<DisposedFoodAndGridInfo> canDistributionList = new List<DisposedFoodAndGridInfo>();
                                        List<UserObjectDisposeInfo> distribution = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Distribution);

                                        // Only counters that currently hold food and for which
                                        // SearchWayToDelivery returns true for this character
                                        // become candidates.
                                        for (int i = 0; i < distribution.Count; ++i)
                                        {
                                            if (FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(distribution[i].ObjectUniqueID) == false)
                                            {
                                                continue;
                                            }

                                            DisposedFoodAndGridInfo foodAndGridInfo = new DisposedFoodAndGridInfo();
                                            foodAndGridInfo.foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(distribution[i].ObjectUniqueID);
                                            foodAndGridInfo.objectInfo = distribution[i];

                                            SpineObject foodObj = objectLayer.GetObjectByUniqueID(foodAndGridInfo.foodInfo.ObjectUniqueID) as SpineObject;

                                            if (foodObj != null)
                                            {
                                                bool canDistribution = SearchWayToDelivery(characterObject, foodObj);

                                                if (canDistribution == true)
                                                {
                                                    canDistributionList.Add(foodAndGridInfo);
                                                }
                                            }
                                        }

                                        // The skill effect is shown, and dion set, as soon as
                                        // there is any candidate, even if no path to it is found
                                        // below.
                                        if (canDistributionList.Count > 0)
                                        {
                                            LayerManager.Instance.ShowSkillEffect(characterObject, findObj.Id);

                                            dion = true;

                                            // The candidates are ordered with
                                            // SortObjectByFoodCountASC and only the first one is
                                            // considered.
                                            canDistributionList.Sort(new Sorter.SortObjectByFoodCountASC());

                                            CUserFoodInfo userFoodInfo = canDistributionList[0].foodInfo;
                                            UserObjectDisposeInfo disposeObjectInfo = canDistributionList[0].objectInfo;

                                            // alreadyPairedFoodCount is the number of guests
                                            // already paired with food from this same counter
                                            // object.
                                            int alreadyPairedFoodCount = 0;

                                            if (m_pairedCharIndexAndUserFoodInfoList != null && m_pairedCharIndexAndUserFoodInfoList.Count > 0)
                                            {
                                                foreach (KeyValuePair<uint, CUserFoodInfo> item in m_pairedCharIndexAndUserFoodInfoList)
                                                {
                                                    CUserFoodInfo targetInfo = item.Value;

                                                    if (targetInfo.ObjectUniqueID.Equals(disposeObjectInfo.ObjectUniqueID))
                                                    {
                                                        ++alreadyPairedFoodCount;
                                                    }
                                                }
                                            }

                                            // The counter is accepted while its pairings do not
                                            // exceed its Amount and it has any food left. With
                                            // Amount 2 and one guest already paired, 1 <= 2
                                            // passes; with Amount 0 it always fails.
                                            if (alreadyPairedFoodCount <= userFoodInfo.Amount && userFoodInfo.Amount > 0)
                                            {
                                                Grid orderingTableGrid = disposeObjectInfo.DispositionGrid;

                                                for (int i = 0; i < m_quatroDirection.Length; i++)
                                                {
                                                    // The nearest reachable side of the counter becomes
                                                    // the path, and ArriveDistribution is chosen only
                                                    // when some side is reachable.
                                                    pathFinder.ComputingPath(restaurantCharInfo.CurrentGrid, orderingTableGrid + m_quatroDirection[i]);
                                                    List<Grid> pathList = pathFinder.GetFindOutPathList();

                                                    if (0 < pathList.Count)
                                                    {
                                                        // 비어있는 그리드 있으면서 젤 빠른 길 찾아온 놈으로 갱신
                                                        if (count.Equals(0) || pathList.Count < count)
                                                        {
                                                            count = pathList.Count;
                                                            distributionUID = disposeObjectInfo.ObjectUniqueID;

                                                            findOutPathList = pathList;

                                                            stateInfo.NextState = CharacterState.ArriveDistribution;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The plain search checks every Distribution object holding food under
                            // the same pairing limit and keeps the nearest reachable side over all
                            // of them.
                            if (dion == false)
                            {
                                List<UserObjectDisposeInfo> distribution = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Distribution);
                                
                                for (int i = 0; i < distribution.Count; i++)
                                {
                                    if (FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(distribution[i].ObjectUniqueID) == true)
                                    {
                                        CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(distribution[i].ObjectUniqueID);
                                        int alreadyPairedFoodCount = 0;

                                        if (m_pairedCharIndexAndUserFoodInfoList != null && m_pairedCharIndexAndUserFoodInfoList.Count > 0)
                                        {
                                            foreach (KeyValuePair<uint, CUserFoodInfo> item in m_pairedCharIndexAndUserFoodInfoList)
                                            {
                                                CUserFoodInfo targetInfo = item.Value;

                                                if (targetInfo.ObjectUniqueID.Equals(distribution[i].ObjectUniqueID))
                                                {
                                                    ++alreadyPairedFoodCount;
                                                }
                                            }
                                        }

                                        if (alreadyPairedFoodCount <= foodInfo.Amount && foodInfo.Amount > 0)
                                        {
                                            Grid orderingTableGrid = distribution[i].DispositionGrid;

                                            for (int j = 0; j < m_quatroDirection.Length; j++)
                                            {
                                                pathFinder.ComputingPath(restaurantCharInfo.CurrentGrid, orderingTableGrid + m_quatroDirection[j]);
                                                List<Grid> pathList = pathFinder.GetFindOutPathList();

                                                if (0 < pathList.Count)
                                                {
                                                    // 비어있는 그리드 있으면서 젤 빠른 길 찾아온 놈으로 갱신
                                                    if (count.Equals(0) || pathList.Count < count)
                                                    {
                                                        count = pathList.Count;
                                                        distributionUID = distribution[i].ObjectUniqueID;

                                                        findOutPathList = pathList;

                                                        stateInfo.NextState = CharacterState.ArriveDistribution;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
				}
                
                // Only Cleaning and ArriveDistribution move toward a target chosen above; these
                // pairings must be recorded now so that other waiters skip the same table or
                // chair.
                if( stateInfo.NextState.Equals( CharacterState.Cleaning ) || stateInfo.NextState.Equals( CharacterState.ArriveDistribution ) )
                {
                    switch( stateInfo.NextState )
                    {
                    case CharacterState.ArriveDistribution:
                        {
                            // 서버 페어링 완료
                            // ArriveDistribution 일 경우 파라미터 tableUniqueID로 얻어온 테이블의 ChairUID를 얻어와서 해당 손님인덱스 값을 찾아오고
                            // 자신의 UID와 손님 인덱스를 서로 패어링 ( 설거지 2회동안 손님테이블에 음식 안보이는 버그 수정 )
                            ulong validChairUID = Single.User.GetValidChairUniqueIDByTableUniqueID(disposeUID);
                            // The guest is found through the chosen table's valid chair. If that
                            // chair has no waiting guest entry, nothing is recorded here, and
                            // ServingDistribution later finds no ServingInfo for this waiter.
                            if (m_pairedChairUIDAndWaitingGuestIndexList.ContainsKey(validChairUID))
                            {
                                uint userIndex = m_pairedChairUIDAndWaitingGuestIndexList[validChairUID];
                                
                                if( m_idleTimeList.ContainsKey( userIndex ) )
                                {
                                    // The guest's idle timer is queued for removal through
                                    // m_removeIdleTimeIndexList rather than removed from
                                    // m_idleTimeList here.
                                    m_removeIdleTimeIndexList.Add( userIndex );
                                }
                                
                                CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(distributionUID);
                                foodInfo.Amount = 1;
                                
                                // Pairs the guest index with the food info, overwriting any
                                // earlier pairing; the counter limits above count these entries.
                                if (false == m_pairedCharIndexAndUserFoodInfoList.ContainsKey(userIndex))
                                {
                                    m_pairedCharIndexAndUserFoodInfoList.Add(userIndex, foodInfo);
                                }
                                else
                                {
                                    m_pairedCharIndexAndUserFoodInfoList.Remove(userIndex);
                                    m_pairedCharIndexAndUserFoodInfoList.Add(userIndex, foodInfo);
                                }
                                
                                // Keyed by chair, so each chair has at most one serving waiter.
                                // The record holds the waiter index, the counter UID and the table
                                // UID, and ServingDistribution and ServedEnd look it up by waiter
                                // index.
                                if (false == m_servingInfoList.ContainsKey(validChairUID))
                                {
                                    m_servingInfoList.Add(validChairUID, new ServingInfo(_index, distributionUID, disposeUID));
                                }
                                else
                                {
                                    m_servingInfoList.Remove(validChairUID);
                                    m_servingInfoList.Add(validChairUID, new ServingInfo(_index, distributionUID, disposeUID));
                                }
                            }
                        } 
                        break;
                    case CharacterState.Cleaning:
                        {
                            // Pairs this waiter with the dish table; the ContainsValue check in
                            // the cleaning search uses this to keep other waiters away until
                            // CleaningEnd removes it.
                            if (false == m_pairedCharIndexAndTargetObjUIDList.ContainsKey(_index))
                            {
                                m_pairedCharIndexAndTargetObjUIDList.Add(_index, disposeUID);
                            }
                            else
                            {
                                m_pairedCharIndexAndTargetObjUIDList.Remove(_index);
                                m_pairedCharIndexAndTargetObjUIDList.Add(_index, disposeUID);
                            }
                        }
                        break;
                    }

                    // The path to the chosen target is handed back only for Cleaning and
                    // ArriveDistribution.
                    stateInfo.PathList = findOutPathList;
                }
                else
                {
                    // With nothing to clean or serve, the waiter goes to LookAround and is queued
                    // to be handled again.
                    stateInfo.NextState = CharacterState.LookAround;
                    m_processIndexList.Add( _index );
                }
                
            }
            }
            
            break;
        }
        // LookAround first honours a pending delivery selection, then picks a random free cell to
        // walk to.
        case CharacterState.LookAround:
        {
            // Check Selected Waiter For Delivery
            if( m_SelectedWaiterToDeliveryList.IndexOf( restaurantCharInfo.RetensionUniqueID ) != -1 )
            {
            	if( SelectServerSetting.m_ShowLog == true )
            		Debug.Log("Change State From LookAround To ToStoveToDelivery");
                m_SelectedWaiterToDeliveryList.Remove( restaurantCharInfo.RetensionUniqueID );
                stateInfo.NextState = CharacterState.ToStoveToDelivery;
                m_processIndexList.Add( _index );
            }
            else
            {
                // Find Out Empty Grid And Add To Empty Grid List
                List<Grid> list2 = new List<Grid>();
                
                // Candidates are every map cell in [0, X) by [0, Y) that the passability map marks
                // true.
                Grid mapGridSize = Single.User.MapGridSize;
                
                int minX = 0;
                int maxX = mapGridSize.X;
                
                int minY = 0;
                int maxY = mapGridSize.Y;
                
                for (int x = minX; x < maxX; x++)
                {
                    for (int y = minY; y < maxY; y++)
                    {
                        Grid grid = new Grid(x, y);
                        
                        if (list.ContainsKey(grid) == true)
                        {
                            if(list[grid].Equals(true) == true)
                            {
                                list2.Add(grid);
                            }
                        }
                    }
                }
                
                // Except Own Grid
                if (m_restaurantCharInfoList != null && m_restaurantCharInfoList.Count > 0)
                {
                    // Any cell occupied by an entry with the same RetensionUniqueID as this
                    // waiter, that is its own cell, is dropped so the waiter does not pick where
                    // it already stands.
                    foreach (KeyValuePair<uint, RestaurantCharInfo> item in m_restaurantCharInfoList)
                    {
                        if( list2.Contains( item.Value.CurrentGrid ) )
                        {
                            if( item.Value.RetensionUniqueID == restaurantCharInfo.RetensionUniqueID )
                            {
                                list2.Remove( item.Value.CurrentGrid );
                            }
                        }
                    }
                }
                
                // Get Random Target Grid And Find Out And Move
                bool findOut = false;
                
                List<Grid> findOutPathList = new List<Grid>();
                
                // Random cells are tried until one is reachable; each tried cell is removed, so
                // the loop ends after at most as many tries as there were candidates.
                while( 0 < list2.Count )
                {
                    Grid grid2;
                    
                    if( 1 == list2.Count )
                    {
                        grid2 = list2[0];
                    }
                    else
                    {
                        grid2 = list2[UnityEngine.Random.Range( 0, list2.Count - 1 )];
                    }
                    
                    list2.Remove( grid2 );
                    
                    // Before path finding, a picked cell whose entry is false is set to true in
                    // the dictionary returned by LayerManager.
                    if( list.ContainsKey( grid2 ) && false == list[grid2] )
                    {
                        list[grid2] = true;
                    }
                    
                    pathFinder.ComputingPath( restaurantCharInfo.CurrentGrid, grid2 );
                    findOutPathList = pathFinder.GetFindOutPathList();
                    if( 0 < findOutPathList.Count )
                    {
                        findOut = true;
                        break;
                    }
                }
                
                // A reachable cell sends the waiter there in Idle; if none is reachable the waiter
                // goes back to Wait and is queued again.
                if( findOut )
                {
                    stateInfo.NextState = CharacterState.Idle;
                    stateInfo.PathList = findOutPathList;
                }
                else
                {
                    stateInfo.NextState = CharacterState.Wait;
                    m_processIndexList.Add( _index );
                }
            }
            
            break;
        }
        case CharacterState.Idle:
        {
            // Wait Idle Time
            if( m_SelectedWaiterToDeliveryList.IndexOf( restaurantCharInfo.RetensionUniqueID ) != -1 )
            {
                if( SelectServerSetting.m_ShowLog == true )
                    Debug.Log("Change State From Idle To ToStoveToDelivery");
                m_SelectedWaiterToDeliveryList.Remove( restaurantCharInfo.RetensionUniqueID );
                stateInfo.NextState = CharacterState.ToStoveToDelivery;
                m_processIndexList.Add( _index );
            }
            else
            {
                // Base idle value is 6.0. The skill below adds its Lv value directly, so Lv 1.5
                // gives 7.5. Its effect is shown whenever the skill applies, with no random roll.
                float range = 6.0f;
                
                CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex(_index);
                
                if (characterObject != null)
                {
                    NWaiterSkillInfo findObj = Single.User.GetWaiterSkillInfo(characterObject.GetUniqueID(), 110u);

                    if (findObj.Id == 110u && Single.User.IsVisitFriend().Equals(false) && 0 < findObj.Level)
                    {
                        LayerManager.Instance.ShowSkillEffect(characterObject, findObj.Id);

                        WaiterSkillData skill = Single.Table.GetWaiterSkillData(findObj.Id);

                        float percent = (skill.Lv[findObj.Level - 1]);

                        range = range + (percent);
                    }
                }
                
                // The idle value is stored for this waiter before it switches to Wait.
                if( false == m_idleTimeList.ContainsKey( _index ) )
                {
                    m_idleTimeList.Add( _index, range );
                }
                else
                {
                    m_idleTimeList.Remove( _index );
                    m_idleTimeList.Add( _index, range );
                }
            
                stateInfo.NextState = CharacterState.Wait;
            }
            
            break;
        }
        case CharacterState.ArriveDistribution:
        {
            // The waiter has reached the counter: it gets a TIME_SERVED timer and plays the
            // animation from CookingOrCleaningCharacterByIndex.
            float range = TIME_SERVED;
            if( false == m_idleTimeList.ContainsKey( _index ) )
            {
                m_idleTimeList.Add( _index, range );
            }
            else
            {
                m_idleTimeList.Remove( _index );
                m_idleTimeList.Add( _index, range );
            }
            
            stateInfo.NextState = CharacterState.ServingDistribution;
			LayerManager.Instance.CookingOrCleaningCharacterByIndex( _index );

            CharacterObject obj = LayerManager.Instance.GetCharacterObjectInfoByIndex(_index);

            if (obj != null)
            {
                // Clears the flag set with SetApplySkill(true) while searching for a guest table.
                obj.SetApplySkill(false);
            }

            break;
        }
        case CharacterState.ServingDistribution:
        {
            // The default record has Index 0; the matching below replaces it with the entry whose
            // Index equals this waiter.
            ServingInfo servingInfo = new ServingInfo( 0u, 0L, 0L );
            if( 0 < m_servingInfoList.Count )
            {
                foreach (KeyValuePair<ulong, ServingInfo> item in m_servingInfoList) 
                {
                    if (item.Value.Index.Equals(_index))
                    {
                        servingInfo = item.Value;
                        break;
                    }
                }
            }

            // Without a serving record for this waiter nothing is chosen and the result stays
            // Empty.
            if( servingInfo.Index.Equals( _index ) )
            {
                // Find Out Grid
                UserObjectDisposeInfo objectInfo = Single.User.GetDisposeObjectByUniqueID( servingInfo.TableUniqueID );
                ulong validChairUID = Single.User.GetValidChairUniqueIDByTableUniqueID(objectInfo.ObjectUniqueID);
                
                // Check Void Destination
                ulong zero = 0UL;
                // A FoodUniqueID of zero at the recorded counter means there is no food to carry,
                // which leads to the void-food branch.
                if( zero < FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID( servingInfo.DistributionUniqueID ).FoodUniqueID )
                {
                    // Set Destination And StateInfo
                    CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID( servingInfo.DistributionUniqueID );
                    
                    // Shows the waiter carrying this recipe in its current food state.
                    LayerManager.Instance.ServingCharacterByIndex( _index, foodInfo.RecipeID, foodInfo.State );
                    
                    // Finds the nearest reachable side of the guest table, as in the searches
                    // above.
                    int findOutPathListCount = 0;
                    
                    Grid grid = objectInfo.DispositionGrid;
                    List<Grid> findOutPathList = new List<Grid>();
                    
                    for (int i = 0; i < m_quatroDirection.Length; i++)
                    {
                        pathFinder.ComputingPath(restaurantCharInfo.CurrentGrid, grid + m_quatroDirection[i]);
                        List<Grid> pathList = pathFinder.GetFindOutPathList();
                        
                        if( 0 < pathList.Count )
                        {
                            // 비어있는 그리드 있으면서 젤 빠른 길 찾아온 놈으로 갱신
                            if( findOutPathListCount.Equals( 0 ) || pathList.Count < findOutPathListCount )
                            {
                                findOutPathListCount = pathList.Count;

                                findOutPathList = pathList;
                            }
                        }
                    }
                    
                    // chairGrid stays at the default Grid unless the table is unreachable; then
                    // the chair's sides are tried and chairGrid holds the chair's position for the
                    // adjacency test below.
                    Grid chairGrid = new Grid();
                    if( findOutPathListCount.Equals( 0 ) )
                    {
                        UserObjectDisposeInfo chairInfo = Single.User.GetDisposeObjectByUniqueID( validChairUID );
                        Grid chairGrid2 = chairInfo.DispositionGrid;
                        chairGrid = chairGrid2;
                        
                        for (int i = 0; i < m_quatroDirection.Length; i++)
                        {
                            pathFinder.ComputingPath(restaurantCharInfo.CurrentGrid, chairGrid2 + m_quatroDirection[i]);
                            List<Grid> pathList = pathFinder.GetFindOutPathList();
                            
                            if( 0 < pathList.Count )
                            {
                                // 비어있는 그리드 있으면서 젤 빠른 길 찾아온 놈으로 갱신
                                if( findOutPathListCount.Equals( 0 ) || pathList.Count < findOutPathListCount )
                                {
                                    findOutPathListCount = pathList.Count;

                                    findOutPathList = pathList;
                                }
                            }
                        }
                    }
                    
                    // Offsets from the waiter's cell to the chair. Serving goes ahead if a path
                    // exists or either offset is exactly 1 in size; with the chair at (5,3) and
                    // the waiter at (4,3), offsetX is 1, so the waiter serves with an empty path.
                    float offsetX = chairGrid.X - restaurantCharInfo.CurrentGrid.X;
                    float offsetY = chairGrid.Y - restaurantCharInfo.CurrentGrid.Y;
                    
                    // If neither holds, nothing is served, no path is set, and the result stays
                    // Empty.
                    if( 0 < findOutPathListCount ||
                       Mathf.Abs( offsetX ) == 1.0f ||
                       Mathf.Abs( offsetY ) == 1.0f )
                    {
                        // Serving
                        bool dion = true;

                        List<NUseWaiterSkill> allInfo = new List<NUseWaiterSkill>(); 
                        CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex(_index);

                        if (characterObject != null)
                        {
                            NWaiterSkillInfo findObj = Single.User.GetWaiterSkillInfo(characterObject.GetUniqueID(), 40u);

                            if (findObj.Id == 40u && Single.User.IsVisitFriend().Equals(false) && 0 < findObj.Level)
                            {
                                WaiterSkillData skill = Single.Table.GetWaiterSkillData(findObj.Id);

                                float percent = (skill.Lv[findObj.Level - 1]);

                                int percentResult = (int)((percent * 100.0f));
                                int range = UnityEngine.Random.Range(1, 101);

                                // Same roll as elsewhere: an Lv value of 0.3 gives percentResult
                                // 30, so rolls 1–30 trigger. On success, a skill-use record is
                                // added to allInfo and SetFoodSales_Skill is called with
                                // NotDecreaseFoodCount.
                                if (range <= percentResult)
                                {
                                    dion = false;

                                    LayerManager.Instance.ShowSkillEffect(characterObject, skill.Id);

                                    NUseWaiterSkill Skill = new NUseWaiterSkill();
                                    Skill.WaiterUniqueId = characterObject.GetUniqueID();
                                    Skill.WaiterSkillId = 40;

                                    allInfo.Add(Skill);

                                    SetFoodSales_Skill(WaiterSkill.NotDecreaseFoodCount, foodInfo);
                                }
                            }
                        }

                        FoodStateManager.Instance.ServingFoodByUniqueID( foodInfo.FoodUniqueID, dion);
                        
                        // When the last portion is taken (Amount 1) and the skill did not trigger,
                        // the counter object is cleared through CleaningByObjectUniqueID.
                        if( foodInfo.Amount.Equals( 1 ) && dion == true )
                        {
                            LayerManager.Instance.CleaningByObjectUniqueID( foodInfo.ObjectUniqueID );
                        }

                        // While visiting a friend, no event is sent and no food UID is kept.
                        if (Single.User.IsVisitFriend().Equals(false))
                        {
                            // Send To Server
                            if (!m_FoodUniqueIDDic.ContainsKey(_index))
                            {
                                m_FoodUniqueIDDic.Add(_index, foodInfo.FoodUniqueID);
                            }
                            else
                            {
                                m_FoodUniqueIDDic[_index] = foodInfo.FoodUniqueID;
                            }

                            DispatchEvent(new CharacterEvent("serving", _index, foodInfo.FoodUniqueID, gameObject, allInfo, 0UL));
                        }
                        
                        // An empty path is replaced by the waiter's own cell, so a waiter serving
                        // from an adjacent cell still receives a one-step path.
                        if( findOutPathList.Count == 0 )
                        {
                            findOutPathList.Add( restaurantCharInfo.CurrentGrid );
                        }
                        
                        stateInfo.NextState = CharacterState.ArriveTable;
                        stateInfo.PathList = findOutPathList;
                    }
                    
                }
                else
                {
                    // Void Food
                    if( m_pairedChairUIDAndWaitingGuestIndexList.ContainsKey( validChairUID ) )
                    {
                        uint waitingIndex = m_pairedChairUIDAndWaitingGuestIndexList[validChairUID];
                        
                        if( m_restaurantCharInfoList.ContainsKey( waitingIndex ) )
                        {
                            // The entry is taken out, its State changed and stored back under the
                            // same key, which keeps the update in the dictionary whether
                            // RestaurantCharInfo is a class or a value type.
                            RestaurantCharInfo info = m_restaurantCharInfoList[waitingIndex];
                            m_restaurantCharInfoList.Remove( waitingIndex );
                            info.State = CharacterState.SearchEntrance;
                            m_restaurantCharInfoList.Add( waitingIndex, info );
                            m_processIndexList.Add( waitingIndex );
                        }
                        
                        m_servingInfoList.Remove( validChairUID );
                        stateInfo.NextState = CharacterState.LookAround;
                        m_processIndexList.Add( _index );
                    }
                }
            }
            
            break;
        }
        case CharacterState.ArriveTable:
        {
            // The waiter is at the table: it plays the animation and waits TIME_SERVED before
            // ServedEnd.
            LayerManager.Instance.CookingOrCleaningCharacterByIndex( _index );
            
            if( false == m_idleTimeList.ContainsKey( _index ) )
            {
                m_idleTimeList.Add( _index, TIME_SERVED );
            }
            else
            {
                m_idleTimeList.Remove( _index );
                m_idleTimeList.Add( _index, TIME_SERVED );
            }
            
            stateInfo.NextState = CharacterState.ServedEnd;
            
            break;
        }
        // ServedEnd hands the food to the guest. A successful skill roll can instead clear the
        // food and send the guest away (scatter); otherwise the guest starts eating.
        case CharacterState.ServedEnd:
        {
            // Clear Food
            bool scatter = false;
            
            CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex( _index );

            // With no character object the method leaves here and returns Empty; the serving
            // record and guest pairing are left as they were.
            if (characterObject == null)
            {
                break;
            }
            
            if( characterObject != null )
            {
                // A skill effect ID of 10 left on the character is reset to 0 here.
                if( characterObject.GetSkillEffectID() == 10u )
                {
                    characterObject.SetSkillEffectID( 0u );
                }

                NWaiterSkillInfo findObj = Single.User.GetWaiterSkillInfo(characterObject.GetUniqueID(), 130u);

                if (findObj.Id == 130u && Single.User.IsVisitFriend().Equals(false) && 0 < findObj.Level)
                {
                    WaiterSkillData skill = Single.Table.GetWaiterSkillData(findObj.Id);

                    float percent = (skill.Lv[findObj.Level - 1]);

                    int percentResult = (int)((percent * 100.0f));
                    int range = UnityEngine.Random.Range(1, 101);

                    // On a successful roll the food is removed from the waiter via
                    // ClearFoodObjectFromCharacter and scatter is set, which picks the branch
                    // below.
                    if (range <= percentResult)
                    {
                        LayerManager.Instance.ShowSkillEffect(characterObject, skill.Id);

                        LayerManager.Instance.ClearFoodObjectFromCharacter(_index);
                        scatter = true;
                    }
                }
            }
                       

            // Move Eating Character
            if( scatter == true )
            {
                List<NUseWaiterSkill> allInfo = new List<NUseWaiterSkill>(); 


                // Get Serving Info
                ServingInfo servingInfo = new ServingInfo( 0u, 0L, 0L );
                ulong validChairUID = 0;

                if (0 < m_servingInfoList.Count)
                {
                    foreach (KeyValuePair<ulong, ServingInfo> item in m_servingInfoList)
                    {
                        if (item.Value.Index.Equals(_index) == true)
                        {
                            servingInfo = item.Value;
                            validChairUID = item.Key;
                            m_servingInfoList.Remove(item.Key);
                            break;
                        }
                    }
                }
                
                // Search Arrive Table
                if( servingInfo.Index.Equals( _index ) )
                {
                    // Find Out Waiting Character
                    CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID( servingInfo.DistributionUniqueID );
                    
                    // The guest leaves the waiting map, its idle timer is queued for removal, and
                    // it is set to not eating and SearchEntrance, then queued for processing.
                    if( m_pairedChairUIDAndWaitingGuestIndexList.ContainsKey( validChairUID ) )
                    {
                        uint waitingIndex = m_pairedChairUIDAndWaitingGuestIndexList[validChairUID];
                        
                        // Remove Waiting List For Move Eating List
                        m_pairedChairUIDAndWaitingGuestIndexList.Remove( validChairUID );
                        
                        if( m_restaurantCharInfoList.ContainsKey( waitingIndex ) )
                        {
                            RestaurantCharInfo waitingCharacterInfo = m_restaurantCharInfoList[waitingIndex];
                            m_restaurantCharInfoList.Remove( waitingIndex );
                            
                            if( m_idleTimeList.ContainsKey( waitingIndex ) )
                            {
                                m_removeIdleTimeIndexList.Add( waitingIndex );
                            }
                            
                            waitingCharacterInfo.IsEatFood = false;
                            waitingCharacterInfo.State = CharacterState.SearchEntrance;
                            
                            if( false == m_restaurantCharInfoList.ContainsKey( waitingIndex ) )
                            {
                                m_restaurantCharInfoList.Add( waitingIndex, waitingCharacterInfo );
                            }
                            
                            m_processIndexList.Add( waitingIndex );
                            
                            // Send To Server
                            if (!m_FoodUniqueIDDic.ContainsKey(_index))
                            {
                                m_FoodUniqueIDDic.Add(_index, foodInfo.FoodUniqueID);
                            }
                            else
                            {
                                m_FoodUniqueIDDic[_index] = foodInfo.FoodUniqueID;
                            }

                            NUseWaiterSkill skillInfooo = new NUseWaiterSkill();
                            skillInfooo.WaiterUniqueId = characterObject.GetUniqueID();
                            skillInfooo.WaiterSkillId = 130;

                            allInfo.Add(skillInfooo);

                            SetFoodSales_Skill(WaiterSkill.DisappearFood, foodInfo);
                            
                            // If GameScene has a served-food entry with a positive FoodUniqueID,
                            // the skill-use records are appended to its m_ListUseWaiterSkill and
                            // the entry is written back with SetFoodInfo.
                            ServedFoodInfo info = Single.GameScene.GetFoodInfo(foodInfo.FoodUniqueID);

                            if (info.FoodUniqueID > 0)
                            {
                                if (info.m_ListUseWaiterSkill != null)
                                {
                                    for (int i = 0; i < allInfo.Count; ++i)
                                    {
                                        info.m_ListUseWaiterSkill.Add(allInfo[i]);
                                    }
                                }

                                Single.GameScene.SetFoodInfo(info);
                            }
                            
                            // Remove Paired: Eating Character, Target Dish
                            if( m_pairedCharIndexAndUserFoodInfoList.ContainsKey( waitingIndex ) )
                            {
                                m_pairedCharIndexAndUserFoodInfoList.Remove( waitingIndex );
                            }
                        }
                    }
                }
            }
                
            // move character grid and send move eating character event
            if( false == scatter )
            {
                ServingInfo servingInfo2 = new ServingInfo( 0u, 0L, 0L );
                ulong validChairUID2 = 0UL;

                if (0 < m_servingInfoList.Count)
                {
                    foreach (KeyValuePair<ulong, ServingInfo> item in m_servingInfoList)
                    {
                        if (item.Value.Index.Equals(_index) == true)
                        {
                            servingInfo2 = item.Value;
                            validChairUID2 = item.Key;
                            m_servingInfoList.Remove(item.Key);
                            break;
                        }
                    }
                }
                
                // Search Arrive Table
                if( servingInfo2.Index.Equals( _index ) )
                {
                    if( m_pairedChairUIDAndWaitingGuestIndexList.ContainsKey( validChairUID2 ) )
                    {
                        uint waitingIndex = m_pairedChairUIDAndWaitingGuestIndexList[validChairUID2];
                        
                        // Remove Waiting List For Move Eating List
                        m_pairedChairUIDAndWaitingGuestIndexList.Remove( validChairUID2 );
                        
                        // Add Eating Character List
                        if( false == m_pairedChairUIDAndEatingGuestIndexList.ContainsKey( validChairUID2 ) )
                        {
                            m_pairedChairUIDAndEatingGuestIndexList.Add( validChairUID2, waitingIndex );
                        }
                        else
                        {
                            m_pairedChairUIDAndEatingGuestIndexList.Remove( validChairUID2 );
                            m_pairedChairUIDAndEatingGuestIndexList.Add( validChairUID2, waitingIndex );
                        }
                        
                        if( m_restaurantCharInfoList.ContainsKey( waitingIndex ) )
                        {
                            RestaurantCharInfo waitingCharacterInfo = m_restaurantCharInfoList[waitingIndex];
                            m_restaurantCharInfoList.Remove( waitingIndex );
                            
                            // The guest's old idle timer is queued for removal and its eating time
                            // is queued in m_addIdleTimeList; the waiter's own timers go straight
                            // to m_idleTimeList.
                            if( m_idleTimeList.ContainsKey( waitingIndex ) )
                            {
                                m_removeIdleTimeIndexList.Add( waitingIndex );
                            }
                            
                            float range = TIME_EATING;

                            CharacterObject characterObject2 = LayerManager.Instance.GetCharacterObjectInfoByIndex(waitingIndex);

                            // Both the guest's and the waiter's character objects are needed for
                            // the eating-time skills below.
                            if (characterObject2 != null && characterObject != null)
                            {
                                NWaiterSkillInfo findObj = Single.User.GetWaiterSkillInfo(characterObject.GetUniqueID(), 60u);

                                if (findObj.Id == 60u && Single.User.IsVisitFriend().Equals(false) && 0 < findObj.Level)
                                {
                                    LayerManager.Instance.ShowSkillEffect(characterObject, findObj.Id);

                                    WaiterSkillData skill = Single.Table.GetWaiterSkillData(findObj.Id);

                                    float percent = (skill.Lv[findObj.Level - 1]);

                                    // The skill scales eating time down by its Lv value: a value
                                    // of 0.2 leaves 80% of TIME_EATING. The guest's eating speed
                                    // is raised by the same value, and the effect is shown without
                                    // a roll.
                                    range = range - (range * percent);
                                    characterObject2.SetEatSpeedUp(percent);
                                }


                                findObj = Single.User.GetWaiterSkillInfo(characterObject.GetUniqueID(), 80u);

                                if (findObj.Id == 80u && Single.User.IsVisitFriend().Equals(false) && 0 < findObj.Level)
                                {
                                    WaiterSkillData skill = Single.Table.GetWaiterSkillData(findObj.Id);

                                    float percent = (skill.Lv[findObj.Level - 1]);

                                    int percentResult = (int)((percent * 100.0f));
                                    int range2 = UnityEngine.Random.Range(1, 101);

                                    // On a successful roll, a skill-use record is added to the
                                    // GameScene served-food entry and SetFoodSales_Skill is called
                                    // with IncreasePayAmount for the counter's food.
                                    if (range2 <= percentResult)
                                    {
                                        CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(servingInfo2.DistributionUniqueID);

                                        List<NUseWaiterSkill> allInfo2 = new List<NUseWaiterSkill>();

                                        LayerManager.Instance.ShowSkillEffect(characterObject, findObj.Id);

                                        NUseWaiterSkill Skill = new NUseWaiterSkill();
                                        Skill.WaiterUniqueId = characterObject.GetUniqueID();
                                        Skill.WaiterSkillId = 80;

                                        allInfo2.Add(Skill);

                                        ServedFoodInfo info = Single.GameScene.GetFoodInfo(foodInfo.FoodUniqueID);

                                        if (info.FoodUniqueID > 0)
                                        {
                                            if (info.m_ListUseWaiterSkill != null)
                                            {
                                                for (int i = 0; i < allInfo2.Count; ++i)
                                                {
                                                    info.m_ListUseWaiterSkill.Add(allInfo2[i]);
                                                }
                                            }

                                            Single.GameScene.SetFoodInfo(info);
                                        }

                                        SetFoodSales_Skill(WaiterSkill.IncreasePayAmount, foodInfo);
                                    }
                                }                                    
                            }

                            if( false == m_addIdleTimeList.ContainsKey( waitingIndex ) )
                            {
                                m_addIdleTimeList.Add( waitingIndex, range );
                            }
                            else
                            {
                                m_addIdleTimeList.Remove( waitingIndex );
                                m_addIdleTimeList.Add( waitingIndex, range );
                            }
                            
                            // The guest becomes Eating and its entry is stored back; LayerManager
                            // then starts the eating display for it.
                            waitingCharacterInfo.State = CharacterState.Eating;
                            waitingCharacterInfo.SetEat( true );

                            if( false == m_restaurantCharInfoList.ContainsKey( waitingIndex ) )
                            {
                                m_restaurantCharInfoList.Add( waitingIndex, waitingCharacterInfo );
                            }
                            else
                            {
                                m_restaurantCharInfoList.Remove( waitingIndex );
                                m_restaurantCharInfoList.Add( waitingIndex, waitingCharacterInfo );
                            }
                            
                            LayerManager.Instance.EatingCharacterByIndex( waitingIndex );
                        }
                    }
                }
                
                // Move Character
                if( false == scatter )
                {
                    // The waiter is moved away from the table given by the serving record.
                    LayerManager.Instance.ServedToTableByCharacterIndex( _index, servingInfo2.TableUniqueID );
                }
            }
            
            // A pending delivery selection sends the waiter to the stove; otherwise it returns to
            // Wait. Either way it is queued again.
            if ( m_SelectedWaiterToDeliveryList.IndexOf(restaurantCharInfo.RetensionUniqueID) != -1)
            {
                if (SelectServerSetting.m_ShowLog == true)
                    Debug.Log("Change State From ServedEnd To ToStoveToDelivery");
                m_SelectedWaiterToDeliveryList.Remove(restaurantCharInfo.RetensionUniqueID);
                stateInfo.NextState = CharacterState.ToStoveToDelivery;
                m_processIndexList.Add(_index);
            }
            else
            {
                stateInfo.NextState = CharacterState.Wait;
                m_processIndexList.Add(_index);
            }
            
            break;
        }
        case CharacterState.Cleaning:
        {
            // Cleaning takes a fixed timer value of 5.0, then CleaningEnd follows.
            if( false == m_idleTimeList.ContainsKey( _index ) )
            {
                m_idleTimeList.Add( _index, 5.0f );
            }
            else
            {
                m_idleTimeList.Remove( _index );
                m_idleTimeList.Add( _index, 5.0f );
            }
            
            LayerManager.Instance.CookingOrCleaningCharacterByIndex( _index );
            
            stateInfo.NextState = CharacterState.CleaningEnd;
            
            break;
        }
        case CharacterState.CleaningEnd:
        {
            // The pairing made when choosing the dish table is taken and removed. If none exists,
            // disposeUID stays 0, nothing below runs, and the result stays Empty with no queueing.
            ulong disposeUID = 0;
            if( true == m_pairedCharIndexAndTargetObjUIDList.ContainsKey( _index ))
            {
                disposeUID = m_pairedCharIndexAndTargetObjUIDList[_index];
                m_pairedCharIndexAndTargetObjUIDList.Remove( _index );
            }
            
            if( 0UL < disposeUID )
            {
                // Clear Paired Character
                CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex(_index);

                if (characterObject != null)
                {
                    List<NUseWaiterSkill> allInfo = new List<NUseWaiterSkill>();
                    
                    // The food UID stored at serving time, or 0 if none, selects the food info
                    // passed to the coin skills.
                    ulong foodUid = 0;

                    if (m_FoodUniqueIDDic.ContainsKey(_index))
                    {
                       foodUid = m_FoodUniqueIDDic[_index];
                    }

                    CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByUniqueID(foodUid);

                    NWaiterSkillInfo findObj = Single.User.GetWaiterSkillInfo(characterObject.GetUniqueID(), 30u);

                    // The two cleaning skills are rolled one after the other, so allInfo can end
                    // with zero, one or two skill-use records; each success shows a coin effect at
                    // the table.
                    if (findObj.Id == 30u && Single.User.IsVisitFriend().Equals(false) && 0 < findObj.Level)
                    {
                        WaiterSkillData skill = Single.Table.GetWaiterSkillData(findObj.Id);

                        float percent = (skill.Lv[findObj.Level - 1]);

                        int percentResult = (int)((percent * 100.0f));
                        int range = UnityEngine.Random.Range(1, 101);

                        if (range <= percentResult)
                        {
                            LayerManager.Instance.ShowSkillEffect(characterObject, skill.Id);
                            LayerManager.Instance.ShowCoinEffectWhenCleanDish(disposeUID, 0u);

                            NUseWaiterSkill Skill = new NUseWaiterSkill();
                            Skill.WaiterUniqueId = characterObject.GetUniqueID();
                            Skill.WaiterSkillId = 30;

                            allInfo.Add(Skill);

                            SetFoodSales_Skill(WaiterSkill.GainCoinWhenCleanDish, foodInfo);
                        }
                    }


                    findObj = Single.User.GetWaiterSkillInfo(characterObject.GetUniqueID(), 120u);

                    if (findObj.Id == 120u && Single.User.IsVisitFriend().Equals(false) && 0 < findObj.Level)
                    {
                        WaiterSkillData skill = Single.Table.GetWaiterSkillData(findObj.Id);

                        float percent = (skill.Lv[findObj.Level - 1]);

                        int percentResult = (int)((percent * 100.0f));
                        int range = UnityEngine.Random.Range(1, 101);

                        if (range <= percentResult)
                        {
                            LayerManager.Instance.ShowSkillEffect(characterObject, findObj.Id);
                            LayerManager.Instance.ShowCoinEffectWhenCleanDish(disposeUID, 0u);

                            NUseWaiterSkill Skill = new NUseWaiterSkill();
                            Skill.WaiterUniqueId = characterObject.GetUniqueID();
                            Skill.WaiterSkillId = 120;

                            allInfo.Add(Skill);

                            SetFoodSales_Skill(WaiterSkill.DecreasePay, foodInfo);
                        }
                    }


                    // The "clean" event carries the stored food UID and the skill records; it is
                    // skipped while visiting a friend.
                    if (Single.User.IsVisitFriend().Equals(false))
                    {
                        ulong foodUniqueId = 0;

                        if (m_FoodUniqueIDDic.ContainsKey(_index))
                        {
                            foodUniqueId = m_FoodUniqueIDDic[_index];
                        }
                        // Send To Server
                        DispatchEvent(new CharacterEvent("clean", _index, foodUniqueId, gameObject, allInfo, 0UL));
                    }
                }
                
                // Done
                LayerManager.Instance.CleaningByObjectUniqueID( disposeUID );
                m_dishTableUIDList.Remove( disposeUID );
                
                if (m_SelectedWaiterToDeliveryList.IndexOf(restaurantCharInfo.RetensionUniqueID) != -1)
                {
                    if (SelectServerSetting.m_ShowLog == true)
                        Debug.Log("Change State From CleaningEnd To ToStoveToDelivery");
                    m_SelectedWaiterToDeliveryList.Remove(restaurantCharInfo.RetensionUniqueID);
                    stateInfo.NextState = CharacterState.ToStoveToDelivery;
                    m_processIndexList.Add(_index);
                }
                else
                {
                    stateInfo.NextState = CharacterState.Wait;
                    m_processIndexList.Add(_index);
                }
            }
            
            break;
        }
            
        // A waiter heading out tries to reach Grid.Zero; if it cannot, it goes directly to ToExit
        // with LayerManager.TO_EXIT as a one-cell path.
        case CharacterState.SearchEntrance:
        {
            // Check Can barge in In the entrance
            pathFinder.ComputingPath( restaurantCharInfo.CurrentGrid, Grid.Zero() );
            List<Grid> findOutPathList = pathFinder.GetFindOutPathList();
            
            if( 0 < findOutPathList.Count )
            {
                stateInfo.NextState = CharacterState.ToEntrance;
                stateInfo.PathList = findOutPathList;
            }
            else
            {
                List<Grid> list4 = new List<Grid>();
                list4.Add( LayerManager.TO_EXIT );
                stateInfo.NextState = CharacterState.ToExit;
                stateInfo.PathList = list4;
            }
            
            break;
        }
            
        case CharacterState.ToEntrance:
        {
            if( SelectServerSetting.m_ShowLog == true )
                Debug.Log("Enter To Entrance");

            // Change To State And Move
            List<Grid> list2 = new List<Grid>();
            // After the entrance, the path is always the single TO_EXIT cell.
            list2.Add( LayerManager.TO_EXIT );
            stateInfo.NextState = CharacterState.ToExit;
            stateInfo.PathList = list2;
            
            break;
        }
            
        case CharacterState.ToExit:
        {
            if( SelectServerSetting.m_ShowLog == true )
                Debug.Log("Enter To Exit");
			
			// Change To State ForMoving
			m_DeliveryWaiterUniqueID = restaurantCharInfo.RetensionUniqueID;
            stateInfo.NextState = CharacterState.Exit;
            m_processIndexList.Add( _index );
            
            break;
        }

        case CharacterState.Exit:
        {
            CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex( _index );
            
            // ResetWaiterPosAfterDelivery moves the character object, and its new grid is copied
            // into the stored RestaurantCharInfo so later path searches start from there.
            ResetWaiterPosAfterDelivery( restaurantCharInfo, characterObject );
            
            stateInfo.NextState = CharacterState.ResetPosAfterDelivery;

            restaurantCharInfo.CurrentGrid = characterObject.GetCurrentGrid();
            
            if( m_restaurantCharInfoList.ContainsKey( _index ) )
            {
                m_restaurantCharInfoList.Remove( _index );
                m_restaurantCharInfoList.Add( _index, restaurantCharInfo );
            }
            else
            {
                m_restaurantCharInfoList.Add( _index, restaurantCharInfo );
            }

            m_processIndexList.Add( _index );
            
            break;
        }

        // Repeats the four-way blocked check from Wait before walking to the selected stove.
        case CharacterState.ToStoveToDelivery:
        {
            // Check if character is blocked on all sides
            bool blocked = true;
            List<Grid> findOutPathList = new List<Grid>();

            for (int i = 0; i < m_quatroDirection.Length; i++)
            {
                Grid grid = restaurantCharInfo.CurrentGrid + m_quatroDirection[i];
                if (0 <= grid.X && grid.X < Single.User.MapGridSize.X && 0 <= grid.Y && grid.Y < Single.User.MapGridSize.Y)
                {
                    if (list.ContainsKey(grid) == true)
                    {
                        if (list[grid].Equals(true) == true)
                        {
                            blocked = false;
                            break;
                        }
                    }
                }
            }

            // If blocked, the delivery is cancelled: back to Wait with an empty path, the stove
            // selection is dropped, and any food reserved in m_FoodUniqueIDList is thrown away on
            // the interior layer and in FoodStateManager.
            if (blocked == true)
            {
                if (SelectServerSetting.m_ShowLog == true)
                    Debug.Log("Path is Blocked To Delivery And Change State to Wait");

                stateInfo.NextState = CharacterState.Wait;
                m_processIndexList.Add(_index);
                stateInfo.PathList = findOutPathList;

                if (m_SelectedStoveList.ContainsKey(restaurantCharInfo.RetensionUniqueID))
                {
                    m_SelectedStoveList.Remove(restaurantCharInfo.RetensionUniqueID);
                }

                if (m_FoodUniqueIDList.ContainsKey(restaurantCharInfo.RetensionUniqueID))
                {
                    LayerManager.Instance.getInteriorLayer().ThrowFoodByObjectUniqueID(m_FoodUniqueIDList[restaurantCharInfo.RetensionUniqueID], false);
                    FoodStateManager.Instance.ThrowFood(m_FoodUniqueIDList[restaurantCharInfo.RetensionUniqueID]);
                    m_FoodUniqueIDList.Remove(restaurantCharInfo.RetensionUniqueID);
                }
            }
            else if (m_SelectedStoveList.ContainsKey(restaurantCharInfo.RetensionUniqueID))
            {
                // The stove's grid comes from its SpineObject, and the nearest reachable side of
                // it becomes the path. A null stove, or no stove entry for this waiter, leaves the
                // result Empty.
                SpineObject stoveObject = m_SelectedStoveList[restaurantCharInfo.RetensionUniqueID];

                if (stoveObject != null)
                {
                    Grid stoveGrid = stoveObject.GetCurrentGrid();
                    int findOutPathListCount = 0;

                    for (int i = 0; i < m_quatroDirection.Length; i++)
                    {
                        pathFinder.ComputingPath(restaurantCharInfo.CurrentGrid, stoveGrid + m_quatroDirection[i]);
                        List<Grid> pathList = pathFinder.GetFindOutPathList();

                        if (0 < pathList.Count)
                        {
                            // 비어있는 그리드 있으면서 젤 빠른 길 찾아온 놈으로 갱신
                            if (findOutPathListCount.Equals(0) || pathList.Count < findOutPathListCount)
                            {
                                findOutPathListCount = pathList.Count;
                                findOutPathList = pathList;
                            }
                        }
                    }

                    // No reachable side cancels the delivery in the same way as being blocked.
                    if (findOutPathListCount == 0 || findOutPathList.Count == 0)
                    {
                        stateInfo.NextState = CharacterState.Wait;
                        m_processIndexList.Add(_index);
                        stateInfo.PathList = findOutPathList;

                        m_SelectedStoveList.Remove(restaurantCharInfo.RetensionUniqueID);

                        if (m_FoodUniqueIDList.ContainsKey(restaurantCharInfo.RetensionUniqueID))
                        {
                            LayerManager.Instance.getInteriorLayer().ThrowFoodByObjectUniqueID(m_FoodUniqueIDList[restaurantCharInfo.RetensionUniqueID], false);
                            FoodStateManager.Instance.ThrowFood(m_FoodUniqueIDList[restaurantCharInfo.RetensionUniqueID]);
                            m_FoodUniqueIDList.Remove(restaurantCharInfo.RetensionUniqueID);
                        }
                    }
                    else
                    {
                        if (SelectServerSetting.m_ShowLog == true)
                            Debug.Log("Change State From To ArriveStoveToDelivery");

                        stateInfo.NextState = CharacterState.ArriveStoveToDelivery;
                        stateInfo.PathList = findOutPathList;
                    }
                }
            }

            break;
        }

        case CharacterState.ArriveStoveToDelivery:
        {
            if (SelectServerSetting.m_ShowLog == true)
                Debug.Log("Enter CharacterState.ArriveStoveToDelivery");

            // A short timer value of 1.0 at the stove, during which the waiter faces the stove and
            // the food is moved to it by MoveFoodToSelectedWaiter.
            if (false == m_idleTimeList.ContainsKey(_index))
            {
                m_idleTimeList.Add(_index, 1.0f);
            }
            else
            {
                m_idleTimeList.Remove(_index);
                m_idleTimeList.Add(_index, 1.0f);
            }

            SpineObject stoveObject = null;

            if (m_SelectedStoveList.ContainsKey(restaurantCharInfo.RetensionUniqueID))
            {
                stoveObject = m_SelectedStoveList[restaurantCharInfo.RetensionUniqueID];
            }

            LayerManager.Instance.UpdateDeliveryCharacterDirectionByIndex(_index, stoveObject);
            MoveFoodToSelectedWaiter(restaurantCharInfo.RetensionUniqueID);

            // After pickup the waiter heads for the entrance; the stove selection and the food UID
            // entry are both cleared, and FoodStateManager.ThrowFood is called for that food.
            stateInfo.NextState = CharacterState.SearchEntrance;

            if (m_SelectedStoveList.ContainsKey(restaurantCharInfo.RetensionUniqueID))
            {
                m_SelectedStoveList.Remove(restaurantCharInfo.RetensionUniqueID);
            }

            if (m_FoodUniqueIDList.ContainsKey(restaurantCharInfo.RetensionUniqueID))
            {
                FoodStateManager.Instance.ThrowFood(m_FoodUniqueIDList[restaurantCharInfo.RetensionUniqueID]);
                m_FoodUniqueIDList.Remove(restaurantCharInfo.RetensionUniqueID);
            }

            break;
        }

        case CharacterState.ResetPosAfterDelivery:
        {
            List<Grid> pathList = new List<Grid>();

            // Builds a path along row 0 with one step per unit of the current X. For a current X
            // of -3 the loop runs 3 times and gives (-2,0), (-1,0), (0,0).
            for (int i = 0; i < Mathf.Abs(restaurantCharInfo.CurrentGrid.X); i++)
            {
                Grid grid = new Grid(restaurantCharInfo.CurrentGrid.X + (i + 1), 0);
                pathList.Add(grid);
            }

            stateInfo.NextState = CharacterState.Wait;
            stateInfo.PathList = pathList;

            CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByIndex(_index);

            if (characterObject != null)
            {
                // Ends delivery mode on the character and drops any leftover stove selection
                // before returning to Wait.
                characterObject.SetDelivery(false);
            }

            if (m_SelectedStoveList.ContainsKey(restaurantCharInfo.RetensionUniqueID))
            {
                m_SelectedStoveList.Remove(restaurantCharInfo.RetensionUniqueID);
            }

            break;
        }
       
        }
        
        // Only the local references are cleared; the result is carried by stateInfo.
        pathFinder = null;
        list = null;
        
        return stateInfo;
    }
}
