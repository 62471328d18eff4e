/*
 * Shows the rewards from a bulk receive as a scrolling grid and, unless screen capture is
 * disabled, a capture popup that can lead to the post panel. Callers fill the shared
 * Single.User.RewardList with SetAllReceive before opening. When the bring-in ends,
 * ResetFriendInfoScroll sizes the scroll view from that list and shows it. The confirm button and
 * capture popup listeners are added while the panel is shown and removed when dismissal starts.
 * SetRewardList separately records up to five representative chance group entries on the user.
 */
using System;
using System.Collections.Generic;
using Cook2;
using Cook2.Town;
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;

public class AllReceivePanel : BasePanel
{
    public BaseUIButton Button_Confirm;
    public CommonView_RewardWindow rewardWindow;

    private float m_CurScrollbarValue;
    public Image m_ScrollBackground = null;
    public OneP.InfinityScrollView.InfinityScrollView m_ScrollView = null;

    private TwitterPostPanel.PLEASURE_SCREEN_TYPE _pleasureScreenType;

    public override void Awake()
    {
        base.Awake();
        m_ScrollView.Setup( 100 );
    }

    protected override void onStartBringIn()
    {
        // Hidden during the bring-in so the grid appears only after ResetFriendInfoScroll has
        // sized it.
        m_ScrollView.gameObject.SetActive( false );

        base.onStartBringIn();

        Button_Confirm.AddEventListener( "selected", onSelectedButton );
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        ResetFriendInfoScroll();
        // The capture popup opens after the reward grid and takes the screen type saved by
        // SetAllReceive, so SetAllReceive must run before the panel finishes opening.
        if (SelectServerSetting.m_DisableCaptureScreen == false)
        {
            Single.UIPanel.OpenPopup<PleasureCapturePanel>((PleasureCapturePanel w) =>
            {
                w.PleasureType = _pleasureScreenType;
                w.AddEventListener("confirm", onEventPleasureCapture);
                w.AddEventListener("update", onEventPleasureCapture);
            });
        }
    }

    protected override void onStartDismiss()
    {
        // Capture listeners are removed and the popup dismissed before the base dismissal runs;
        // this happens whether or not the popup was opened at bring-in.
        PleasureCapturePanel pleasureCapturePanel = Single.UIPanel.Get<PleasureCapturePanel>();
        pleasureCapturePanel.RemoveEventListener("confirm", onEventPleasureCapture);
        pleasureCapturePanel.RemoveEventListener("update", onEventPleasureCapture);
        pleasureCapturePanel.Dismiss();
        pleasureCapturePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GeneralMail, true);

        base.onStartDismiss();

        Button_Confirm.RemoveEventListener( "selected", onSelectedButton );
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();
        // Hidden again so the next opening starts with the grid hidden.
        m_ScrollView.gameObject.SetActive( false );

