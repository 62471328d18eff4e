/*
 * Shows the card from the pecori step of a gacha and offers once-more and confirm buttons based on
 * static GachaPanel state. Bringing the panel in blocks the capture panel's GachaPecori close
 * check, sends a background-effect event and flips the card; when the flip ends, the buttons are
 * set and the capture popup may open. Dismissing removes the capture handlers, closes the popup
 * and restores its close check. Confirm also returns GachaPanel to its start layout and clears
 * ExtraPecoriMedal.
 */
using System;
using o2;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Cook2;
using Cook2Network;

public class GachaRecipeGetPecoriPanel : BasePanel
{
	public Button Button_OnceMore;
	public Button Button_Confirm;
	public CardAnimation Animation_Card;
	public Image CoinOrRubyIcon;
	public Text Text_Price;

	public static bool					bTenOpen		= false;

	protected override void onStartBringIn()
	{
		PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
		pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaPecori, false);

		Button_OnceMore.gameObject.SetActive(false);

		DispatchEvent(new BaseEvent("gacha background effect", gameObject));

		// For single draws once-more is offered unless OneAbleType is NONE or
		// RestrictionCountOver; for ten draws it stays hidden either way.
		if(GachaPanel.m_ClickType == GachaPanel.ClickType.ONE)
		{
			if(    (Cook2Network.Gacha2OneAbleType.NONE == GachaPanel.m_selectedItemInfo.OneAbleType)
				|| (Cook2Network.Gacha2OneAbleType.RestrictionCountOver == GachaPanel.m_selectedItemInfo.OneAbleType) )
			{
				Button_OnceMore.gameObject.SetActive(false);
			}
			else
			{
				Button_OnceMore.gameObject.SetActive(true);
				Button_OnceMore.onClick.AddListener(onClick_OnceMoreButton);
			}
		}
		else
        {
			if(GachaPanel.m_selectedTenRestrictCount == 0)
			{
				Button_OnceMore.gameObject.SetActive(false);
			}
        }

        base.onStartBringIn();
        
            
        Button_Confirm.onClick.AddListener(onClick_ConfirmButton);
        Button_Confirm.gameObject.SetActive(false);
            
