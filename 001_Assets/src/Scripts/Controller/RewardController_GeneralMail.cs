/*
 * Shows the reward from a general mail in the shared reward window and links it to the screen
 * capture and posting panels. When the window finishes opening, onOpen totals the entries across
 * the six lists on model.m_Reward. Exactly one entry takes the single-card path, which fills the
 * item card and name text and plays a spine animation. Zero or several entries take the
 * all-receive path, which copies every entry into Single.User.RewardList and opens
 * AllReceivePanel. onClose is reached from the window's close start or from AllReceivePanel's
 * "close" event, and it undoes the panel subscriptions and closes the window.
 */
using UnityEngine;
using Cook2.MVC;
using Cook2;
using System.Text;
using Cook2Network;
using GameProtocol;

/// <summary>
/// model and view come from the IController base and are read by every method below.
/// </summary>
public class RewardController_GeneralMail : IController<GeneralMailRewardModel, CommonView_RewardWindow>
{
    /// <summary>
    /// Both listeners are removed again in onClose, so this controller reacts to a single open and
    /// close of the window.
    /// </summary>
    protected override void OnInitialize()
    {
        base.OnInitialize();
        view.window.onOpeneEnded.AddListener(onOpen);
        view.window.onCloseStarted.AddListener(onClose);
    }

    protected override void OnRelease()
    {
        base.OnRelease();

    }

    /// <summary>
    /// The order of steps matters here: the mode is chosen before SetItemCard and SetDescription
    /// run, and the name text is overwritten after them.
    /// </summary>
    private void onOpen(UGUIWindow window)
    {
        RECIEVE_TYPE recieveType = RECIEVE_TYPE.None;

        // Marks the capture panel as not closable for general mail while this window is up, and
        // onClose sets the flag back to true.
        PleasureCapturePanel _checkPanel = Single.UIPanel.Get<PleasureCapturePanel>();
        _checkPanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GeneralMail, false);

        // Worked example: one Coin item gives a total of 1 and so One mode, while a chef plus two
        // items gives 3 and so All mode.
        if (model.m_Reward.NewChefList.Count + model.m_Reward.NewWaiterList.Count + model.m_Reward.NewCobjectList.Count + model.m_Reward.NewItemList.Count + model.m_Reward.NewMaterialList.Count + model.m_Reward.NewToolList.Count > 1)
        {
            recieveType = RECIEVE_TYPE.All;
        }
        else
        {
            recieveType = RECIEVE_TYPE.One;
        }

        // An empty reward, with a total of 0, is also routed to All, so the single-card path runs
        // only when exactly one entry exists.
        if (model.m_Reward.NewChefList.Count + model.m_Reward.NewWaiterList.Count + model.m_Reward.NewCobjectList.Count + model.m_Reward.NewItemList.Count + model.m_Reward.NewMaterialList.Count + model.m_Reward.NewToolList.Count <= 0)
        {
            recieveType = RECIEVE_TYPE.All;
        }

        SetItemCard(recieveType);
        SetDescription(recieveType);

        // This runs after SetDescription, so the name line it wrote is replaced by the opened card
        // indicator's tempstr, with line breaks inserted.
        view.m_RewardDescription.m_ItemNameDescription.text = StringUtility.InsertNewLine(view.m_ItemCard.Indicator_OpendCard.tempstr);
        string animationName = GetAniamtionName(recieveType);

