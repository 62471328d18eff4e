/*
 * Runs restaurant guests and the Pecori announcements inside the character manager.
 * createGuestNextState works as a state table for one guest: given the state the guest has just
 * finished, it returns the next state and any walking path. Along the way it updates the shared
 * chair bookkeeping: chairs paired with sitting, waiting and eating guests, tables holding dishes,
 * per-guest idle times and the process list. The transitions coded here run Empty, Spawn, Wait,
 * Searching, Siting, SearchEntrance, ToEntrance, ToExit, Exit, with Eating also leading to
 * SearchEntrance and Searching able to branch to ToExit or ToEntrance. PecoriEvent reads the
 * global Pecori flags in Cook2.Constants, advances them through SetPecoriShow, and spawns at most
 * one ranking or challenge Pecori per call.
 */
using System.Collections.Generic;
using Cook2;

public partial class CharacterManager : DispatcherObject
{
    // Methods

    private CharacterStateInfo createGuestNextState(CharacterState _currentState, uint _index)
    {
        // Returns the follow-up for guest _index after it has finished _currentState. Some cases
        // set no NextState and leave NextState and PathList as the constructor set them: a
        // SearchEntrance guest with no recognised chair under it, an Eating guest missing its
        // chair or its food, and any state not listed in the switch.
        CharacterStateInfo stateInfo = new CharacterStateInfo(CharacterState.Empty);
        // This lookup runs before the switch for every state, so the guest index must already be
        // registered, even for states that never use charInfo.
        RestaurantCharInfo charInfo = m_restaurantCharInfoList[_index];

        switch (_currentState)
        {
            case CharacterState.Empty:
                // Remove followed by Add works as an upsert. Add alone would throw for an index
                // that still holds an idle time from an earlier cycle. The same pattern recurs for
                // every idle-time and pair update below.
                if (m_idleTimeList.ContainsKey(_index))
                    m_idleTimeList.Remove(_index);
                m_idleTimeList.Add(_index, 0.1f);
                stateInfo.NextState = CharacterState.Spawn;
                break;

            case CharacterState.Spawn:
            {
                // Builds one step for each unit of |X| along row 0, each step one column higher
                // than the last. Example: a guest at X = -3 gets (-2,0), (-1,0), (0,0), ending in
                // column 0. X = 0 gives an empty path. The current Y is ignored.
                List<Grid> spawnPath = new List<Grid>();
                for (int step = 0; step < UnityEngine.Mathf.Abs(charInfo.CurrentGrid.X); step++)
                {
                    spawnPath.Add(new Grid(charInfo.CurrentGrid.X + (step + 1), 0));
                }
                stateInfo.NextState = CharacterState.Wait;
                stateInfo.PathList = spawnPath;
                break;
            }

            case CharacterState.ToExit:
                stateInfo.NextState = CharacterState.Exit;
                break;

            case CharacterState.SearchEntrance:
            {
                // Frees the chair this guest has held in the waiting pairs since Siting, so
                // Searching can give it to another guest. The break right after Remove matters,
                // because continuing to enumerate the collection after changing it would throw.
                if (m_pairedChairUIDAndWaitingGuestIndexList.ContainsValue(_index))
                {
                    foreach (KeyValuePair<ulong, uint> waitingPair in m_pairedChairUIDAndWaitingGuestIndexList)
                    {
                        if (waitingPair.Value == _index)
                        {
                            m_pairedChairUIDAndWaitingGuestIndexList.Remove(waitingPair.Key);
                            break;
                        }
                    }
                }

                // Sent with index 0 and no chair, unlike the other events here, which carry
                // _index.
                DispatchEvent(new CharacterEvent("complete eat food", 0u, 0ul, gameObject, null, 0ul));

                // Finds the chair under the guest: the first object placed at the guest's current
                // grid that has a stored door path. A value of 0 means none was found, and then
                // NextState stays unset.
                ulong leavingChairUID = 0ul;
                List<UserObjectDisposeInfo> disposeInfoList = Single.User.GetDisposeObjectByGrid(charInfo.CurrentGrid);
                for (int disposeIdx = 0; disposeIdx < disposeInfoList.Count; disposeIdx++)
                {
                    UserObjectDisposeInfo disposeInfo = disposeInfoList[disposeIdx];
                    if (m_pathGridListByPairedChairFromDoor.ContainsKey(disposeInfo.ObjectUniqueID))
                    {
                        leavingChairUID = disposeInfo.ObjectUniqueID;
                        break;
                    }
                }

                if (leavingChairUID > 0ul)
                {
                    // Reverses the door-to-chair path so the guest walks back toward the door.
                    // Example: a stored path [A, B, C] becomes [C, B, A]. If the current grid is
                    // in it, that one entry is dropped so the guest does not step onto its own
                    // cell. Grid.Zero() is then appended as the final target.
                    List<Grid> chairPath = m_pathGridListByPairedChairFromDoor[leavingChairUID];
                    List<Grid> pathToEntrance = new List<Grid>();
                    for (int pathIdx = 0; pathIdx < chairPath.Count; pathIdx++)
                    {
                        pathToEntrance.Insert(0, chairPath[pathIdx].Clone());
                    }
                    if (pathToEntrance.Contains(charInfo.CurrentGrid))
                        pathToEntrance.Remove(charInfo.CurrentGrid);
                    pathToEntrance.Add(Grid.Zero());

                    stateInfo.NextState = CharacterState.ToEntrance;
                    stateInfo.PathList = pathToEntrance;
                }
                break;
            }

            case CharacterState.ToEntrance:
            {
                // The path has a single entry, LayerManager.TO_EXIT. The event carries _index so
                // listeners know which guest reached the entrance.
                List<Grid> exitPath = new List<Grid>();
                exitPath.Add(LayerManager.TO_EXIT);
                stateInfo.NextState = CharacterState.ToExit;
                stateInfo.PathList = exitPath;
                DispatchEvent(new CharacterEvent("character to entrance", _index, 0ul, gameObject, null, 0ul));
                break;
            }

            case CharacterState.Wait:
                // Upserts an idle time of 5 before the chair search, and runs
                // ProcessSkillCreateGuest each time a guest finishes waiting.
                if (m_idleTimeList.ContainsKey(_index))
                    m_idleTimeList.Remove(_index);
                m_idleTimeList.Add(_index, 5f);
                stateInfo.NextState = CharacterState.Searching;
                ProcessSkillCreateGuest();
                break;

            case CharacterState.Searching:
            {
                // First checks whether the guest can leave its cell at all. A neighbour counts as
                // open only if it lies inside MapGridSize and pathFindInfo marks it true. If every
                // offset in m_quatroDirection fails, the guest is sent straight out.
                Dictionary<Grid, bool> pathFindInfo = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
                List<Grid> pathToChair = new List<Grid>();

                bool noOpenNeighbor = true;
                for (int dir = 0; dir < m_quatroDirection.Length; dir++)
                {
                    Grid neighbor = charInfo.CurrentGrid + m_quatroDirection[dir];
                    if (neighbor.X >= 0 && neighbor.X < Single.User.MapGridSize.X
                        && neighbor.Y >= 0 && neighbor.Y < Single.User.MapGridSize.Y
                        && pathFindInfo.ContainsKey(neighbor) && pathFindInfo[neighbor])
                    {
                        noOpenNeighbor = false;
                        break;
                    }
                }

                // A blocked guest goes to ToExit along the TO_EXIT path. Here the leave event is
                // dispatched only during a friend visit, the opposite of the no-chair case below.
                if (noOpenNeighbor)
                {
                    if (Single.User.IsVisitFriend())
                    {
                        DispatchEvent(new CharacterEvent("leave", _index, 0ul, gameObject, null, 0ul));
                    }
                    pathToChair.Add(LayerManager.TO_EXIT);
                    stateInfo.NextState = CharacterState.ToExit;
                    stateInfo.PathList = pathToChair;
                }
                else
                {
                    // Picks the usable chair with the shortest non-empty door path. A
                    // shortestPathLength of 0 means nothing is chosen yet, so the first usable
                    // chair always wins its comparison. Example: usable chairs with path lengths
                    // 5, 3, 3 pick the second chair. A tie keeps the earlier chair, and a chair
                    // with an empty path is never chosen.
                    ulong nearestChairUID = 0ul;
                    if (Single.User.HasValidTable())
                    {
                        int shortestPathLength = 0;
                        List<ulong> chairUIDList = Single.User.GetValidChairUniqueIDList();
                        for (int chairIdx = 0; chairIdx < chairUIDList.Count; chairIdx++)
                        {
                            ulong chairUID = chairUIDList[chairIdx];
                            ulong tableUID = Single.User.GetValidTableUniqueIDByChairUniqueID(chairUID);

                            // A chair is skipped if any guest holds it at any stage, if its table
                            // still holds a dish left by an Eating guest, or if it has no stored
                            // door path, which the lookup below needs.
                            if (m_pairedChairUIDAndSitingGuestIndexList.ContainsKey(chairUID)
                                || m_pairedChairUIDAndWaitingGuestIndexList.ContainsKey(chairUID)
                                || m_pairedChairUIDAndEatingGuestIndexList.ContainsKey(chairUID)
                                || m_dishTableUIDList.Contains(tableUID)
                                || !m_pathGridListByPairedChairFromDoor.ContainsKey(chairUID))
                            {
                                continue;
                            }

                            int pathLength = m_pathGridListByPairedChairFromDoor[chairUID].Count;
                            if (pathLength > 0 && (shortestPathLength == 0 || pathLength < shortestPathLength))
                            {
                                shortestPathLength = pathLength;
                                nearestChairUID = chairUID;
                            }
                        }
                    }

                    // 0 is the no-chair result, including when HasValidTable is false. The guest
                    // then goes to ToEntrance with no new path and is added to m_processIndexList.
                    // The leave event is announced only outside friend visits.
                    if (nearestChairUID == 0ul)
                    {
                        pathToChair.Clear();
                        if (!Single.User.IsVisitFriend())
                        {
                            DispatchEvent(new CharacterEvent("leave", _index, 0ul, gameObject, null, 0ul));
                        }
                        stateInfo.NextState = CharacterState.ToEntrance;
                        m_processIndexList.Add(_index);
                    }
                    else
                    {
                        // Reserves the chair at once, so the next searching guest skips it. The
                        // Remove cannot fire here because chairs already in the sitting pairs were
                        // skipped above; it only keeps Add from throwing.
                        if (m_pairedChairUIDAndSitingGuestIndexList.ContainsKey(nearestChairUID))
                            m_pairedChairUIDAndSitingGuestIndexList.Remove(nearestChairUID);
                        m_pairedChairUIDAndSitingGuestIndexList.Add(nearestChairUID, _index);

                        // Fills PathList with Clone copies of the stored door-to-chair grids, in a
                        // new list, so later edits to this guest's path do not change the stored
                        // list.
                        List<Grid> nearestChairPath = m_pathGridListByPairedChairFromDoor[nearestChairUID];
                        for (int pathIdx = 0; pathIdx < nearestChairPath.Count; pathIdx++)
                        {
                            pathToChair.Add(nearestChairPath[pathIdx].Clone());
                        }
                        stateInfo.NextState = CharacterState.Siting;
                        stateInfo.PathList = pathToChair;
                        SetGuestSit(_index, true);
                    }
                }
                break;
            }

            case CharacterState.Siting:
            {
                // Moves the guest's chair from the sitting pairs to the waiting pairs, overwriting
                // any earlier waiter for that chair. SearchEntrance later frees it from there, and
                // Searching skips the chair in both stages. The break after Remove is needed for
                // the same enumeration reason as above.
                if (m_pairedChairUIDAndSitingGuestIndexList.ContainsValue(_index))
                {
                    foreach (KeyValuePair<ulong, uint> sitingPair in m_pairedChairUIDAndSitingGuestIndexList)
                    {
                        if (sitingPair.Value == _index)
                        {
                            m_pairedChairUIDAndSitingGuestIndexList.Remove(sitingPair.Key);
                            if (!m_pairedChairUIDAndWaitingGuestIndexList.ContainsKey(sitingPair.Key))
                                m_pairedChairUIDAndWaitingGuestIndexList.Add(sitingPair.Key, sitingPair.Value);
                            else
                                m_pairedChairUIDAndWaitingGuestIndexList[sitingPair.Key] = sitingPair.Value;
                            break;
                        }
                    }
                }

                LayerManager.Instance.UpdateSitingCharacterDirectionByIndex(_index);

                // The seating wait is TIME_WAITING_GUEST_SEATING plus at most one waiter skill
                // bonus. Outside friend visits, the first character whose returned skill info has
                // Id 70 and Level > 0 adds Lv[Level - 1], and the loop stops. Example: Level 2
                // adds Lv[1]. Characters without a CharacterObject are skipped.
                float waitingTime = TIME_WAITING_GUEST_SEATING;
                foreach (KeyValuePair<uint, RestaurantCharInfo> charPair in m_restaurantCharInfoList)
                {
                    CharacterObject characterObject = LayerManager.Instance.GetCharacterObjectInfoByUniqueID(charPair.Value.RetensionUniqueID);
                    if (characterObject == null)
                        continue;

                    GameProtocol.NWaiterSkillInfo skillInfo = Single.User.GetWaiterSkillInfo(characterObject.GetUniqueID(), 70u);
                    if (skillInfo.Id == 70u && !Single.User.IsVisitFriend() && skillInfo.Level > 0)
                    {
                        WaiterSkillData skillData = Single.Table.GetWaiterSkillData(skillInfo.Id);
                        waitingTime += skillData.Lv[skillInfo.Level - 1];
                        break;
                    }
                }

                if (m_idleTimeList.ContainsKey(_index))
                    m_idleTimeList.Remove(_index);
                // After upserting the computed wait, the guest moves on to SearchEntrance, which
                // frees the chair and plans the way back to the door.
                m_idleTimeList.Add(_index, waitingTime);

                stateInfo.NextState = CharacterState.SearchEntrance;
                DispatchEvent(new CharacterEvent("character seating", _index, 0ul, gameObject, null, 0ul));
                break;
            }

            case CharacterState.Eating:
            {
                // Takes this guest's chair out of the eating pairs and its food out of
                // m_pairedCharIndexAndUserFoodInfoList. Each removal happens even when the other
                // entry is missing, and in that case no NextState is set.
                ulong eatingChairUID = 0ul;
                if (m_pairedChairUIDAndEatingGuestIndexList.ContainsValue(_index))
                {
                    foreach (KeyValuePair<ulong, uint> eatingPair in m_pairedChairUIDAndEatingGuestIndexList)
                    {
                        if (eatingPair.Value == _index)
                        {
                            eatingChairUID = eatingPair.Key;
                            m_pairedChairUIDAndEatingGuestIndexList.Remove(eatingPair.Key);
                            break;
                        }
                    }
                }

                CUserFoodInfo foodInfo = new CUserFoodInfo(0ul, 0ul, 0u, 0ul, CFoodState.Empty, 0, 0L, 0L);
                // Only a paired food whose FoodUniqueID is above 0, together with a found chair,
                // passes the check below.
                if (m_pairedCharIndexAndUserFoodInfoList.ContainsKey(_index))
                {
                    foodInfo = m_pairedCharIndexAndUserFoodInfoList[_index];
                    m_pairedCharIndexAndUserFoodInfoList.Remove(_index);
                }

                if (eatingChairUID > 0ul && foodInfo.FoodUniqueID > 0ul)
                {
                    if (!Single.User.IsVisitFriend())
                    {
                        DispatchEvent(new CharacterEvent("eat food", _index, foodInfo.FoodUniqueID, gameObject, null, eatingChairUID));
                    }
                    // Turns the table's food into a dish and records the table in
                    // m_dishTableUIDList, so Searching skips every chair at that table. The guest
                    // is added to m_processIndexList and moves to SearchEntrance.
                    ulong tableUID = Single.User.GetValidTableUniqueIDByChairUniqueID(eatingChairUID);
                    LayerManager.Instance.ChangeFoodToDishByTableUniqueID(tableUID, foodInfo.RecipeID, foodInfo.FoodUniqueID);
                    m_dishTableUIDList.Add(tableUID);
                    stateInfo.NextState = CharacterState.SearchEntrance;
                    m_processIndexList.Add(_index);
                }
                break;
            }
        }

        return stateInfo;
    }

