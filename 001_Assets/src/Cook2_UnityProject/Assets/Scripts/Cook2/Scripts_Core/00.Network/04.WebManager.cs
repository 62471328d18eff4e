/*
 * Sends recipe, material, synthesis, inventory and shop requests for the current user to the game
 * server, and passes each reply to a success callback supplied by the caller. Each public entry
 * point starts a coroutine. The coroutine polls until GetServerSendCount() reaches zero, stores
 * the callback in a field for that request kind, builds a packet stamped with the user's ID, auth
 * token and a protocol sequence, and hands it to GameSendPackets.RequestPacket with a result
 * listener. Each result handler removes its listener, reads the raw reply for its PROTODEF code
 * and parses it. It then either invokes the stored callback or reports the server's error code,
 * and afterwards feeds the reply's sequence to ResultProtocolSeq. Callbacks sit in shared fields
 * rather than travelling with the request, so a handler always invokes whichever callback was
 * stored last for its request kind.
 */
using Cook2Network;
using GameProtocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Cook2.Town;

public partial class WebManager : CKSingleton<WebManager>
{
#region District 0 Recipe Functions

    /// <summary>
    /// Returns at once; the request leaves later from the coroutine. onSuccess runs only when the
    /// server answers NEFAIL_NO_ERROR, so a caller gets no callback at all on a failed or empty
    /// reply.
    /// </summary>
    public void GetMaterialList(System.Action<Res_GetMaterialList> onSuccess)
    {
        StartCoroutine(GetMaterialListCoroutine(onSuccess));
    }

    IEnumerator GetMaterialListCoroutine(System.Action<Res_GetMaterialList> onSuccess)
    {
        // Holds this request while earlier sends are still counted, rechecking every
        // THROTTUTLE_DELAY seconds. For example, counts of 2, 1 and then 0 make the coroutine wait
        // two delays before it sends.
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        // The callback is stored only after the wait, so while this coroutine is waiting the field
        // still holds any earlier callback of the same kind.
        m_pCallBackToGetMaterialList = onSuccess;

        // User ID, token and protocol sequence are read when the coroutine resumes, not when the
        // public method was called.
        Req_GetMaterialList sedPacket = new Req_GetMaterialList()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq()
        };

