/*
 * Single-card gacha result panel. A caller fills the card and its recipe texts with SetCard, and
 * bring-in then opens the card at once. When the card reports it has opened, Confirm appears and
 * the PleasureCapturePanel popup opens unless capture is disabled. Once More shows only when
 * GachaPanel has no extra medals and the selected item's OneAbleType allows another draw. Either
 * button sets GachaPanel's static flags and dismisses the panel. Capture events may open
 * TwitterPostPanel, and the end of dismissal hands control back to GachaPanel.
 */
using UnityEngine;
using System;
using Cook2;
using UnityEngine.UI;
using Cook2Network;

public class GachaGetOneOmakePanel : BasePanel
{
	public Button	Button_OnceMore;
	public Button 	Button_Confirm;
	public CardAnimation Animation_Card;
	public Text		Text_Delicacy;
	public Text		Text_EXP;

	public Image 	Cloud1;
	public Image 	Cloud2;


    public Image CoinOrRubyIcon;
    public Text Text_Price;

    public Image Image_TitleBar;

    /// <summary>
    /// Keys passed to Single.Table.GetString for the templates filled in SetCard: TASTE feeds
    /// Text_Delicacy and LEVEL feeds Text_EXP.
    /// </summary>
    private const int	TASTE = 8010002;
	private const int   LEVEL = 8010003;


    public GachaGetOneOmakePanel()
	{
	}


	protected override void onStartBringIn()
	{
        DispatchEvent(new BaseEvent("gacha background effect", gameObject));

		base.onStartBringIn ();

		PleasureCapturePanel p_capture = Single.UIPanel.Get<PleasureCapturePanel>();

        p_capture.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaOneOmake, false);

		Button_Confirm.onClick.AddListener(onClick_ConfirmButton);

		Button_Confirm.gameObject.SetActive(false);

