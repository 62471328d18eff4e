/*
 * Sends game-server requests about food lists, buying, selling, placing, moving and storing
 * cooking objects, map expansion, recipe bookmarks and cooking actions, and handles each reply.
 * Each Request method returns early while its protocol's click-once entry is set. Otherwise it
 * builds a packet from the user's AuthToken and ID plus its arguments and sends it through
 * GameSendPackets.RequestPacket with its matching handler; most also call LockClick. Most handlers
 * start UnLockClick, detach themselves from EVENT_COMMON_WEB_SEND, then read and parse the raw
 * result for their protocol. An empty or unparsed body goes to CheckNetworkError with
 * GameServerErrorCode; a nonzero Result goes through ResultProtocolSeq and CheckNetworkError;
 * success calls ResultProtocolSeq and, in most handlers, dispatches COMMON_WEB_COMPLETE.
 */
using UnityEngine;
using System;
using Cook2Network;
using Cook2;
using System.Collections.Generic;
using GameProtocol;

public partial class WebManager : CKSingleton<WebManager>
{
    /// <summary>
    /// Code given to CheckNetworkError when a reply body is empty or does not parse, as opposed to
    /// the Result code the server itself returns.
    /// </summary>
    private const int GameServerErrorCode = 6;

    /// <summary>
    /// Handles the FinishEat reply: only the protocol sequence is acknowledged on success, with no
    /// click unlock and no COMMON_WEB_COMPLETE event in this handler.
    /// </summary>
    private void Result_FinishEat(BaseEvent _event)
    {
        // Detaching first keeps this handler from running again on a later EVENT_COMMON_WEB_SEND
        // for another protocol.
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, Result_FinishEat);
        // The raw result is looked up by protocol key, so it must match the PROTODEF used when the
        // request was sent.
        string rdata = GetStringResultData(PROTODEF.FinishEat);