        // Starts the card flip; onOpened_Card sets the buttons when it ends.
        Animation_Card.onOpened.AddListener(onOpened_Card);
        Animation_Card.OpenCard();
	}

	/// <summary>
	/// Always closes the capture popup and restores the GachaPecori close check, whichever button
	/// ended the panel.
	/// </summary>
	protected override void onStartDismiss()
	{
		base.onStartDismiss();

		PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
		pleasurePanel.RemoveEventListener("update" , onEventPleasureCapture);
		pleasurePanel.RemoveEventListener("confirm" , onEventPleasureCapture);

		pleasurePanel.Dismiss();
		pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaPecori, true);

		Animation_Card.onOpened.RemoveAllListeners();
        Button_OnceMore.onClick.RemoveListener(onClick_OnceMoreButton);
        Button_Confirm.onClick.RemoveListener(onClick_ConfirmButton);
	}
        
	/// <summary>
	/// Repeats the once-more choice made at bring-in; confirm is made visible again after the
	/// capture check, so it ends up shown for ten draws as well.
	/// </summary>
	private void onOpened_Card(CardAnimation card)
	{
		Button_OnceMore.gameObject.SetActive(false);

		if(GachaPanel.m_ClickType == GachaPanel.ClickType.ONE)
		{
			if(    (Cook2Network.Gacha2OneAbleType.NONE == GachaPanel.m_selectedItemInfo.OneAbleType)
				|| (Cook2Network.Gacha2OneAbleType.RestrictionCountOver == GachaPanel.m_selectedItemInfo.OneAbleType) )
			{
				Button_OnceMore.gameObject.SetActive(false);
			}
			else
			{
				Button_OnceMore.gameObject.SetActive(true);
			}

			Button_Confirm.gameObject.SetActive(true);
		}

		//スクリーンレタッチ禁止指示がONか確認
		if ( SelectServerSetting.m_DisableCaptureScreen.Equals( false ) )
		{
			//キャプチャー確認ポップアップを表示する
			Single.UIPanel.OpenPopup<PleasureCapturePanel>(
				( PleasureCapturePanel w ) =>
				{
					w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Gacha;
					w.AddEventListener( "confirm" , onEventPleasureCapture );
					w.AddEventListener( "update" , onEventPleasureCapture );
				} );
		}

		Button_Confirm.gameObject.SetActive(true);
	}

	/// <summary>
	/// Detaches itself first. Confirm disables this panel. Update with a captured texture opens the
	/// posting popup, whose close re-enables this panel, and update without a texture re-enables it
	/// at once.
	/// </summary>
	private void onEventPleasureCapture(BaseEvent _event)
	{
		{
			IEventDispatcher s_event = _event.GetTarget() as IEventDispatcher;
			if(s_event != null)
			{
			 	s_event.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
			}
		}

		switch(_event.GetEventType())
		{
			case("confirm"):
			{
				SetEnable(false);
				break;
			}

			case("update"):
			{
				//スクリーンショットのTexture2Dが取得出来ているか確認
				if(ScreenCaptureTool.Instance.CapturedTexture2D != null)
				{
					Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);

					//ぺこりポップアップの準備
					TwitterPostPanel.PLEASURE_SCREEN_TYPE type = Single.UIPanel.Get<PleasureCapturePanel>().PleasureType;
					Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(type);

					Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close" , onCloseTwitterPostPanel);

					//ぺこりポップアップを表示する
					Single.UIPanel.OpenPopup<TwitterPostPanel>();
				}
				else
				{
					if(SelectServerSetting.m_ShowLog)
					{
						Debug.LogWarning("Captured failed from <" + this.name + ">");
					}

					SetEnable( true );
				}

				break;
			}

			default:
				break;
		}
	}

	/// <summary>
	/// Undoes the disabling done for capture once the posting popup closes, and runs once because
	/// it unregisters itself.
	/// </summary>
	private void onCloseTwitterPostPanel(BaseEvent _event)
	{
		Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close" , onCloseTwitterPostPanel);

		Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);

		SetEnable(true);		
	}

	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);

		Button_Confirm.enabled		= _enable;
		Button_OnceMore.enabled		= _enable;
	}
        
    /// <summary>
    /// Unlike the single-result panel, once-more also dismisses this panel after sending selected.
    /// </summary>
    private void onClick_OnceMoreButton()
	{
		GachaPanel.bClickOnceMore		= true;
		GachaPanel.bClickConfirm		= false;

		GachaPanel.CheckTicketUse();		// 確率サジェスト再抽選

        DispatchEvent(new BaseEvent("selected", gameObject));

		Dismiss();
    }
    
    /// <summary>
    /// Ends the gacha. Clearing ExtraPecoriMedal matters because the single-result panel routes to
    /// the pecori step whenever it is above 0.
    /// </summary>
    private void onClick_ConfirmButton()
    {
		GachaPanel.bClickConfirm		= true;
		GachaPanel.bClickOnceMore		= false;

		Dismiss();

		PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
		pleasurePanel.SetEnable(false);

		// UI をスタート地点に戻す
		Single.UIPanel.Get<GachaPanel>().SetSpineUIPos( false );

		// ダブルガチャ抽出用変数  ガチャ終了時にクリア
		Single.UIPanel.Get<GachaPanel>().ExtraPecoriMedal = 0 ;
    }
        
    /// <summary>
    /// Passes quantity 0 to the card, while the single-result panel passes its qty argument.
    /// </summary>
    public void SetCard(CGachaGetItem _item , CGachaItemKind _kind = CGachaItemKind.RECIPE, Sprite _sprite = null , string panelName = "")
    {
        Animation_Card.SetCardInfo(_item , _kind , 0 , _sprite , panelName , false);
    }
}
