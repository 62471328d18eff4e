/*
 * A ten-pull gacha result panel. When it is brought in, it flips every card face up at once and
 * shows only the confirm button. Unless a server setting disables capture, it also opens a capture
 * popup, whose "confirm" and "update" events lock this panel and may lead to a share-post panel.
 * SetCard fills the card slots, and IsAllRecipe picks the title sprite. Confirming dismisses the
 * panel and writes static flags on GachaPanel. When the dismiss ends, the panel brings in the
 * omake panel, the pecori panel, or closes out the capture check. Listeners are added when the
 * panel is brought in and removed when the dismiss starts, so each bring-in must be paired with
 * one dismiss.
 */
using UnityEngine;
using Cook2;
using GameProtocol;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Events;

public class GachaRecipeGetTenPanel : BasePanel
{
    /// <summary>
    /// Title bar image; IsAllRecipe swaps its sprite.
    /// </summary>
    public Image Image_TitleBar;
    public Button Button_AllOpen;                  // 모두 뒤집기
    public Button Button_Confirm;                  // 확인
    public CardAnimation[] Animation_Cards;        // 레시피(뒤집히는 카드)
    /// <summary>
    /// When true, the end of the dismiss brings in Panel_OmakeTen instead of the pecori or
    /// close-out path, then resets this to false.
    /// </summary>
    public bool bOmakeOn = false;                  // 오마케 오픈

    public Image CoinOrRubyIcon;
    public Text Text_Price;                        // 결과타입의 재화
    public Button Button_OnceMore;                 // 한 번 더 뽑기 

    public GridLayoutGroup m_Grid;

    /// <summary>
    /// Every item passed to SetCard is appended here, including items whose index has no card slot.
    /// </summary>
    public List<CGachaGetItem> m_GetItemList = new List<CGachaGetItem>();   

    protected override void onStartBringIn()
    {
        base.onStartBringIn();

        // Registers the GachaTen close check with the capture panel; onEndedDismiss calls
        // SetCheckClose again with true on the path that has no follow-up panel.
        PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
        pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaTen);

        Button_AllOpen.gameObject.SetActive(false);

        // OpenCard(true) is called on every card right away, so the all-open button starts hidden
        // and confirm is shown without waiting for onOpened_Card.
        for (int i = 0; i < Animation_Cards.Length; i++)
        {
            Animation_Cards[i].OpenCard(true);
        }

        // onStartDismiss removes this listener, so repeated bring-ins do not stack handlers.
        Button_Confirm.onClick.AddListener(onClick_ConfirmButton);
        Button_Confirm.gameObject.SetActive(true);

        Button_OnceMore.gameObject.SetActive(false);

        // The popup callback tags the capture as Gacha and routes both of its events to
        // onEventPleasureCapture.
        if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
        {
            Single.UIPanel.OpenPopup<PleasureCapturePanel>(delegate(PleasureCapturePanel w)
            {
                w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Gacha;
                w.AddEventListener("confirm", onEventPleasureCapture);
                w.AddEventListener("update", onEventPleasureCapture);
            });
        }

