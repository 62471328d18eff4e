/*
 * Shows one chef's detail window and runs the chef level-reset flow from its reset button. The
 * click handler refuses chefs at work, sends players without enough coins toward the coin shop,
 * and otherwise asks twice for confirmation. After confirmation it opens the loading panel and
 * starts a coroutine on the view that waits for pending web requests before sending the reset. The
 * completion handler applies the returned goods, patches the restaurant chef list when in that
 * scene, resets the model to level 1 and redraws the window. The listener added in the coroutine
 * is removed by the handler, so the sequence runs once per request.
 */
using UnityEngine;
using UnityEngine.Events;
using Cook2;
using Cook2.MVC;
using Cook2Network;
using GameProtocol;
using Cook2.Framework.UI;
using Cook2.Town;

#region ChefController_UserDataDetailInfo

public class ChefController_UserDataDetailInfo : IController<ChefModel, ChefView_InfoWindow>
{
    static UnityAction did = null;

    protected override void OnInitialize()
    {
        base.OnInitialize();
        // Added here and removed in OnRelease, so re-initialising the controller does not leave a
        // second copy of the handler on the button.
        view.resetButton.onClick.AddListener(OnClickResetButton);
    }

    protected override void OnRelease()
    {
        base.OnRelease();
        view.resetButton.onClick.RemoveListener(OnClickResetButton);
    }

    protected override void OnNotify()
    {
        base.OnNotify();
        
        // The fixed visibility layout is applied before the null check, so the window keeps this
        // layout even when no chef model is bound.
        view.resetButton.SetVisible(true);
        view.experienceBar.SetVisible(true);
        view.talent1.SetActive(true);
        view.acquireTitleLabel.SetVisible(false);
        view.acquireDescriptionLabel.SetVisible(false);
        view.explanation.SetActive(false);
        
        if (model == null)
        {
            if(SelectServerSetting.m_ShowLog == true)
                Debug.LogException(new System.Exception("Collection Chef DetailInfo - Not Found Chef Model"));
            return;
        }

        // Every setter below reads the table rows ChefModel resolved in SetPacketData, so the
        // model must have packet data by this point.
        view.SetChef(model.m_characterData.ResourcePath, true);
        view.SetSpecialtyIcon(model.m_abilityData.specialty);
        view.SetName(StringUtility.InsertNewLine(Single.Table.GetString(model.m_characterData.NameIndex), 10));        
        view.SetLevel(model.GetLevel());
        view.SetResetButton(model.GetLevel());
        view.SetExperienceBar(model);
        view.SetSpecialty(model.m_abilityData.specialty);
        view.SetPersonality(model.m_personalityData.nameStringID, model.m_personalityData.descriptionStringID, model.m_personalityData.resourceName);
        view.SetTalent1(model.m_talent0Data.nameStringID, model.m_talent0Data.descriptionStringID, model.m_talent0Data.resourceName);
        view.SetTalent2(model.m_talent1Data.nameStringID, model.m_talent1Data.descriptionStringID, model.m_talent1Data.resourceName);
    }
    
