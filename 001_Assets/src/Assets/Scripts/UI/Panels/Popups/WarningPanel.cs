/*
 * Drives a modal warning popup whose buttons act on the restaurant's current warning code,
 * Single.UIRestaurant.m_WarningMessage. Button listeners are attached once the bring-in finishes
 * and detached as soon as dismissal starts. onSelectedButtons records whether the press was a
 * confirm, cancel or close, runs the action for the current code, dismisses the panel and
 * dispatches an event named after the press. When the dismiss ends, onEndedDismiss runs follow-up
 * actions for confirmed item codes, reports m_MessageBoxResult and resets the warning code to
 * NONE. Server-backed actions share one pattern: a coroutine waits until no request is in flight,
 * registers a "common web complete" handler, then sends the request; the handler reads the typed
 * response, unregisters itself and applies the result.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;

/// <summary>
/// IsUsingOk uses Button_OK and Button_Confirm without null checks, so both must be assigned.
/// Cancel, Close and OK are checked before every other use.
/// </summary>
public class WarningPanel : BasePanel 
{
    public BaseUIButton        Button_OK                 = null;
    public BaseUIButton        Button_Confirm            = null;
    public BaseUIButton        Button_Cancel             = null;
    public Text                Text_Message              = null;
    public BasePanel           Panel_Selected            = null;

    /// <summary>
    /// Holds the last press as "confirm", "cancel" or "close". It names the event dispatched after
    /// the press, and onEndedDismiss runs its follow-up switch only when it equals "confirm".
    /// </summary>
    private string             eventType                 = string.Empty;
    /// <summary>
    /// Passed to UIRestaurant.OnMessageBoxResult after dismissal. Each press resets it to false,
    /// and only a Confirm or OK press made while a UIManager exists sets it back to true.
    /// </summary>
    private bool               m_MessageBoxResult        = true;
    /// <summary>
    /// Set by a successful map expansion so that onEndedDismiss dispatches "complete" only after
    /// the panel has finished closing.
    /// </summary>
    private bool               m_isCompleteExpansion     = false;
    /// <summary>
    /// Unique id of the object captured when a restore-distribution warning is confirmed.
    /// onCompleteKeepItem later stores the object with this id.
    /// </summary>
    private ulong              m_SelectedObjectUniqueId  = 0;
    /// <summary>
    /// Map size of the last expansion request, kept so onCompleteExpandMap can send it as the
    /// "af_mapsize" analytics value.
    /// </summary>
    private int                _tempmapsize              = 0;

    /// <summary>
    /// Toggles the Cancel and Close buttons together with the base panel. Confirm and OK are not
    /// touched here.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        if( Button_Cancel != null )
            Button_Cancel.SetEnable(_enable);

        if( Button_Close != null )
            Button_Close.SetEnable(_enable);
    }

    /// <summary>
    /// True gives a single-button dialog: OK is shown, and Confirm and Cancel are hidden. False
    /// shows Confirm and Cancel and hides OK.
    /// </summary>
    public void IsUsingOk(bool _enable)
    {
        if (Button_Cancel != null)
            Button_Cancel.gameObject.SetActive(!_enable);

        if (_enable)
        {
            Button_Confirm.gameObject.SetActive(false);
            Button_OK.gameObject.SetActive(true); 
        }
        else
        {
            Button_Confirm.gameObject.SetActive(true);
            Button_OK.gameObject.SetActive(false);
        }
    }

    public void SetMessage(string _msg)
    {
        // The incoming text is compared with the displayed text, which holds the wrapped version.
        // Any difference is wrapped through StringUtility.InsertNewLine before it is shown.
        if (!Text_Message.text.Equals(_msg))
        {
            string msg = StringUtility.InsertNewLine(_msg, 18);
            Text_Message.text = msg;
        }
    }
 
    public string GetMessage()
    {
        return Text_Message.text;
    }

    protected override void onStartBringIn()
    {
        base.onStartBringIn();
    }

    /// <summary>
    /// Listeners are added only after the bring-in animation ends, so presses made while the panel
    /// is sliding in reach no handler. All three buttons share onSelectedButtons, which tells them
    /// apart by sender.
    /// </summary>
    protected override void onEndedBringIn()
    {
        if( Button_Confirm != null )
        {
            Button_Confirm.AddEventListener( "selected" , onSelectedButtons );
            Button_Confirm.SoundMute = true;
        }

        if( Button_Cancel != null )
        {
            Button_Cancel.AddEventListener( "selected" , onSelectedButtons );
            Button_Cancel.SoundMute = true;
        }
        
        if( Button_OK != null )
        {
            Button_OK.AddEventListener( "selected" , onSelectedButtons );
            Button_OK.SoundMute = true;
        }

        base.onEndedBringIn();
    }

    /// <summary>
    /// Listeners are removed at the start of the dismiss, before the base call. A second press
    /// during the closing animation therefore cannot run an action twice, and handlers do not pile
    /// up across reopenings.
    /// </summary>
    protected override void onStartDismiss()
    {
        if( Button_Confirm != null )
            Button_Confirm.RemoveEventListener( "selected" , onSelectedButtons );

        if( Button_Cancel != null )
            Button_Cancel.RemoveEventListener( "selected" , onSelectedButtons );

        if( Button_OK != null )
            Button_OK.RemoveEventListener( "selected" , onSelectedButtons );

        base.onStartDismiss();
    }


    /// <summary>
    /// Runs after the panel is fully closed, so the shop or any follow-up popup opened here is not
    /// hidden by this panel's own closing.
    /// </summary>
    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        // Notifies listeners of a finished map expansion, once the panel is off screen.
        if( m_isCompleteExpansion == true )
            DispatchEvent( new BaseEvent( "complete" , gameObject ) );

        // Follow-up work runs only for a Confirm or OK press. Cancel and close skip straight to
        // the result report below.
        if (eventType == "confirm")
        {
            switch (Single.UIRestaurant.m_WarningMessage)
            {
                // All four shortage codes open the Item tab of the shop.
                case WarningMessageText.LACK_OF_EAT_STICK:
                    { Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item, null);  break; }
                case WarningMessageText.LACK_OF_PALM_STICK:
                    { Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item, null); break; }
                case WarningMessageText.LACK_OF_MAKANAI_TICKET:
                    { Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item, null); break; }
                case WarningMessageText.LACK_OF_CPDRINK:
                    { Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item, null); break; }
                case WarningMessageText.USE_EAT_STICK:
                    {
                        Single.UIRestaurant.Menu_Chef.RequestEattingFoodStick();
                        break;
                    }
                case WarningMessageText.USE_PALM_STICK:
                    {
                        // Counts friends whose FriendUID is above Constants.FRIEND_GM_RANGE and
                        // who still have strokes left. Friends at or below that value are not
                        // counted.
                        int count = 0;
                        string msg = string.Empty;
                        List<CUserFriendInfo> friendList = Single.User.GetFriendInfoListByFriendType(CFriendType.Friend);

                        for (int i = 0; i < friendList.Count; i++)
                        {
                            if (friendList[i].FriendUID > Constants.FRIEND_GM_RANGE)
                            {
                                if (friendList[i].StrokeRemainCount > 0)
                                    count++;
                            }
                        }

                        // Example: five friends, four of them above the range with
                        // StrokeRemainCount > 0, gives count 4 == 5 - 1. The popup is then
                        // reopened as an OK dialog with table string 1010045 filled with "4" and
                        // "0". Any other count sends the stroke request.
                        if (count == friendList.Count - 1)
                        {
                            msg = Single.Table.GetString(1010045);
                            msg = StringUtility.ReplaceByParameter(msg, new string[] { (friendList.Count - 1).ToString(), "0" });
                            SetMessage(msg);
                            IsUsingOk(true);
                            // The warning is reopened through a delayed coroutine on UIRestaurant,
                            // because this panel is already dismissed at this point.
                            Single.UIRestaurant.StartCoroutine(Single.UIRestaurant.OpenWarningDelay(true, msg));
                        }
                        else
                        {
                            Single.UIRestaurant.Menu_Chef.RequestStrokeStick();
                        }
                        break; 
                    }
                case WarningMessageText.USE_MAKANAI_TICKET:
                    {
                        // Sends the analytics event, asks the server to charge body points, then
                        // removes one ticket from the local count and refreshes the chef menu item
                        // counts.
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        AppsFlyer.trackRichEvent("af_total_chef_makanai_ticket", dic);
                        Single.Web.CheckBodyPointCharge(true, 0, 0, 1);
                        Single.User.MakanaiTicket -= 1;
                        Single.UIRestaurant.Menu_Chef.Indicator_ChefMenu.UpdateChefItemCount();
                        break;

                    }
                case WarningMessageText.USE_CP_DRINK:
                    {
                        // Same pattern as the ticket case: requests the cook point charge, removes
                        // one drink locally and refreshes the chef menu counts.
                        Single.Web.CheckCookPointCharge();
                        Single.User.CPDrink -= 1;
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        AppsFlyer.trackRichEvent("af_user_drink_sum", dic);
                        Single.UIRestaurant.Menu_Chef.Indicator_ChefMenu.UpdateChefItemCount();
                        break; 
                    }
            }
            
        }

        // The result is reported only while a UIManager singleton exists. The warning code is
        // reset to NONE either way, so the next popup does not start with this code.
        if (CKSingleton<UIManager>.IsExists == true)
                Single.UIRestaurant.OnMessageBoxResult(m_MessageBoxResult);
        Single.UIRestaurant.m_WarningMessage = WarningMessageText.NONE;
    }

    private void SetTicket(bool _use)
    {
        
    }
    
    /// <summary>
    /// Shared handler for all buttons. Confirm and OK run the per-code action, Cancel and Close
    /// re-enable menus that the warning had disabled, and every path that does not return early
    /// ends at the shared dismiss and event dispatch at the bottom.
    /// </summary>
    private void onSelectedButtons( BaseEvent _event )
    {
        // Every press starts out as a negative result. Only the confirm branch can set it back to
        // true.
        m_MessageBoxResult = false;
        // The event target is the pressed button's GameObject. Comparing its DispatcherObject
        // component with the button fields tells which button was pressed.
        DispatcherObject obj = ( _event.GetTarget() as GameObject ).GetComponent<DispatcherObject>();
        if( obj != null )
        {
            if( obj == Button_Confirm || obj == Button_OK )
            {
                // Confirm or OK does nothing extra without a UIManager. The press still falls to
                // the shared dismiss and dispatch of "confirm".
                if ( CKSingleton<UIManager>.IsExists == true )
                {
                    m_MessageBoxResult = true;
                    eventType = "confirm";
                    // Each case either returns, which skips the shared tail and sends no "confirm"
                    // event, or breaks. A break leads to the message-text check and then to the
                    // shared dismiss and dispatch.
                    switch (Single.UIRestaurant.m_WarningMessage)
                    {
                        case WarningMessageText.QUEST_QUICK_COMPLETE:
                            {
                                // The panel is dismissed before QuickComplete runs on the quest
                                // panel.
                                Dismiss();
                                ((QuestPanel)Single.UIPanel.Get<QuestPanel>()).QuickComplete();
                                return;
                            }
                        case WarningMessageText.LOGIN_COIN:
                            {
                                Dismiss();
                                return;
                            }
                        case WarningMessageText.LackOfCoin:
                            {
                                Dismiss();
                                Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin, null);
                                return;
                            }
                        case WarningMessageText.LackOfRuby:
                            {
                                Dismiss();
                                // The cook menu is re-enabled before the ruby shop opens; the
                                // cancel branch does the same for this code.
                                Single.UIRestaurant.Menu_CookDispose.SetEnable(true);
                                Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby, null);
                                return;

                            }
                        case WarningMessageText.QUICK_COOK_BY_RUBY:
                            {
                                Dismiss();
                                ulong objectUniqueID = Single.UIRestaurant.Menu_CookDispose.GetSelectedObjectUniqueID();
                                // The food state is checked again after the confirm, because
                                // cooking may have finished while the warning was open.
                                CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(objectUniqueID);
                                // Example: food still cooking with RemainTime 0.5 takes the first
                                // branch, and food with RemainTime 30 is quick-cooked. Food that
                                // is no longer cooking also takes the first branch.
                                if ( !(foodInfo.State == CFoodState.Cooking) ||
                                      (foodInfo.State == CFoodState.Cooking && foodInfo.RemainTime < 1.0f) )
                                {
                                    // Instead of spending rubies, onCloseWarning is registered for
                                    // this panel's next "close" event, where it shows the
                                    // already-complete message.
                                    AddEventListener("close", onCloseWarning);
                                }
                                else
                                {
                                    Single.UIRestaurant.Menu_CookDispose.QuickCookByRuby();
                                }
                                return;
                            }
                        case WarningMessageText.BOIL_FOOD_BY_RUBY:
                            {
                                Dismiss();
                                Single.UIRestaurant.Menu_CookDispose.BoilFoodByRuby();
                                return;
                            }
                        case WarningMessageText.THROW_THE_FOOD:
                            {
                                Dismiss();
                                // Sends the throw request from whichever menu is open, preferring
                                // the cook menu over the distribution menu.
                                if( Single.UIRestaurant.Menu_CookDispose.IsOpened() == true )
                                    Single.UIRestaurant.Menu_CookDispose.RequestThrowFood();
                                else
                                    Single.UIRestaurant.Menu_Distribution.RequestThrowFood();
                                return;
                            }
                        // Returns without dismissing or dispatching, so the panel stays open and
                        // listeners get no event.
                        case WarningMessageText.DELIVERY_FOOD:
                            {
                                return;
                            }
                        // Sends the makanai ticket analytics event and requests the body point
                        // charge. Unlike USE_MAKANAI_TICKET in onEndedDismiss, it does not change
                        // the local ticket count here.
                        case WarningMessageText.LackOfBodypointAndUseRecover:
                            {
                                Dictionary<string, string> dic = new Dictionary<string, string>();
                                AppsFlyer.trackRichEvent("af_total_chef_makanai_ticket", dic);
                                Dismiss();
                                Single.Web.CheckBodyPointCharge(true, 0, 0, 1);
                                return;
                            }
                        case WarningMessageText.LackOfBodypointAndBuyRecover:
                            {
                                Dismiss();
                                Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item, null);
                                return;
                            }
                        case WarningMessageText.LackOfCookpointAndUseRecover:
                            {
                                Dismiss();
                                Single.UIPanel.Get<ChallengePanel>().ChargeCookPointByDrink();
                                return;
                            }
                        case WarningMessageText.LackOfCookpointAndBuyRecover:
                            {
                                Dismiss();
                                Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item, null);
                                return;
                            }
                        case WarningMessageText.AllItemStore:
                            {
                                // With a non-empty auth token, all objects are stored locally and
                                // "complete" is dispatched. Without one, only "confirm" is
                                // dispatched.
                                if (!Single.User.AuthToken.Equals(string.Empty))
                                {
                                    LayerManager.Instance.StoreAllObject();
                                    DispatchEvent(new BaseEvent("complete", gameObject));

                                    Dismiss();
                                }
                                else
                                {
                                    DispatchEvent(new BaseEvent(eventType, gameObject));
                                    Dismiss();
                                }
                                return;
                            }
                        case WarningMessageText.RESTORE_DISTRIBUTION_BY_FOOD:
                            {
                                BaseObject obj1 = null;
                                if (LayerManager.Instance != null)
                                    obj1 = LayerManager.Instance.GetSelectedObject();
                                // The id is captured into the field before the null check, so it
                                // is set even when no object is selected.
                                m_SelectedObjectUniqueId = Single.User.GetSelectedObjectUniqueID(obj1);

                                // The restore runs only when an object is selected and an auth
                                // token is present. Otherwise nothing happens and the shared tail
                                // just dismisses the panel.
                                if ((obj1 != null) && (!Single.User.AuthToken.Equals(string.Empty)))
                                {
                                    CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_SelectedObjectUniqueId);

                                    // The food is dropped from FoodStateManager only when the
                                    // interior layer actually removes it from the object.
                                    if (LayerManager.Instance.getInteriorLayer().ThrowFoodByObjectUniqueID(foodInfo.ObjectUniqueID))
                                    {
                                        FoodStateManager.Instance.ThrowFood(foodInfo.FoodUniqueID);
                                    }
                                    Single.UIRestaurant.CloseObjectMenu();
                                    LayerManager.Instance.CloseGuiderObject();
                                    LayerManager.Instance.StoreObjectByObjectUniqueID(m_SelectedObjectUniqueId);
                                    DispatchEvent(new BaseEvent("complete", gameObject));
                                }
                                // Breaks rather than returns, so the shared tail still dismisses
                                // the panel and dispatches "confirm".
                                break;
                            }
                        case WarningMessageText.RESTORE_COOKING_GONRO:
                            {
                                BaseObject obj1 = null;
                                if (LayerManager.Instance != null)
                                    obj1 = LayerManager.Instance.GetSelectedObject();

                                m_SelectedObjectUniqueId = Single.User.GetSelectedObjectUniqueID(obj1);
                                CUserFoodInfo foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_SelectedObjectUniqueId);

                                if (LayerManager.Instance.getInteriorLayer().ThrowFoodByObjectUniqueID(foodInfo.ObjectUniqueID))
                                {
                                    FoodStateManager.Instance.ThrowFood(foodInfo.FoodUniqueID);

                                    if (SelleDorManager.Instance != null)
                                    {
                                        // Local and listed cook notifications are keyed by 1 +
                                        // FoodUniqueID. For example, food 41 clears notification
                                        // id 42.
                                        SelleDorManager.Instance.DeleteLocalPushByID(1 + (int)foodInfo.FoodUniqueID);
                                        PushListManager.RemovePushCook(1 + (int)foodInfo.FoodUniqueID);
                                    }
                                }
                                // Layout storage runs whether or not any food was thrown.
                                Single.UIRestaurant.LayoutStoreObject();
                                break;
                            }
                        // These plain notice codes only close the panel on confirm.
                        case WarningMessageText.FRIEND_NO_FOOD:
                            {
                                Dismiss();
                                break;
                            }
                        case WarningMessageText.USE_EAT_STICK_AND_NO_FRIEND:
                            {
                                Dismiss();
                               break;
                            }
                        case WarningMessageText.USE_EAT_STICK_AND_FRIEND_COUNT:
                            {
                               Dismiss();
                               break;
                            }
                        case WarningMessageText.USE_PALM_STICK_AND_NO_SHEF:
                            {
                               Dismiss();
                               break;
                            }
                        case WarningMessageText.USE_PALM_STICK_AND_SHEF_COUNT:
                            {
                               Dismiss();
                               break;
                            }
                        case WarningMessageText.NOT_EXIST_TO_SELL_ITEM:
                            {
                                Dismiss();
                                break;
                            }
                        case WarningMessageText.NOT_EXIST_TO_PLACE:
                            {
                                Dismiss();
                                break;
                            }
                        case WarningMessageText.EditWillbeErase:
                            {
                                // Applies the pending category change on the recipe panel. The
                                // warning told the user that edits would be lost.
                                Single.UIPanel.Get<RecipePanel>().ChangeCategorySet();

                                Dismiss();
                                break;
                            }
                        // Re-enables the challenge panel before closing.
                        case WarningMessageText.LIMIT_LEVEL_CHALLENGE:
                            {
                                ((ChallengePanel)Single.UIPanel.Get<ChallengePanel>()).SetEnablePanel(true);
                                Dismiss();
                                break;
                            }
                        case WarningMessageText.MOVE_DATA:
                            {
                                  // The stored friend code and the player's own search code are
                                  // compared without regard to case. A match refuses the move and
                                  // shows message 15050019 under the NOT_MOVE_DATA code. The early
                                  // return keeps this panel open.
                                  if (Single.UIRestaurant.GetPrevFriendCode().ToUpper() == Single.User.SearchCode.ToUpper())
                                  {
                                      Single.UIRestaurant.m_WarningMessage = WarningMessageText.NOT_MOVE_DATA;
                                      Single.UIRestaurant.OpenMessageBox(15050019, MESSAGE_BOX_TYPE.OK);
                                      return;
                                  }
                                  else
                                  {
                                      // The completion handler is registered before the request is
                                      // sent, so the response cannot arrive unhandled.
                                      Single.Web.AddEventListener("common web complete", OnCompleteMoveData);
                                      Single.Web.RequestMoveData(Single.UIRestaurant.GetPrevFriendCode(), Single.UIRestaurant.GetPrevPassword());
                                  }
                                break;
                            }
                        case WarningMessageText.NOT_MOVE_DATA:
                            {
                                Dismiss();
                                break;
                            }
                        case WarningMessageText.EXIT_GAME:
                            {
                                // Quits at once, without dismissing or dispatching.
                                Application.Quit();
                                return;
                            }
                        default:
                            {
                                Dismiss();
                                break;
                            }
                    }

                    // Confirm cases that break also compare the displayed text with these fixed
                    // strings. A match goes to the intro scene or quits, and the return skips the
                    // shared tail.
                    if (Text_Message.text == "101")
                    {
                        Single.Scene.GoTo(eSceneType.Intro);
                        return;
                    }
                    else if (Text_Message.text == "102")
                    {
                        Application.Quit();
                        return;
                    }
                    else if (Text_Message.text == "1000")
                    {
                        Single.Scene.GoTo(eSceneType.Intro);
                        return;
                    }
                }
            }
            else if( obj == Button_Cancel )
            {
                // Cancel re-enables the cook menu for the ruby-related codes that had disabled it.
                // Any other code only falls to the shared tail.
                eventType = "cancel";
                switch (Single.UIRestaurant.m_WarningMessage)
                {
                    case WarningMessageText.QUICK_COOK_BY_RUBY:
                        {
                            Single.UIRestaurant.Menu_CookDispose.SetEnable(true);
                            break;
                        }
                    case WarningMessageText.BOIL_FOOD_BY_RUBY:
                        {
                            Single.UIRestaurant.Menu_CookDispose.SetEnable(true);
                            break;
                        }
                    case WarningMessageText.LackOfRuby:
                        {
                            Single.UIRestaurant.Menu_CookDispose.SetEnable(true);
                            break;
                        }
                }
            }
            else if( obj == Button_Close )
            {
                // The close button re-enables the cook menu for the two ruby cooking codes. It is
                // handled only while a UIManager exists.
                eventType = "close";
                if (CKSingleton<UIManager>.IsExists == true)
                {
                    switch (Single.UIRestaurant.m_WarningMessage)
                    {
                        case WarningMessageText.QUICK_COOK_BY_RUBY:
                            {
                                Single.UIRestaurant.Menu_CookDispose.SetEnable(true);
                                break;
                            }
                        case WarningMessageText.BOIL_FOOD_BY_RUBY:
                            {
                                Single.UIRestaurant.Menu_CookDispose.SetEnable(true);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }

            }

            // Shared tail: the panel closes, then an event named after the press is raised.
            // Listeners see the press after the panel's dismiss has started.
            Dismiss();
            DispatchEvent( new BaseEvent( eventType, gameObject ) );

            // On the login scene any press that reaches here quits the application.
            if (Single.Scene.IsCurrentScene(eSceneType.Login))
            {
                Application.Quit();
            }

        }
    }

    /// <summary>
    /// Runs once: it unregisters itself first and then sets the AlreadyComplete code. It then shows
    /// table string 3030034 through a delayed warning and closes the cook menu.
    /// </summary>
    private void onCloseWarning(BaseEvent _event)
    {
        RemoveEventListener("close", onCloseWarning);
        Single.UIRestaurant.m_WarningMessage = WarningMessageText.AlreadyComplete;
        string msg = Single.Table.GetString(3030034);
        Single.UIRestaurant.StartCoroutine(Single.UIRestaurant.OpenWarningDelay(true, msg));
        Single.UIRestaurant.Menu_CookDispose.Close();
    }

    private void OnCompleteSceneLoadingOpenMoveData(BaseEvent _event)
    {
        // Unregisters from UIRestaurant's "opened" event before going to the login scene on floor
        // 1.
        Single.UIRestaurant.RemoveEventListener("opened", OnCompleteSceneLoadingOpenMoveData);

        Single.User.m_eCurFloor = CobjectLocation.Floor1;
        Single.Scene.GoTo(eSceneType.Login);
    }

    /// <summary>
    /// Handles the store-all response. Failure closes the loading panel and unregisters this
    /// handler. Success also re-enables the restaurant UI, stores every object, dispatches
    /// "complete" and closes the panel.
    /// </summary>
    private void onCompleteAllKeepItem( BaseEvent _event )
    {
        string dataKey = Single.Web.GetStringResultData( PROTODEF.AllKeepCobject );
        
        RES_ALLKEEPCOBJECT result = GameReceivePacket.ResponsePacketData<RES_ALLKEEPCOBJECT>(dataKey);
        
        // A null result, a code other than SUCCESS or an empty key all count as failure. The
        // handler still unregisters itself so that later web completions do not reach it.
        if( result == null || result.Result != ErrorAlert.SUCCESS || string.IsNullOrEmpty(dataKey) )
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener( "common web complete" , onCompleteAllKeepItem );
            return;
        }

        Single.Web.RemoveEventListener( "common web complete" , onCompleteAllKeepItem );

        Single.UIRestaurant.SetEnable( true );      
    
        Single.UIGlobal.CloseLoadingPanel();
        LayerManager.Instance.StoreAllObject();

        DispatchEvent( new BaseEvent( "complete" , gameObject ) );

        Dismiss();
    }

    /// <summary>
    /// Handles the expand-map response. On success it drops the layout panel and updates the
    /// expanded floor and the spent currency, then dismisses; the "complete" event waits for
    /// onEndedDismiss.
    /// </summary>
    private void onCompleteExpandMap( BaseEvent _event )
    {
        string dataKey = Single.Web.GetStringResultData( PROTODEF.ExpandMap );

        Res_ExpandMap result = GameReceivePacket.ResponsePacketData<Res_ExpandMap>(dataKey);

        if( result == null || result.Result != ErrorAlert.SUCCESS || string.IsNullOrEmpty( dataKey ) )
        {
            if( SelectServerSetting.m_ShowLog == true )
                Debug.Log( "floor expand failed!!!!!" );
            Single.Web.RemoveEventListener( "common web complete" , onCompleteExpandMap );
            return;
        }
        Single.Web.RemoveEventListener( "common web complete" , onCompleteExpandMap );

        Single.UIPanel.Dispose<LayoutPanel>();

        m_isCompleteExpansion = true;


        // Expanding the floor the player is on reloads through the expansion loading scene. For
        // another floor, fixed map values are recorded locally and the warp on the deco layer is
        // shown.
        if (LayerManager.Instance.m_LocationToExpand == Single.User.m_eCurFloor)
        {
            Single.UIRestaurant.OpenSceneLoadingForExpansion();
        }
        else
        {
            GameProtocol.NMapInfo mapInfo = new GameProtocol.NMapInfo();
            mapInfo.Location = (int)LayerManager.Instance.m_LocationToExpand;
            mapInfo.MapSize = 6;
            mapInfo.MapSlotCount = 2;
            Single.User.ModifyMapInfo(mapInfo);

            (LayerManager.Instance.getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetWarpVisible(true);
        }


        // The server's total replaces the local coin or ruby balance.
        if (result.TotalGoods.GoodsType == (int)CGoodsType.Coin)
        {
            Single.User.Coin = (int)result.TotalGoods.Resource;
        }
        else if (result.TotalGoods.GoodsType == (int)CGoodsType.Ruby)
        {
            int oldRuby = Single.User.Ruby;

            Single.User.Ruby = (int)result.TotalGoods.Resource;

            // Example: 100 rubies before and 70 after gives rubyDiff 30. The analytics event is
            // sent, FreeRubyZero is taken from FreeRuby before the change, and FreeRuby drops by
            // 30.
            int rubyDiff = oldRuby - Single.User.Ruby;

            if (rubyDiff > 0)
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("af_mapsize", _tempmapsize.ToString());
                AppsFlyer.trackRichEvent("af_ruby_type",dic);

                if (Single.User.FreeRuby == 0)
                {
                    Single.User.FreeRubyZero = true;
                }
                else
                {
                    Single.User.FreeRubyZero = false;
                }

                Single.User.FreeRuby -= rubyDiff;

                if (AppsFlyerManager.Instance != null)
                {
                    AppsFlyerManager.Instance.MeasureUseNormalAndFreeRuby(rubyDiff, "af_mapsize", false, 0, false, 0);
                }
            }
        }

        Dismiss();
    }

    /// <summary>
    /// Waits frame by frame until no server request is pending, then registers
    /// onCompleteAllKeepItem and sends the store-all request with the next protocol sequence.
    /// </summary>
    private IEnumerator CheckRequestAllKeepCobject()
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener( "common web complete" , onCompleteAllKeepItem );
            Single.Web.RequestAllKeepCobject(Single.Web.GetProtocolSeq());
        }
    }

    private IEnumerator CheckRequestExpandMap(int _goodtype, int _mapsize, int _price)
    {

        // Stored before any waiting so that onCompleteExpandMap can report the size later.
        _tempmapsize = _mapsize;

        // Only one request is in flight at a time: this yields until the send count reaches zero,
        // and only then is the expand request sent.
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener( "common web complete" , onCompleteExpandMap );
            Single.Web.RequestExpandMap(_goodtype, _mapsize, _price, Single.Web.GetProtocolSeq());
        }
    }

    /// <summary>
    /// Same wait-then-send pattern for storing one object by unique id. The reply goes to
    /// onCompleteKeepItem.
    /// </summary>
    private IEnumerator CheckRequestKeepCobject(ulong _uniqueid)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener( "common web complete" , onCompleteKeepItem );
            Single.Web.RequestKeepCobject(_uniqueid, Single.Web.GetProtocolSeq());
        }
    }

    /// <summary>
    /// On success it closes the loading panel, re-enables the restaurant, closes the object menu
    /// and guider, stores the object captured in m_SelectedObjectUniqueId and dispatches
    /// "complete". It does not dismiss this panel.
    /// </summary>
    private void onCompleteKeepItem(BaseEvent _event)
    {
        string dataKey = Single.Web.GetStringResultData(PROTODEF.KeepCobject);

        RES_KEEPCOBJECT result = GameReceivePacket.ResponsePacketData<RES_KEEPCOBJECT>(dataKey);

        if( result == null || result.Result != ErrorAlert.SUCCESS || string.IsNullOrEmpty( dataKey ) )
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener( "common web complete" , onCompleteKeepItem );
            return;
        }

        Single.Web.RemoveEventListener( "common web complete" , onCompleteKeepItem );
       
        Single.UIGlobal.CloseLoadingPanel();

        Single.UIRestaurant.SetEnable(true);
        Single.UIRestaurant.CloseObjectMenu();
        LayerManager.Instance.CloseGuiderObject();

        LayerManager.Instance.StoreObjectByObjectUniqueID(m_SelectedObjectUniqueId);

        DispatchEvent(new BaseEvent("complete", gameObject));
    }

    /// <summary>
    /// Handles the data-move response. On failure it only unregisters. On success it resets local
    /// player state and returns to the intro scene.
    /// </summary>
    private void OnCompleteMoveData(BaseEvent _event)
    {
        string dataKey = Single.Web.GetStringResultData(PROTODEF.TransferPhone);

        Res_TransferPhone result = GameReceivePacket.ResponsePacketData<Res_TransferPhone>(dataKey);

        if( result == null || result.Result != ErrorAlert.SUCCESS || string.IsNullOrEmpty( dataKey ) )
        {
            Single.Web.RemoveEventListener( "common web complete" , OnCompleteMoveData );
            return;
        }

        // The "Premium" preference is cleared and the user is marked as moved before anything else
        // is reset.
        PlayerPrefs.SetInt("Premium", 0);
        Single.User.bMoveData = true;

        Single.Web.RemoveEventListener( "common web complete" , OnCompleteMoveData );

        Single.User.m_eCurFloor = CobjectLocation.Floor1;
        Single.User.m_eCurFriendFloor = CobjectLocation.Floor1;

        // All local, cook and harvest notifications and the quest preferences are removed, because
        // they belong to the data being replaced.
        OptionManager.DeleteAllLocalPush();
        PushListManager.DeletePushCook();
        PushListManager.DeletePushHarvest();
        Single.User.ClearPlayerPrefsQuest();

        // Open panels and popups are cleared, and the web manager is reset, before the scene
        // change so no stale UI or request state carries over.
        if ((CKSingleton<UIPanelManager>.Instance != null) && (CKSingleton<UIPanelManager>.Instance.HasOpenedPanel()))
        {
            CKSingleton<UIPanelManager>.Instance.ClearOpenedPanel();
        }
        if ((CKSingleton<UIPanelManager>.Instance != null) && (CKSingleton<UIPanelManager>.Instance.HasOpenedPopup()))
        {
            CKSingleton<UIPanelManager>.Instance.ClearOpenedPopup();
        }
        if( ( CKSingleton<WebManager>.Instance != null ) )
        {
            CKSingleton<WebManager>.Instance.Reset();
        }
        Single.Scene.GoTo(eSceneType.Intro);
    }
}