        // Parsing runs before the emptiness check; the combined test below treats an empty body
        // and a failed parse the same way.
        Res_FinishEat resdata = GameReceivePacket.ResponsePacketData<Res_FinishEat>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            // This path returns before ResultProtocolSeq, so the sequence number is not
            // acknowledged for a malformed reply.
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        // Any Result other than ERROR_LIST.NONE is a server-side failure; the sequence is still
        // acknowledged before the error is reported.
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }

        this.ResultProtocolSeq(resdata.ProtocolSeq);
    }






    //----------------------------------------------------------------------------------------------------
    //--REQ/RES GetFoodList
    public void RequestGetFoodList(int _protocolseq)
    {
        // CheckAddServerClickOnceList returning false stops the request, and the next check reads
        // an entry of m_dicServerClickOnce by this key, so the two checks must stay in this order.
        if (CheckAddServerClickOnceList(PROTODEF.GetFoodList) == false)
            return;
        // A true entry means a GetFoodList call is treated as pending, and a second call sends
        // nothing.
        if (m_dicServerClickOnce[PROTODEF.GetFoodList] == true)
            return;

        // The plain request calls CreateGetFoodList without the extra flag that
        // RequestGetFoodListToReset passes as true.
        Req_GetFoodList reqdata = PacketFactory.CreateGetFoodList(Single.User.AuthToken, Single.User.ID, _protocolseq);
        // onResultGetFoodList is named as the reply handler; no LockClick follows this send,
        // unlike most requests in this class.
        GameSendPackets.RequestPacket(this, PROTODEF.GetFoodList, reqdata, onResultGetFoodList);
    }

    /// <summary>
    /// Loads every returned food into FoodStateManager and rebuilds the completion-push bookkeeping
    /// from the server's list before acknowledging the sequence and firing COMMON_WEB_COMPLETE.
    /// </summary>
    private void onResultGetFoodList(BaseEvent _event)
    {
        // UnLockClick runs as a coroutine, so the click-once entry is released over later frames
        // rather than at this call.
        StartCoroutine(UnLockClick(PROTODEF.GetFoodList));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultGetFoodList);
        string rdata = GetStringResultData(PROTODEF.GetFoodList);

        Res_GetFoodList resdata = GameReceivePacket.ResponsePacketData<Res_GetFoodList>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            // On server failure the completion event is raised before the error dialog, so
            // listeners waiting on this request are released either way.
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }

        // A null FoodList skips all food and push updates, including CheckFoodExist; an empty list
        // still reaches CheckFoodExist with an empty ID list.
        if (resdata.FoodList != null)
        {
            // Collects the push ID of every food in the reply so PushListManager can compare its
            // stored entries against what the server still reports.
            List<int> existFoodList = new List<int>();

            for (int i = 0; i < resdata.FoodList.Count; i++)
            {
                // The second argument is always 0 here; the State int is cast straight to
                // CFoodState with no range check.
                FoodStateManager.Instance.AddUserFoodInfo(resdata.FoodList[i].FoodUniqueID, 0, resdata.FoodList[i].RecipeID, resdata.FoodList[i].CobjectUniqueID, (Cook2.CFoodState)resdata.FoodList[i].State, resdata.FoodList[i].Amount, resdata.FoodList[i].FoodEndTimeTicks, resdata.FoodList[i].FreshEndTimeTicks);

                //완성 푸쉬 리스트 체크
                int foodListIndex = (int)resdata.FoodList[i].FoodUniqueID + 1;
                // Push IDs are the food's unique ID plus one; food 41 gives push ID 42, the same
                // formula RequestDoCooking's handler uses when it schedules the push.
                existFoodList.Add(foodListIndex);

                // The scheduled push and its list entry are removed only for foods in state 3,
                // only when the complete-cook option is off, and only if SelleDorManager exists.
                if (OptionManager.m_CompleteCook == false && SelleDorManager.Instance != null && resdata.FoodList[i].State == 3)
                {
                    // Recomputes the same ID as foodListIndex, so the local notification and the
                    // PushListManager entry are removed by matching keys.
                    SelleDorManager.Instance.DeleteLocalPushByID((int)resdata.FoodList[i].FoodUniqueID + 1);
                    PushListManager.RemovePushCook(foodListIndex);
                }
            }
            //완성 푸쉬 리스트 체크
            PushListManager.CheckFoodExist(existFoodList);
        }

        // The sequence is acknowledged only after all foods are loaded, so anything keyed on it
        // sees the updated food state.
        ResultProtocolSeq(resdata.ProtocolSeq);
        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }


    /// <summary>
    /// Variant of RequestGetFoodList that asks for a reset list and routes the reply to
    /// onResultGetFoodListToReset; it shares the GetFoodList click-once entry, so either call
    /// blocks the other while that entry is set.
    /// </summary>
    public void RequestGetFoodListToReset(int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.GetFoodList) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.GetFoodList] == true)
            return;

        // The trailing true is the only difference from the packet built by RequestGetFoodList.
        Req_GetFoodList reqdata = PacketFactory.CreateGetFoodList(Single.User.AuthToken, Single.User.ID, _protocolseq, true);
        GameSendPackets.RequestPacket(this, PROTODEF.GetFoodList, reqdata, onResultGetFoodListToReset);
    }

    /// <summary>
    /// Same flow as onResultGetFoodList but stores foods through AddUserFoodInfoToReset,
    /// acknowledges the sequence before loading foods, and raises no COMMON_WEB_COMPLETE event on
    /// success or failure.
    /// </summary>
    private void onResultGetFoodListToReset(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetFoodList));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultGetFoodListToReset);
        // The reply is read under the shared GetFoodList key, since both request variants send on
        // that protocol.
        string rdata = GetStringResultData(PROTODEF.GetFoodList);

        Res_GetFoodList resdata = GameReceivePacket.ResponsePacketData<Res_GetFoodList>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }


        // The sequence is acknowledged here before the food list is applied, the reverse of the
        // plain handler's order.
        this.ResultProtocolSeq(resdata.ProtocolSeq);
        if (resdata.FoodList != null)
        {
            List<int> existFoodList = new List<int>();

            for (int i = 0; i < resdata.FoodList.Count; i++)
            {
                // Same arguments as the plain handler, with 0 in the second position, but routed
                // to the reset variant of the FoodStateManager call.
                FoodStateManager.Instance.AddUserFoodInfoToReset(resdata.FoodList[i].FoodUniqueID, 0, resdata.FoodList[i].RecipeID, resdata.FoodList[i].CobjectUniqueID, (Cook2.CFoodState)resdata.FoodList[i].State, resdata.FoodList[i].Amount, resdata.FoodList[i].FoodEndTimeTicks, resdata.FoodList[i].FreshEndTimeTicks);

                //완성 푸쉬 리스트 체크
                int foodListIndex = (int)resdata.FoodList[i].FoodUniqueID + 1;
          
                // Every returned food adds its ID plus one, whether or not its push is removed
                // below.
                existFoodList.Add(foodListIndex);

                // Same removal rule as the plain handler: state 3, complete-cook option off, and a
                // live SelleDorManager.
                if (OptionManager.m_CompleteCook == false && SelleDorManager.Instance != null && resdata.FoodList[i].State == 3)
                {
                    
                    SelleDorManager.Instance.DeleteLocalPushByID((int)resdata.FoodList[i].FoodUniqueID + 1);
                    PushListManager.RemovePushCook(foodListIndex);
                }
            }

            //완성 푸쉬 리스트 체크
            PushListManager.CheckFoodExist(existFoodList);
        }
    }





    //----------------------------------------------------------------------------------------------------
    //--REQ/RES BuyCobject
    public void RequestBuyCobject(int _count, int _type, UInt32 _objectid, int _price, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.BuyCobject) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.BuyCobject] == true)
            return;

        REQ_BUYCOBJECT reqdata = PacketFactory.CreateBuyCobject(
            Single.User.AuthToken,
            Single.User.ID,
            _count,
            _type,
            _objectid,
            _price,
            _protocolseq);
        // The handler is registered before LockClick runs; both steps happen in this same call.
        GameSendPackets.RequestPacket(this, PROTODEF.BuyCobject, reqdata, onResultBuyCobject);
        LockClick(PROTODEF.BuyCobject);
    }
    /// <summary>
    /// Handles the purchase reply; on failure it also closes the warning panel and re-enables the
    /// layout panel, which no other handler here does.
    /// </summary>
    private void onResultBuyCobject(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.BuyCobject));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultBuyCobject);
        string rdata = GetStringResultData(PROTODEF.BuyCobject);

        RES_BUYCOBJECT resdata = GameReceivePacket.ResponsePacketData<RES_BUYCOBJECT>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            // These two UI calls run after the error is reported, so the warning panel is
            // dismissed and input restored once the failure reaches CheckNetworkError.
            Single.UIPanel.Get<LayoutPanel>().Panel_Warning.Dismiss();
            Single.UIPanel.Get<LayoutPanel>().SetEnable(true);
            return;
        }


        this.ResultProtocolSeq(resdata.ProtocolSeq);

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }



    /// <summary>
    /// Sells the cooking objects listed in _uniqueid in one packet at the given type and price.
    /// </summary>
    public void RequestSellCobject(int _type, List<UInt64> _uniqueid, int _price, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.SellCobject) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.SellCobject] == true)
            return;

        // Argument order differs from the other factories: type, ID list and price come before the
        // user ID.
        REQ_SELLCOBJECT reqdata = PacketFactory.CreateSellICobject(
            Single.User.AuthToken,
            _type,
            _uniqueid,
            _price,
            Single.User.ID,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.SellCobject, reqdata, onResultSellCobject);
        LockClick(PROTODEF.SellCobject);
    }
    /// <summary>
    /// Standard reply flow; success only acknowledges the sequence and raises COMMON_WEB_COMPLETE,
    /// with no local object update in this handler.
    /// </summary>
    private void onResultSellCobject(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.SellCobject));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultSellCobject);
        string rdata = GetStringResultData(PROTODEF.SellCobject);

        RES_SELLCOBJECT resdata = GameReceivePacket.ResponsePacketData<RES_SELLCOBJECT>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }


        this.ResultProtocolSeq(resdata.ProtocolSeq);

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }



    /// <summary>
    /// Places an object with a new unique ID at grid position (_x, _y) facing _direct;
    /// _existuniqueid is sent alongside it in the same packet.
    /// </summary>
    public void RequestDisposeCobject(UInt64 _newuniqueid, Int16 _direct, Int16 _x, Int16 _y, UInt64 _existuniqueid, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.DisposeCobject) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.DisposeCobject] == true)
            return;

        // The factory takes the user ID after the coordinates and before _existuniqueid, so
        // argument order must follow this call, not the method's parameter list.
        REQ_DISPOSECOBJECT reqdata = PacketFactory.CreateDisposeCobject(
            Single.User.AuthToken,
            _newuniqueid,
            _direct,
            _x,
            _y,
            Single.User.ID,
            _existuniqueid,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.DisposeCobject, reqdata, onResultDisposeCobject);
        LockClick(PROTODEF.DisposeCobject);
    }
    /// <summary>
    /// Standard reply flow; placement succeeds with just a sequence acknowledgment and
    /// COMMON_WEB_COMPLETE.
    /// </summary>
    private void onResultDisposeCobject(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.DisposeCobject));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultDisposeCobject);
        string rdata = GetStringResultData(PROTODEF.DisposeCobject);

        RES_DISPOSECOBJECT resdata = GameReceivePacket.ResponsePacketData<RES_DISPOSECOBJECT>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }


        this.ResultProtocolSeq(resdata.ProtocolSeq);

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }



    /// <summary>
    /// Moves an existing object to (_x, _y) with direction _direct; the packet takes direction and
    /// coordinates before the unique ID.
    /// </summary>
    public void RequestMoveCobject(UInt64 _uniqueid, Int16 _direct, Int16 _x, Int16 _y, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.MoveCobject) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.MoveCobject] == true)
            return;

        REQ_MOVECOBJECT reqdata = PacketFactory.CreateMoveCobject(
            Single.User.AuthToken,
            _direct,
            _x,
            _y,
            _uniqueid,
            Single.User.ID,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.MoveCobject, reqdata, onResultMoveCobject);
        LockClick(PROTODEF.MoveCobject);
    }
    /// <summary>
    /// On success, records the move locally from whatever object LayerManager has selected when the
    /// reply arrives, not from the request arguments.
    /// </summary>
    private void onResultMoveCobject(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.MoveCobject));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultMoveCobject);
        string rdata = GetStringResultData(PROTODEF.MoveCobject);

        RES_MOVECOBJECT resdata = GameReceivePacket.ResponsePacketData<RES_MOVECOBJECT>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }


        // The sequence is acknowledged before the local record changes, so code reacting to the
        // acknowledgment sees the old placement.
        this.ResultProtocolSeq(resdata.ProtocolSeq);
        BaseObject selectedobject = LayerManager.Instance.GetSelectedObject();
        // With no selected object the local placement is left unchanged but COMMON_WEB_COMPLETE is
        // still raised.
        if (selectedobject != null)
        {
            Grid dest = selectedobject.GetCurrentGrid();
            UInt32 objectID = selectedobject.GetID();
            // Combines the server-returned unique ID with the selection's object ID, direction and
            // current grid; if the selection changed during the request, those values come from
            // the new selection.
            Single.User.ChangeDisposeObject(new UserObjectDisposeInfo(resdata.CobjectUniqueId, objectID, selectedobject.GetDirection(), dest));
        }

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }


    //[REQ/RES]ExpandMap
    public void RequestExpandMap(int _goodtype, int _mapsize, int _price, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.ExpandMap) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.ExpandMap] == true)
            return;

        // The target location is read from LayerManager.m_LocationToExpand at send time, so it
        // must be set before this call.
        Req_ExpandMap reqdata = PacketFactory.CreateExpandMap(
            Single.User.AuthToken,
            Single.User.ID,
            _goodtype,
            _mapsize,
            _price,
            _protocolseq,
            LayerManager.Instance.m_LocationToExpand);
        GameSendPackets.RequestPacket(this, PROTODEF.ExpandMap, reqdata, onResultExpandMap);
        LockClick(PROTODEF.ExpandMap);
    }


    /// <summary>
    /// Standard reply flow; success only acknowledges the sequence and raises COMMON_WEB_COMPLETE.
    /// </summary>
    private void onResultExpandMap(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.ExpandMap));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultExpandMap);
        string rdata = GetStringResultData(PROTODEF.ExpandMap);

        Res_ExpandMap resdata = GameReceivePacket.ResponsePacketData<Res_ExpandMap>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }

        this.ResultProtocolSeq(resdata.ProtocolSeq);
        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }



    /// <summary>
    /// Puts one placed object, identified by _uniqueid, into storage.
    /// </summary>
    public void RequestKeepCobject(UInt64 _uniqueid, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.KeepCobject) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.KeepCobject] == true)
            return;

        REQ_KEEPCOBJECT reqdata = PacketFactory.CreateKeepCobject(
            Single.User.AuthToken,
            _uniqueid,
            Single.User.ID,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.KeepCobject, reqdata, onResultKeepCobject);
        LockClick(PROTODEF.KeepCobject);
    }
    /// <summary>
    /// Standard reply flow with no local object change on success.
    /// </summary>
    private void onResultKeepCobject(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.KeepCobject));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultKeepCobject);
        string rdata = GetStringResultData(PROTODEF.KeepCobject);

        RES_KEEPCOBJECT resdata = GameReceivePacket.ResponsePacketData<RES_KEEPCOBJECT>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }


        this.ResultProtocolSeq(resdata.ProtocolSeq);

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }



    /// <summary>
    /// Stores all objects in one request; the user's current floor, m_eCurFloor, is read when the
    /// packet is built.
    /// </summary>
    public void RequestAllKeepCobject(int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.AllKeepCobject) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.AllKeepCobject] == true)
            return;

        REQ_ALLKEEPCOBJECT reqdata = PacketFactory.CreateAllKeepCobject(
            Single.User.AuthToken,
            Single.User.ID,
            _protocolseq,
            Single.User.m_eCurFloor);
        GameSendPackets.RequestPacket(this, PROTODEF.AllKeepCobject, reqdata, onResultAllKeepCobject);
        LockClick(PROTODEF.AllKeepCobject);
    }
    /// <summary>
    /// Standard reply flow with no local object change on success.
    /// </summary>
    private void onResultAllKeepCobject(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.AllKeepCobject));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultAllKeepCobject);
        string rdata = GetStringResultData(PROTODEF.AllKeepCobject);

        RES_ALLKEEPCOBJECT resdata = GameReceivePacket.ResponsePacketData<RES_ALLKEEPCOBJECT>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }


        this.ResultProtocolSeq(resdata.ProtocolSeq);

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }



    /// <summary>
    /// Requests the bookmarked recipes for a slot; no LockClick follows the send, yet the handler
    /// still starts UnLockClick.
    /// </summary>
    public void RequestGetBookmarkRecipeList(int _slot, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.GetBookmarkRecipeList) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.GetBookmarkRecipeList] == true)
            return;

        Req_GetBookmarkRecipeList reqdata = PacketFactory.CreateBookmarkRecipeList(
            Single.User.AuthToken,
            Single.User.ID,
            _slot,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.GetBookmarkRecipeList, reqdata, onResultGetBookmarkRecipeList);
    }
    /// <summary>
    /// Standard reply flow; on success only the sequence is acknowledged, and the returned list is
    /// not read in this handler.
    /// </summary>
    private void onResultGetBookmarkRecipeList(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.GetBookmarkRecipeList));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultGetBookmarkRecipeList);
        string rdata = GetStringResultData(PROTODEF.GetBookmarkRecipeList);

        Res_GetBookmarkRecipeList resdata = GameReceivePacket.ResponsePacketData<Res_GetBookmarkRecipeList>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }


        this.ResultProtocolSeq(resdata.ProtocolSeq);

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }



    /// <summary>
    /// Sends the full bookmarked recipe ID list for one slot, then locks the AddBookmarkRecipe
    /// click.
    /// </summary>
    public void RequestAddBookmarkRecipe(List<UInt64> _bookmarkedRecipeList, int _slot, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.AddBookmarkRecipe) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.AddBookmarkRecipe] == true)
            return;

        Req_AddBookmarkRecipe reqdata = PacketFactory.CreateAddBookmarkRecipe(
            Single.User.AuthToken,
            _bookmarkedRecipeList,
            _slot,
            Single.User.ID,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.AddBookmarkRecipe, reqdata, onResultAddBookmarkRecipe);
        LockClick(PROTODEF.AddBookmarkRecipe);
    }
    /// <summary>
    /// Standard reply flow with a sequence acknowledgment and COMMON_WEB_COMPLETE on success.
    /// </summary>
    private void onResultAddBookmarkRecipe(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.AddBookmarkRecipe));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultAddBookmarkRecipe);
        string rdata = GetStringResultData(PROTODEF.AddBookmarkRecipe);

        Res_AddBookmarkRecipe resdata = GameReceivePacket.ResponsePacketData<Res_AddBookmarkRecipe>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }


        this.ResultProtocolSeq(resdata.ProtocolSeq);

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
    }



    /// <summary>
    /// Starts cooking the recipe with unique ID _uniqueRecipeId on the object with unique ID
    /// _objectUniqueId.
    /// </summary>
    public void RequestDoCooking(UInt64 _objectUniqueId, UInt64 _uniqueRecipeId, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.DoCooking) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.DoCooking] == true)
            return;

        Req_DoCooking reqdata = PacketFactory.CreateDoCooking(
            Single.User.AuthToken,
            _objectUniqueId,
            _uniqueRecipeId,
            Single.User.ID,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.DoCooking, reqdata, onResultDoCooking);
        LockClick(PROTODEF.DoCooking);
    }
    /// <summary>
    /// After a successful reply, optionally logs an analytics screen, acknowledges and completes
    /// the request, then schedules up to two local notifications: one for the food's completion and
    /// one for body-power recovery.
    /// </summary>
    private void onResultDoCooking(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.DoCooking));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultDoCooking);
        string rdata = GetStringResultData(PROTODEF.DoCooking);

        Res_DoCooking resdata = GameReceivePacket.ResponsePacketData<Res_DoCooking>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));

            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }

        // Logging runs only when m_ApplyGA is set and GAManager has an instance; a missing
        // instance skips it silently.
        if (SelectServerSetting.m_ApplyGA)
        {
            if (GAManager.Instance != null)
                GAManager.Instance.LogScreen("Stove : Cooking Food");
        }
        this.ResultProtocolSeq(resdata.ProtocolSeq);

        // COMMON_WEB_COMPLETE fires before the notifications below are scheduled, so listeners run
        // before push state changes.
        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));


        CUserRecipeInfo food = Single.User.GetRecipeInfoByUniqueID(resdata.RecipeUniqueId);

        // The completion push needs a known recipe with a nonzero UID and the complete-cook option
        // on.
        if (food != null && food.m_ulRecipeUID > 0 && OptionManager.m_CompleteCook == true)
        {
            // Ticks to whole seconds by integer division: an end time 600,000,000 ticks ahead
            // gives 60; an end time already passed gives a negative value.
            long remainTime = (resdata.FoodEndTimeTicks - ServerTime.Now.Ticks) / TimeSpan.TicksPerSecond;

            // The table string 15030014 gets the food's name substituted as its parameter.
            string localPushText = StringUtility.ReplaceByParameter(Single.Table.GetString(15030014u), new string[] { food.GetName() });

            // Scheduled under the food's unique ID plus one, the same key that
            // onResultImmediateCooking and onResultGetFoodList remove.
            SelleDorManager.Instance.SetLocalPush((int)resdata.FoodUniqueId + 1, remainTime, localPushText, resdata.FoodUniqueId, LOCAL_PUSH_TYPE.COMPLETE_COOKING);

            // PushListManager stores the same ID with the absolute end ticks, not the relative
            // seconds.
            PushListManager.AddPushCook((int)resdata.FoodUniqueId + 1, resdata.FoodEndTimeTicks);
        }

        // Body power still missing after this cook; a reply total at or above the maximum gives
        // zero or less and skips the recovery push.
        int leftVital = Single.User.MaxBodyPowerPoint - resdata.TotalVital;

        if (leftVital > 0 && OptionManager.m_Recovery == true)
        {
            // Delay grows by 180 per missing point: 5 missing points give 900, passed in the same
            // position where the completion push passes seconds.
            int delayTime = leftVital * 180;

            string localPushText = StringUtility.ReplaceByParameter(Single.Table.GetString(15030016u), new string[] { Single.User.NickName });

            // The recovery push uses the fixed ID 3, so each successful cook reschedules it under
            // that single ID rather than adding another.
            SelleDorManager.Instance.SetLocalPush(3, delayTime, localPushText, 0, LOCAL_PUSH_TYPE.NONE);
        }
    }



    /// <summary>
    /// Places a cooked food on an object; _isValidDistributionOnFood is passed through to the
    /// packet unchanged.
    /// </summary>
    public void RequestDisposeFood(UInt64 _objectUniqueId, UInt64 _foodUniqueId, bool _isValidDistributionOnFood, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.DisposeFood) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.DisposeFood] == true)
            return;

        Req_DisposeFood reqdata = PacketFactory.CreateDisposeFood(
            Single.User.AuthToken,
            _objectUniqueId,
            _foodUniqueId,
            _isValidDistributionOnFood,
            Single.User.ID,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.DisposeFood, reqdata, onResultDisposeFood);
        LockClick(PROTODEF.DisposeFood);
    }
    /// <summary>
    /// On success, acknowledges the sequence, raises COMMON_WEB_COMPLETE and then returns the
    /// cook-dispose menu to layer mode.
    /// </summary>
    private void onResultDisposeFood(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.DisposeFood));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultDisposeFood);
        string rdata = GetStringResultData(PROTODEF.DisposeFood);

        Res_DisposeFood resdata = GameReceivePacket.ResponsePacketData<Res_DisposeFood>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }

        this.ResultProtocolSeq(resdata.ProtocolSeq);

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
        // Runs only on success, after listeners have handled COMMON_WEB_COMPLETE.
        Single.UIRestaurant.Menu_CookDispose.SetLayerMode();
    }





    /// <summary>
    /// Finishes a cooking food at once, paying _ruby; it uses the ImmediatelyCompleteCooking
    /// protocol key.
    /// </summary>
    public void RequestImmediateCooking(UInt64 _foodUniqueID, int _ruby, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.ImmediatelyCompleteCooking) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.ImmediatelyCompleteCooking] == true)
            return;

        Req_ImmediatelyCompleteCooking reqdata = PacketFactory.CreateImmediateCooking(
            Single.User.AuthToken,
            Single.User.ID,
            _foodUniqueID,
            _ruby,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.ImmediatelyCompleteCooking, reqdata, onResultImmediateCooking);
        LockClick(PROTODEF.ImmediatelyCompleteCooking);
    }

    /// <summary>
    /// On success, cancels the pending completion notification for this food and returns the
    /// cook-dispose menu to layer mode.
    /// </summary>
    private void onResultImmediateCooking(BaseEvent _event)
    {
        StartCoroutine(UnLockClick(PROTODEF.ImmediatelyCompleteCooking));
        RemoveEventListener(GameServerProtocol.EVENT_COMMON_WEB_SEND, onResultImmediateCooking);
        string rdata = GetStringResultData(PROTODEF.ImmediatelyCompleteCooking);

        Res_ImmediatelyCompleteCooking resdata = GameReceivePacket.ResponsePacketData<Res_ImmediatelyCompleteCooking>(rdata);
        if (string.IsNullOrEmpty(rdata) || resdata == null)
        {
            Single.NetworkError.CheckNetworkError(GameServerErrorCode, string.Empty);
            return;
        }

        int result = resdata.Result;
        if (result != (int)ERROR_LIST.NONE)
        {
            ResultProtocolSeq(resdata.ProtocolSeq);
            DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
            Single.NetworkError.CheckNetworkError(resdata.Result, string.Empty);
            return;
        }


        this.ResultProtocolSeq(resdata.ProtocolSeq);

        DispatchEvent(new BaseEvent(GameEventID.Web.COMMON_WEB_COMPLETE, this.gameObject));
        // Food ID plus one matches the ID onResultDoCooking scheduled, so the now-finished food no
        // longer produces a later notification.
        SelleDorManager.Instance.DeleteLocalPushByID((int)resdata.FoodUniqueId + 1);
        // The PushListManager entry is removed with the same key so its list stays in step with
        // the cancelled notification.
        PushListManager.RemovePushCook((int)resdata.FoodUniqueId + 1);

        Single.UIRestaurant.Menu_CookDispose.SetLayerMode();
    }




    /// <summary>
    /// Sends a HeatUpFood request for the given food with _ruby, using onResultHeatUpFood as the
    /// reply handler, and locks its click entry after sending.
    /// </summary>
    public void RequestHeatUpFood(UInt64 _foodUniqueID, int _ruby, int _protocolseq)
    {
        if (CheckAddServerClickOnceList(PROTODEF.HeatUpFood) == false)
            return;
        if (m_dicServerClickOnce[PROTODEF.HeatUpFood] == true)
            return;

        Req_HeatUpFood reqdata = PacketFactory.CreateHeatUpFood(
            Single.User.AuthToken,
            Single.User.ID,
            _foodUniqueID,
            _ruby,
            _protocolseq);
        GameSendPackets.RequestPacket(this, PROTODEF.HeatUpFood, reqdata, onResultHeatUpFood);
        LockClick(PROTODEF.HeatUpFood);
    }
}
