/*
 * Shows the recipes received from a mail in the shared reward window, using the same open, capture
 * and close flow as RewardController_GeneralMail but with NewRecipeList as the only list. More
 * than one recipe selects All mode, which fills Single.User.RewardList and opens AllReceivePanel.
 * Otherwise One mode shows the first recipe's level and deep flavor notes, its card and its name,
 * and then plays the "fl_action_1" spine animation.
 */
using UnityEngine;
using Cook2;
using Cook2.MVC;

using GameProtocol;

public class RewardController_RecipeMail : IController<RecipeMailRewardModel, CommonView_RewardWindow>
{
	/// <summary>
	/// Both listeners are removed again in onClose.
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

	private void onOpen(UGUIWindow window)
	{
        PleasureCapturePanel _checkPanel = Single.UIPanel.Get<PleasureCapturePanel>();
        _checkPanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.RecipeMail, false);
        RECIEVE_TYPE recieveType = RECIEVE_TYPE.None;

        // Only a count above 1 selects All; a count of 0 or 1 gives One, whose steps read
        // NewRecipeList[0].
        if (model.m_Reward.NewRecipeList.Count > 1)
            recieveType = RECIEVE_TYPE.All;
        else
        {
            recieveType = RECIEVE_TYPE.One;
        }

        // Every recipe reward uses the same spine animation, whatever the recipe.
        string animationName = "fl_action_1";

        if (recieveType == RECIEVE_TYPE.One)
        {
            

            // The error is logged only when SelectServerSetting.m_Exception is set, and execution
            // continues either way.
            if (model.m_Reward.NewRecipeList[0].Equals(null))
            {
                if (SelectServerSetting.m_Exception)
                    Debug.LogError(new System.Exception("RewardController_RecipeMail - NewRecipeList[0] is null" + "\n" + "RecipeCount = " + model.m_Reward.NewRecipeList.Count));
            }

            NRecipeInfo recipeInfo = model.m_Reward.NewRecipeList[0];
            // A level of 2 or more fills table string 8010003 with the level, so level 3 puts "3"
            // in its parameter; at level 1 the max-level description is not set here.
            if (recipeInfo.Level >= 2)
            {
                view.m_MaxLevelDescription.SetDescription(StringUtility.ReplaceByParameter(Single.Table.GetString(8010003), recipeInfo.Level.ToString()));
            }

            // A positive DeepFlavor value is shown the same way through string 8010002.
            if (recipeInfo.DeepFlavor > 0)
            {
                view.m_DeepFlavorDescription.SetDescription(StringUtility.ReplaceByParameter(Single.Table.GetString(8010002), recipeInfo.DeepFlavor.ToString()));
            }
            
        }

        SetItemCard(recieveType);
        SetDescription(recieveType);

		if (recieveType == RECIEVE_TYPE.All)
		{
		}
		else
		{
            view.PlayFadeAnimation();
            Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(view.m_RewardSpineUI.graphic, 0.01f, 0.0f, 0.0f));
            view.m_RewardSpineUI.GraphicInitialize();
			// The description, the card reveal, the capture popup and the close button all wait
			// for the animation's completion callback.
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
		
        
       
		Single.Audio.PlayFX("ef_ui_06");
    }

	/// <summary>
	/// Undoes everything that onOpen and SetAllReceive set up; the window argument is not read,
	/// which is why onCloseEvent passes null.
	/// </summary>
	public void onClose(UGUIWindow window)
	{
        PleasureCapturePanel _pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
        _pleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
        _pleasurePanel.RemoveEventListener("update", onEventPleasureCapture);
        _pleasurePanel.Dismiss();
        _pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.RecipeMail, true);

        view.window.onOpeneEnded.RemoveListener(onOpen);
		view.window.onCloseStarted.RemoveListener(onClose);

        view.window.closeButton.interactable = false;
		view.window.Close();
	}

	private void onCloseEvent(BaseEvent _event)
	{
		onClose(null);
		Single.UIPanel.Get<AllReceivePanel>().RemoveEventListener("close", onCloseEvent);
	}

    private void onEventPleasureCapture(BaseEvent _event)
    {
        (_event.GetTarget() as IEventDispatcher)?.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

        switch (_event.GetEventType())
        {
            case "confirm":
                {
                    view.window.closeButton.interactable = false;
                   
                }
                break;
            case "update":
                {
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

    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        view.window.closeButton.interactable = true;
    }

    /// <summary>
    /// The card stores the received NRecipeInfo itself rather than a table row, and only when
    /// RecipeId is positive.
    /// </summary>
    private void SetItemCard(RECIEVE_TYPE recieveType)
	{
		if (recieveType == RECIEVE_TYPE.All)
		{
			return;
		}

		if (model.m_Reward.NewRecipeList[0].RecipeId > 0)
		{
            CGachaGetItem gachaGetItem = new CGachaGetItem(0);
            gachaGetItem.recipeInfo = model.m_Reward.NewRecipeList[0];            
			view.m_ItemCard.SetCardInfo(gachaGetItem, CGachaItemKind.RECIPE);
		}
    }

    private void SetDescription(RECIEVE_TYPE recieveType)
	{

		if (recieveType == RECIEVE_TYPE.All)
		{
			SetAllReceive();
		}
		else if (recieveType == RECIEVE_TYPE.One)
		{
			view.m_RewardDescription.m_AllRecieveDescription.text = string.Empty;

			// When the table has no entry for this id, the code logs only if m_Exception is set
			// and leaves the name text as it was.
			RecipeData recipeData = Single.Table.GetRecipeData((int)model.m_Reward.NewRecipeList[0].RecipeId);
            if (recipeData == null)
            {
                if (SelectServerSetting.m_Exception)
                    Debug.LogError(new System.Exception("RewardController_RecipeMail - Not Fount" + model.m_Reward.NewRecipeList[0].RecipeId + " RecipeData"));
                return;
            }
            // The recipe name fills table string 1010107, and InsertNewLine then adds the line
            // breaks.
            view.m_RewardDescription.m_ItemNameDescription.text = StringUtility.InsertNewLine(StringUtility.ReplaceByParameter(Single.Table.GetString(1010107), recipeData.name));
        }

	}

    /// <summary>
    /// Adds one entry per recipe with a count of 1 and UnitType 3, then opens AllReceivePanel with
    /// this view and subscribes onCloseEvent to its close.
    /// </summary>
    private void SetAllReceive()
    {
        Single.User.RewardList.Clear();

        if (model.m_Reward.NewRecipeList != null && model.m_Reward.NewRecipeList.Count > 0)
        {
            for (int i = 0; i < model.m_Reward.NewRecipeList.Count; i++)
            {
                NClearCountReward reward = new NClearCountReward();
                reward.Count = 1;
                reward.ShopItemId = model.m_Reward.NewRecipeList[i].RecipeId;
                reward.UnitType = 3;
                Single.User.RewardList.Add(reward);
            }
        }

        Single.UIPanel.Get<AllReceivePanel>().rewardWindow = view;
        Single.UIPanel.OpenPopup<AllReceivePanel>((panel) =>
        {
            if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
            {
                Single.UIPanel.OpenPopup<PleasureCapturePanel>((w) =>
                {
                    w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Mailbox;
                   w.AddEventListener("confirm", onEventPleasureCapture);
                   w.AddEventListener("update", onEventPleasureCapture);
                });
            }
        });

        Single.UIPanel.Get<AllReceivePanel>().AddEventListener("close", onCloseEvent);

    }
}
