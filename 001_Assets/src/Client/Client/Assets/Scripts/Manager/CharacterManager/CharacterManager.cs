/*
 * Handles a restaurant character's arrival at a path step and gives helpers for the chef and for
 * special characters. onEventCharacter reacts to "move grid complete" by taking the character's
 * queued path from m_characterMoveInfo and checking where the character landed. It opens or closes
 * the door, and then either sends the next step, parks it in m_holdCharacterIndexListByMoving
 * while processing is paused, or finishes the move at its target and queues the index in
 * m_processIndexList. The chef helpers find the first character of a type, and through it drive
 * animations, effects and the Y position. The spawn, reset and exit methods add character IDs
 * 10000 and 10010 at fixed grids, track the last one in PecoriIndex and m_PecoriState, and
 * ExitPecori registers onEventPecoriExit, which removes itself when it first fires.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Cook2;
using UnityEngine;
using Spine.Unity;
using Coffee.UIExtensions;

public partial class CharacterManager : DispatcherObject
{
    #region 메인.


    // 규칙을 만들고 나서 각 규칙에 따라서 router로 분기해 준다.
    //캐릭터 이벤트 처리
    public void onEventCharacter(BaseEvent _event)
    {
        if (_event == null) { return; }      ///현재 이벤트로 들어온 데이터가 NULL일 때는 체크를 하지 않는다.

        // PecoriEvent runs on every incoming event once the user's first-time flag is cleared,
        // even when the event is not a CharacterEvent.
        if (!Single.User.bFirstTime)
        {
            PecoriEvent();
        }

        // Only CharacterEvent instances go further; any other BaseEvent stops after the
        // PecoriEvent call above.
        CharacterEvent cgevent = _event as CharacterEvent;
        if (cgevent != null)
        {
            string eventtype = cgevent.GetEventType();
            uint characterindex = cgevent.GetCharacterIndex();
            // The character object comes from the event target's GameObject; if it has no
            // CharacterObject component, the event is dropped.
            CharacterObject characterobject = (cgevent.GetTarget() as GameObject).GetComponent<CharacterObject>();
            if (characterobject == null) { return; }
           
            // Maps event type strings to switch cases; only "move grid complete" has a case, so a
            // null type or any other type does nothing.
            var branch = new Dictionary<string, int>(){
                {"move grid complete",0},

            };
            int diviCondition;
            if (eventtype != null && branch.TryGetValue(eventtype, out diviCondition))
            {
                switch (diviCondition)
                {
                    case 0: // move grid complete
                    {
                            // m_characterMoveInfo holds each character's remaining path, and the
                            // character's next target is at index 0. The entry is taken out here
                            // and put back further down only if steps remain, so a character with
                            // no entry is left alone.
                            if (this.m_characterMoveInfo.ContainsKey(characterindex))
                            {
                                List<Grid> gridlist = this.m_characterMoveInfo[characterindex];
                                this.m_characterMoveInfo.Remove(characterindex);
                                Grid source = gridlist[0];
                                Grid dest = characterobject.GetCurrentGrid();

                                // If the character stopped on the step it was sent to, that step
                                // is popped and the rest of the path is kept; for example, path
                                // [A, B, C] with an arrival at A leaves [B, C].
                                if (source.Equals(dest) == true)
                                {
                                    gridlist.Remove(source);
                                    // Stores the arrival grid as the character's CurrentGrid; the
                                    // door scan below and later lookups read this value.
                                    if (this.m_restaurantCharInfoList.ContainsKey(characterindex))
                                    {
                                        RestaurantCharInfo currentinfo = this.m_restaurantCharInfoList[characterindex];
                                        this.m_restaurantCharInfoList.Remove(characterindex);
                                        currentinfo.CurrentGrid = dest;
                                        this.m_restaurantCharInfoList.Add(characterindex, currentinfo);
                                    }
                                }
                                else
                                {
                                    // The character ended somewhere other than the expected step,
                                    // so the old path is dropped and a new one is computed from
                                    // where it stands to the old path's last grid. If no path is
                                    // found, gridlist stays empty and the character is handled as
                                    // having arrived.
                                    Grid firstGrid = gridlist[gridlist.Count - 1];
                                    gridlist.Clear();

                                    // A new Dijkstra finder is built on each reroute from
                                    // LayerManager's current interior placement data, so it uses
                                    // the layout as it is now.
                                    IPathFinder pathfinder = new DijkstraPathFinder(LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind());
                                    pathfinder.ComputingPath(dest, firstGrid);
                                    List<Grid> pathList = pathfinder.GetFindOutPathList();
                                    if (0 < pathList.Count)
                                    {
                                        gridlist = pathList;
                                    }
                                    pathfinder = null;
                                }

                                // The door must open when a guest, or character ID 10020, is in
                                // Wait state at X greater than -2, or when the moving character
                                // has just landed on Grid.Zero.
                                bool bIsOpenDoor = false;
                                if (m_restaurantCharInfoList.ContainsKey(characterindex))
                                {
                                    if (Single.Table.GetCharacterInfo(m_restaurantCharInfoList[characterindex].CharacterID).Type.Equals(CharacterType.Guest)
                                        || m_restaurantCharInfoList[characterindex].CharacterID == 10020u
                                        )
                                    {
                                        if (m_restaurantCharInfoList[characterindex].State.Equals(CharacterState.Wait)
                                            && dest.X > -2
                                            )
                                        {
                                            bIsOpenDoor = true;
                                        }
                                    }
                                }
                                if (dest.Equals(Grid.Zero()))
                                {
                                    bIsOpenDoor = true;
                                }

                                // If opening is needed and the door is shut, it opens. If opening
                                // is not needed but the door is open, every character is scanned
                                // before the door may close.
                                if (bIsOpenDoor)
                                {
                                    if (LayerManager.Instance.IsOpenedDoor().Equals(false))
                                    {
                                        LayerManager.Instance.OpenDoor();
                                    }
                                }
                                else if (bIsOpenDoor.Equals(false) && LayerManager.Instance.IsOpenedDoor())
                                {
                                    // Any character on Grid.Zero that is not in ToExit keeps the
                                    // door open. So does a guest or ID 10020 in Wait state with X
                                    // above -2 and not above 0. For example, a waiting guest at X
                                    // = -1 keeps it open, while one at X = -2 or X = 1 does not.
                                    var mblistenumerator = m_restaurantCharInfoList.GetEnumerator();
                                    while (mblistenumerator.MoveNext())
                                    {
                                        var iterElement = mblistenumerator.Current;
                                        if (mblistenumerator.Current.Value.CurrentGrid.Equals(Grid.Zero())
                                            && !((iterElement.Value.State).Equals(CharacterState.ToExit))
                                            )
                                        {
                                            // door is not close
                                        }
                                        else if (Single.Table.GetCharacterInfo(mblistenumerator.Current.Value.CharacterID).Type.Equals(CharacterType.Guest) == false
                                                && mblistenumerator.Current.Value.CharacterID != 10020u
                                                )
                                        {
                                            continue;
                                        }
                                        else if (mblistenumerator.Current.Value.State.Equals(CharacterState.Wait) == false)
                                        {
                                            continue;
                                        }
                                        else if (-2 >= mblistenumerator.Current.Value.CurrentGrid.X)
                                        {
                                            continue;
                                        }
                                        else if (mblistenumerator.Current.Value.CurrentGrid.X > 0)
                                        {
                                            continue;
                                        }

                                        bIsOpenDoor = true;
                                        break;
                                    }
                                    // The door closes only when the scan found no character that
                                    // needs it open.
                                    if (bIsOpenDoor.Equals(false))
                                    {
                                        LayerManager.Instance.CloseDoor();
                                    }
                                }

                                // Steps remain, so the path is stored again. While m_isProcessing
                                // is set, the next grid is sent to the layer at once. Otherwise it
                                // is parked under the character index, and a newer parked step
                                // replaces an older one.
                                if (0 < gridlist.Count)
                                {
                                    m_characterMoveInfo.Add(characterindex, gridlist);
                                    if (m_isProcessing)
                                    {
                                        LayerManager.Instance.MoveCharacterByCharacterIndex(characterindex, gridlist[0]);
                                    }
                                    else
                                    {
                                        if (this.m_holdCharacterIndexListByMoving.ContainsKey(characterindex) == false)
                                        {
                                            this.m_holdCharacterIndexListByMoving.Add(characterindex, gridlist[0]);
                                        }
                                        else
                                        {
                                            this.m_holdCharacterIndexListByMoving[characterindex] = gridlist[0];
                                        }
                                    }
                                }
                                else
                                {
                                    // The path is finished, so the grid to finish on is chosen. By
                                    // default it is the character's own grid. A paired target
                                    // object's placement grid comes first. Otherwise, a character
                                    // in ArriveTable or ArriveDistribution uses the table or
                                    // distribution grid from its serving entry.
                                    Grid lastgrid = dest;
                                    if (this.m_pairedCharIndexAndTargetObjUIDList.ContainsKey(characterindex))
                                    {
                                        UserObjectDisposeInfo targetobjupdatedinfo = Single.User.GetDisposeObjectByUniqueID(this.m_pairedCharIndexAndTargetObjUIDList[characterindex]);
                                        lastgrid = targetobjupdatedinfo.DispositionGrid;
                                    }
                                    else if (m_restaurantCharInfoList.ContainsKey(characterindex))
                                    {
                                        if (m_restaurantCharInfoList[characterindex].State.Equals(CharacterState.ArriveDistribution) || m_restaurantCharInfoList[characterindex].State.Equals(CharacterState.ArriveTable))
                                        {
                                            // Only the first serving entry whose Index matches
                                            // this character is used; the loop breaks after it.
                                            var sviterator = this.m_servingInfoList.GetEnumerator();
                                            while (sviterator.MoveNext())
                                            {
                                                var iterElement = sviterator.Current;
                                                if (iterElement.Value.Index.Equals(characterindex))
                                                {
                                                    if (m_restaurantCharInfoList[characterindex].State.Equals(CharacterState.ArriveTable))
                                                    {
                                                        UserObjectDisposeInfo tableobjupdatedinfo = Single.User.GetDisposeObjectByUniqueID(sviterator.Current.Value.TableUniqueID);
                                                        lastgrid = tableobjupdatedinfo.DispositionGrid;
                                                    }
                                                    else
                                                    {
                                                        lastgrid = Single.User.GetDisposeObjectByUniqueID(sviterator.Current.Value.DistributionUniqueID).DispositionGrid;
                                                    }

                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // FinishMove is skipped for characters in ToEntrance state and
                                    // for indices with no char info, but the index is added to
                                    // m_processIndexList in every case.
                                    if (m_restaurantCharInfoList.ContainsKey(characterindex))
                                    {
                                        if (m_restaurantCharInfoList[characterindex].State.Equals(CharacterState.ToEntrance) == false)
                                        {
                                            characterobject.FinishMove(lastgrid);
                                        }
                                    }
                                    m_processIndexList.Add(characterindex);
                                }
                            }
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Finds the _charindex-th character of the type, takes its CharacterID, then returns the
    /// object of the first index in m_restaurantCharInfoList with that ID. It returns null when no
    /// character of the type exists. If no key matches, the lookup uses index 0.
    /// </summary>
    public CharacterObject GetCharacterObjectInfoByType(int _charindex, CharacterType _type)
    {
        CharacterObject characterobject = null;
        List<RestaurantCharInfo> restaurantList = GetRestaurantCharInfoListByCharacterType(_type);
        if(restaurantList.Count == 0) { return null; }
        uint characterIndex = 0;

        // The keys are copied so that the loop indexes a fixed snapshot of the dictionary.
        List<uint> TempRestaurantIndexList = new List<uint>(m_restaurantCharInfoList.Keys);
        for (int i = 0; i < TempRestaurantIndexList.Count; i++)
        {
            RestaurantCharInfo updatedinfo = this.m_restaurantCharInfoList[TempRestaurantIndexList[i]];
            if (updatedinfo.CharacterID == restaurantList[_charindex].CharacterID)
            {
                characterIndex = TempRestaurantIndexList[i];
                break;
            }
        }
        characterobject = LayerManager.Instance.GetCharacterObjectInfoByIndex(characterIndex);

        return characterobject;
    }

    /// <summary>
    /// Shows or hides every character object except the one at _shefindex; indices with no object
    /// on the layer are skipped.
    /// </summary>
    public void SetHideOrShowCharacterOnShefMode(bool _show, uint _shefindex)
    {
        List<uint> TempRestaurantIndexList = new List<uint>(m_restaurantCharInfoList.Keys);
        for (int i = 0; i < TempRestaurantIndexList.Count; i++)
        {
            if (TempRestaurantIndexList[i] == _shefindex) { continue; }
            CharacterObject characterObj = LayerManager.Instance.GetCharacterObjectInfoByIndex(TempRestaurantIndexList[i]);
            if (characterObj != null)
            {
                characterObj.gameObject.SetActive(_show);
            }
        }
    }

    /// <summary>
    /// Acts on the first chef only and stores the effect on the user. ALMOST_FEVER and FEVER only
    /// trigger the layer effect with both flags true. Any other effect saves the current animation,
    /// plays the click animation twice looped, and calls the layer effect with both flags false.
    /// </summary>
    public void SetEffectChef(ChefEffect _effect, AnimationType _type)
    {
        CharacterObject characterObj = GetCharacterObjectInfoByType(0, CharacterType.Chef);
        if (characterObj != null)
        {
            Vector3 localPos = characterObj.GetLocalPos();
            // The lean is cancelled with true here, while ChefAnimationSet passes false.
            characterObj.CancelLean(true);
            Single.User.m_eChefEffect = _effect;

            if (_effect == ChefEffect.ALMOST_FEVER || _effect == ChefEffect.FEVER)
            {
                LayerManager.Instance.SetChefEffectHere(localPos, true, true);
            }
            else
            {
                characterObj.SetPreviousAnimationType();
                characterObj.SetChefClickAnimation(_type, localPos, 2, true);
                LayerManager.Instance.SetChefEffectHere(localPos, false, false);

            }
        }
    }

    /// <summary>
    /// Returns the first character of the type's local position, or Vector3.zero when there is
    /// none.
    /// </summary>
    public Vector3 UpdateCharacterPos(CharacterType _type)
    {
        CharacterObject characterObj = GetCharacterObjectInfoByType(0, _type);
        if (characterObj != null)
        {
            Vector3 localPos = characterObj.GetLocalPos();
            return localPos;
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Returns the first character of the type, or null when there is none.
    /// </summary>
    public CharacterObject GetCharacterByType(CharacterType _type)
    {
        CharacterObject characterObj = GetCharacterObjectInfoByType(0, _type);
        if (characterObj != null)
        {
            return characterObj;
        }
        return null;
    }

    /// <summary>
    /// The current animation type is saved before the click animation replaces it; by default it
    /// plays twice and loops.
    /// </summary>
    public void ChefAnimationSet(AnimationType _type, int _count =2, bool loop = true)
    {
        CharacterObject characterObj = GetCharacterObjectInfoByType(0, CharacterType.Chef);
        if (characterObj != null)
        {
            characterObj.SetPreviousAnimationType();
            Vector3 localPos = characterObj.GetLocalPos();
            characterObj.CancelLean(false);
            characterObj.SetChefClickAnimation(_type, localPos, _count, loop);
        }
    }

    /// <summary>
    /// Clears animation track 0 on the first chef, if one exists.
    /// </summary>
    public void ChefClearTrack()
    {
        CharacterObject characterObj = GetCharacterObjectInfoByType(0, CharacterType.Chef);
        if (characterObj != null)
            characterObj.ClearTrack(0);
    }

    /// <summary>
    /// Paired with SetChefPosY: read the chef's Y here, then restore it there while X and Z stay as
    /// they are. Returns 0 when there is no chef.
    /// </summary>
    public float GetChefOriginPosY()
    {
        CharacterObject characterObj = GetCharacterObjectInfoByType(0, CharacterType.Chef);
        if (characterObj != null)
        {
            return characterObj.GetLocalPos().y;
        }
        return 0f;
    }

    /// <summary>
    /// Only Y is overwritten; the chef's current X and Z are kept.
    /// </summary>
    public void SetChefPosY(float _originY)
    {
        CharacterObject characterObj = GetCharacterObjectInfoByType(0, CharacterType.Chef);
        if (characterObj != null)
        {
            Vector3 pos = characterObj.GetLocalPos();
            pos.y = _originY;
            characterObj.SetLocalPos(pos);
        }
    }


    /// <summary>
    /// Returns at once if a Special character with ID 10000 is already listed, so this method adds
    /// no second one. Otherwise it closes open cook, chef, panel and main menus before spawning.
    /// </summary>
    public void SpawnPecori(CharacterState _state, PecoriState _pecoristate)
    {
        List<RestaurantCharInfo> SpecialcharacterInfo = GetRestaurantCharInfoListByCharacterType(CharacterType.Special);
        if (SpecialcharacterInfo != null && SpecialcharacterInfo.Count > 0)
        {
            for (int i = 0; i < SpecialcharacterInfo.Count; i++)
            {
                RestaurantCharInfo _restaurantinfo = SpecialcharacterInfo[i];
                if (_restaurantinfo.CharacterID == 10000u)
                {
                    if (SelectServerSetting.m_ShowLog) { Debug.Log("Pecori already exist...."); }
                    return;
                }
            }
        }

        if (Single.UIRestaurant.Menu_CookDispose.IsOpened())
        {
            Single.UIRestaurant.Menu_CookDispose.Close();
        }
        if (Single.UIRestaurant.Menu_Chef.IsChefMode())
        {
            Single.UIRestaurant.Menu_Chef.Close();
        }
        if (Single.UIPanel.IsOpenedPanel())
        {
            Single.UIPanel.ClosePanel();
        }
        if (Single.UIRestaurant.Indicator_MainUI.Menu_Main.IsOpened())
        {
            Single.UIRestaurant.Indicator_MainUI.Menu_Main.Close(true);
        }

        this.m_PecoriState = _pecoristate;
        Single.UIRestaurant.Menu_Pecori.SkipSet(true);

        CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(10000u);
        Grid positionSize = Single.User.MapGridSize;
        // The spawn X of 18 is negated to place the character at grid (-18, 0), and the same
        // negated value is passed to SetPecoriCamera.
        int startX = 18;
        Grid createGrid = new Grid(startX * -1, 0);

        // The new index is kept in PecoriIndex, which the exit, camera and ranking methods read
        // later.
        PecoriIndex = AddRestaurantCharInfo(characterInfo.CharacterID, createGrid, 0, _state);
        LayerManager.Instance.DisposeCharacter(PecoriIndex, characterInfo.CharacterID, createGrid, 0, false, true);

        // The next state and the camera focus only run if the new entry is listed as Special with
        // ID 10000; they run once per matching entry.
        List<RestaurantCharInfo> SpecialcharacterInfo2 = GetRestaurantCharInfoListByCharacterType(CharacterType.Special);
        for (int i = 0; i < SpecialcharacterInfo2.Count; i++)
        {
            if (SpecialcharacterInfo2[i].CharacterID == 10000u)
            {
                createPecoriNextState(_state, PecoriIndex);

                SetPecoriCamera(-startX);
            }
        }

    }

    //음식을 먹으러 오는 페코리가 다른 페코리의 타입(이벤트 장소 확인)을 존재하고 있다면 먹으러 오는 페코리는 생성되면 안된다.
    public void SpawnPecoriToEat(CharacterState _state, PecoriState _pecoristate)
    {
        // The scan stops at the first Special character. If it is active (not ToExit or Exit),
        // existSamePecoriType and m_ContinueToEat are set; otherwise m_ContinueToCreate is set.
        // This method never clears m_ContinueToCreate, so a true value left from earlier also
        // blocks spawning.
        bool existSamePecoriType = false;
        if (m_restaurantCharInfoList.Count > 0)
        {
            foreach (RestaurantCharInfo info in m_restaurantCharInfoList.Values)
            {
                CCharacterInfo chaTable = Single.Table.GetCharacterInfo(info.CharacterID);
                if (chaTable.Type == CharacterType.Special)
                {
                    if (info.State != CharacterState.ToExit && info.State != CharacterState.Exit)
                    {
                        existSamePecoriType = true;
                        m_ContinueToEat = true;
                    }
                    else
                        m_ContinueToCreate = true;
                    break;
                }
            }
        }
        if (existSamePecoriType || m_ContinueToCreate)
            return;

        this.m_PecoriState = _pecoristate;

        // Spawns ID 10010 at grid (-18, 0) like SpawnPecori, but does not close UI or move the
        // camera.
        CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(10010u);
        Grid positionSize = Single.User.MapGridSize;
        int startX = 18;
        Grid createGrid = new Grid(startX * -1, 0);

        PecoriIndex = AddRestaurantCharInfo(characterInfo.CharacterID, createGrid, 0, _state);
        LayerManager.Instance.DisposeCharacter(PecoriIndex, characterInfo.CharacterID, createGrid, 0, false, true);

        List<RestaurantCharInfo> SpecialcharacterList = GetRestaurantCharInfoListByCharacterType(CharacterType.Special);
        for (int i = 0; i < SpecialcharacterList.Count; i++)
        {
            if (SpecialcharacterList[i].CharacterID == 10010u)
            {
                createPecoriNextState(_state, PecoriIndex);
            }
        }
    }

    /// <summary>
    /// Same spawn as SpawnPecoriToEat, but without the existing-character scan or its flags, so it
    /// adds an entry whatever is already present.
    /// </summary>
    public void RespawnPecoriToEat(CharacterState _state, PecoriState _pecoristate)
    {
        this.m_PecoriState = _pecoristate;

        CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(10010u);
        Grid positionSize = Single.User.MapGridSize;
        int startX = 18;
        Grid createGrid = new Grid(startX * -1, 0);

        PecoriIndex = AddRestaurantCharInfo(characterInfo.CharacterID, createGrid, 0, _state);
        LayerManager.Instance.DisposeCharacter(PecoriIndex, characterInfo.CharacterID, createGrid, 0, false, true);

        List<RestaurantCharInfo> SpecialcharacterList = GetRestaurantCharInfoListByCharacterType(CharacterType.Special);
        for (int i = 0; i < SpecialcharacterList.Count; i++)
        {
            if (SpecialcharacterList[i].CharacterID == 10010u)
            {
                createPecoriNextState(_state, PecoriIndex);
            }
        }
    }

    /// <summary>
    /// Puts the waiter at grid X = -(12 + MapGridSize.X). For example, MapGridSize.X = 10 gives
    /// grid X = -22. Because that is negative, the floor-layer position is replaced by x = 22 * 84
    /// = 1848, y = 22 * 28 = 616 and z = 0.5.
    /// </summary>
    public void ResetWaiterPosAfterDelivery(RestaurantCharInfo info, CharacterObject characterObject)
    {
        Grid positionSize = Single.User.MapGridSize;
        int startX = 12 + positionSize.X;
        Grid GirdPosInfo = new Grid(startX* -1, 0);

        Vector3 localPos = LayerManager.Instance.getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(GirdPosInfo);
        // The small Z offset applies only when the grid X is not negative; otherwise the whole
        // position is overwritten below.
        localPos.z += -0.0005f;

        if (GirdPosInfo.X < 0)
        {
            localPos.x = (12 + Single.User.MapGridSize.X) * 84f;
            localPos.y = (12 + Single.User.MapGridSize.X) * 28f;
            localPos.z = 0.5f;
        }
        // The object's grid, its position and the passed info's CurrentGrid are all updated, so
        // path lookups and the door scan see the new place.
        characterObject.SetCurrentGrid(GirdPosInfo);
        characterObject.SetLocalPos(localPos);

        info.CurrentGrid = GirdPosInfo;
    }

    /// <summary>
    /// Recreates ID 10000 directly at grid (0, 0) in Wait state. Unlike the spawn methods, it
    /// passes false as DisposeCharacter's last flag and does not move the camera.
    /// </summary>
    public void ResetPecori()
    {
        CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(10000u);
        Grid createGrid = new Grid(0, 0);

        PecoriIndex = AddRestaurantCharInfo(characterInfo.CharacterID, createGrid, 0, CharacterState.Wait);
        LayerManager.Instance.DisposeCharacter(PecoriIndex, characterInfo.CharacterID, createGrid, 0, false, false);

        List<RestaurantCharInfo> SpecialcharacterInfo = GetRestaurantCharInfoListByCharacterType(CharacterType.Special);
        for (int i = 0; i < SpecialcharacterInfo.Count; i++)
        {
            if (SpecialcharacterInfo[i].CharacterID == 10000u)
            {
                createPecoriNextState(CharacterState.Wait, PecoriIndex);
            }
        }
    }

    /// <summary>
    /// Sets ID 10000's state to Searching and queues the returned path if it is not empty. It then
    /// listens for the next "move grid complete" on that object, which onEventPecoriExit handles.
    /// </summary>
    public void ExitPecori()
    {
        CharacterStateInfo state = createPecoriNextState(CharacterState.Searching, PecoriIndex);
        if (0 < state.PathList.Count)
        {
            AddCharacterMoveInfo(PecoriIndex, state.PathList);
        }
    
        CharacterObject characterobject = LayerManager.Instance.GetCharacterObjectInfoByIndex(PecoriIndex);
        if (characterobject != null)
        {
            characterobject.AddEventListener("move grid complete", this.onEventPecoriExit);
        }
    }

    /// <summary>
    /// CHALLENGE, RANKING and QUEST each hide the balloon and reset the state to DEFAULT before
    /// opening their screen, so a second call does nothing. Any other state, or missing restaurant
    /// UI, is a no-op.
    /// </summary>
    public void InvokeStartOpenEvent()
    {
        if (Single.UIRestaurant == null || Single.UIRestaurant.Menu_Pecori == null)
        {
            return;
        }

        if (m_PecoriState == PecoriState.CHALLENGE)
        {
            Single.UIRestaurant.Menu_Pecori.HideBalloon();

            m_PecoriState = PecoriState.DEFAULT;
            Single.UIRestaurant.Menu_Pecori.Panel_SpineHunter.HunterOpenEvent();
        }
        else if (m_PecoriState == PecoriState.RANKING)
        {
            Single.UIRestaurant.Menu_Pecori.HideBalloon();

            m_PecoriState = PecoriState.DEFAULT;
            Single.UIPanel.OpenPanel<Panel_Rankingevent>();
        }
        else if (m_PecoriState == PecoriState.QUEST)
        {
            Single.UIRestaurant.Menu_Pecori.HideBalloon();

            m_PecoriState = PecoriState.DEFAULT;
            Single.UIPanel.OpenPanel<QuestPanel>();
        }
    }

    public void OpenRankingPanel()
    {
        // Opens the event through the main menu's button, passing PecoriRankIndex as the
        // selection.
        Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.ClickEventBtn(true, PecoriRankIndex);
    }

    /// <summary>
    /// Unregisters itself first, so it runs once per ExitPecori call. The character is removed only
    /// if, at that moment, it stands at X = 0 with ID 10000 or 10010. Otherwise nothing is removed
    /// and this handler does not fire again.
    /// </summary>
    private void onEventPecoriExit(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog) { 
            Debug.Log("onEventPecoriExit = "); }
            
            CharacterObject characterobject = LayerManager.Instance.GetCharacterObjectInfoByIndex(PecoriIndex);
        if (characterobject != null)
        {
            characterobject.RemoveEventListener("move grid complete", this.onEventPecoriExit);
        }

        if (m_restaurantCharInfoList.ContainsKey(PecoriIndex))
        {
            RestaurantCharInfo oneInfo = m_restaurantCharInfoList[PecoriIndex];
            if (oneInfo.CurrentGrid.X == 0)
            {
                if (oneInfo.CharacterID == 10010u
                     || oneInfo.CharacterID == 10000u
                     )
                {
                    oneInfo.State = CharacterState.Exit;

                    if (oneInfo.State.Equals(CharacterState.Exit))
                    {
                        // The char info is removed before the layer object is restored; after
                        // this, PecoriIndex no longer has an entry in m_restaurantCharInfoList.
                        RemoveRestaurantCharInfoByIndex(PecoriIndex);
                        LayerManager.Instance.RestoreCharacterByIndex(PecoriIndex);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the special zoom, then focuses the camera on the character at PecoriIndex.
    /// </summary>
    public void SetPecoriCamera(float _startX)
    {
        Single.Input.SetZoomForPecoriMode();

        LayerManager.Instance.StartFocusCameraToPecori(PecoriIndex, 0);
    }

    /// <summary>
    /// One-shot handler for the input "change" event: it unregisters itself, then focuses the
    /// camera on PecoriIndex.
    /// </summary>
    private void onSetZoomPecoriCamera(BaseEvent _event)
    {
        Single.Input.RemoveEventListener("change", this.onSetZoomPecoriCamera);

        if (SelectServerSetting.m_ShowLog) { Debug.Log("onSetZoomPecoriCamera"); }
        LayerManager.Instance.StartFocusCameraToPecori(PecoriIndex, 0);
    }
    #endregion
}