		// The listener is added before OpenCard so the opened callback is caught even if the card
		// opens at once.
		Animation_Card.onOpened.AddListener(onOpened_Card);
		Animation_Card.OpenCard ();
		// Once More stays hidden while extra medals are pending or when OneAbleType is NotPossible
		// or RestrictionCountOver. Its click listener is added only when there are no extra
		// medals.
		if (Single.UIPanel.Get<GachaPanel> ().ExtraPecoriMedal > 0) {
			Button_OnceMore.gameObject.SetActive (false);
		} else {
			if (GachaPanel.m_selectedItemInfo.OneAbleType == Gacha2OneAbleType.NotPossible || 
				GachaPanel.m_selectedItemInfo.OneAbleType == Gacha2OneAbleType.RestrictionCountOver) {
				Button_OnceMore.gameObject.SetActive (false);
			} else {
				Button_OnceMore.gameObject.SetActive (true);
			}

			Button_OnceMore.onClick.AddListener(onClick_OnceMoreButton);
		}
    }

	protected override void onStartDismiss()
	{
		base.onStartDismiss();

        PleasureCapturePanel p_capture = Single.UIPanel.Get<PleasureCapturePanel>();
        p_capture.RemoveEventListener("confirm", onEventPleasureCapture);
        p_capture.RemoveEventListener("update", onEventPleasureCapture);

        // Dismissing this panel also dismisses the capture popup, after removing any of its
        // handlers that have not fired yet.
        p_capture.Dismiss();


        // RemoveAllListeners clears every listener on onOpened, not only onOpened_Card.
        Animation_Card.onOpened.RemoveAllListeners ();
		Button_OnceMore.onClick.RemoveListener(onClick_OnceMoreButton);
		Button_Confirm.onClick.RemoveListener (onClick_ConfirmButton);
	}

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        GachaPanel gachaPanel = Single.UIPanel.Get<GachaPanel>();

        if (gachaPanel != null)
        {
            GachaPanel gP = gachaPanel;
            // Pending extra medals bring in Panel_PecoriOne next. Otherwise GachaPanel's layout is
            // reset and the capture close check is set for this panel.
            if (gP.ExtraPecoriMedal > 0)
            {
                gP.Panel_PecoriOne.BringIn();
            }
            else
            {
                gP.SetSpineUIPos(false);
                PleasureCapturePanel p_capture = Single.UIPanel.Get<PleasureCapturePanel>();

                p_capture.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaOneOmake);
            }
        }

        
    }


    private void onOpened_Card(CardAnimation card)
	{
		Button_Confirm.gameObject.SetActive(true);
        if(SelectServerSetting.m_DisableCaptureScreen.Equals(false))
        {
            Single.UIPanel.OpenPopup<PleasureCapturePanel>((w) =>
            {
                w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Gacha;
                w.AddEventListener("confirm", onEventPleasureCapture);
                w.AddEventListener("update", onEventPleasureCapture);
            });
        }
		

    }

    private void onEventPleasureCapture(BaseEvent _event)
    {
        IEventDispatcher _target = _event.GetTarget() as IEventDispatcher;

        if (_target != null)
        {
            // One-shot: the handler removes itself from the event that fired, and the other event
            // stays subscribed until onStartDismiss.
            _target.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
        }

        string _eventType = _event.GetEventType();
        switch (_eventType)
        {
            case "confirm":
                SetEnable(false);
                break;
            case "update":

                // Without a captured texture nothing is shared and this panel is enabled again.
                // With one, the capture panel is disabled and TwitterPostPanel stays open until
                // its "close" event.
                if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                {
                    Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                    Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                    Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                    Single.UIPanel.OpenPopup<TwitterPostPanel>();
                }
                else
                {
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.LogWarning("Captured failed from <" + this.name + ">");
                    }
                    SetEnable(true);
                }

                break;

        }
    }

    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        SetEnable(true);
    }

    //ONCE MORE
    private void onClick_OnceMoreButton()
	{
		// The flags are set before the "selected" event and Dismiss, so any handler those calls
		// run sees the new values.
		GachaPanel.bClickOnceMore = true;
		GachaPanel.bClickConfirm = false;
		DispatchEvent(new BaseEvent("selected",this.gameObject));
		Dismiss();
	}


	//OK
	private void onClick_ConfirmButton()
	{
		GachaPanel.bClickConfirm = true;
		GachaPanel.bClickOnceMore = false;
		Dismiss();

        PleasureCapturePanel p_capture = Single.UIPanel.Get<PleasureCapturePanel>();

        p_capture.SetEnable(false);
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        // Only the Button components are turned off, so the buttons stay visible but ignore
        // clicks.
        Button_Confirm.enabled = _enable;
        Button_OnceMore.enabled = _enable;
    }

    public void SetCard(
		CGachaGetItem 		_item, 
		CGachaItemKind 		_kind 			= CGachaItemKind.RECIPE, 
		int 				_itemqty 		= 0,
        Sprite              _sprite         = null, 
        string              panelName       = "")
    {
		// Clouds are hidden first so that non-recipe kinds leave them off. For a recipe, Cloud1
		// shows when DeepFlavor > 0 and Cloud2 when Level > 1; for example, DeepFlavor 0 and Level
		// 2 show only Cloud2.
		Cloud1.gameObject.SetActive (false);
		Cloud2.gameObject.SetActive (false);
		Animation_Card.SetCardInfo(_item, _kind, _itemqty, _sprite,panelName, false);


        switch (_kind)
        {
            case CGachaItemKind.RECIPE:
                Text_Delicacy.text = Single.Table.GetString(TASTE);
				// The table string is a template that ReplaceByParameter fills with the recipe's
				// DeepFlavor; below, Exp goes into the LEVEL template the same way.
				Text_Delicacy.text = Text_Delicacy.text.ReplaceByParameter(_item.recipeInfo.DeepFlavor.ToString ());

				Text_EXP.text = Single.Table.GetString(LEVEL);
				Text_EXP.text = Text_EXP.text.ReplaceByParameter (_item.recipeInfo.Exp.ToString ());

				Cloud1.gameObject.SetActive (_item.recipeInfo.DeepFlavor > 0);
				Cloud2.gameObject.SetActive (_item.recipeInfo.Level > 1);
                break;
            case CGachaItemKind.COBJECT:
                break;
            case CGachaItemKind.SHOPITEM:
                break;
            case CGachaItemKind.PECORI:
                break;
        }
    }

}
