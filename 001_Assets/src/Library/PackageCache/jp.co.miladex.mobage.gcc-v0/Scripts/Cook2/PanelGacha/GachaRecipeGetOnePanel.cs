/*
 * Shows the card from a single gacha draw and uses static GachaPanel state to decide whether the
 * once-more and confirm buttons appear. Bringing the panel in stops the capture panel's GachaOne
 * close check and wires the button and card-open listeners, and dismissing removes them. After the
 * dismiss ends, control passes to the bonus panel or the pecori panel, or otherwise back to
 * GachaPanel's start layout. Show and Hide switch the panel by scale and active state without the
 * bring-in cycle, and Show can also open the capture popup whose events lead to the posting popup.
 */
using System;
using o2;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Cook2;
using Cook2Network;

public class GachaRecipeGetOnePanel : BasePanel
{
	/// <summary>
	/// String table ids for the flavour and level captions that SetCard fills in.
	/// </summary>
	const int TASTE = 8010002;
	const int LEVEL = 8010003;
	
	public Button Button_OnceMore;
	public Button Button_Confirm;
	public CardAnimation Animation_Card;
	public Text Text_Delicacy;
	public Text Text_EXP;
	public Image Cloud1;
	public Image Cloud2;
	public Image CoinOrRubyIcon;
	public Image Image_TitleBar;
	public Text Text_Price;

	protected override void onStartBringIn()
	{
		gameObject.SetActive(true);
		base.onStartBringIn();

// PleasureCaptureのクローズを禁止する
		PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
		// The GachaOne close check is set to false here, and onEndedDismiss sets it back to true
		// only on the path that returns to the gacha start layout.
		pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaOne, false);

        // Only single draws get confirm and once-more buttons, and for ten draws both stay hidden;
        // confirm stays hidden until onOpened_Card fires at the end of the card flip.
        if(GachaPanel.m_ClickType == GachaPanel.ClickType.ONE)
        {
			Button_Confirm.onClick.AddListener(onClick_ConfirmButton);
			Button_Confirm.gameObject.SetActive(false);

			Animation_Card.onOpened.AddListener(onOpened_Card);
			Animation_Card.OpenCard(true);

			// Once-more is hidden when a bonus or pecori step will follow, or when the item's
			// OneAbleType is NONE or RestrictionCountOver; in the last two branches the click
			// listener is attached whether or not the button is shown.
			if( Single.UIPanel.Get<GachaPanel>().bOmakeOn )
			{
				Button_OnceMore.gameObject.SetActive(false);
			}
			else
			if( 0 < Single.UIPanel.Get<GachaPanel>().ExtraPecoriMedal )
			{
				Button_OnceMore.gameObject.SetActive(false);
			}
			else
			if(    (Cook2Network.Gacha2OneAbleType.NONE == GachaPanel.m_selectedItemInfo.OneAbleType)
				|| (Cook2Network.Gacha2OneAbleType.RestrictionCountOver == GachaPanel.m_selectedItemInfo.OneAbleType) )
			{
				Button_OnceMore.gameObject.SetActive(false);
	            Button_OnceMore.onClick.AddListener(onClick_OnceMoreButton);
			}
			else
			{
				Button_OnceMore.gameObject.SetActive(true);
	            Button_OnceMore.onClick.AddListener(onClick_OnceMoreButton);
			}
        }
		else
		{
			Button_Confirm.gameObject.SetActive(false);
			Button_OnceMore.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Removal mirrors onStartBringIn, where these listeners are added only for single draws.
	/// </summary>
	protected override void onStartDismiss()
	{
		base.onStartDismiss();

        if(GachaPanel.m_ClickType == GachaPanel.ClickType.ONE)
        {
			Animation_Card.onOpened.RemoveAllListeners();
            Button_OnceMore.onClick.RemoveListener(onClick_OnceMoreButton);
			Button_Confirm.onClick.RemoveListener(onClick_ConfirmButton);
		}

		// Closes the capture popup if it is still open, detaching this panel's handlers first.
		ResetPleasureCapturePanel();
	}

	/// <summary>
	/// Each handler detaches itself from the dispatching target before acting, so one registration
	/// fires at most once.
	/// </summary>
	private void onEventPleasureCapture( BaseEvent _event )
	{
		{
			var target = _event.GetTarget() as IEventDispatcher;
			if ( target != null )
			{
				target.RemoveEventListener( _event.GetEventType() , onEventPleasureCapture );
			}
		}

 		switch ( _event.GetEventType() )
		{
			// A confirm event needs no further work here.
			case ("confirm"):
			{
				return;
			}

			// When a texture was captured, the capture popup is disabled and the posting popup
			// opens with the same screen type; onCloseTwitterPostPanel re-enables it when that
			// popup closes. Without a texture only a warning is logged.
			case ("update"):
			{
				//スクリーンショットのTexture2Dが取得出来ているか確認
				if ( ScreenCaptureTool.Instance.CapturedTexture2D != null )
				{
					Single.UIPanel.Get<PleasureCapturePanel>().SetEnable( false );
						
					//ぺこりポップアップの準備
					TwitterPostPanel.PLEASURE_SCREEN_TYPE type = Single.UIPanel.Get<PleasureCapturePanel>().PleasureType;
					Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType( type );

					Single.UIPanel.Get<TwitterPostPanel>().AddEventListener( "close"  , onCloseTwitterPostPanel );

					//ぺこりポップアップを表示する
					Single.UIPanel.OpenPopup<TwitterPostPanel>();
				}
				else
				{
					if(SelectServerSetting.m_ShowLog)
					{
						Debug.LogWarning("Captured failed from <" + this.name + ">");
					}
				}
			}
			break;

			default:
				break;
        }
	}

	/// <summary>
	/// Unregisters itself so it runs once per posting popup, then re-enables the capture popup and
	/// this panel.
	/// </summary>
	private void onCloseTwitterPostPanel( BaseEvent _event )
	{
		Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener( "close"  , onCloseTwitterPostPanel );

		Single.UIPanel.Get<PleasureCapturePanel>().SetEnable( true );

		SetEnable(true);		
	}

	/// <summary>
	/// Also sets the two buttons' enabled flag so they ignore clicks while the panel is disabled.
	/// </summary>
	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);

