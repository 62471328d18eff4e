/*
 * Result panel that reveals up to five gacha cards and then offers screen capture and sharing.
 * Before bring-in, a caller sets up the cards with SetCardPos, SetCard and ReturnRandomIndex and
 * sets RandomCount. When bring-in ends, a coroutine opens the first RandomCount cards one by one,
 * opens the PleasureCapturePanel popup unless capture is disabled, and shows Confirm. Capture
 * events may open TwitterPostPanel, and this panel stays disabled until that closes. At the end of
 * dismissal control goes back to GachaPanel, which either brings in the extra-medal panel or
 * restores its own layout.
 */
using UnityEngine;
using System.Collections;
using System;
using Cook2;
using System.Collections.Generic;
using UnityEngine.UI;
using Cook2Network;

public class GachaGetOmakePanel : BasePanel
{
    public Button           Button_Confirm;
    public CardAnimation[]  Animation_Cards;
	public List<int>		m_RandomIndexCardList;

    /// <summary>
    /// Upper bound for card indices in SetCard: an index of 5 or more is ignored.
    /// </summary>
    private const int       MAX_RANDOM_INDEX = 5;
    private const float     CARD_Y_POS = 50;

	/// <summary>
	/// Filled by ReturnRandomIndex and cleared when dismissal starts.
	/// </summary>
	public List<int> RandomIndexList = new List<int> ();
	/// <summary>
	/// Number of cards OpenCardRandomly opens, starting at index 0; it must not be larger than
	/// Animation_Cards.Length.
	/// </summary>
	public int RandomCount = 0;

    public Image CoinOrRubyIcon;
    public Text Text_Price;

    public Button Button_OnceMore;