        if (bOmakeOn)
        {
        }
        else
        {
            if (Single.UIPanel.Get<GachaPanel>().ExtraPecoriMedal > 0)
            {
            }
            else
            {
                if (GachaPanel.m_selectedTenRestrictCount == 0)
                {
                    Button_OnceMore.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Toggles only each Button's enabled flag (interaction), not visibility; the capture and share
    /// flows use this to freeze the panel.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        Button_AllOpen.enabled      = _enable;
        Button_Confirm.enabled      = _enable;
        Button_OnceMore.enabled     = _enable;
    }

    /// <summary>
    /// The handler first unsubscribes itself from the sender, so each subscription fires once.
    /// "confirm" locks the panel. "update" with a captured texture disables the capture panel,
    /// passes its type to the post panel and opens it; unlocking then waits for that panel's
    /// "close". A failed capture logs a warning (when logging is on) and unlocks at once.
    /// </summary>
    void onEventPleasureCapture(BaseEvent _event)
    {
        var target = _event.GetTarget() as IEventDispatcher;
        if (target != null)
        {
            target.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
        }

        switch (_event.GetEventType())
        {
            case "confirm":
                {
                    SetEnable(false);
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
                        if (SelectServerSetting.m_ShowLog)
                        {
                            Debug.LogWarning("Captured failed from <" + name + ">");
                        }

                        SetEnable(true);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Reverses the "update" path: it drops the close listener and re-enables both the capture
    /// panel and this panel.
    /// </summary>
    void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        SetEnable(true);
    }

    /// <summary>
    /// Hides the single-result panel used for ten-pulls by scaling it to zero, if it is still
    /// visible.
    /// </summary>
    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        GachaRecipeGetOnePanel panel                        = Single.UIPanel.Get<GachaPanel>().Panel_GachaGetOne_Ten;
        if (panel.transform.localScale.x > 0)
        {
            panel.transform.localScale                      = Vector3.zero;
        }
    }

    /// <summary>
    /// Sets the once-more flag and clears the confirm flag, then dispatches "selected" before
    /// starting the dismiss.
    /// </summary>
    void onClick_OnceMoreButton()
    {
        GachaPanel.bClickOnceMore                           = true;
        GachaPanel.bClickConfirm                            = false;

        DispatchEvent(new BaseEvent("selected", gameObject));

        Dismiss();
    }

    /// <summary>
    /// Clears bClickURLPreventPanel, then decides which panel follows.
    /// </summary>
    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        GachaPanel.bClickURLPreventPanel                    = false;

        if (bOmakeOn)
        {
            Single.UIPanel.Get<GachaPanel>().Panel_OmakeTen.BringIn();
            bOmakeOn                                        = false;
        }
        else 
        {
            GachaPanel panel                                = Single.UIPanel.Get<GachaPanel>();
            if (panel != null)
            {
                // For example, an ExtraPecoriMedal of 2 brings in Panel_PecoriTen; 0 closes the
                // GachaTen capture check and resets the spine UI position.
                int pecoriCount                             = panel.ExtraPecoriMedal;
                if (pecoriCount > 0)
                {
                    panel.Panel_PecoriTen.BringIn();
                }
                else
                {
                    PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
                    pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GachaTen, true);
                    panel.SetSpineUIPos(false);
                }
            }
        } 
    }

    /// <summary>
    /// Detaches and dismisses the capture popup, clears every card's onOpened listeners, and
    /// removes the button listeners.
    /// </summary>
    protected override void onStartDismiss()
    {
        base.onStartDismiss();

        PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
        pleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
        pleasurePanel.RemoveEventListener("update", onEventPleasureCapture);
        pleasurePanel.Dismiss();

        for (int i = 0; i < Animation_Cards.Length; i++)
        {
            Animation_Cards[i].onOpened.RemoveAllListeners();
        }

        Button_Confirm.onClick.RemoveListener(onClick_ConfirmButton);
        Button_OnceMore.onClick.RemoveListener(onClick_OnceMoreButton);
    }

    /// <summary>
    /// Returns at the first card still face down, so the all-open button is swapped for confirm
    /// only once all cards are open; for example, with 9 of 10 open nothing changes.
    /// </summary>
    void onOpened_Card(CardAnimation card)
    {
        for (int i = 0; i < Animation_Cards.Length; i++)
        {
            if (Animation_Cards[i].IsOpened().Equals(false))
            {
                return;
            }
        }

        Button_AllOpen.gameObject.SetActive(false);
        Button_Confirm.gameObject.SetActive(true);
    }

    /// <summary>
    /// Records the confirm path in GachaPanel's static flags, clearing skip-ten and once-more, and
    /// disables the capture panel.
    /// </summary>
    void onClick_ConfirmButton()
    {
        Dismiss();

        GachaPanel.bSkipTenBtn                              = false;
        GachaPanel.bClickConfirm                            = true;
        GachaPanel.bClickOnceMore                           = false;

        PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
        pleasurePanel.SetEnable(false);
    }

    /// <summary>
    /// Hides and disables the button, then opens only the cards still closed, so opened cards are
    /// not replayed.
    /// </summary>
    void onClick_AllOpenButton()
    {        
        Button_AllOpen.gameObject.SetActive(false);
        Button_AllOpen.enabled                              = false;

        for (int i = 0; i < Animation_Cards.Length; i++)
        {
            if (Animation_Cards[i].IsOpened().Equals(false))
            {
                Animation_Cards[i].OpenCard(true);
            }
        }
    }

    /// <summary>
    /// The item is always recorded, but a card is filled only when index &lt;
    /// Animation_Cards.Length; with 10 cards, index 10 is logged and stored but not shown.
    /// </summary>
    public void SetCard(int index, CGachaGetItem _item, CGachaItemKind _kind = CGachaItemKind.RECIPE, Sprite _sprite = null, string panelName = "", int qty = 0)
    {
        m_GetItemList.Add(_item);

        if (SelectServerSetting.m_ShowLog == true)
        {
            Debug.Log(index);
        }

        if (index < Animation_Cards.Length)
        {
            Animation_Cards[index].SetCardInfo(_item, _kind, qty, _sprite, panelName);
        }
    }

    /// <summary>
    /// Uses Sprite_TitleList[0] for an all-recipe result and [1] otherwise, so GachaPanel's list
    /// needs at least two entries.
    /// </summary>
    public void IsAllRecipe(bool _isAllRecipe)
    {
        string strUIPath                                  = string.Empty;
        if (_isAllRecipe)
        {
            Image_TitleBar.sprite                         = Single.UIPanel.Get<GachaPanel>().Sprite_TitleList[0];
        }
        else
        {
            Image_TitleBar.sprite                         = Single.UIPanel.Get<GachaPanel>().Sprite_TitleList[1];
        }
    }
}