    /// <summary>
    /// Advances the Pecori load flags. A ready daily challenge becomes load-once. A ready ranking
    /// then takes over: it clears both daily-challenge flags, sets ranking load-once and clears
    /// PECORI_RANKING_SHOW_OK. Example: with both ready, the result is DAILY_CHALLENGE_LOAD_ONCE
    /// false and RANKING_LOAD_ONCE true, so PecoriEvent's ranking step runs next.
    /// </summary>
    public void SetPecoriShow()
    {
        if (Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_READY)
        {
            Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = true;
            Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_READY = false;
        }
        if (Cook2.Constants.PECORI_RANKING_LOAD_READY)
        {
            Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;
            Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_READY = false;
            Cook2.Constants.PECORI_RANKING_LOAD_READY = false;
            Cook2.Constants.PECORI_RANKING_LOAD_ONCE = true;
            Cook2.Constants.PECORI_RANKING_SHOW_OK = false;
        }
    }

    /// <summary>
    /// Runs three steps in order: gating and SetPecoriShow, showing a new ranking, then starting a
    /// challenge hunter. Each step is skipped during friend visits and unless bComeBackToRestaurant
    /// is set. Any return ends the whole call, so the later steps are skipped for that call.
    /// </summary>
    private void PecoriEvent()
    {
        BasePanel.bSoundOff_SceneMove = false;

        // While an attendance panel, yes/no popup or shop is open, or a chef request or mail panel
        // is pending, the call returns without advancing any flag, and the later steps are skipped
        // as well.
        if (Cook2.Constants.PECORI_RANKING_SHOW_OK && !Single.User.IsVisitFriend() && Single.User.bComeBackToRestaurant && !Single.UIRestaurant.IsChefMode())
        {
            AttendanceRewardPanel attendancePanel = Single.UIPanel.Get<AttendanceRewardPanel>();
            if (attendancePanel != null && attendancePanel.gameObject.activeSelf)
                return;
            if (Single.UIPanel.IsPopupOpened<Cook2.Town.CommonView_YesNoWindow>())
                return;
            ShopPanel shopPanel = Single.UIPanel.Get<ShopPanel>();
            if (shopPanel != null && shopPanel.IsOpened())
                return;
            if (Single.User.bRequestChef)
                return;
            if (Single.User.bOpenMailPanel)
                return;

            // Pending offline coins take precedence. String 1010011 gets the coin count as its
            // parameter, the OK window opens, the count is reset to 0 so it shows once, and the
            // call ends before SetPecoriShow.
            if (Single.User.OfflineCoin > 0 && Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.UIRestaurant != null)
            {
                string offlineCoinMessage = Single.Table.GetString(1010011u);
                offlineCoinMessage = StringUtility.ReplaceByParameter(offlineCoinMessage, new string[] { Single.User.OfflineCoin.ToString() });
                Single.UIPanel.OpenOkWindow(offlineCoinMessage, null, 18);
                Single.User.OfflineCoin = 0;
                return;
            }

            // The flags advance only when no panel is selected and no warning panel is open. After
            // SetPecoriShow, the ranking step below can run in this same call.
            if (Single.UIPanel.m_selectedPanel == null)
            {
                WarningPanel warningPanel = Single.UIPanel.Get<WarningPanel>();
                if (warningPanel != null && warningPanel.IsOpened())
                    return;
                SetPecoriShow();
            }
        }

        // Clears the load-once flag first, so this step runs once per arming. It then upserts the
        // description and popup URL of every ranking not yet shown into the Pecori word tables
        // under SALES, QUANTITY, MAX, TOTAL or DELIVERY. The key is chosen by ranking type and,
        // for Collection, by size type; other size types are ignored.
        if (Cook2.Constants.PECORI_RANKING_LOAD_ONCE && !Single.User.IsVisitFriend() && Single.User.bComeBackToRestaurant)
        {
            Cook2.Constants.PECORI_RANKING_LOAD_ONCE = false;

            bool hasNewRanking = false;
            bool showSales = false;
            bool showQuantity = false;
            bool showMaxSize = false;
            bool showTotalSize = false;
            bool showDelivery = false;

            // Works on a copied list, so the write-back into m_pRankingPecoriData below does not
            // touch a collection being enumerated.
            List<RankingPecoriData> rankingList = new List<RankingPecoriData>(Single.User.m_pRankingPecoriData.Values);
            for (int rankIdx = 0; rankIdx < rankingList.Count; rankIdx++)
            {
                RankingPecoriData ranking = rankingList[rankIdx];
                if (ranking.bAlreadyShow)
                    continue;

                switch (ranking.RankingType)
                {
                    case Cook2Network.RankingType.Sales:
                        showSales = true;
                        hasNewRanking = true;
                        if (Single.User.m_pPecoriWordsShow.ContainsKey(Cook2.PecoriWords.SALES))
                        {
                            Single.User.m_pPecoriWordsString[Cook2.PecoriWords.SALES] = ranking.Description;
                            Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.SALES] = true;
                            Single.User.m_pPecoriWordsUrl[Cook2.PecoriWords.SALES] = ranking.PopUpUIURL;
                        }
                        else
                        {
                            Single.User.m_pPecoriWordsShow.Add(Cook2.PecoriWords.SALES, true);
                            Single.User.m_pPecoriWordsString.Add(Cook2.PecoriWords.SALES, ranking.Description);
                            Single.User.m_pPecoriWordsUrl.Add(Cook2.PecoriWords.SALES, ranking.PopUpUIURL);
                        }
                        break;

                    case Cook2Network.RankingType.Collection:
                        switch (ranking.RankingSizeType)
                        {
                            case Cook2Network.RankingSizeType.Quantity:
                                showQuantity = true;
                                hasNewRanking = true;
                                if (Single.User.m_pPecoriWordsShow.ContainsKey(Cook2.PecoriWords.QUANTITY))
                                {
                                    Single.User.m_pPecoriWordsString[Cook2.PecoriWords.QUANTITY] = ranking.Description;
                                    Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.QUANTITY] = true;
                                    Single.User.m_pPecoriWordsUrl[Cook2.PecoriWords.QUANTITY] = ranking.PopUpUIURL;
                                }
                                else
                                {
                                    Single.User.m_pPecoriWordsShow.Add(Cook2.PecoriWords.QUANTITY, true);
                                    Single.User.m_pPecoriWordsString.Add(Cook2.PecoriWords.QUANTITY, ranking.Description);
                                    Single.User.m_pPecoriWordsUrl.Add(Cook2.PecoriWords.QUANTITY, ranking.PopUpUIURL);
                                }
                                break;

                            case Cook2Network.RankingSizeType.MaxSize:
                                showMaxSize = true;
                                hasNewRanking = true;
                                if (Single.User.m_pPecoriWordsShow.ContainsKey(Cook2.PecoriWords.MAX))
                                {
                                    Single.User.m_pPecoriWordsString[Cook2.PecoriWords.MAX] = ranking.Description;
                                    Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.MAX] = true;
                                    Single.User.m_pPecoriWordsUrl[Cook2.PecoriWords.MAX] = ranking.PopUpUIURL;
                                }
                                else
                                {
                                    Single.User.m_pPecoriWordsShow.Add(Cook2.PecoriWords.MAX, true);
                                    Single.User.m_pPecoriWordsString.Add(Cook2.PecoriWords.MAX, ranking.Description);
                                    Single.User.m_pPecoriWordsUrl.Add(Cook2.PecoriWords.MAX, ranking.PopUpUIURL);
                                }
                                break;

                            case Cook2Network.RankingSizeType.TotalSize:
                                showTotalSize = true;
                                hasNewRanking = true;
                                if (Single.User.m_pPecoriWordsShow.ContainsKey(Cook2.PecoriWords.TOTAL))
                                {
                                    Single.User.m_pPecoriWordsString[Cook2.PecoriWords.TOTAL] = ranking.Description;
                                    Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.TOTAL] = true;
                                    Single.User.m_pPecoriWordsUrl[Cook2.PecoriWords.TOTAL] = ranking.PopUpUIURL;
                                }
                                else
                                {
                                    Single.User.m_pPecoriWordsShow.Add(Cook2.PecoriWords.TOTAL, true);
                                    Single.User.m_pPecoriWordsString.Add(Cook2.PecoriWords.TOTAL, ranking.Description);
                                    Single.User.m_pPecoriWordsUrl.Add(Cook2.PecoriWords.TOTAL, ranking.PopUpUIURL);
                                }
                                break;
                        }
                        break;