		Button_Confirm.enabled		= _enable;
		Button_OnceMore.enabled		= _enable;
	}

	/// <summary>
	/// Called when the card flip finishes; confirm becomes visible only for single draws.
	/// </summary>
	private void onOpened_Card( CardAnimation card )
	{
		if(GachaPanel.m_ClickType == GachaPanel.ClickType.ONE)
		{
			Button_Confirm.gameObject.SetActive(true);
		}
		else
		{
			Button_Confirm.gameObject.SetActive(false);
		}
	}
        
    /// <summary>
    /// Marks a repeat draw for GachaPanel and sends a selected event; this panel does not dismiss
    /// itself here.
    /// </summary>
    private void onClick_OnceMoreButton()
	{
		GachaPanel.bClickOnceMore		= true;
		GachaPanel.bClickConfirm		= false;

		GachaPanel.CheckTicketUse();		// 確率サジェスト再抽選

        DispatchEvent( new BaseEvent( "selected" , gameObject ) );			
	}

	/// <summary>
	/// After dismissal the single-draw flow goes in this order: bonus panel, then pecori panel,
	/// then a reset to the start layout. Only the last path restores the capture panel's close
	/// check here.
	/// </summary>
	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();

		GachaPanel.bClickURLPreventPanel	= false;
		
		GachaPanel gachaPanel				= Single.UIPanel.Get<GachaPanel>();

		if(GachaPanel.m_ClickType == GachaPanel.ClickType.ONE)
		{
			// オマケ演出あり
			if( gachaPanel.bOmakeOn )
			{
				gachaPanel.Panel_OmakeOne.BringIn();
			}
			else
			// ぺこり演出あり
			if( 0 < gachaPanel.ExtraPecoriMedal )
			{
 				gachaPanel.Panel_PecoriOne.BringIn();
			}
			else
			{
				gachaPanel.SetSpineUIPos( false ) ;

				// PleasureCaptureのクローズのアクティブ化
				PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
				pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaOne, true);
			}
		}
	}
        
	/// <summary>
	/// Marks the result as confirmed and starts the dismiss whose end runs onEndedDismiss, then
	/// disables the capture popup.
	/// </summary>
	private void onClick_ConfirmButton()
	{
		GachaPanel.bClickConfirm		= true;
		GachaPanel.bClickOnceMore		= false;

		Dismiss();

		PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
		pleasurePanel.SetEnable( false );
	}
        
    /// <summary>
    /// Both clouds are hidden first, so non-recipe kinds leave them off. For recipes the captions
    /// put DeepFlavor and Level into the table strings. Cloud1 shows when DeepFlavor is at least 1
    /// and Cloud2 when Level is above 1, so a level 1 recipe with flavour 2 shows only Cloud1.
    /// </summary>
    public void SetCard( CGachaGetItem _item , CGachaItemKind _kind = CGachaItemKind.RECIPE , Sprite _sprite = null , string panelName = "" , int qty = 0)
	{
		Cloud1.gameObject.SetActive(false);
		Cloud2.gameObject.SetActive(false);

		Animation_Card.SetCardInfo(_item , _kind , qty , _sprite , panelName , false);

		switch(_kind)
		{
			case(CGachaItemKind.RECIPE):
				Text_Delicacy.text = Single.Table.GetString(TASTE);
				Text_Delicacy.text = StringUtility.ReplaceByParameter( Text_Delicacy.text , _item.recipeInfo.DeepFlavor.ToString() );

				Text_EXP.text = Single.Table.GetString(LEVEL);
				Text_EXP.text = StringUtility.ReplaceByParameter( Text_EXP.text , _item.recipeInfo.Level.ToString() );

				Cloud1.gameObject.SetActive( _item.recipeInfo.DeepFlavor >= 1 );

				if(_item.recipeInfo.Level > 1)
				{
					Cloud2.gameObject.SetActive(true);
				}
				else
				{
					Cloud2.gameObject.SetActive(false);
				}
				break;
			case(CGachaItemKind.COBJECT):
				break;
			case(CGachaItemKind.SHOPITEM):
				break;
			case(CGachaItemKind.PECORI):
				break;
		}
	}

	/// <summary>
	/// Uses title sprite 0 from GachaPanel for an all-recipe result and sprite 1 otherwise, so the
	/// list needs at least two entries.
	/// </summary>
	public void IsAllRecipe(bool _isAllRecipe)
	{
		if(_isAllRecipe)
		{
			Image_TitleBar.sprite = Single.UIPanel.Get<GachaPanel>().Sprite_TitleList[0];
		}
		else
		{
			Image_TitleBar.sprite = Single.UIPanel.Get<GachaPanel>().Sprite_TitleList[1];
		}
	}

	/// <summary>
	/// Hides the panel by zeroing its scale and deactivating it, without the dismiss cycle, so no
	/// dismiss callbacks or listener removal run.
	/// </summary>
	public void Hide()
	{
		gameObject.transform.localScale = Vector3.zero;
		gameObject.SetActive(false);
		Button_Confirm.gameObject.SetActive(false);
		Button_OnceMore.gameObject.SetActive(false);
	}

	/// <summary>
	/// Reopens a hidden panel directly and sets m_state to Open itself, since the bring-in cycle is
	/// skipped; for single draws confirm is shown at once instead of after a card flip.
	/// </summary>
	public void Show()
	{
		Animation_Card.HideBackCard();

		gameObject.transform.localScale = new Vector3(1.0f , 1.0f , 1.0f);
		gameObject.SetActive(true);
		Button_Confirm.gameObject.SetActive(false); 
		Button_OnceMore.gameObject.SetActive(false);
		m_state = Cook2.PanelState.Open;

		if(GachaPanel.m_ClickType == GachaPanel.ClickType.ONE)
		{
			Button_Confirm.gameObject.SetActive(true);
			Button_Confirm.onClick.AddListener(onClick_ConfirmButton);

			if(Single.UIPanel.Get<GachaPanel>().bOmakeOn)
			{
				Button_OnceMore.gameObject.SetActive(false);
			}
			else
			if( Single.UIPanel.Get<GachaPanel>().ExtraPecoriMedal > 0 )
			{
				Button_OnceMore.gameObject.SetActive(false);
			}
			else
			if(    (Cook2Network.Gacha2OneAbleType.NONE == GachaPanel.m_selectedItemInfo.OneAbleType)
				|| (Cook2Network.Gacha2OneAbleType.RestrictionCountOver == GachaPanel.m_selectedItemInfo.OneAbleType) )
			{
				Button_OnceMore.gameObject.SetActive(false);
	            Button_OnceMore.onClick.AddListener(onClick_OnceMoreButton);
			}
			else
			{
				Button_OnceMore.gameObject.SetActive(true);
	            Button_OnceMore.onClick.AddListener(onClick_OnceMoreButton);
			}

			SetEnable( true );
		}
		else
		{
			Button_Confirm.gameObject.SetActive(false);
			Button_OnceMore.gameObject.SetActive(false);
		}

		//スクリーンレタッチ禁止指示がONか確認
		if ( SelectServerSetting.m_DisableCaptureScreen.Equals( false ) )
		{
			// Unless the server setting disables screen capture, opens the capture popup as a
			// gacha type and routes its confirm and update events to onEventPleasureCapture.
			Single.UIPanel.OpenPopup<PleasureCapturePanel>(
				( PleasureCapturePanel w ) =>
				{
					w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Gacha;
					w.AddEventListener( "confirm" , onEventPleasureCapture );
					w.AddEventListener( "update" , onEventPleasureCapture );
				} );
		}
	}
		
	/// <summary>
	/// Acts only while the capture popup is open, so a second call after it has closed does
	/// nothing.
	/// </summary>
	public void ResetPleasureCapturePanel()
	{
		if ( Single.UIPanel.Get<PleasureCapturePanel>().IsOpened() )
 		{
			//ぺこりイベントリストナー削除
			PleasureCapturePanel waitingPanel = Single.UIPanel.Get<PleasureCapturePanel>();

			waitingPanel.RemoveEventListener( "confirm" , onEventPleasureCapture );
			waitingPanel.RemoveEventListener( "update" , onEventPleasureCapture );

			waitingPanel.Dismiss();
		}
	}
}