    public GridLayoutGroup m_Grid;
    public override void Awake()
    {
        base.Awake();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        GachaPanel gachaPanel = Single.UIPanel.Get<GachaPanel>();
        if(gachaPanel != null)
        {
            // With extra medals, Panel_PecoriTen is brought in next. Otherwise GachaPanel's layout
            // is reset and the capture panel's close check is set for this panel.
            if(gachaPanel.ExtraPecoriMedal > 0)
            {
                gachaPanel.Panel_PecoriTen.BringIn();
            }
            else
            {
                gachaPanel.SetSpineUIPos(false);

                PleasureCapturePanel p_capture = Single.UIPanel.Get<PleasureCapturePanel>();
                p_capture.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaTenOmake);
            }
            
        }
        
 
    }


    public void SetCard(
		int 				_randomindex, 
		CGachaGetItem 		_item, 
		CGachaItemKind 		_kind 			= CGachaItemKind.RECIPE, 
		int 				_itemqty 		= 0,
        Sprite              _sprite         = null, 
        string              panelName       = "")
    {
		// Negative indices are not rejected here, and Animation_Cards must have more than
		// _randomindex elements. Kinds other than the three below, such as PECORI, leave the card
		// unchanged.
		if (_randomindex >= MAX_RANDOM_INDEX)
		{
			return;
		}

        switch (_kind)
        {
            case CGachaItemKind.RECIPE:
                Animation_Cards[_randomindex].SetCardInfo(_item, _kind, _itemqty,_sprite , panelName);

                break;
            case CGachaItemKind.COBJECT:
                Animation_Cards[_randomindex].SetCardInfo(_item, _kind, _itemqty, _sprite, panelName);
                break;
            case CGachaItemKind.SHOPITEM:
                Animation_Cards[_randomindex].SetCardInfo(_item, _kind, _itemqty, _sprite, panelName);
				break;
        }
    }

    /// <summary>
    /// The first total cards are shown and the rest hidden, then placed on one row at CARD_Y_POS.
    /// Spacing is 360 for 2 or 4 cards (for 4: -540, -180, 180, 540) and 330 for 3 or 5 cards (for
    /// 5: -660 to 660). Totals outside 1 to 5 keep the earlier positions, and a total of 0 hides
    /// every card.
    /// </summary>
    public void SetCardPos(int total)
    {
        for (int i = 0; i < Animation_Cards.Length; i++)
        {
            if (i < total)
            {
                Animation_Cards[i].gameObject.SetActive(true);
            }
            else Animation_Cards[i].gameObject.SetActive(false);
        }

        switch (total)
        {
            case 1:
                Animation_Cards[0].transform.localPosition = new Vector2(0, CARD_Y_POS);
                break;
            case 2:
                Animation_Cards[0].transform.localPosition = new Vector2(-180, CARD_Y_POS);
                Animation_Cards[1].transform.localPosition = new Vector2(180, CARD_Y_POS);
                break;
            case 3:
                Animation_Cards[0].transform.localPosition = new Vector2(-330, CARD_Y_POS);
                Animation_Cards[1].transform.localPosition = new Vector2(0, CARD_Y_POS);
                Animation_Cards[2].transform.localPosition = new Vector2(330, CARD_Y_POS);
                break;
            case 4:
                Animation_Cards[0].transform.localPosition = new Vector2(-540, CARD_Y_POS);
                Animation_Cards[1].transform.localPosition = new Vector2(-180, CARD_Y_POS);
                Animation_Cards[2].transform.localPosition = new Vector2(180, CARD_Y_POS);
                Animation_Cards[3].transform.localPosition = new Vector2(540, CARD_Y_POS);
                break;
            case 5:
                Animation_Cards[0].transform.localPosition = new Vector2(-660, CARD_Y_POS);
                Animation_Cards[1].transform.localPosition = new Vector2(-330, CARD_Y_POS);
                Animation_Cards[2].transform.localPosition = new Vector2(0, CARD_Y_POS);
                Animation_Cards[3].transform.localPosition = new Vector2(330, CARD_Y_POS);
                Animation_Cards[4].transform.localPosition = new Vector2(660, CARD_Y_POS);
                break;
        }
    }

    public int ReturnRandomIndex(int _index)
	{
        // A new shuffle is built on each call and its element at _index is returned; _index must
        // be below Animation_Cards.Length. The value is also added to RandomIndexList.
        int[] m_RandomIndexArray = GetRandomIndexArray(Animation_Cards.Length);

		int random = m_RandomIndexArray [_index];
		RandomIndexList.Add (random);

		return random;
	}

    protected override void onStartBringIn()
    {
        // The background-effect event goes out before base.onStartBringIn runs.
        DispatchEvent(new BaseEvent("gacha background effect", gameObject));

        base.onStartBringIn();


        PleasureCapturePanel p_capture = Single.UIPanel.Get<PleasureCapturePanel>();
        p_capture.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaTenOmake,false);

		m_RandomIndexCardList.Clear ();


        for (int i = 0; i < Animation_Cards.Length; i++)
        {
            // Every card is reset before the reveal, and Confirm and Once More stay hidden until
            // OpenCardRandomly shows Confirm.
            Animation_Cards[i].Reset(false);
            Animation_Cards[i].onOpened.AddListener(onOpened_Card);
        }

        Button_Confirm.onClick.AddListener(OnClicked_ConfirmButton);

        Button_Confirm.gameObject.SetActive(false);
        Button_OnceMore.gameObject.SetActive(false);


    }

    private void onClick_OnceMoreButton()
    {
        GachaPanel.bClickOnceMore = true;
        GachaPanel.bClickConfirm = false;
        DispatchEvent(new BaseEvent("selected", this.gameObject));
        Dismiss();
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        StartCoroutine(OpenCardRandomly());
    }



    protected override void onStartDismiss()
    {
        base.onStartDismiss();

        PleasureCapturePanel p_capture = Single.UIPanel.Get<PleasureCapturePanel>();

        p_capture.RemoveEventListener("confirm", onEventPleasureCapture);
        p_capture.RemoveEventListener("update", onEventPleasureCapture);

        p_capture.Dismiss();


        RandomIndexList.Clear ();

        Button_Confirm.onClick.RemoveListener(OnClicked_ConfirmButton);
    }



    private void onOpened_Card(CardAnimation _card)
    {
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        // This turns off the Button components without deactivating them, so the buttons stay
        // visible but ignore clicks.
        Button_Confirm.enabled = _enable;
        Button_OnceMore.enabled = _enable;
    }

    private void OnClicked_ConfirmButton()
    {
        Dismiss();
        // These static flags tell GachaPanel that Confirm, not Once More, closed this panel.
        GachaPanel.bClickConfirm = true;
        GachaPanel.bClickOnceMore = false;

        PleasureCapturePanel p_capture = Single.UIPanel.Get<PleasureCapturePanel>();

        p_capture.SetEnable(false);
    }

    private IEnumerator OpenCardRandomly()
    {
        // With RandomCount 5, cards open 0.1 s apart, and the popup comes about 0.5 s after
        // bring-in ends because the loop also waits after the last card.
        for (int i = 0; i < RandomCount ; i++)
        {
           
            Animation_Cards[i].OpenCard ();
            yield return new WaitForSeconds(0.1f);
        }

        if(SelectServerSetting.m_DisableCaptureScreen.Equals(false))
        {
            Single.UIPanel.OpenPopup<PleasureCapturePanel>((w) =>
            {
                w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Gacha;
                w.AddEventListener("confirm", onEventPleasureCapture);
                w.AddEventListener("update", onEventPleasureCapture);
            });
        }
        

        Button_Confirm.gameObject.SetActive (true);
     
    }

    private void onEventPleasureCapture(BaseEvent _event)
    {
        IEventDispatcher _target = _event.GetTarget() as IEventDispatcher;

        if (_target != null)
        {
            // Each handler is removed from its event once it fires, so every subscription runs
            // once; the other event stays subscribed until onStartDismiss removes it.
            _target.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
        }

        string _eventType = _event.GetEventType();
        switch (_eventType)
        {
            case "confirm":
                SetEnable(false);
                break;
            case "update":

                // Sharing needs a captured texture. With one, the capture panel is disabled and
                // TwitterPostPanel opens with the same pleasure type; without one, this panel is
                // enabled again so the player can go on.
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
        // Reverses the "update" path: it stops listening for close and enables both the capture
        // panel and this panel again.
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        SetEnable(true);
    }

    /// <summary>
    /// Each position is swapped with one chosen by UnityEngine.Random.Range, whose upper bound is
    /// exclusive, so the result is always a permutation of 0 to _length - 1. Example with _length 3
    /// and picks 2, 2, 0: [0,1,2] becomes [2,1,0], then [2,0,1], then [1,0,2].
    /// </summary>
    private int[] GetRandomIndexArray(int _length)
	{
		int[] m_RandomIndexArray = new int [_length];
		
		for (int i = 0; i < m_RandomIndexArray.Length; i++)
		{
			m_RandomIndexArray[i] = i;
		}
		
		for (int i = 0; i < m_RandomIndexArray.Length; i++)
		{
			int index = UnityEngine.Random.Range (0, m_RandomIndexArray.Length);
			int temp  = m_RandomIndexArray[i];
			
			m_RandomIndexArray[i] = m_RandomIndexArray[index];
			m_RandomIndexArray[index] = temp;
		}
		
		return m_RandomIndexArray;
	}
}