        // The PROTODEF code given here must match the code the handler passes to
        // GetStringResultData, or the handler would read some other reply's data.
        GameSendPackets.RequestPacket(this, PROTODEF.GetMaterialList, sedPacket, new EventListener(onResultGetMaterialList));
    }

    /// <summary>
    /// Runs through the EventListener registered at send time. The parsed Result decides whether
    /// the stored callback fires or CheckNetworkError handles the reply.
    /// </summary>
    public void onResultGetMaterialList(BaseEvent _event)
    {
        // Unregisters from LABEL_THROTTUTLE first, so the removal also happens on the early-return
        // path for an empty reply.
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultGetMaterialList));

        string receivedData = GetStringResultData(PROTODEF.GetMaterialList);
        // Parsing happens before the emptiness check, so ResponsePacketData can also receive an
        // empty string; a null parse result is then handled the same as missing data.
        Res_GetMaterialList resData = GameReceivePacket.ResponsePacketData<Res_GetMaterialList>(receivedData);

        // An empty or unparsable reply reports the fixed code 6 and returns without calling
        // ResultProtocolSeq, because there is no parsed sequence to report.
        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        // Only NEFAIL_NO_ERROR reaches the callback; every other Result goes to CheckNetworkError
        // and the callback is skipped.
        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // A null stored callback is tolerated: the reply is still checked and its
                    // sequence is still reported.
                    if (m_pCallBackToGetMaterialList != null)
                        m_pCallBackToGetMaterialList(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        // Reached for both success and server-error results, so the sequence of every parsed reply
        // is reported whatever its Result.
        ResultProtocolSeq(resData.ProtocolSeq);
    }


    public void SetMaxMaterialInventoryUpgrade(System.Action<Res_SetMaxMaterialInventoryUpgrade> onSuccess)
    {
        // RequestServing runs synchronously, before the coroutine's wait, and only while a
        // GameSceneManager singleton exists; without one the upgrade request still proceeds.
        if (CKSingleton<GameSceneManager>.IsExists)
            Single.GameScene.RequestServing();

        StartCoroutine(SetMaxMaterialInventoryUpgradeCoroutine(onSuccess));
    }

    IEnumerator SetMaxMaterialInventoryUpgradeCoroutine(System.Action<Res_SetMaxMaterialInventoryUpgrade> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        // The field is not cleared after use, so it keeps pointing at this callback until the next
        // upgrade request replaces it.
        m_pCallBackToSetMaxMaterialInventoryUpgrade = onSuccess;

        /// 재료창고 업그레이드는 별도의 패킷을 보내지 않고 유저 데이터를 리로드한다.
        REQ_LOADPLAYER_DATA sedPacket = new REQ_LOADPLAYER_DATA()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq()
        };

        // The packet is a player-data load request but is sent under the
        // SetMaxMaterialInventoryUpgrade code. The handler reads the reply under that same code
        // and parses it as Res_SetMaxMaterialInventoryUpgrade.
        GameSendPackets.RequestPacket(this, PROTODEF.SetMaxMaterialInventoryUpgrade, sedPacket, new EventListener(onResultSetMaxMaterialInventoryUpgrade));
    }

    public void onResultSetMaxMaterialInventoryUpgrade(BaseEvent _event)
    {
        // Removes the listener that was registered for the SetMaxMaterialInventoryUpgrade send
        // above.
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultSetMaxMaterialInventoryUpgrade));

        string receivedData = GetStringResultData(PROTODEF.SetMaxMaterialInventoryUpgrade);
        // The reply is parsed as the upgrade response type, not as a player-data response, even
        // though the request body was a data-load packet.
        Res_SetMaxMaterialInventoryUpgrade resData = GameReceivePacket.ResponsePacketData<Res_SetMaxMaterialInventoryUpgrade>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            // An empty reply reports the same fixed code 6 as the other handlers and skips both
            // the callback and the sequence report.
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // onSuccess receives the parsed upgrade response only on NEFAIL_NO_ERROR.
                    if (m_pCallBackToSetMaxMaterialInventoryUpgrade != null)
                        m_pCallBackToSetMaxMaterialInventoryUpgrade(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        // Reports the sequence echoed in the reply, on both the success and the error branch.
        ResultProtocolSeq(resData.ProtocolSeq);
    }

    public void SetSaleMaterial(uint materialID, int materialQuantity, System.Action<Res_SetSaleMaterial> onSuccess)
    {
        // Logs the material ID and quantity at call time, before any scene serving request or
        // wait.
        LogMessage("[WEB REQUEST] SetSaleMaterial", string.Format("Material: ID({0}), Qty({1})", materialID, materialQuantity));

        // As with the warehouse upgrade, RequestServing is called only while a GameSceneManager
        // singleton exists.
        if (CKSingleton<GameSceneManager>.IsExists)
            Single.GameScene.RequestServing();

        StartCoroutine(SetSaleMaterialCoroutine(materialID, materialQuantity, onSuccess));
    }

    IEnumerator SetSaleMaterialCoroutine(uint materialID, int materialQuantity, System.Action<Res_SetSaleMaterial> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        m_pCallBackToSetSaleMaterial = onSuccess;
        // MaterialId takes the unsigned material ID and SaleQty the signed quantity, both copied
        // into the packet as given.
        Req_SetSaleMaterial sedPacket = new Req_SetSaleMaterial()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq(),
            MaterialId = materialID,
            SaleQty = materialQuantity
        };

        // Replies return under the SetSaleMaterial code, which onResultSetSaleMaterial reads back.
        GameSendPackets.RequestPacket(this, PROTODEF.SetSaleMaterial, sedPacket, new EventListener(onResultSetSaleMaterial));
    }

    public void onResultSetSaleMaterial(BaseEvent _event)
    {
        // The listener is removed before the reply is read, so this handler is no longer
        // registered even if it returns early.
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultSetSaleMaterial));

        string receivedData = GetStringResultData(PROTODEF.SetSaleMaterial);
        Res_SetSaleMaterial resData = GameReceivePacket.ResponsePacketData<Res_SetSaleMaterial>(receivedData);

        // Missing sale data is reported with code 6, and the sale callback does not run.
        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        // A server error such as a rejected sale goes to CheckNetworkError, and the stored sale
        // callback is not called.
        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    if (m_pCallBackToSetSaleMaterial != null)
                        m_pCallBackToSetSaleMaterial(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        // The sequence is reported whether or not the sale succeeded on the server.
        ResultProtocolSeq(resData.ProtocolSeq);
    }