    void OnClickResetButton(CKButton button)
    {
        bool isDeny	 =	false;
        // The Floor1 to Floor3 and Farm to Store checks are range comparisons on the enum, so they
        // depend on the order of CharacterLocation values. For example, a chef on Floor2 or in the
        // Mine is denied and only gets an OK message.
        if(model.GetLocation()	>=	CharacterLocation.Floor1 && model.GetLocation()	<=	CharacterLocation.Floor3)
        {
            isDeny = true;
        }
        
        if(model.GetLocation()	==	CharacterLocation.BFloor1)
        {
            isDeny = true;
        }
        
        if(model.GetLocation()	>=	CharacterLocation.Farm	&&	model.GetLocation()	<=	CharacterLocation.Store)
        {
            isDeny = true;
        }

        if (isDeny == true)
        {
            Single.UIPanel.OpenOkWindow(Single.Table.GetString(4070002u), null);
        }
        else if (Single.User.Coin < view.ChefResetPrice)
        {
            Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(1010007u),
                  delegate { Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin); }, null);
        }
        else
        {
            // The reset price is inserted into the confirmation text. A yes schedules the second
            // confirmation 0.5 seconds later instead of opening it at once.
            string tempString = StringUtility.ReplaceByParameter(Single.Table.GetString(4070001u), new string[] { view.ChefResetPrice.ToString() });
            Single.UIPanel.OpenYesNoWindow(tempString,
                delegate
                {
                    Single.Coroutine.WaitTime(OnChefLevelResetResultCallback, 0.5f);
                });
        }

    }
    
    void OnChefLevelResetResultCallback()
    {
        Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(4070024u),
            () => 
            {
                Single.UIGlobal.OpenLoadingPanel();
                
                // In the restaurant scene, serving is requested off before the reset request is
                // queued.
                if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
                {
					Single.GameScene.RequestServing(false);
                }
                
                // The coroutine runs on the view's MonoBehaviour, so it stops if that object is
                // destroyed or deactivated before the request goes out.
                view.StartCoroutine(CheckRequestChefReset(view.ChefResetPrice));
            }, null);
    }

    System.Collections.IEnumerator CheckRequestChefReset(uint price)
    {
        // Polls once per frame until no web request is pending. The listener is registered before
        // the request is sent, so the completion event cannot arrive first.
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;
        
        if( Single.Web.GetServerSendCount() == 0 )
        {
            Single.Web.AddEventListener("common web complete", onCompleteRequestResetChef);
            Single.Web.RequestResetChef(Single.Web.GetProtocolSeq(), model.GetUniqueID(), price);    
        }
    }
    
    void onCompleteRequestResetChef (BaseEvent _event)
    {
        // The loading panel is closed first, so it closes on failed responses as well as
        // successful ones.
        Single.UIGlobal.CloseLoadingPanel();
        string strResongData = Single.Web.GetStringResultData (PROTODEF.ResetChef);
        
        Res_ResetChef RES = GameReceivePacket.ResponsePacketData<Res_ResetChef>(strResongData);
        
        Single.Web.RemoveEventListener("common web complete", onCompleteRequestResetChef);
        
        // On a missing result or a non-zero result code the handler returns quietly, and the model
        // and window stay unchanged.
        if (RES == null || RES.Result != 0 || string.IsNullOrEmpty(strResongData))
            return;
        
        GoodsType goodsType = (GoodsType)RES.TotalGoods.GoodsType;

        if (SelectServerSetting.m_ShowLog == true)
            Debug.Log("Reset OK -> CharacterUniqueId : " + RES.CharacterUniqueId + 
                      ", Goods Type : " + goodsType +
                      ", value : " + RES.TotalGoods.Resource);

        //AppsFlyer
        var afEventData = new System.Collections.Generic.Dictionary<string, string>();
        afEventData.Add("characterid", model.GetCharacterID().ToString());
        AppsFlyer.trackRichEvent("af_chef_initialization", afEventData);

        // Applies the server's goods totals from the response.
        CKGoodsUpdater updater = new CKGoodsUpdater();
        updater.TotalGoods (RES.TotalGoods);

        if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
        {
            int initListIndex = 0;
            ulong uniqueID = model.GetUniqueID();
            // Finds the restaurant list entry with the same unique ID and writes level 1, exp 0
            // and extend talent 0 to it, the same values that model.Reset sets.
            for (int indexOf = 0; indexOf < ProfileChefListPanel.m_InitChefInfoList.Count; indexOf++)
            {
                if (ProfileChefListPanel.m_InitChefInfoList[indexOf].CharacterUniqueId == uniqueID)
                {
                    initListIndex = indexOf;
                    break;
                }
            }

            ProfileChefListPanel.m_InitChefInfoList[initListIndex].ChefLevel = 1;
            ProfileChefListPanel.m_InitChefInfoList[initListIndex].ChefExp = 0;
            ProfileChefListPanel.m_InitChefInfoList[initListIndex].ChefExtendTalent = 0;
            ProfileChefListPanel.RefreshScrollList();
        }

        // Reset rebuilds the packet and reloads the table data; Notify then redraws this window
        // with the new level.
        model.Reset();
        Notify();

        Single.UIPanel.OpenOkWindow(Single.Table.GetString(4070025u), null);

    }
}

#endregion