        //당겨내리기 이벤트 충돌 방지. 2개이상의 팝업이 떠있게 됨. 빠져나가다가 다시하면...
        SetEnable( true );
    }

    private void onSelectedButton( BaseEvent _event )
    {
        string eventType = _event.GetEventType();
        if( eventType == null )
        {
            return;
        }

        switch( eventType )
        {
            case "selected":
                // Confirm closes the capture popup as well as this panel.
                Single.UIPanel.Get<PleasureCapturePanel>().Dismiss();
                Dismiss();
                break;

            default:
                break;
        }
    }

    public void SetRewardList( List<uint> _rewardgroupid )
    {
        // Earlier selections are cleared first, so each call replaces the user's list; a null
        // argument leaves it empty.
        Single.User.ClearChanceGroupSelectedInfoList();
        int count = 0;
        if (_rewardgroupid != null )
        {
            for( int i = 0; i < _rewardgroupid.Count; ++i )
            {
                List<ChanceGroupInfo> chanceGroupList = Single.Table.GetChanceGroupInfo(_rewardgroupid[i]);
                for( int j = 0; j < chanceGroupList.Count; ++j )
                {
                    if (chanceGroupList[j].IsRepresent.Equals(false))
                    {
                        continue;
                    }

                    // The counter is shared across all group ids and rises before the type check.
                    // Once it passes five, the rest of the current group is skipped and each later
                    // group stops at its first representative entry, so at most five entries are
                    // added in total. Representative entries of types not listed below still use
                    // up a slot.
                    ++count;
                    if (count > 5)
                    {
                        break;
                    }
                    switch (chanceGroupList[j].Type)
                    {
                        case UnitType.CookObject:
                            Single.User.AddChanceGroupSelectedInfo(chanceGroupList[j]);
                            break;
                        case UnitType.Exp:
                            Single.User.AddChanceGroupSelectedInfo(chanceGroupList[j]);
                            break;
                        case UnitType.ShopItem:
                            Single.User.AddChanceGroupSelectedInfo(chanceGroupList[j]);
                            break;
                        case UnitType.Recipe:
                            Single.User.AddChanceGroupSelectedInfo(chanceGroupList[j]);
                            break;
                        case UnitType.Character:
                            Single.User.AddChanceGroupSelectedInfo(chanceGroupList[j]);
                            break;
                        case UnitType.Material:
                            Single.User.AddChanceGroupSelectedInfo(chanceGroupList[j]);
                            break;
                        case UnitType.Tool:
                            Single.User.AddChanceGroupSelectedInfo(chanceGroupList[j]);
                            break;
                    }
                }
            }
        }
    }

    public void OnChangeScrollValue()
    {
        // Sets the scroll background to opaque white.
        m_ScrollBackground.color = new Color( 1.0f, 1.0f, 1.0f, 1.0f );
    }

    public void ResetFriendInfoScroll()
    {
        // Rewards are laid out four per row and the row count rounds up: 9 rewards give 2 full
        // rows plus 1 for the remainder, 3 rows.
        int height = Single.User.RewardList.Count;
        int listCount = height / 4;
        if( height % 4 != 0)
        {
            listCount += 1;
        }

        m_ScrollView.Setup( listCount );
        // InternalReload runs only when there are at least four rewards, that is, one full row.
        if(height / 4 > 0 )
        {
            m_ScrollView.InternalReload();
        }
        m_ScrollView.gameObject.SetActive( true );
        // Resets the scroll to the top.
        m_ScrollView.scrollRect.normalizedPosition = new Vector2(0f, 1f);
    }

    public void SetAllReceive(CommonRewardModel model, TwitterPostPanel.PLEASURE_SCREEN_TYPE pleasureScreenType)
    {
        // The shared list is rebuilt from scratch in this order: cook objects, tools, materials,
        // waiters, chefs, shop items, recipes, player experience and premium experience.
        Single.User.RewardList.Clear();

        if(model.NewCobjectList != null && model.NewCobjectList.Count > 0)
        {
            for(int i=0; i<model.NewCobjectList.Count; i++)
            {
                // Cook objects, waiters, chefs and recipes each count as one; tools, materials and
                // items carry their quantity.
                NClearCountReward reward = new NClearCountReward();
                reward.Count = 1;
                reward.ShopItemId = model.NewCobjectList[i].CobjectId;
                reward.UnitType = (int) Cook2.UnitType.CookObject;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.NewToolList != null && model.NewToolList.Count > 0)
        {
            for (int i = 0; i < model.NewToolList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = model.NewToolList[i].Qty;
                reward.ShopItemId = model.NewToolList[i].ToolId;
                reward.UnitType = (int)Cook2.UnitType.Tool;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.NewMaterialList != null && model.NewMaterialList.Count > 0)
        {
            for (int i = 0; i < model.NewMaterialList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = model.NewMaterialList[i].Qty;
                reward.ShopItemId = model.NewMaterialList[i].MaterialId;
                reward.UnitType = (int)Cook2.UnitType.Material;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.NewWaiterList != null && model.NewWaiterList.Count > 0)
        {
            for (int i = 0; i < model.NewWaiterList.Count; i++)
            {
                // Waiters and chefs both become Character rewards and are not told apart in the
                // list.
                NClearCountReward reward = new NClearCountReward();
                reward.Count = 1;
                reward.ShopItemId = model.NewWaiterList[i].CharacterId;
                reward.UnitType = (int)Cook2.UnitType.Character;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.NewChefList != null && model.NewChefList.Count > 0)
        {
            for (int i = 0; i < model.NewChefList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = 1;
                reward.ShopItemId = model.NewChefList[i].CharacterId;
                reward.UnitType = (int)Cook2.UnitType.Character;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.NewItemList != null && model.NewItemList.Count > 0)
        {
            for (int i = 0; i < model.NewItemList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = model.NewItemList[i].Count;
                reward.ShopItemId = model.NewItemList[i].ItemId;
                reward.UnitType = (int)Cook2.UnitType.ShopItem;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.NewRecipeList != null && model.NewRecipeList.Count > 0)
        {
            for (int i = 0; i < model.NewRecipeList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = 1;
                reward.ShopItemId = model.NewRecipeList[i].RecipeId;
                reward.UnitType = (int)Cook2.UnitType.Recipe;
                Single.User.RewardList.Add(reward);
            }
        }

        if (model.NewPlayerExp > 0)
        {
            // The experience reward has no item id; only its count and type are set.
            NClearCountReward reward = new NClearCountReward();
            reward.Count = model.NewPlayerExp;
            reward.UnitType = (int)Cook2.UnitType.Exp;
            Single.User.RewardList.Add(reward);
        }

        // All premium amounts on the user are summed into a single entry, so 10 and 20 become one
        // reward of 30.
        if (Single.User.m_RewardPremiumList.Count > 0)
        {
            NClearCountReward reward = new NClearCountReward();
            reward.UnitType = (int)Cook2.UnitType.ExpPremium;
            for (int i = 0; i < Single.User.m_RewardPremiumList.Count; i++)
            {
                reward.Count += Single.User.m_RewardPremiumList[i];
            }
            Single.User.RewardList.Add(reward);
        }
        
        // Kept for the capture popup opened in onEndedBringIn.
        _pleasureScreenType = pleasureScreenType;
    }

    private void onEventPleasureCapture(BaseEvent e)
    {
        // Each event removes only its own listener, so after "confirm" the "update" listener stays
        // registered, and the reverse.
        IEventDispatcher target = e.GetTarget() as IEventDispatcher;
        if (target != null)
        {
            target.RemoveEventListener(e.GetEventType(), onEventPleasureCapture);
        }

        switch (e.GetEventType())
        {
            case "confirm":
                break;
            case "update":
                // Posting starts only if a capture exists. The capture popup is disabled while the
                // post panel is open and re-enabled by onCloseTwitterPostPanel, which also drops
                // its own close listener.
                if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                {
                    Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                    Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                    Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                    Single.UIPanel.OpenPopup<TwitterPostPanel>();
                }
                break;
        }
    }

    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
    }
}