#endregion

#region Cooking Functions

    /// <summary>
    /// Requests the bookmarked recipes for one slot; slot is forwarded unchecked, so any validation
    /// is left to the server.
    /// </summary>
    public void GetBookmarkRecipeList(int slot, System.Action<Res_GetBookmarkRecipeList> onSuccess)
    {
        StartCoroutine(GetBookmarkRecipeListCoroutine(slot, onSuccess));
    }

    IEnumerator GetBookmarkRecipeListCoroutine(int slot, System.Action<Res_GetBookmarkRecipeList> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        m_pCallBackToGetBookmarkRecipeList = onSuccess;

        // Slot is the only request-specific field besides the common user, token and sequence
        // fields.
        Req_GetBookmarkRecipeList sedPacket = new Req_GetBookmarkRecipeList()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            Slot = slot,
            ProtocolSeq = GetProtocolSeq()
        };

        // Replies go to onResultBookmarkRecipeList, whose name lacks the Get prefix, while the
        // PROTODEF code stays GetBookmarkRecipeList.
        GameSendPackets.RequestPacket(this, PROTODEF.GetBookmarkRecipeList, sedPacket, new EventListener(onResultBookmarkRecipeList));
    }

    public void onResultBookmarkRecipeList(BaseEvent _event)
    {
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultBookmarkRecipeList));

        // Reads the stored reply under the GetBookmarkRecipeList code, matching the send.
        string receivedData = GetStringResultData(PROTODEF.GetBookmarkRecipeList);
        Res_GetBookmarkRecipeList resData = GameReceivePacket.ResponsePacketData<Res_GetBookmarkRecipeList>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // Invokes the bookmark callback with the full parsed reply, whatever slot was
                    // asked for.
                    if (m_pCallBackToGetBookmarkRecipeList != null)
                        m_pCallBackToGetBookmarkRecipeList(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }

    /// <summary>
    /// Takes one target recipe unique ID and a list of other recipe unique IDs sent together in a
    /// single level-up request.
    /// </summary>
    public void SetSynthesisRecipeLevelUp(ulong targetRecipeID, List <ulong> materialRecipeIDs, System.Action<Res_SetSynthesisRecipeLevelUp> onSuccess)
    {
        StartCoroutine(SetSynthesisRecipeLevelUpCoroutine(targetRecipeID, materialRecipeIDs, onSuccess));
    }

    IEnumerator SetSynthesisRecipeLevelUpCoroutine(ulong targetRecipeID, List <ulong> materialRecipeIDs, System.Action<Res_SetSynthesisRecipeLevelUp> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        m_pCallBackToSetSynthesisRecipeLevelUp = onSuccess;

        // Only the target ID is set in the initializer; the list of used recipe IDs is filled in
        // afterwards.
        Req_SetSynthesisRecipeLevelUp sedPacket = new Req_SetSynthesisRecipeLevelUp()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq(),
            TargetRecipeUniqueId = targetRecipeID
        };
        // The caller's list is read only when the coroutine resumes, so any edits made to it
        // during the wait are what gets sent.
        sedPacket.UseRecipeUniqueIdList.AddRange(materialRecipeIDs);

        // The same SetSynthesisRecipeLevelUp code is used here and in the handler's read.
        GameSendPackets.RequestPacket(this, PROTODEF.SetSynthesisRecipeLevelUp, sedPacket, new EventListener(onResultSetSynthesisRecipeLevelUp));
    }

    public void onResultSetSynthesisRecipeLevelUp(BaseEvent _event)
    {
        // Removes the level-up listener before reading the reply.
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultSetSynthesisRecipeLevelUp));

        string receivedData = GetStringResultData(PROTODEF.SetSynthesisRecipeLevelUp);
        Res_SetSynthesisRecipeLevelUp resData = GameReceivePacket.ResponsePacketData<Res_SetSynthesisRecipeLevelUp>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // The level-up callback runs only on NEFAIL_NO_ERROR, with the parsed
                    // response.
                    if (m_pCallBackToSetSynthesisRecipeLevelUp != null)
                        m_pCallBackToSetSynthesisRecipeLevelUp(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }

    /// <summary>
    /// The caller supplies only a price; the currency is fixed inside the coroutine.
    /// </summary>
    public void IncreaseStorageRecipe(int price, System.Action<Res_ExpandRecipeStoreSlot> onSuccess)
    {
        StartCoroutine(IncreaseStorageRecipeCo(price, onSuccess));
    }

    IEnumerator IncreaseStorageRecipeCo(int price, System.Action<Res_ExpandRecipeStoreSlot> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        // The callback field is named after IncreaseStorageRecipe, but the request and reply types
        // are the ExpandRecipeStoreSlot ones.
        m_pCallBackToIncreaseStorageRecipe = onSuccess;

        // GoodsType is always PiyoStamp, whatever the caller intends, and Price is sent as given,
        // so the price passed in has to be in that currency.
        Req_ExpandRecipeStoreSlot sedPacket = new Req_ExpandRecipeStoreSlot()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq(),
            GoodsType = (int)Cook2.CGoodsType.PiyoStamp, // PIYOPI
            Price = price
        };

        // Sent under ExpandRecipeStoreSlot, the code the handler also uses to fetch the reply.
        GameSendPackets.RequestPacket(this, PROTODEF.ExpandRecipeStoreSlot, sedPacket, new EventListener(onResultIncreaseStorageRecipe));
    }

    public void onResultIncreaseStorageRecipe(BaseEvent _event)
    {
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultIncreaseStorageRecipe));

        // Reads the reply with the ExpandRecipeStoreSlot code rather than a name matching this
        // method.
        string receivedData = GetStringResultData(PROTODEF.ExpandRecipeStoreSlot);
        Res_ExpandRecipeStoreSlot resData = GameReceivePacket.ResponsePacketData<Res_ExpandRecipeStoreSlot>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // On success the caller receives the parsed slot-expansion response.
                    if (m_pCallBackToIncreaseStorageRecipe != null)
                        m_pCallBackToIncreaseStorageRecipe(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }


    /// <summary>
    /// Carries no request-specific parameters; only the user, token and sequence fields are sent.
    /// </summary>
    public void GetSynthesisEffectList(System.Action<Res_GetSynthesisEffectList> onSuccess)
    {
        StartCoroutine(GetSynthesisEffectListCoroutine(onSuccess));
    }

    IEnumerator GetSynthesisEffectListCoroutine(System.Action<Res_GetSynthesisEffectList> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        // Stored after the wait, as in the other coroutines.
        m_pCallBackToGetSynthesisEffectList = onSuccess;

        Req_GetSynthesisEffectList sedPacket = new Req_GetSynthesisEffectList()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq()
        };

        // Results return under GetSynthesisEffectList and reach onResultGetSynthesisEffectList.
        GameSendPackets.RequestPacket(this, PROTODEF.GetSynthesisEffectList, sedPacket, new EventListener(onResultGetSynthesisEffectList));
    }

    public void onResultGetSynthesisEffectList(BaseEvent _event)
    {
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultGetSynthesisEffectList));

        // The same PROTODEF code as the send is used to fetch the reply data.
        string receivedData = GetStringResultData(PROTODEF.GetSynthesisEffectList);
        Res_GetSynthesisEffectList resData = GameReceivePacket.ResponsePacketData<Res_GetSynthesisEffectList>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // The effect-list callback runs only on success; errors go to
                    // CheckNetworkError instead.
                    if (m_pCallBackToGetSynthesisEffectList != null)
                        m_pCallBackToGetSynthesisEffectList(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }

    /// <summary>
    /// The window argument is not sent to the server; it is kept and handed back as the callback's
    /// second argument.
    /// </summary>
    public void SetSynthesisRecipeCreate(uint synthesisID, List<ulong> materialRecipeIDs, List<NMaterialQtyInfo> materialInfos, System.Action<Res_SetSynthesisRecipeCreate, AcademyController_MixerWindow> onSuccess, AcademyController_MixerWindow window)
    {        
        StartCoroutine(SetSynthesisRecipeCreateCoroutine(synthesisID, materialRecipeIDs, materialInfos, onSuccess, window));
    }

    IEnumerator SetSynthesisRecipeCreateCoroutine(uint synthesisID, List<ulong> materialRecipeIDs, List<NMaterialQtyInfo> materialInfos, System.Action<Res_SetSynthesisRecipeCreate, AcademyController_MixerWindow> onSuccess, AcademyController_MixerWindow window)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        // The window and the callback are stored together after the wait, so a second create
        // request overwrites both and the handler pairs the reply with the window stored last.
        m_pWindowToSetSynthesisRecipeCreate = window;
        m_pCallBackToSetSynthesisRecipeCreate = onSuccess;

        // The trailing comma after SynthesisId is allowed in C# object initializers and adds no
        // field.
        Req_SetSynthesisRecipeCreate sedPacket = new Req_SetSynthesisRecipeCreate()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq(),
            SynthesisId = synthesisID,
        };
        // Recipe IDs and material quantity entries are appended after construction; an empty list
        // appends nothing, and both lists are read only after the wait.
        sedPacket.UseRecipeUniqueIdList.AddRange(materialRecipeIDs);
        sedPacket.UseMaterialQuantityList.AddRange(materialInfos);

        GameSendPackets.RequestPacket(this, PROTODEF.SetSynthesisRecipeCreate, sedPacket, new EventListener(onResultSetSynthesisRecipeCreate));
    }

    public void onResultSetSynthesisRecipeCreate(BaseEvent _event)
    {
        // Removes the create listener before the reply is read.
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultSetSynthesisRecipeCreate));

        string receivedData = GetStringResultData(PROTODEF.SetSynthesisRecipeCreate);
        Res_SetSynthesisRecipeCreate resData = GameReceivePacket.ResponsePacketData<Res_SetSynthesisRecipeCreate>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // Passes the stored window along with the parsed reply; both fields keep their
                    // values after the call.
                    if (m_pCallBackToSetSynthesisRecipeCreate != null)
                        m_pCallBackToSetSynthesisRecipeCreate(resData, m_pWindowToSetSynthesisRecipeCreate);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }

    /// <summary>
    /// Sends exactly two recipe unique IDs, a main and a sub, rather than the list the level-up
    /// request takes.
    /// </summary>
    public void SetSynthesisRecipeUpgrade(ulong mainRecipeID, ulong subRecipeID, System.Action<Res_SetSynthesisRecipeUpgrade> onSuccess)
    {
        StartCoroutine(SetSynthesisRecipeUpgradeCoroutine(mainRecipeID, subRecipeID, onSuccess));
    }

    IEnumerator SetSynthesisRecipeUpgradeCoroutine(ulong mainRecipeID, ulong subRecipeID, System.Action<Res_SetSynthesisRecipeUpgrade> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        m_pCallBackToSetSynthesisRecipeUpgrade = onSuccess;

        // mainRecipeID goes into TargetRecipeUniqueId and subRecipeID into UseRecipeUniqueId.
        Req_SetSynthesisRecipeUpgrade sedPacket = new Req_SetSynthesisRecipeUpgrade()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq(),
            TargetRecipeUniqueId = mainRecipeID,
            UseRecipeUniqueId = subRecipeID
        };

        GameSendPackets.RequestPacket(this, PROTODEF.SetSynthesisRecipeUpgrade, sedPacket, new EventListener(onResultSetSynthesisRecipeUpgrade));
    }

    public void onResultSetSynthesisRecipeUpgrade(BaseEvent _event)
    {
        // Unregisters the upgrade listener first, as the other handlers do.
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultSetSynthesisRecipeUpgrade));

        string receivedData = GetStringResultData(PROTODEF.SetSynthesisRecipeUpgrade);
        Res_SetSynthesisRecipeUpgrade resData = GameReceivePacket.ResponsePacketData<Res_SetSynthesisRecipeUpgrade>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // The upgrade callback runs only on NEFAIL_NO_ERROR.
                    if (m_pCallBackToSetSynthesisRecipeUpgrade != null)
                        m_pCallBackToSetSynthesisRecipeUpgrade(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }

#endregion

#region District 3 Inventory Functions

    /// <summary>
    /// Fetches the inventory list, using the GetInventoryList protocol code and the
    /// RES_GETINVENTORYLIST reply type.
    /// </summary>
    public void GetCobjectList(System.Action<RES_GETINVENTORYLIST> onSuccess)
    {
        StartCoroutine(GetCobjectListCoroutine(onSuccess));
    }

    IEnumerator GetCobjectListCoroutine(System.Action<RES_GETINVENTORYLIST> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        m_pCallBackToGetCobjectList = onSuccess;

        // Only the common identity and sequence fields are set; the request has no filter.
        REQ_GETINVENTORYLIST sedPacket = new REQ_GETINVENTORYLIST()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq()
        };

        // Sent under GetInventoryList, which the handler also reads back despite its Cobject-based
        // name.
        GameSendPackets.RequestPacket(this, PROTODEF.GetInventoryList, sedPacket, new EventListener(onResultGetCobjectList));
    }

    public void onResultGetCobjectList(BaseEvent _event)
    {
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultGetCobjectList));

        // The GetInventoryList code matches the send in GetCobjectListCoroutine.
        string receivedData = GetStringResultData(PROTODEF.GetInventoryList);
        RES_GETINVENTORYLIST resData = GameReceivePacket.ResponsePacketData<RES_GETINVENTORYLIST>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // The inventory callback receives the parsed list only on success.
                    if (m_pCallBackToGetCobjectList != null)
                        m_pCallBackToGetCobjectList(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }


    /// <summary>
    /// locate is forwarded as the request's Location field without any check.
    /// </summary>
    public void GetDisposeCobjectList(int locate, System.Action<RES_GETDISPOSELIST> onSuccess)
    {
        StartCoroutine(GetDisposeCobjectListCoroutine(locate, onSuccess));
    }

    IEnumerator GetDisposeCobjectListCoroutine(int locate, System.Action<RES_GETDISPOSELIST> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        m_pCallBackToGetDisposeCobjectList = onSuccess;

        // Location is the only request-specific field of this dispose-list request.
        REQ_GETDISPOSELIST sedPacket = new REQ_GETDISPOSELIST()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq(),
            Location = locate
        };

        // Sent under GetDisposeList, whose reply onResultGetDisposeCobjectList reads.
        GameSendPackets.RequestPacket(this, PROTODEF.GetDisposeList, sedPacket, new EventListener(onResultGetDisposeCobjectList));
    }

    public void onResultGetDisposeCobjectList(BaseEvent _event)
    {
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultGetDisposeCobjectList));

        // Reads under GetDisposeList, matching the send.
        string receivedData = GetStringResultData(PROTODEF.GetDisposeList);
        RES_GETDISPOSELIST resData = GameReceivePacket.ResponsePacketData<RES_GETDISPOSELIST>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // The dispose-list callback runs only on NEFAIL_NO_ERROR.
                    if (m_pCallBackToGetDisposeCobjectList != null)
                        m_pCallBackToGetDisposeCobjectList(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }

#endregion

#region District 4 Item Buy And Sale Functions

    public void BuyRecipe(uint recipeID, MONEY money, int quantity, System.Action<Res_BuyRecipe> onSuccess)
    {
        // Like the material sale, BuyRecipe triggers RequestServing only while a GameSceneManager
        // singleton exists.
        if (CKSingleton<GameSceneManager>.IsExists)
            Single.GameScene.RequestServing();

        StartCoroutine(BuyRecipeCoroutine(recipeID, money, quantity, onSuccess));
    }

    IEnumerator BuyRecipeCoroutine(uint recipeID, MONEY money, int quantity, System.Action<Res_BuyRecipe> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        m_pCallBackToBuyRecipe = onSuccess;

        // GoodsType comes from money.GetTag() and Price from money.GetValue(); recipeID is sent in
        // ShopId.
        Req_BuyRecipe sedPacket = new Req_BuyRecipe()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq(),
            GoodsType = (int)money.GetTag(),
            Price = money.GetValue(),
            ShopId = recipeID
        };

        // Sent under BuyRecipe; onResultBuyRecipe reads the reply with the same code.
        GameSendPackets.RequestPacket(this, PROTODEF.BuyRecipe, sedPacket, new EventListener(onResultBuyRecipe));
    }

    public void onResultBuyRecipe(BaseEvent _event)
    {
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultBuyRecipe));

        // Fetches the stored reply data for the BuyRecipe code.
        string receivedData = GetStringResultData(PROTODEF.BuyRecipe);
        Res_BuyRecipe resData = GameReceivePacket.ResponsePacketData<Res_BuyRecipe>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // The purchase callback receives the parsed response only when the server
                    // reports no error.
                    if (m_pCallBackToBuyRecipe != null)
                        m_pCallBackToBuyRecipe(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }

    /// <summary>
    /// Unlike BuyRecipe and BuyPiyopiCobject, this purchase does not call RequestServing.
    /// </summary>
    public void BuyShopItem(uint shopID, System.Action<Res_BuyShopItem> onSuccess)
    {
        StartCoroutine(BuyShopItemCoroutine(shopID, onSuccess));
    }

    IEnumerator BuyShopItemCoroutine(uint shopID, System.Action<Res_BuyShopItem> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        m_pCallBackToBuyShopItem = onSuccess;

        // Only the shop ID is sent; no currency or price fields are set here.
        Req_BuyShopItem sedPacket = new Req_BuyShopItem()
        {
            UserId = Single.User.ID,
            AuthToken = Single.User.AuthToken,
            ProtocolSeq = GetProtocolSeq(),
            ShopId = shopID
        };

        // Replies go to onResultBuyShopItemOfTown; the BuyShopItem code links the send to the
        // handler's read.
        GameSendPackets.RequestPacket(this, PROTODEF.BuyShopItem, sedPacket, new EventListener(onResultBuyShopItemOfTown));
    }

    public void onResultBuyShopItemOfTown(BaseEvent _event)
    {
        RemoveEventListener(LABEL_THROTTUTLE, new EventListener(onResultBuyShopItemOfTown));

        // Reads under BuyShopItem, matching the send.
        string receivedData = GetStringResultData(PROTODEF.BuyShopItem);
        Res_BuyShopItem resData = GameReceivePacket.ResponsePacketData<Res_BuyShopItem>(receivedData);

        if (string.IsNullOrEmpty(receivedData) == true || resData == null)
        {
            Single.NetworkError.CheckNetworkError(6); // 수신 실패
            return;
        }

        switch (resData.Result)
        {
            case (int)global::NetworkError.NEFAIL_NO_ERROR:
                {
                    // The shop-item callback runs only on success.
                    if (m_pCallBackToBuyShopItem != null)
                        m_pCallBackToBuyShopItem(resData);
                }
                break;
            default:
                {
                    Single.NetworkError.CheckNetworkError(resData.Result);
                }
                break;
        }

        ResultProtocolSeq(resData.ProtocolSeq);
    }

    public void BuyPiyopiCobject(uint shopID, System.Action<Res_BuyPiyopiCobject> onSuccess)
    {
        // RequestServing runs before the wait, and only while a GameSceneManager singleton exists.
        if (CKSingleton<GameSceneManager>.IsExists)
            Single.GameScene.RequestServing();

        StartCoroutine(BuyPiyopiCobjectCoroutine(shopID, onSuccess));
    }

    IEnumerator BuyPiyopiCobjectCoroutine(uint shopID, System.Action<Res_BuyPiyopiCobject> onSuccess)
    {
        while (GetServerSendCount() > 0)
            yield return new WaitForSeconds(THROTTUTLE_DELAY);

        m_pCallBackToBuyPiyopiCobject = onSuccess;

        // As with BuyShopItem, only the shop ID is set besides the user, sequence and token
        // fields.
        Req_BuyPiyopiCobject sedPacket = new Req_BuyPiyopiCobject()
        {
            UserId = Single.User.ID,
            ProtocolSeq = GetProtocolSeq(),
            AuthToken = Single.User.AuthToken,
            ShopId = shopID
        };

        // Replies to this request are delivered to onResultBuyPiyopiCobject through the listener
        // registered here.
        GameSendPackets.RequestPacket(this, PROTODEF.BuyPiyopiCobject, sedPacket, new EventListener(onResultBuyPiyopiCobject));
    }

#endregion
}
