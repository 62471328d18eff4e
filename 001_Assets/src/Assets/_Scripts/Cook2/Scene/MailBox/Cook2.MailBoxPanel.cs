/*
 * Drives the mailbox screen: it fetches the user's general, recipe and food mail from the server,
 * stores them in three user mail containers, and shows one category at a time in a scroll view.
 * Each server call follows the same pattern: a coroutine waits until no request is in flight,
 * registers a handler on the shared "common web complete" event, and sends the request; the
 * handler removes itself, checks the response and updates the containers. The panel's bring-in
 * pauses until the list arrives, because the list's completion handler is what calls the base
 * bring-in step. After receive-all, delete-read or food distribution, the panel either refetches
 * the whole list or redraws the current category through OnFixedResizeContents. It also schedules
 * a local push ahead of the latest mail that expires within twelve hours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cook2;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Panel state is the selected MailCategory plus a per-category scroll buffer. The mail itself
/// lives in Single.User's containers, so the handlers here change the same collections other code
/// reads.
/// </summary>
public class MailBoxPanel : BasePanel
{
    /// <summary>
    /// Polls once per frame until the web layer reports no pending sends. This keeps the list
    /// request from overlapping another request whose completion would raise the same shared event.
    /// </summary>
    private IEnumerator CheckGetMailBoxList()
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            // The handler is attached just before the request and removed on both the failure and
            // success paths of OnCompleteGetMailBoxList, so one request triggers it once.
            Single.Web.AddEventListener("common web complete", OnCompleteGetMailBoxList);
            Single.Web.RequestGetMailboxList(Single.Web.GetProtocolSeq());
        }
    }

    private void OnCompleteGetMailBoxList(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        var _resultJson = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetMailboxList);
        var _resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetMailboxList>(_resultJson);
        // On a null, non-zero-result or empty response the handler detaches and returns without
        // touching the containers. In that case base.onStartBringIn is not reached from here.
        if (_resultData == null || _resultData.Result != 0 || string.IsNullOrEmpty(_resultJson))
        {
            Single.Web.RemoveEventListener("common web complete", OnCompleteGetMailBoxList);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", OnCompleteGetMailBoxList);

        // All three containers are emptied before refilling, so mail that no longer exists on the
        // server also disappears locally. Each container is keyed by MailUniqueId.
        Single.User.GeneralMailContainer.Clear();
        Single.User.RecipeMailContainer.Clear();
        Single.User.FoodMailContainer.Clear();

        // Set Mailbox List
        _resultData.MailList.ForEach(v =>
        {
            Single.User.GeneralMailContainer.Add(v.MailUniqueId, new GeneralMailModel(v));
        });
        _resultData.RecipeMailList.ForEach(v =>
        {
            Single.User.RecipeMailContainer.Add(v.MailUniqueId, new RecipeMailModel(v));
        });
        _resultData.FoodMailList.ForEach(v =>
        {
            Single.User.FoodMailContainer.Add(v.MailUniqueId, new FoodMailModel(v));
        });

        // Set Oldest Mail Id.
        ulong _oldestMailId = 0;
        // Across all three lists this keeps the mail with the largest ExpireTimeTicks that is
        // still below now plus twelve hours. Example: with now at 0h and mails expiring at 5h, 10h
        // and 20h, 20h fails the window, 5h then 10h pass, and 10h wins. _oldestTicks starting at
        // 0 means any positive expiry inside the window can be picked.
        long _oldestTicks = 0;
        long _nowTicks = ServerTime.Now.Ticks;

        for (int i = 0; i < _resultData.MailList.Count; i++)
        {
            if (_resultData.MailList[i].ExpireTimeTicks < (_nowTicks + REGIST_PUSH_TIME_TICK)
                && _resultData.MailList[i].ExpireTimeTicks > _oldestTicks)
            {
                _oldestMailId = _resultData.MailList[i].MailUniqueId;
                _oldestTicks = _resultData.MailList[i].ExpireTimeTicks;
            }
        }
        for (int i = 0; i < _resultData.RecipeMailList.Count; i++)
        {
            if (_resultData.RecipeMailList[i].ExpireTimeTicks < (_nowTicks + REGIST_PUSH_TIME_TICK)
                && _resultData.RecipeMailList[i].ExpireTimeTicks > _oldestTicks)
            {
                _oldestMailId = _resultData.RecipeMailList[i].MailUniqueId;
                _oldestTicks = _resultData.RecipeMailList[i].ExpireTimeTicks;
            }
        }
        for (int i = 0; i < _resultData.FoodMailList.Count; i++)
        {
            if (_resultData.FoodMailList[i].ExpireTimeTicks < (_nowTicks + REGIST_PUSH_TIME_TICK)
                && _resultData.FoodMailList[i].ExpireTimeTicks > _oldestTicks)
            {
                _oldestMailId = _resultData.FoodMailList[i].MailUniqueId;
                _oldestTicks = _resultData.FoodMailList[i].ExpireTimeTicks;
            }
        }
        // Set Local Push
        if (_oldestMailId > 0)
        {
            // The push fires three hours before the chosen expiry. Example: expiry 10h after now
            // gives a 7h span, so _seconds is 25200. If the expiry is under three hours away, or
            // already past, the span is zero or negative and no push is set.
            var _localPushTick = new TimeSpan(_oldestTicks - _nowTicks - NOTIFY_PUSH_TIME_TICK);
            long _seconds = (long)_localPushTick.TotalSeconds;
            // Scheduling also requires the delete-mail option to be on.
            if (_seconds > 0 && OptionManager.m_DeleteMail)
            {
                Single.Audio.PlayFX("ef_ui_30", false, string.Empty);
                string _message = Single.Table.GetString(15030017u);
                SelleDorManager.Instance.SetLocalPush(9, _seconds, _message, _oldestMailId, LOCAL_PUSH_TYPE.NONE);
            }
        }

        // Resumes the bring-in that onStartBringIn paused while waiting for the list. Refetches
        // through SendMailBoxList also end here, so this step runs again after them.
        base.onStartBringIn();
    }

    private void OnChangeCategory(BaseEvent _event)
    {
        // Saves the scroll position under the category that is still current. ChangeCategory then
        // overwrites MailCategory, so reversing these steps would store it under the new category.
        scrollPos.SaveScrollPos((int)MailCategory, ScrollRect);
        // 레시피, 식재료를 확인후 메세지로 카테고리를 변경시, 남아있는 레시피, 식재료 풍선도움말을 지워준다.
        m_Baloon.SetActive(false);
        ChangeCategory();
    }

    private void ChangeCategory()
    {
        // 인트로중에는 스크롤 버퍼 저장하지 않도록
        if (Single.System.CurrentSceneState == Cook2.Define.SceneState.Running)
            scrollPos.SaveScrollPos((int)MailCategory, ScrollRect);

        // Select Button
        m_Baloon.SetActive(false);
        // The premium reward list is emptied on every category change. It is refilled only in the
        // MESSAGE case with RenewalScrollView on.
        Single.User.m_RewardPremiumList.Clear();
        // The toggle group's selected index is read as a MAIL_CATEGORY. EVENT and any unmatched
        // index fall to the default branch, which leaves the list and buttons unchanged.
        switch ((MAIL_CATEGORY)CategoryToggleGroup.GetSelectedIndex())
        {
            case MAIL_CATEGORY.MESSAGE:
                MailCategory = MAIL_CATEGORY.MESSAGE;
                PecoriText.text = Single.Table.GetString(2010010u);
                ReceiveAllButton.SetVisible(true);
                DeleteReadMailButton.SetVisible(true);

                // With RenewalScrollView the list reopens at the position saved for this category.
                // Otherwise it always starts at 1.0f.
                if (Defines.RenewalScrollView)
                {
                    // iOS프리미엄 상품을 지급 받지 않은 유저 대상 보상 추가하기
                    foreach (var _info in Single.User.GeneralMailContainer.Values)
                    {
                        // Mails whose attachment type and id equal these fixed values add their
                        // AttachedOption to the shared premium reward list.
                        if (_info.Packet.AttachedType == 1
                            && _info.Packet.AttachedId == 1000000u)
                        {
                            Single.User.m_RewardPremiumList.Add(_info.Packet.AttachedOption);
                        }
                    }

                    // Create
                    ScrollRect.Initialize<GeneralMailModel>(scrollPos.GetValue((int)MailCategory),
                        Single.User.GeneralMailContainer.Select(v => v.Value).ToList(),
                        (item, data) =>
                        {
                            // The first callback fully rebuilds a cell: it releases the old state
                            // and attaches a new controller that calls back into
                            // OnFixedResizeContents. The second callback only swaps the model into
                            // an existing cell and refreshes it.
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.Release();
                            _item.Initialize(data as GeneralMailModel, new MailBoxController_GeneralMail(OnFixedResizeContents));
                            _item.controller.Notify();
                        },
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.SetModel(data as GeneralMailModel);
                            _item.controller.Notify();
                        });
                }
                else
                {
                    ScrollRect.Initialize<GeneralMailModel>(1.0f,
                        Single.User.GeneralMailContainer.Select(v => v.Value).ToList(),
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.Release();
                            _item.Initialize(data as GeneralMailModel, new MailBoxController_GeneralMail(OnFixedResizeContents));
                            _item.controller.Notify();
                        },
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.SetModel(data as GeneralMailModel);
                            _item.controller.Notify();
                        });
                }

                // Shows the empty-mailbox balloon when this category holds no mail.
                ProcessBaloon(Single.User.GeneralMailContainer.Count);
                break;

            case MAIL_CATEGORY.RECIPE:
                MailCategory = MAIL_CATEGORY.RECIPE;
                PecoriText.text = Single.Table.GetString(2010010u);
                ReceiveAllButton.SetVisible(true);
                // Recipe mail supports receive-all but not delete-read.
                // OnSelectedDeleteAllReadMail therefore only ever acts on general mail.
                DeleteReadMailButton.SetVisible(false);

                if (Defines.RenewalScrollView)
                {
                    ScrollRect.Initialize<RecipeMailModel>(scrollPos.GetValue((int)MailCategory),
                        Single.User.RecipeMailContainer.Select(v => v.Value).ToList(),
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.Release();
                            _item.Initialize(data as RecipeMailModel, new MailBoxController_RecipeMail(OnFixedResizeContents));
                            _item.controller.Notify();
                        },
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.SetModel(data as RecipeMailModel);
                            _item.controller.Notify();
                        });
                }
                else
                {
                    ScrollRect.Initialize<RecipeMailModel>(1.0f,
                        Single.User.RecipeMailContainer.Select(v => v.Value).ToList(),
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.Release();
                            _item.Initialize(data as RecipeMailModel, new MailBoxController_RecipeMail(OnFixedResizeContents));
                            _item.controller.Notify();
                        },
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.SetModel(data as RecipeMailModel);
                            _item.controller.Notify();
                        });
                }

                ProcessBaloon(Single.User.RecipeMailContainer.Count);
                break;

            case MAIL_CATEGORY.FOOD:
                MailCategory = MAIL_CATEGORY.FOOD;
                // Food mail uses its own header string and hides both bulk buttons. This is why
                // OnSelectedReceiveAll has no FOOD case.
                PecoriText.text = Single.Table.GetString(2010011u);
                ReceiveAllButton.SetVisible(false);
                DeleteReadMailButton.SetVisible(false);

                if (Defines.RenewalScrollView)
                {
                    ScrollRect.Initialize<FoodMailModel>(scrollPos.GetValue((int)MailCategory),
                        Single.User.FoodMailContainer.Select(v => v.Value).ToList(),
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.Release();
                            _item.Initialize(data as FoodMailModel, new MailBoxController_FoodMail(OnFixedResizeContents));
                            _item.controller.Notify();
                        },
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.SetModel(data as FoodMailModel);
                            _item.controller.Notify();
                        });
                }
                else
                {
                    ScrollRect.Initialize<FoodMailModel>(1.0f,
                        Single.User.FoodMailContainer.Select(v => v.Value).ToList(),
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.Release();
                            _item.Initialize(data as FoodMailModel, new MailBoxController_FoodMail(OnFixedResizeContents));
                            _item.controller.Notify();
                        },
                        (item, data) =>
                        {
                            MailBoxView_MailItem _item = item.GetComponent<MailBoxView_MailItem>();
                            _item.SetModel(data as FoodMailModel);
                            _item.controller.Notify();
                        });
                }

                ProcessBaloon(Single.User.FoodMailContainer.Count);
                break;

            default:
                // The exception is raised only when the SelectServerSetting.m_Exception flag is
                // set. Otherwise an unknown category is ignored.
                if (SelectServerSetting.m_Exception)
                    throw new Exception("Mailbox re-selected item is not exist.");
                break;
        }

        // Update Background Process
        CKSingleton<MailBoxBackgroundProcess>.Instance.UpdateNewIconState();
        CategoryIconBehaviour.UpdateNewMailIcon();
    }

    private void OnSelectedReceiveAll(BaseEvent _event)
    {
        // The handler ignores any "selected" event whose source object's DispatcherObject is not
        // ReceiveAllButton.
        var _getTarget = _event.GetTarget() as GameObject;
        var _dispatcher = _getTarget.GetComponent<DispatcherObject>();

        // Not allowed another event recevied.
        if (_dispatcher != ReceiveAllButton)
            return;

        switch (MailCategory)
        {
            case MAIL_CATEGORY.MESSAGE:
                if (Single.User.GeneralMailContainer.Count <= 0)
                    return;
                // General receive-all needs at least one mail with a non-zero AttachedType. Mail
                // without attachments alone does not open the confirmation.
                if (Single.User.GeneralMailContainer.Where(v => (v.Value.Packet.AttachedType != 0)).ToList().Count == 0)
                    return;

                // The listener is removed while the confirmation window is open so that repeated
                // taps cannot stack windows. It is added back only by the callback passed as the
                // last argument.
                ReceiveAllButton.RemoveEventListener("selected", OnSelectedReceiveAll);

                Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(QUESTION_ALL_RECEIVE_MESSAGE),
                    OnConfirmGeneralMailReceiveAll, null,
                    () =>
                    {
                        ReceiveAllButton.AddEventListener("selected", OnSelectedReceiveAll);
                    }
                );
                break;

            // Recipe receive-all only requires the container to be non-empty; there is no
            // attachment test.
            case MAIL_CATEGORY.RECIPE:
                if (Single.User.RecipeMailContainer.Count <= 0)
                    return;

                ReceiveAllButton.RemoveEventListener("selected", OnSelectedReceiveAll);

                Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(QUESTION_ALL_RECEIVE_MESSAGE),
                    OnConfirmRecipeMailReceiveAll, null,
                    () =>
                    {
                        ReceiveAllButton.AddEventListener("selected", OnSelectedReceiveAll);
                    }
                );
                break;
        }
    }

    private void OnConfirmGeneralMailReceiveAll()
    {
        // This guard also protects the [Count - 1] index below from an empty list.
        if (Single.User.GeneralMailContainer.Count <= 0)
            return;

        Single.UIGlobal.OpenLoadingPanel();

        // 혹시 모를 클라이언트 Thread Lock 상태를 회피하기 위한 코드
        Single.GameScene.RequestServing(false);

        // The server receives the mail count and the key that comes last in the container's
        // enumeration order, not the full id list.
        List<ulong> _mailIds = Single.User.GeneralMailContainer.Select(v => v.Key).ToList();
        StartCoroutine(CheckRequestOpenAllGeneralMail(_mailIds.Count, _mailIds[(_mailIds.Count) - 1]));
    }

    private void OnConfirmRecipeMailReceiveAll()
    {
        if (Single.User.RecipeMailContainer.Count <= 0)
            return;

        Single.UIGlobal.OpenLoadingPanel();

        List<ulong> _mailIds = Single.User.RecipeMailContainer.Select(v => v.Key).ToList();
        StartCoroutine(CheckRequestOpenAllRecipeMail(_mailIds.Count, _mailIds[(_mailIds.Count) - 1]));
    }

    /// <summary>
    /// 일반 우편함 모두 받기
    /// </summary>
    /// <param name="count"></param>
    /// <param name="lastMailUniqueId"></param>
    /// <returns></returns>
    private IEnumerator CheckRequestOpenAllGeneralMail(int count, ulong lastMailUniqueId)
    {
        // Same wait-then-send pattern as CheckGetMailBoxList. The loading panel opened by the
        // caller stays up until OnCompleteOpenAllGeneralMail closes it.
        while (0 < Single.Web.GetServerSendCount())
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", OnCompleteOpenAllGeneralMail);
            Single.Web.RequestSetMailOpenAll(Single.Web.GetProtocolSeq(), count, lastMailUniqueId);
        }
    }

    private void OnCompleteOpenAllGeneralMail(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        var _resultJson = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SetMailOpenAll);
        var _resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SetMailOpenAll>(_resultJson);

        // Except for being repeated
        Single.Web.RemoveEventListener("common web complete", OnCompleteOpenAllGeneralMail);

        // The loading panel has already been closed here, so a failed response ends with no
        // message and no state change.
        if (_resultData == null || _resultData.Result != 0 || string.IsNullOrEmpty(_resultJson))
            return;

        // 일반 우편함 내역은 없지만, 국가별 우편함 하단 출력 문구가 있을때 처리
        if (_resultData.DeleteUniqueList.Count <= 0)
        {
            // A successful response with nothing deleted shows a notice string instead of the
            // reward popup and leaves the containers untouched.
            Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010154u));
            return;
        }

        // Rewards are applied and the deleted mails removed before the summary popup opens. This
        // may also start a list refetch or a redraw.
        OnCloseGeneralMailRewardPanel(new GeneralMailRewardModel(_resultData));

        Single.UIPanel.OpenPopup<AllReceivePanel>((panel) =>
        {
            panel.SetAllReceive(new CommonRewardModel(_resultData), TwitterPostPanel.PLEASURE_SCREEN_TYPE.Mailbox);
        }, null);
    }

    /// <summary>
    /// 레시피 우편함 모두 받기
    /// </summary>
    /// <param name="count"></param>
    /// <param name="lastMailUniqueId"></param>
    /// <returns></returns>
    private IEnumerator CheckRequestOpenAllRecipeMail(int count, ulong lastMailUniqueId)
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", OnCompleteOpenAllRecipeMail);
            Single.Web.RequestSetRecipeMailOpenAll(Single.Web.GetProtocolSeq(), count, lastMailUniqueId);
        }
    }

    private void OnCompleteOpenAllRecipeMail(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        var _resultJson = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SetRecipeMailOpenAll);
        var _resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SetRecipeMailOpenAll>(_resultJson);

        // Except for being repeated
        Single.Web.RemoveEventListener("common web complete", OnCompleteOpenAllRecipeMail);

        if (_resultData == null || _resultData.Result != 0 || string.IsNullOrEmpty(_resultJson))
            return;

        // Applies the recipe rewards and removals first, then opens the same summary popup used
        // for general mail.
        OnCloseRecipeMailRewardPanel(new RecipeMailRewardModel(_resultData));

        Single.UIPanel.OpenPopup<AllReceivePanel>((panel) =>
        {
            panel.SetAllReceive(new CommonRewardModel(_resultData), TwitterPostPanel.PLEASURE_SCREEN_TYPE.Mailbox);
        }, null);
    }

    private void OnSelectedDeleteAllReadMail(BaseEvent _event)
    {
        var _getTarget = _event.GetTarget() as GameObject;
        var _dispatcher = _getTarget.GetComponent<DispatcherObject>();

        // Not allowed another event recevied.
        if (_dispatcher != DeleteReadMailButton)
            return;

        // Only general mail with IsOpen set is collected. An empty selection returns without
        // sending a request.
        List<ulong> _mailIds = Single.User.GeneralMailContainer.Where((v) => v.Value.Packet.IsOpen == true).Select(v => v.Key).ToList();
        if (_mailIds.Count <= 0)
        {
            return;
        }

        Single.UIGlobal.OpenLoadingPanel();
        StartCoroutine(CheckRequestDeleteAllReadMail(_mailIds));
    }

    private IEnumerator CheckRequestDeleteAllReadMail(List<ulong> list)
    {
        while (0 < Single.Web.GetServerSendCount())
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", OnCompleteDeleteReadMail);
            Single.Web.RequestDeleteAllReadMail(Single.Web.GetProtocolSeq(), list);
        }
    }

    private void OnCompleteDeleteReadMail(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        var _resultJson = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SetMailDeleteAll);
        var _resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SetMailDeleteAll>(_resultJson);

        // Except for being repeated
        Single.Web.RemoveEventListener("common web complete", OnCompleteDeleteReadMail);

        if (_resultData == null || _resultData.Result != 0 || string.IsNullOrEmpty(_resultJson))
            return;

        if (_resultData.DeleteUniqueList.Count > 0)
        {
            for (int i = 0; i < _resultData.DeleteUniqueList.Count; i++)
            {
                // Zero ids in the delete list are skipped.
                if (_resultData.DeleteUniqueList[i] <= 0)
                    continue;
                // A failed Remove, meaning the id is not in the container, throws only when the
                // m_Exception flag is set; otherwise it is ignored.
                if (!Single.User.GeneralMailContainer.Remove(_resultData.DeleteUniqueList[i]))
                {
                    if (SelectServerSetting.m_Exception)
                        throw new Exception("[MailBoxPanel - OnCompleteDeleteReadMail] Remove Failed  ID : "
                            + _resultData.DeleteUniqueList[i]);
                }
            }
        }

        // Rebuilds the current category so that deleted rows disappear from the scroll view.
        OnFixedResizeContents(); //카테고리선택.
    }

    /// <summary>
    /// 우편함 모두 받기 후 처리(일반)
    /// </summary>
    public void OnCloseGeneralMailRewardPanel(GeneralMailRewardModel model)
    {
        CKGoodsUpdater _goodsUpdater = new CKGoodsUpdater();

        // Applies the reward goods carried in the response before the mails are removed locally.
        _goodsUpdater.Update(model.m_Reward);
        if (model.m_Reward.DeleteUniqueList.Count > 0)
        {
            for (int i = 0; i < model.m_Reward.DeleteUniqueList.Count; i++)
            {
                if (model.m_Reward.DeleteUniqueList[i] <= 0)
                    continue;
                if (!Single.User.GeneralMailContainer.Remove(model.m_Reward.DeleteUniqueList[i]))
                {
                    if (SelectServerSetting.m_Exception)
                        throw new Exception("[MailBoxPanel - OnCloseGeneralMailRewardPanel] Remove Failed  ID : "
                            + model.m_Reward.DeleteUniqueList[i]);
                }
            }
        }

        // If no mail with an attachment remains, the whole list is refetched, which also reruns
        // the success path of OnCompleteGetMailBoxList.
        if (Single.User.GeneralMailContainer
                .Where(v => (v.Value.Packet.AttachedType != 0)).ToList().Count <= 0)
        {
            SendMailBoxList();
        }
        else
        {
            if (model.m_Reward.DeleteUniqueList.Count > 1)  // 첨부물이 있는 우편물이 남아 있는 상태에서,
                                                            // 모두 받기를 하여 우편물을 삭제처리 한 경우 일반우편함 다시 그리기
                CategoryToggleGroup.SetSelectedOnAndDispatchEvent((int)MailCategory);
            else
                OnFixedResizeContents();
        }
    }

    /// <summary>
    /// 우편함 모두 받기 후 처리(레시피)
    /// </summary>
    public void OnCloseRecipeMailRewardPanel(RecipeMailRewardModel model)
    {
        CKGoodsUpdater _goodsUpdater = new CKGoodsUpdater();

        _goodsUpdater.Update(model.m_Reward);
        for (int i = 0; i < model.m_Reward.DeleteUniqueList.Count; i++)
        {
            if (model.m_Reward.DeleteUniqueList[i] <= 0)
                continue;
            if (!Single.User.RecipeMailContainer.Remove(model.m_Reward.DeleteUniqueList[i]))
            {
                // Unlike the general and food paths, a failed removal here is only logged, never
                // thrown.
                if (SelectServerSetting.m_Exception)
                    Debug.LogError(new Exception("[MailBoxPanel - OnCloseRecipeMailRewardPanel] Remove Failed  ID : "
                        + model.m_Reward.DeleteUniqueList[i]));
            }
        }

        // Recipe mail has no attachment test: the list is refetched only when the recipe container
        // is empty.
        if (Single.User.RecipeMailContainer.Count <= 0)
        {
            SendMailBoxList();
        }
        else
        {
            if (model.m_Reward.DeleteUniqueList.Count > 1)  // 우편물이 남아 있는 상태에서,
                                                            // 모두 받기를 하여 우편물을 삭제처리 한 경우 우편함 다시 그리기
                CategoryToggleGroup.SetSelectedOnAndDispatchEvent((int)MailCategory);
            else
                OnFixedResizeContents();
        }
    }

    // 식재료 우편함 배포 시
    public void ProcessDistributeFoodMail(GameProtocol.Res_SetFoodMailOpenAll data)
    {
        // A null or empty food result list returns at once, so no mail is deleted and no popup is
        // prepared.
        if (data.FoodResultList == null || data.FoodResultList.Count <= 0)
            return;

        var _validFoodList = new List<ulong>();
        var _validRecipeList = new List<ulong>();

        // A grid-to-flag map from the interior layer, passed to the path finder for each placed
        // food. It is cleared at the end of the loop.
        var _pathFindDict = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind();
        for (int i = 0; i < data.FoodResultList.Count; i++)
        {
            if (data.FoodResultList[i].Equals(null))
                continue;

            // Only results tied to a placed object (CobjectUniqueId > 0) are placed and
            // path-checked; the rest only count toward mail deletion.
            if (data.FoodResultList[i].CobjectUniqueId > 0)
            {
                // 기존 배치되어 있던 식재료인가 식탁 검사
                CUserFoodInfo _userFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(data.FoodResultList[i].CobjectUniqueId);
                // An existing entry for the object is detached from FoodStateManager and its
                // amount synced to the server value. It is added back below together with newly
                // created entries.
                if (0 < _userFoodInfo.FoodUniqueID)
                {
                    FoodStateManager.Instance.RemoveUserFoodInfoByID(_userFoodInfo.FoodUniqueID);

                    if (_userFoodInfo.Amount.Equals(data.FoodResultList[i].Amount) == false)
                        _userFoodInfo.Amount = data.FoodResultList[i].Amount;
                }
                else
                {
                    // A new entry takes SALE when the server state equals SALE and SERVING for any
                    // other value.
                    _userFoodInfo = new CUserFoodInfo(
                        data.FoodResultList[i].FoodUniqueId, data.FoodResultList[i].RecipeUniqueId,
                        data.FoodResultList[i].RecipeId, data.FoodResultList[i].CobjectUniqueId,
                        ((data.FoodResultList[i].FoodState == (int)CFoodState.SALE) ? CFoodState.SALE   // 판매상품
                                                                                 : CFoodState.SERVING), // 제공상품
                        data.FoodResultList[i].Amount, 0, 0);
                }

                var _disposeObject = Single.User.GetDisposeObjectByUniqueID(data.FoodResultList[i].CobjectUniqueId);
                var _gridPos = _disposeObject.DispositionGrid;

                // The zero grid's flag is forced to true for the search when it is in the map, and
                // set to false again after the search.
                if (_pathFindDict.ContainsKey(Cook2.Grid.Zero()))
                {
                    if (!_pathFindDict[Cook2.Grid.Zero()])
                        _pathFindDict[Cook2.Grid.Zero()] = true;
                }

                IPathFinder _pathFinder = new DijkstraPathFinder(_pathFindDict);
                _pathFinder.ComputingPath(_gridPos, Cook2.Grid.Zero());
                var _tempFindList = _pathFinder.GetFindOutPathList();
                if (_tempFindList != null && 0 < _tempFindList.Count)
                {
                    // A food counts as valid only when the found path ends at the zero grid. Its
                    // food id and recipe id are then recorded.
                    if (_tempFindList[_tempFindList.Count - 1].IsZero())
                    {
                        _validFoodList.Add(data.FoodResultList[i].FoodUniqueId);
                        _validRecipeList.Add((ulong)data.FoodResultList[i].RecipeId);
                    }
                }
                _tempFindList.Clear();
                _pathFinder = null;

                if (_pathFindDict.ContainsKey(Cook2.Grid.Zero()))
                {
                    if (_pathFindDict[Cook2.Grid.Zero()])
                        _pathFindDict[Cook2.Grid.Zero()] = false;
                }

                // Every processed food is re-registered and placed on the layer, whether or not
                // its path check passed.
                FoodStateManager.Instance.AddUserFoodInfo(_userFoodInfo);
                LayerManager.Instance.DisposeFoodByInfo(_userFoodInfo, false);
            }
        }
        _pathFindDict.Clear();

        // Delete Mail
        for (int i = 0; i < data.DeleteUniqueList.Count; i++)
        {
            if (data.DeleteUniqueList[i] <= 0)
                continue;
            // Removes the distributed food mails locally. A missing id throws only when the
            // m_Exception flag is set.
            if (!Single.User.FoodMailContainer.Remove(data.DeleteUniqueList[i]))
            {
                if (SelectServerSetting.m_Exception)
                    throw new Exception("[MailBoxPanel - ProcessDistributeFoodMail] Remove Failed  ID : "
                        + data.DeleteUniqueList[i]);
            }
        }

        // The loading panel stays open until OnCompleteValidDistributionOnFoodList closes it.
        Single.UIGlobal.OpenLoadingPanel();
        // The reward panel is filled with the first result now and opened later, after validation
        // succeeds.
        Single.UIPanel.Get<MailBoxFoodRewardPanel>().SetData(data.FoodResultList[0]);

        // Only foods that passed the path check are sent to the server for validation.
        StartCoroutine(CheckValidDistributionOnFoodList(_validFoodList));

        // Refetches the list when no food mail remains; otherwise redraws the current category.
        if (Single.User.FoodMailContainer.Count <= 0)
        {
            SendMailBoxList();
        }
        else
            OnFixedResizeContents();
    }

    // 배치요청
    private IEnumerator CheckValidDistributionOnFoodList(List<ulong> validFoodList)
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", OnCompleteValidDistributionOnFoodList);
            Single.Web.RequestGetValidDistritutionOnFoodList(Single.Web.GetProtocolSeq(), validFoodList);
        }
    }

    private void OnCompleteValidDistributionOnFoodList(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        var _resultJson = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetValidDistributeOnFoodList);
        var _resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetValidDistributeOnFoodList>(_resultJson);

        // Except for being repeated
        Single.Web.RemoveEventListener("common web complete", OnCompleteValidDistributionOnFoodList);

        if (_resultData == null || _resultData.Result != 0 || string.IsNullOrEmpty(_resultJson))
            return;

        // The reward popup opens only on a successful validation response. On failure the data set
        // earlier is never shown.
        Single.UIPanel.OpenPopup<MailBoxFoodRewardPanel>(null);
    }

    public void ProcessBaloon(int count)
    {
        // A count of zero shows the balloon with the NOT_EXIST_MAIL string; any other count hides
        // it.
        if (count == 0)
        {
            m_Baloon.SetActive(true);
            m_TextBaloon.text = Single.Table.GetString(NOT_EXIST_MAIL);
        }
        else
        {
            m_Baloon.SetActive(false);
        }
    }

    public void OnFixedResizeContents()
    {
        // Captures the content offset and moves it by half a cell. Example: y = 200 with a cell
        // height of 120 becomes 260.
        Vector2 _defaultContentPosition = ScrollRect.ContentTransform.anchoredPosition;
        _defaultContentPosition.y += ScrollRect.m_CellSize.y * 0.5f;

        // Re-selecting the current category dispatches the toggle group's event, which rebuilds
        // the list while the "change" listener is attached.
        CategoryToggleGroup.SetSelectedOnAndDispatchEvent((int)MailCategory);

        // The shifted offset is applied after the rebuild so the rebuild's own scroll restore does
        // not override it.
        ScrollRect.ContentTransform.anchoredPosition = _defaultContentPosition;
    }

    #region Member Variables

    /// <summary>
    /// String table id for the receive-all confirmation question.
    /// </summary>
    private const uint QUESTION_ALL_RECEIVE_MESSAGE = 1010002;                                   // 모두 받으시겠습니까?
    /// <summary>
    /// String table id for the balloon text shown when a category is empty.
    /// </summary>
    private const uint NOT_EXIST_MAIL = 1010035;                                    // 1010035

    #region Basic UI Objects
    [Header("Basic UI Objects")]
    public ToggleButtonGroup CategoryToggleGroup;
    public MailBoxCategoryIconBehaviour CategoryIconBehaviour;
    public BaseUIButton ReceiveAllButton;
    public BaseUIButton DeleteReadMailButton;
    public UGUIScrollView ScrollRect;
    #endregion Basic UI Objects

    #region Post Process Day.4 202 Scroll Pos Saved
    /// <summary>
    /// Holds one scroll position per category, indexed by the MAIL_CATEGORY value. It is created
    /// with three slots in Initialize.
    /// </summary>
    private ScrollPosBuffer scrollPos = new ScrollPosBuffer();
    #endregion Post Process Day.4 202 Scroll Pos Saved

    #region Text UI Objects
    [Header("Text UI Objects")]
    public UnityEngine.UI.Text CategoryMessageText;
    public UnityEngine.UI.Text CategoryRecipeText;
    public UnityEngine.UI.Text CategoryFoodText;
    public UnityEngine.UI.Text ReceiveAllText;
    public UnityEngine.UI.Text DeleteReadMailText;
    public UnityEngine.UI.Text PecoriText;
    #endregion Text UI Objects

    #region Ballon UI Objects 1
    [Header("Ballon UI Objects")]
    public GameObject m_Baloon;
    public UnityEngine.UI.Text m_TextBaloon;
    #endregion Ballon UI Objects 1

    // - Enums
    public enum MAIL_CATEGORY { MESSAGE, RECIPE, FOOD, EVENT, }
    /// <summary>
    /// The category currently shown. It decides which slot the scroll position is saved under and
    /// which container the bulk actions use.
    /// </summary>
    public MAIL_CATEGORY MailCategory = MAIL_CATEGORY.MESSAGE;

    #region Local Push
    /// <summary>
    /// Expiry window for picking the mail to notify about: twelve hours in ticks, 432,000,000,000.
    /// It is set in the constructor.
    /// </summary>
    private long REGIST_PUSH_TIME_TICK;
    /// <summary>
    /// Lead time before that expiry at which the local push fires: three hours in ticks.
    /// </summary>
    private long NOTIFY_PUSH_TIME_TICK;
    #endregion

    #endregion Member Variables

    public MailBoxPanel()
    {
        System.TimeSpan t = new System.TimeSpan(12, 0, 0);
        this.REGIST_PUSH_TIME_TICK = t.Ticks; //12시간
        t = new System.TimeSpan(3, 0, 0);
        this.NOTIFY_PUSH_TIME_TICK = t.Ticks; //3시간
    }

    protected override void Initialize()
    {
        base.Initialize();
        InitailizeFixedText();
        // Three scroll slots, one each for MESSAGE, RECIPE and FOOD, all starting at 1.0f.
        scrollPos.Create(3, 1.0f);
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
    }

    protected override void onStartBringIn()
    {
        // The scroll view and category icons stay hidden until onEndedBringIn, after the list has
        // loaded.
        ScrollRect.SetVisible(false);
        CategoryIconBehaviour.SetVisible(false);

        // Prevention duplicated reset for menuCookDispose.
        if (Single.UIRestaurant != null)
            Single.UIRestaurant.Menu_CookDispose.Close();

        // Base onStartBringIn is deliberately not called here. OnCompleteGetMailBoxList calls it
        // once the mail list has been stored.
        SendMailBoxList();
    }

    private void SendMailBoxList()
    {
        Single.UIGlobal.OpenLoadingPanel();
        StartCoroutine(CheckGetMailBoxList());
    }

    protected override void onEndedBringIn()
    {
        // Listeners are registered before ChangeCategory, so the toggle group's later dispatches
        // reach OnChangeCategory.
        RegistEvent();
        ChangeCategory();
        // Pushes the mailbox state; onEndedDismiss pops it, so the two calls must stay paired.
        Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Res_MailBoxPanel);

        base.onEndedBringIn();
        ScrollRect.SetVisible(true);
    }

    protected override void onStartDismiss()
    {
        // Saves the current category's position before the listeners are removed and the panel
        // closes.
        scrollPos.SaveScrollPos((int)MailCategory, ScrollRect);

        UnRegistEvent();
        // iOS프리미엄 상품을 지급 받지 않은 유저 대상 보상 삭제 후 초기화하기
        Single.User.m_RewardPremiumList.Clear();
        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        m_Baloon.SetActive(false);

        Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PopState();

        // Clears the user's open-mailbox flag once the panel is fully dismissed.
        Single.User.bOpenMailPanel = false;
    }
    #region Initialize / Event Listener

    private void InitailizeFixedText()
    {
        // Sets the category tab and button labels from the string table once, at Initialize.
        CategoryMessageText.text = Single.Table.GetString(2010028u);
        CategoryRecipeText.text = Single.Table.GetString(2010029u);
        CategoryFoodText.text = Single.Table.GetString(2010030u);

        ReceiveAllText.text = Single.Table.GetString(2010031u);
        DeleteReadMailText.text = Single.Table.GetString(2010033u);
    }

    private void RegistEvent()
    {
        // UnRegistEvent must mirror these three registrations exactly, since the handlers are
        // removed by the same delegate references.
        CategoryToggleGroup.AddEventListener("change", OnChangeCategory);
        ReceiveAllButton.AddEventListener("selected", OnSelectedReceiveAll);
        DeleteReadMailButton.AddEventListener("selected", OnSelectedDeleteAllReadMail);
    }

    private void UnRegistEvent()
    {
        CategoryToggleGroup.RemoveEventListener("change", OnChangeCategory);
        ReceiveAllButton.RemoveEventListener("selected", OnSelectedReceiveAll);
        DeleteReadMailButton.RemoveEventListener("selected", OnSelectedDeleteAllReadMail);
    }
    #endregion
}