                    case Cook2Network.RankingType.Delivery:
                        showDelivery = true;
                        hasNewRanking = true;
                        if (Single.User.m_pPecoriWordsShow.ContainsKey(Cook2.PecoriWords.DELIVERY))
                        {
                            Single.User.m_pPecoriWordsString[Cook2.PecoriWords.DELIVERY] = ranking.Description;
                            Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.DELIVERY] = true;
                            Single.User.m_pPecoriWordsUrl[Cook2.PecoriWords.DELIVERY] = ranking.PopUpUIURL;
                        }
                        else
                        {
                            Single.User.m_pPecoriWordsShow.Add(Cook2.PecoriWords.DELIVERY, true);
                            Single.User.m_pPecoriWordsString.Add(Cook2.PecoriWords.DELIVERY, ranking.Description);
                            Single.User.m_pPecoriWordsUrl.Add(Cook2.PecoriWords.DELIVERY, ranking.PopUpUIURL);
                        }
                        break;
                }
            }

            // Marks every ranking as shown, including ones already shown, and writes each one back
            // by RankingUniqueId. The StartDescription of the first Event challenge with
            // bPecoriShow is also stored under SUPERHUNTER, without a URL.
            if (hasNewRanking)
            {
                for (int rankIdx = 0; rankIdx < rankingList.Count; rankIdx++)
                {
                    rankingList[rankIdx].bAlreadyShow = true;
                    Single.User.m_pRankingPecoriData[rankingList[rankIdx].RankingUniqueId] = rankingList[rankIdx];
                }

                List<CUserChallengeInfo> eventChallengeList = Single.User.GetChallengeInfoList();
                for (int challengeIdx = 0; challengeIdx < eventChallengeList.Count; challengeIdx++)
                {
                    CUserChallengeInfo challenge = eventChallengeList[challengeIdx];
                    if (challenge.Type == Cook2Network.ChallengeType.Event && challenge.bPecoriShow)
                    {
                        if (Single.User.m_pPecoriWordsShow.ContainsKey(Cook2.PecoriWords.SUPERHUNTER))
                        {
                            Single.User.m_pPecoriWordsString[Cook2.PecoriWords.SUPERHUNTER] = challenge.StartDescription;
                            Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.SUPERHUNTER] = true;
                        }
                        else
                        {
                            Single.User.m_pPecoriWordsShow.Add(Cook2.PecoriWords.SUPERHUNTER, true);
                            Single.User.m_pPecoriWordsString.Add(Cook2.PecoriWords.SUPERHUNTER, challenge.StartDescription);
                        }
                        break;
                    }
                }

                // Only one ranking Pecori spawns per call, by priority. Sales comes first and
                // returns without spawning, leaving its words stored. Then come Quantity, MaxSize,
                // TotalSize and Delivery, with PecoriRankIndex 0 to 3. hasNewRanking is only ever
                // set together with one of these five flags, so one of these returns always ends
                // the call.
                if (showSales)
                    return;

                if (showQuantity)
                {
                    // Each branch closes the main menu, spawns the ranking Pecori and blocks touch
                    // movement. It also clears the daily-challenge flag, marks the word entry as
                    // shown and resolves PecoriWords through the string table from the stored
                    // description.
                    CloseMainMenu();
                    PecoriRankIndex = 0;
                    SpawnPecori(CharacterState.Spawn, PecoriState.RANKING);
                    Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;
                    Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = true;
                    PecoriMenu.bMidPecoriWords = true;
                    Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.QUANTITY] = false;
                    PecoriWords = Single.Table.GetString(Single.User.m_pPecoriWordsString[Cook2.PecoriWords.QUANTITY]);
                    return;
                }
                if (showMaxSize)
                {
                    CloseMainMenu();
                    PecoriRankIndex = 1;
                    SpawnPecori(CharacterState.Spawn, PecoriState.RANKING);
                    Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;
                    Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = true;
                    PecoriMenu.bMidPecoriWords = true;
                    Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.MAX] = false;
                    PecoriWords = Single.Table.GetString(Single.User.m_pPecoriWordsString[Cook2.PecoriWords.MAX]);
                    return;
                }
                if (showTotalSize)
                {
                    CloseMainMenu();
                    PecoriRankIndex = 2;
                    SpawnPecori(CharacterState.Spawn, PecoriState.RANKING);
                    Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;
                    Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = true;
                    PecoriMenu.bMidPecoriWords = true;
                    Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.TOTAL] = false;
                    PecoriWords = Single.Table.GetString(Single.User.m_pPecoriWordsString[Cook2.PecoriWords.TOTAL]);
                    return;
                }
                if (showDelivery)
                {
                    CloseMainMenu();
                    PecoriRankIndex = 3;
                    SpawnPecori(CharacterState.Spawn, PecoriState.RANKING);
                    Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;
                    Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = true;
                    PecoriMenu.bMidPecoriWords = true;
                    Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.DELIVERY] = false;
                    PecoriWords = Single.Table.GetString(Single.User.m_pPecoriWordsString[Cook2.PecoriWords.DELIVERY]);
                    return;
                }
            }
            else
            {
                // With no new ranking, arms the daily challenge so the challenge step below can
                // run in this same call if PECORI_RANKING_SHOW_OK is false.
                Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = true;
            }
        }

        if (!Cook2.Constants.PECORI_RANKING_SHOW_OK && Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE && !Single.User.IsVisitFriend() && Single.User.bComeBackToRestaurant)
        {
            // Handles only the first challenge of type StartCooking or Event that is neither
            // failed nor complete and has bPecoriShow. The loop breaks after that match even if
            // neither branch fires. Example: a StartCooking challenge while PECORI_RANDOM_HUNTER
            // is false starts nothing.
            List<CUserChallengeInfo> challengeList = Single.User.GetChallengeInfoList();
            for (int challengeIdx = 0; challengeIdx < challengeList.Count; challengeIdx++)
            {
                CUserChallengeInfo challenge = challengeList[challengeIdx];
                if (challenge.Type != Cook2Network.ChallengeType.StartCooking && challenge.Type != Cook2Network.ChallengeType.Event)
                    continue;

                if (challenge.State == Cook2Network.ChallengeState.Fail
                    || challenge.State == Cook2Network.ChallengeState.Complete
                    || !challenge.bPecoriShow)
                {
                    continue;
                }

                if (challenge.Type == Cook2Network.ChallengeType.StartCooking && Cook2.Constants.PECORI_RANDOM_HUNTER)
                {
                    // Random hunter: sets up SpineHunterPanel, dismisses any ChallengePanel and
                    // spawns the challenge Pecori. It then clears both the daily-challenge and
                    // random-hunter flags, so it fires once per arming.
                    CloseMainMenu();
                    SpineHunterPanel.ChallengeUniqueId = challenge.ChallengeUniqueID;
                    SpineHunterPanel.HunterType = Cook2Network.ChallengeType.StartCooking;
                    SpineHunterPanel.m_HunterKind = HunterKind.RANDOM;
                    PecoriWords = Single.Table.GetString(challenge.StartDescription);
                    Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = true;
                    Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.HUNTER] = false;

                    ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
                    if (challengePanel != null)
                        challengePanel.Dismiss();

                    SpawnPecori(CharacterState.Spawn, PecoriState.CHALLENGE);

                    // Switches to the challenge music only if it is not already playing, storing
                    // the current track name through SetPreviousBGMName first. The cook and
                    // distribution menus are then closed if they are open.
                    if ("bgm_challenge_01" != Single.Audio.GetCurrentBGMName())
                    {
                        Single.Audio.SetPreviousBGMName(Single.Audio.GetCurrentBGMName());
                        Single.Audio.StopBGM();
                        Single.Audio.PlayBGM("bgm_challenge_01", true, 1f);
                    }
                    if (Single.UIRestaurant.Menu_CookDispose.IsOpened())
                        Single.UIRestaurant.CloseCookMenu();
                    if (Single.UIRestaurant.Menu_Distribution.IsOpened())
                        Single.UIRestaurant.CloseDistributionMenu();

                    Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;
                    Cook2.Constants.PECORI_RANDOM_HUNTER = false;
                }

                if (challenge.Type == Cook2Network.ChallengeType.Event && !Cook2.Constants.PECORI_RANDOM_HUNTER)
                {
                    // Event hunter: the same setup with HunterKind.EVENT, except bMidPecoriWords
                    // is set false and the SUPERHUNTER word entry is marked shown. It requires
                    // PECORI_RANDOM_HUNTER to be false and leaves that flag unchanged.
                    CloseMainMenu();
                    SpineHunterPanel.ChallengeUniqueId = challenge.ChallengeUniqueID;
                    SpineHunterPanel.HunterType = Cook2Network.ChallengeType.Event;
                    SpineHunterPanel.m_HunterKind = HunterKind.EVENT;
                    Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = true;
                    PecoriWords = Single.Table.GetString(challenge.StartDescription);
                    PecoriMenu.bMidPecoriWords = false;
                    Single.User.m_pPecoriWordsShow[Cook2.PecoriWords.SUPERHUNTER] = false;

                    ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
                    if (challengePanel != null)
                        challengePanel.Dismiss();

                    SpawnPecori(CharacterState.Spawn, PecoriState.CHALLENGE);

                    if ("bgm_challenge_01" != Single.Audio.GetCurrentBGMName())
                    {
                        Single.Audio.SetPreviousBGMName(Single.Audio.GetCurrentBGMName());
                        Single.Audio.StopBGM();
                        Single.Audio.PlayBGM("bgm_challenge_01", true, 1f);
                    }
                    if (Single.UIRestaurant.Menu_CookDispose.IsOpened())
                        Single.UIRestaurant.CloseCookMenu();
                    if (Single.UIRestaurant.Menu_Distribution.IsOpened())
                        Single.UIRestaurant.CloseDistributionMenu();

                    // Only the daily-challenge flag is cleared, so this step stays idle on later
                    // calls until that flag is set again.
                    Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;
                }
                break;
            }
        }
    }
}