        // All mode plays no animation here; its display and closing are driven by AllReceivePanel,
        // which SetDescription opens.
        if (recieveType == RECIEVE_TYPE.All)
        {

        }
        else
        {
            Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(view.m_RewardSpineUI.graphic, 0.01f, 0.0f, 0.0f));
            view.PlayFadeAnimation();
            view.m_RewardSpineUI.GraphicInitialize();
            // The description, the card reveal, the capture popup and the close button all wait
            // for the animation's completion callback, so the close button is made usable only
            // after the animation ends.
            view.m_RewardSpineUI.PlayAnimation(animationName, null, () =>
            {
                view.m_RewardDescription.Show();

                if (recieveType == RECIEVE_TYPE.All)
                {
                    view.m_RewardDescription.SetVisible(false);
                }
                else
                {
                    view.m_RewardDescription.SetVisible(true);
                }

                if (recieveType == RECIEVE_TYPE.One)
                {
                    view.m_ItemCard.gameObject.SetActive(true);
                    view.m_ItemCard.OpenCard(true);
                }

                // When the server setting disables screen capture, the popup is skipped; otherwise
                // it opens as a mailbox screen, and both of its events go to
                // onEventPleasureCapture.
                if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
                {
                    Single.UIPanel.OpenPopup<PleasureCapturePanel>((w) =>
                    {
                       w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Mailbox;

                       w.AddEventListener("confirm", onEventPleasureCapture);
                       w.AddEventListener("update", onEventPleasureCapture);
                   });
                }

                view.window.closeButton.interactable = true;
            });
        }
        // The sound plays in both modes, straight after setup, without waiting for the animation.
        Single.Audio.PlayFX("ef_ui_06");
    }

    /// <summary>
    /// The window argument is never read, which lets onCloseEvent call this with null.
    /// </summary>
    private void onClose(UGUIWindow window)
    {
        PleasureCapturePanel _pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
        _pleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
        _pleasurePanel.RemoveEventListener("update", onEventPleasureCapture);
        _pleasurePanel.Dismiss();
        _pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GeneralMail, true);

        // The onCloseStarted listener is removed before Close is called, so a close started from
        // here does not call onClose again.
        view.window.onOpeneEnded.RemoveListener(onOpen);
        view.window.onCloseStarted.RemoveListener(onClose);

        view.window.closeButton.interactable = false;
        view.window.Close();
    }

	/// <summary>
	/// Handles AllReceivePanel's "close" event in All mode: it closes this window and then
	/// unsubscribes itself.
	/// </summary>
	private void onCloseEvent(BaseEvent _event)
	{
		onClose(null);
		Single.UIPanel.Get<AllReceivePanel>().RemoveEventListener("close", onCloseEvent);
	}

    /// <summary>
    /// The handler first removes itself from the dispatching panel for that event type, so each
    /// subscription made in onOpen or SetAllReceive fires at most once.
    /// </summary>
    private void onEventPleasureCapture(BaseEvent _event)
    {
        (_event.GetTarget() as IEventDispatcher)?.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

        switch (_event.GetEventType())
        {
            case "confirm":
                {
                   // The close button is locked while the capture runs, and the "update" case or
                   // onCloseTwitterPostPanel unlocks it.
                   view.window.closeButton.interactable = false;
                }
                break;
            case "update":
                {
                    // With a captured texture, the capture panel is disabled and TwitterPostPanel
                    // opens with the same pleasure type. Without a texture, nothing is posted and
                    // the close button is unlocked at once.
                    if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                    {
                       Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                       Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                       Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                       Single.UIPanel.OpenPopup<TwitterPostPanel>();
                    }
                    else
                    {
                        view.window.closeButton.interactable = true;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Reverses what the "update" case set up: it removes this listener, re-enables the capture
    /// panel and unlocks the close button.
    /// </summary>
    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
       Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
       Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        view.window.closeButton.interactable = true;
    }

    /// <summary>
    /// All mode and any chef or waiter reward use "fl_action_0". A single item casts its ItemId to
    /// ShopItemType and maps Exp, Coin, Ruby and GachaPoint to "fl_action_2" through "fl_action_5";
    /// for example, one Coin item returns "fl_action_3". Object, material and tool rewards leave
    /// the name empty, so they fall back to "fl_action_0".
    /// </summary>
    private string GetAniamtionName(RECIEVE_TYPE recieveType)
    {
        if (recieveType == RECIEVE_TYPE.All)
        {
            return "fl_action_0";
        }

        if (model.m_Reward.NewChefList.Count > 0)
        {
            return "fl_action_0";
        }
        if (model.m_Reward.NewWaiterList.Count > 0)
        {
            return "fl_action_0";
        }

        string animationName = string.Empty;

        //싱글로 왔을 경우.
        if (model.m_Reward.NewItemList.Count > 0)
        {
            // Only the first item is read, because in One mode it is the only entry.
            ShopItemType type = (ShopItemType)model.m_Reward.NewItemList[0].ItemId;
            switch (type)
            {
                case ShopItemType.Exp:
                    animationName = "fl_action_2";
                    break;
                case ShopItemType.Coin:
                    animationName = "fl_action_3";
                    break;
                case ShopItemType.Ruby:
                    animationName = "fl_action_4";
                    break;
                case ShopItemType.GachaPoint:
                    animationName = "fl_action_5";
                    break;
                default:
                    animationName = "fl_action_0";
                    break;

            }
        }

        if (string.IsNullOrEmpty(animationName))
        {
            return "fl_action_0";
        }

        return animationName;

    }

    /// <summary>
    /// Fills the card in One mode from the first non-empty list whose id is above 0, checking in
    /// the order chef, waiter, object, item, tool, material. The first four branches return as soon
    /// as the card is set.
    /// </summary>
    private void SetItemCard(RECIEVE_TYPE recieveType)
    {
        if (recieveType == RECIEVE_TYPE.All)
        {
            return;
        }

        // A single CGachaGetItem carries whichever info field matches the kind passed to
        // SetCardInfo.
        CGachaGetItem gachaGetItem = new CGachaGetItem(0);

        if (model.m_Reward.NewChefList.Count > 0 && model.m_Reward.NewChefList[0].CharacterId > 0)
        {
            gachaGetItem.characterInfo = Single.Table.GetCharacterInfo(model.m_Reward.NewChefList[0].CharacterId);
            view.m_ItemCard.SetCardInfo(gachaGetItem, CGachaItemKind.CHARACTER);
            return;
        }
        if (model.m_Reward.NewWaiterList.Count > 0 && model.m_Reward.NewWaiterList[0].CharacterId > 0)
        {
            gachaGetItem.characterInfo = Single.Table.GetCharacterInfo(model.m_Reward.NewWaiterList[0].CharacterId);
            view.m_ItemCard.SetCardInfo(gachaGetItem, CGachaItemKind.CHARACTER);
            return;
        }
        if (model.m_Reward.NewCobjectList.Count > 0 && model.m_Reward.NewCobjectList[0].CobjectId > 0)
        {
            gachaGetItem.objectInfo = Single.Table.GetObjectInfo(model.m_Reward.NewCobjectList[0].CobjectId);
            view.m_ItemCard.SetCardInfo(gachaGetItem, CGachaItemKind.COBJECT);
            return;
        }
        if (model.m_Reward.NewItemList.Count > 0 && model.m_Reward.NewItemList[0].ItemId > 0)
        {
            gachaGetItem.shopItemInfo = Single.Table.GetShopItemInfo(model.m_Reward.NewItemList[0].ItemId);
            // The item's count is cast to int and passed as the card quantity; character and
            // object cards pass no quantity.
            view.m_ItemCard.SetCardInfo(gachaGetItem, CGachaItemKind.SHOPITEM, (int)model.m_Reward.NewItemList[0].Count);
            return;
        }
        if (model.m_Reward.NewToolList.Count > 0 && model.m_Reward.NewToolList[0].ToolId > 0)
        {
            gachaGetItem.toolData = Single.Table.GetToolData(model.m_Reward.NewToolList[0].ToolId);
            view.m_ItemCard.SetCardInfo(gachaGetItem, CGachaItemKind.TOOL, model.m_Reward.NewToolList[0].Qty);
        }
        if (model.m_Reward.NewMaterialList.Count > 0 && model.m_Reward.NewMaterialList[0].MaterialId > 0)
        {
            gachaGetItem.materialData = Single.Table.GetMaterialData(model.m_Reward.NewMaterialList[0].MaterialId);
            view.m_ItemCard.SetCardInfo(gachaGetItem, CGachaItemKind.MATERIAL, model.m_Reward.NewMaterialList[0].Qty);
        }
    }

    /// <summary>
    /// Builds one NClearCountReward per entry of every list, each with an id, a count and the
    /// UnitType code for its list, and lists that are null are skipped. Objects, waiters and chefs
    /// count as 1 each, while tools, materials and items carry their own quantity.
    /// </summary>
    private void SetAllReceive()
    {
        // The list is cleared first so entries from an earlier reward screen do not carry over
        // into this one.
        Single.User.RewardList.Clear();

        if (model.m_Reward.NewCobjectList != null && model.m_Reward.NewCobjectList.Count > 0)
        {
            for (int i = 0; i < model.m_Reward.NewCobjectList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = 1;
                reward.ShopItemId = model.m_Reward.NewCobjectList[i].CobjectId;
                reward.UnitType = 2;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.m_Reward.NewToolList != null && model.m_Reward.NewToolList.Count > 0)
        {
            for (int i = 0; i < model.m_Reward.NewToolList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = model.m_Reward.NewToolList[i].Qty;
                reward.ShopItemId = model.m_Reward.NewToolList[i].ToolId;
                reward.UnitType = 7;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.m_Reward.NewMaterialList != null && model.m_Reward.NewMaterialList.Count > 0)
        {
            for (int i = 0; i < model.m_Reward.NewMaterialList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = model.m_Reward.NewMaterialList[i].Qty;
                reward.ShopItemId = model.m_Reward.NewMaterialList[i].MaterialId;
                reward.UnitType = 5;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.m_Reward.NewWaiterList != null && model.m_Reward.NewWaiterList.Count > 0)
        {
            for (int i = 0; i < model.m_Reward.NewWaiterList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = 1;
                reward.ShopItemId = model.m_Reward.NewWaiterList[i].CharacterId;
                // Waiters and chefs share the same UnitType code.
                reward.UnitType = 4;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.m_Reward.NewChefList != null && model.m_Reward.NewChefList.Count > 0)
        {
            for (int i = 0; i < model.m_Reward.NewChefList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = 1;
                reward.ShopItemId = model.m_Reward.NewChefList[i].CharacterId;
                reward.UnitType = 4;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.m_Reward.NewItemList != null && model.m_Reward.NewItemList.Count > 0)
        {
            for (int i = 0; i < model.m_Reward.NewItemList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = (int)model.m_Reward.NewItemList[i].Count;
                reward.ShopItemId = model.m_Reward.NewItemList[i].ItemId;
                reward.UnitType = 1;
                Single.User.RewardList.Add(reward);
            }
        }

        // The view is assigned before OpenPopup, so the panel already holds this window's view
        // when it opens.
        Single.UIPanel.Get<AllReceivePanel>().rewardWindow = view;
        Single.UIPanel.OpenPopup<AllReceivePanel>((panel) =>
        {
            if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
            {
                // The capture popup is requested from inside AllReceivePanel's open callback.
                Single.UIPanel.OpenPopup<PleasureCapturePanel>((w) =>
                {
                    w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Mailbox;
                   w.AddEventListener("confirm", onEventPleasureCapture);
                   w.AddEventListener("update", onEventPleasureCapture);
                });
            }
        });

        // onCloseEvent removes this subscription once it has closed the window.
        Single.UIPanel.Get<AllReceivePanel>().AddEventListener("close", onCloseEvent);

    }

    /// <summary>
    /// All mode only delegates to SetAllReceive. One mode clears the all-receive text and writes
    /// the name line from the first non-empty list, in the order chef, waiter, object, material,
    /// tool, item. Characters and objects fill table string 1010107 with their name, while
    /// materials, tools and items go through RecipeCardIndicator formatters that take the quantity.
    /// </summary>
    private void SetDescription(RECIEVE_TYPE recieveType)
    {
        if (recieveType == RECIEVE_TYPE.All)
        {
   
            SetAllReceive();
        }
        else
        {
            view.m_RewardDescription.m_AllRecieveDescription.text = string.Empty;

            if (model.m_Reward.NewChefList.Count > 0)
            {
                CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(model.m_Reward.NewChefList[0].CharacterId);
                view.m_RewardDescription.m_ItemNameDescription.text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010107), Single.Table.GetString(characterInfo.NameIndex));
            }
            else if (model.m_Reward.NewWaiterList.Count > 0)
            {
                CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(model.m_Reward.NewWaiterList[0].CharacterId);
                view.m_RewardDescription.m_ItemNameDescription.text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010107), Single.Table.GetString(characterInfo.NameIndex));
            }
            else if (model.m_Reward.NewCobjectList.Count > 0)
            {
                ObjectInfo objectInfo = Single.Table.GetObjectInfo(model.m_Reward.NewCobjectList[0].CobjectId);
                view.m_RewardDescription.m_ItemNameDescription.text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010107), objectInfo.Name);

            }
            else if (model.m_Reward.NewMaterialList.Count > 0)
            {
                MaterialData materialData = Single.Table.GetMaterialData(model.m_Reward.NewMaterialList[0].MaterialId);
                if (model.m_Reward.NewMaterialList[0].Qty >= 2)
                {
                    view.m_RewardDescription.m_ItemNameDescription.text = RecipeCardIndicator.ReturnStringMaterialorTool(Single.Table.GetString(materialData.nameStringID), model.m_Reward.NewMaterialList[0].Qty);
                }
                else
                {
                    view.m_RewardDescription.m_ItemNameDescription.text = RecipeCardIndicator.ReturnStringMaterialorTool(Single.Table.GetString(materialData.nameStringID), model.m_Reward.NewMaterialList[0].Qty);
                }

            }
            else if (model.m_Reward.NewToolList.Count > 0)
            {
                ToolData toolData = Single.Table.GetToolData(model.m_Reward.NewToolList[0].ToolId);

                if (model.m_Reward.NewToolList[0].Qty >= 2)
                {
                    view.m_RewardDescription.m_ItemNameDescription.text = RecipeCardIndicator.ReturnStringMaterialorTool(Single.Table.GetString(toolData.nameStringID), model.m_Reward.NewToolList[0].Qty);
                }
                else
                {
                    view.m_RewardDescription.m_ItemNameDescription.text = RecipeCardIndicator.ReturnStringMaterialorTool(Single.Table.GetString(toolData.nameStringID), model.m_Reward.NewToolList[0].Qty);
                }
            }
            else if (model.m_Reward.NewItemList.Count > 0)
            {
                ShopItemInfo shopItemInfo = Single.Table.GetShopItemInfo(model.m_Reward.NewItemList[0].ItemId);
                view.m_RewardDescription.m_ItemNameDescription.text = RecipeCardIndicator.ReturnStringItem(model.m_Reward.NewItemList[0].ItemId, Single.Table.GetString(shopItemInfo.NameIndex), (int)model.m_Reward.NewItemList[0].Count);
            }
        }
    }
}
