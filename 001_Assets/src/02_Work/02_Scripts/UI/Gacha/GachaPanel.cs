/*
 * Sets up the one-pull and ten-pull purchase buttons of the gacha panel for the selected egg, as a
 * coroutine that spreads the work over many frames. It reads the shared m_selectedItemInfo and the
 * user's ticket counts to pick payment icons, price texts and button sprites, and it updates the
 * HUD's egg id and m_ViewState according to the egg's currency. It then applies the egg's one-pull
 * and ten-pull availability from the passed GachaEggInfo. The resulting cost is stored in
 * TempTypeOne, TempPriceOne, TempTypeTen, TempPriceTen, TempTicketID and m_GachaOneButtonType, and
 * a warning state goes in m_Warning. The coroutine finishes by setting the egg spine skin, sizes,
 * positions and period text, and it can start the base bring-in.
 */
using UnityEngine;
using System.Collections;
using Cook2Network;
using UnityEngine.UI;

public partial class GachaPanel : BasePanel
{
    /// <summary>
    /// Runs as an iterator. Each yield return null resumes on a later frame, so the fields it
    /// writes only hold their final values once the whole sequence has run.
    /// </summary>
    IEnumerator SetEggUIByAbleTypeFirst(GachaEggInfo _info, UnityEngine.U2D.SpriteAtlas _atlas = null, bool _isOne = true)
    {
        // Both sale badges start hidden. Only the FirstTimeSale and Sale one-pull cases show
        // Image_Icon1 again, and only the FirstTimeSale, Sale and SecondTimeSale ten-pull cases
        // show Image_Icon10.
        Image_Icon1.gameObject.SetActive(false);
        Image_Icon10.gameObject.SetActive(false);

        var shopiteminfo = Single.Table.GetShopItemInfo(m_selectedItemInfo.TicketID);

        // Starts from DEFAULT. Later steps may overwrite it and the last write wins, so a ten-pull
        // limit further down sets GACHA_LIMIT even if the one-pull step left DEFAULT.
        m_Warning = Warning.DEFAULT;

        yield return null;
        Image_onePayment.gameObject.SetActive(true);
        Image_OneBtn.gameObject.SetActive(true);
        ImageTenBtn.gameObject.SetActive(true);
        // Cleared so a ticket id left by a previously shown egg is not reused. Only the
        // ticket-3010000, ticket-3020000 and EggID-30001 paths set it again.
        TempTicketID = 0;

        yield return null;
        // ガチャポイントのアイコン
        if (m_selectedItemInfo != null && m_selectedItemInfo.TicketID == 0 && m_selectedItemInfo.MoneyType == Cook2.CGoodsType.GachaPoint)
        {
            // GachaPoint eggs are recognised only when TicketID is 0. Both payment icons get the
            // same GP sprite.
            Image_onePayment.sprite = Image_tenPayment.sprite = Sprite_GPOne;
            if (Single.UIGlobal != null &&
            Single.UIGlobal.m_pGlobalCanvas != null &&
            Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
            {
                // The null chain skips the HUD update when the global canvas or its HUD is absent,
                // but m_ViewState below is still set.
                Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
            }

            m_ViewState = HUDView.State.GachaPoint;
            yield return null;
        }
        // ガチャチケットなら
        else if (Single.User.GachaTicket > 0 && m_selectedItemInfo != null && m_selectedItemInfo.TicketID == 3010000)
        {
            // Taken only when the user holds at least one gacha ticket and the egg's ticket is
            // 3010000. Only the one-pull icon switches to the ticket sprite, and the ten-pull icon
            // keeps whatever sprite it had.
            Image_onePayment.sprite = Sprite_GTicket;
            TempTicketID = m_selectedItemInfo.TicketID;
            if (Single.UIGlobal != null &&
                Single.UIGlobal.m_pGlobalCanvas != null &&
                Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
            {
                Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
            }
            m_ViewState = HUDView.State.GachaTicket;
            yield return null;
        }
        else
        {
            TempTicketID = 0;
            // Without tickets, a 3010000 egg still records its ticket id and puts the HUD in
            // GachaTicket state, while the icons below follow the egg's currency.
            if (m_selectedItemInfo != null && m_selectedItemInfo.TicketID == 3010000)
            {
                TempTicketID = m_selectedItemInfo.TicketID;

                if (Single.UIGlobal != null &&
                    Single.UIGlobal.m_pGlobalCanvas != null &&
                    Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
                {
                    Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                }
                m_ViewState = HUDView.State.GachaTicket;
            }
            yield return null;

            // ルビーガチャ
            if (m_selectedItemInfo != null && m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Ruby)
            {
                Image_onePayment.sprite = Image_tenPayment.sprite = Sprite_RubyOne;
            }
            else
            {
                // Ruby is the fallback icon for every non-ruby currency. The coin, medal and
                // EggID-30001 checks below override it, and a currency matching none of them keeps
                // the ruby sprite.
                Image_onePayment.sprite = Image_tenPayment.sprite = Sprite_RubyOne;

                // コインガチャ
                if (m_selectedItemInfo != null && m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Coin)
                {
                    Image_onePayment.sprite = Sprite_CoinOne;
                    // Coin is the only currency with separate one and ten sprites in this block.
                    Image_tenPayment.sprite = Sprite_CoinTen;
                    if (Single.UIGlobal != null &&
            Single.UIGlobal.m_pGlobalCanvas != null &&
            Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
                    {
                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                    }
                    m_ViewState = HUDView.State.GachaCoin;
                }
                yield return null;

                // ぺこりメダルガチャ
                if (m_selectedItemInfo != null && m_selectedItemInfo.MoneyType == Cook2.CGoodsType.PekoriMedal)
                {
                    Image_onePayment.sprite = Sprite_PecoriOne;
                    Image_tenPayment.sprite = Sprite_PecoriOne;
                    if (Single.UIGlobal != null &&
            Single.UIGlobal.m_pGlobalCanvas != null &&
            Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
                    {
                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                    }
                    m_ViewState = HUDView.State.PecoriMedal;
                }
                yield return null;

                // 特別なガチャ
                if (m_selectedItemInfo != null && m_selectedItemInfo.EggID == 30001)
                {
                    // This check runs after the currency checks, so for EggID 30001 it overrides
                    // the one-pull icon, the ticket id and the view state whatever the currency
                    // is. The ten-pull icon is left as set above.
                    Image_onePayment.sprite = Sprite_GBlackTicket;
                    TempTicketID = m_selectedItemInfo.TicketID;
                    if (Single.UIGlobal != null &&
                Single.UIGlobal.m_pGlobalCanvas != null &&
                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
                    {
                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                    }
                    m_ViewState = HUDView.State.BlackGacha;
                }
                yield return null;
            }
        }

		if (m_selectedItemInfo != null)
		{
		// The one-pull text set here is cleared again further down and rewritten by the
		// OneAbleType switch. The ten-pull text is not cleared, so it survives for the ten-pull
		// Default case.
		Text_OnePrice.text = m_selectedItemInfo.OnePrice.ToString();
		Text_TenPrice.text = m_selectedItemInfo.TenPrice.ToString();


			// Both limit labels are hidden first and shown only for counts below 99. For example,
			// a OneRestrictionCount of 3 shows its label and 99 hides it.
			Text_OneLeft.transform.parent.gameObject.SetActive(false);
			Text_TenLeft.transform.parent.gameObject.SetActive(false);
			if (m_selectedItemInfo.OneRestrictionCount < 99)
			{
				Text_OneLeft.transform.parent.gameObject.SetActive(true);
			}
			if (m_selectedItemInfo.TenRestrictionCount < 99)
			{
				Text_TenLeft.transform.parent.gameObject.SetActive(true);
			}
	        // Table string 8010011 has "です。" removed before the count is substituted as its
	        // parameter. With OneRestrictionCount 3 the parameter is "3".
	        Text_OneLeft.text = (Single.Table.GetString(8010011).Replace("です。", string.Empty)).ReplaceByParameter(m_selectedItemInfo.OneRestrictionCount.ToString());
	        Text_TenLeft.text = (Single.Table.GetString(8010011).Replace("です。", string.Empty)).ReplaceByParameter(m_selectedItemInfo.TenRestrictionCount.ToString());
			}

        // bFlagOne controls whether the one-pull result panels show a currency icon. The free
        // cases below set it to false.
        bFlagOne = true;
        if (bOneClicked == true)
        {
            // The result panels are touched only if the one-pull button was clicked. Their price
            // texts are emptied here and refilled from Text_OnePrice after the switch.
            Panel_GachaGetOne.CoinOrRubyIcon.gameObject.SetActive(bFlagOne);
            Panel_GachaGetOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
            Panel_OmakeOne.CoinOrRubyIcon.gameObject.SetActive(bFlagOne);
            Panel_OmakeOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
            Panel_PecoriOne.CoinOrRubyIcon.gameObject.SetActive(bFlagOne);
            Panel_PecoriOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;

            Panel_GachaGetOne.Text_Price.text = string.Empty;
            Panel_PecoriOne.Text_Price.text = string.Empty;
        }
        yield return null;
        if (bTenClicked == true)
        {
            Panel_GachaGetTen.CoinOrRubyIcon.sprite = Image_tenPayment.sprite;
            Panel_OmakeTen.CoinOrRubyIcon.sprite = Image_tenPayment.sprite;
            Panel_PecoriTen.CoinOrRubyIcon.sprite = Image_tenPayment.sprite;
        }
        yield return null;

        Button_One.SetEnable(true);
        Button_Ten.SetEnable(true);

        yield return null;
        // Each OneAbleType case writes its own text, so a case path that writes nothing leaves the
        // one-pull price empty.
        Text_OnePrice.text = string.Empty;
        Text_OnePriceBtn.text = string.Empty;

        Button_One.GetComponent<Button>().interactable = true;

        Image_onePayment.gameObject.SetActive(true);
        Image_tenPayment.gameObject.SetActive(true);


        // NONE is the default for currency purchases. Only the free, gacha-ticket and black-ticket
        // paths change it.
        m_GachaOneButtonType = GachaOneButtonType.NONE;

        // 一回ガチャをデフォルト位置に移動
        Image_OneBtn.transform.localPosition = new Vector3(0, 22, 0);
        // Positions are reset on every run because the limit cases move the one-pull button and
        // text away from these defaults.
        Text_OnePrice.GetComponent<RectTransform>().localPosition = new Vector2(72, -25);
        yield return null;

        switch (_info.OneAbleType)
        {
            // Premium and DailyFree share one path. The payment icon is hidden, the button moves
            // to y 5 with the EveryDayFree sprite, and the cost is recorded as Empty with price 0.
            case Cook2Network.Gacha2OneAbleType.Premium:
            case Cook2Network.Gacha2OneAbleType.DailyFree:
                Image_onePayment.gameObject.SetActive(false);
                Image_OneBtn.gameObject.SetActive(true);
                Image_OneBtn.transform.localPosition = new Vector3(0, 5, 0);
                Text_OnePrice.text = string.Empty;
                Text_OnePriceBtn.text = string.Empty;
                if (m_selectedItemInfo != null)
                {
                    Image_OneBtn.sprite = m_Sprite.EveryDayFree;
                }

                yield return null;
                // The one-pull result panels are re-hidden here because the earlier block at the
                // top of the method had set their icons visible.
                bFlagOne = false;
                if (bOneClicked == true)
                {
                    Panel_GachaGetOne.Text_Price.text = string.Empty;
                    Panel_GachaGetOne.CoinOrRubyIcon.gameObject.SetActive(bFlagOne);
                    Panel_PecoriOne.Text_Price.text = string.Empty;
                    Panel_PecoriOne.CoinOrRubyIcon.gameObject.SetActive(bFlagOne);
                }
                yield return null;

                TempTypeOne = Cook2.CGoodsType.Empty;
                TempPriceOne = 0;
                m_GachaOneButtonType = GachaOneButtonType.FREE;
                break;

            case Cook2Network.Gacha2OneAbleType.Default:

                // チケット
                if (Single.User.GachaTicket > 0 && m_selectedItemInfo != null && m_selectedItemInfo.TicketID == 3010000)
                {
                    Image_onePayment.sprite = Sprite_GTicket;
                    Image_OneBtn.sprite = m_Sprite.OnePrice;
                    // "1" is shown as the price, with no currency cost recorded.
                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;

                    TempTypeOne = Cook2.CGoodsType.Empty;
                    TempPriceOne = 0;
                    m_GachaOneButtonType = GachaOneButtonType.GACHA_TICKET;

                    yield return null;
                }
                // 通常
                else
                {
                    if (m_selectedItemInfo != null)
                    {
                        Image_OneBtn.sprite = m_Sprite.OnePrice;
                        Text_OnePrice.text = m_selectedItemInfo.OnePrice.ToString();

                        TempTypeOne = m_selectedItemInfo.MoneyType;
                        TempPriceOne = m_selectedItemInfo.OnePrice;
                    }
                    yield return null;
                }
                break;

            case Cook2Network.Gacha2OneAbleType.FirstTimeSale:
                // The first-time badge is shown even when the ticket branch wins, but the 1st
                // price and Price_1st sprite are used only without a ticket.
                Image_Icon1.gameObject.SetActive(true);
                // チケット
                if (Single.User.GachaTicket > 0 && m_selectedItemInfo != null && m_selectedItemInfo.TicketID == 3010000)
                {
                    Image_onePayment.sprite = Sprite_GTicket;
                    Image_OneBtn.sprite = m_Sprite.OnePrice;
                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;

                    TempTypeOne = Cook2.CGoodsType.Empty;
                    TempPriceOne = 0;
                    m_GachaOneButtonType = GachaOneButtonType.GACHA_TICKET;

                    yield return null;
                }
                // 通常
                else
                {
                    if (m_selectedItemInfo != null)
                    {
                        Image_OneBtn.sprite = m_Sprite.Price_1st;
                        Text_OnePrice.text = m_selectedItemInfo.OnePrice1st.ToString();

                        TempTypeOne = m_selectedItemInfo.MoneyType;
                        TempPriceOne = m_selectedItemInfo.OnePrice1st;
                    }
                    yield return null;
                }
                break;
			// The three checks below are separate ifs, not else-ifs. For a 3020000 egg exactly one
			// of the first two runs, depending on the black-ticket count, and the third runs for
			// every other egg.
			case Cook2Network.Gacha2OneAbleType.Impossible:
            case Cook2Network.Gacha2OneAbleType.RestrictionCountOver:
                if (m_selectedItemInfo != null)
                {
                    Image_OneBtn.sprite = m_Sprite.OnePrice;
                }
                // ブラックガチャでチケットなし
                if (m_selectedItemInfo != null && m_selectedItemInfo.TicketID == 3020000 && Single.User.BlackGachaTicket <= 0)
                {
                    // Having no black tickets only raises BLACK_GACHA_LACK. The button type and
                    // the zero price are still the same as when tickets are held.
                    m_Warning = Warning.BLACK_GACHA_LACK;
                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;

                    TempTypeOne = Cook2.CGoodsType.Empty;
                    TempPriceOne = 0;
                    m_GachaOneButtonType = GachaOneButtonType.BLACK_GACHA_TICKET;

                    yield return null;
                }
                // ブラックガチャでチケットあり
                if (m_selectedItemInfo != null && m_selectedItemInfo.TicketID == 3020000 && Single.User.BlackGachaTicket > 0)
                {
                    m_Warning = Warning.DEFAULT;
                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;

                    TempTypeOne = Cook2.CGoodsType.Empty;
                    TempPriceOne = 0;
                    m_GachaOneButtonType = GachaOneButtonType.BLACK_GACHA_TICKET;

                    yield return null;
                }
                // ブラックガチャ以外の制限の場合
                if (m_selectedItemInfo != null && m_selectedItemInfo.TicketID != 3020000)
                {
                    // For a non-black limit, TempTypeOne and TempPriceOne are not written, so they
                    // keep their earlier values.
                    Image_onePayment.gameObject.SetActive(false);
                    string tempstr = Single.Table.GetString(8010011);
                    // Table string 8010011 is filled with "0" for the limit text, and the text
                    // shifts to x -25 from the default 72 because the payment icon is hidden.
                    Text_OnePrice.text = tempstr.ReplaceByParameter("0");
                    m_Warning = Warning.GACHA_LIMIT;
                    // 表示位置を調整
                    Text_OnePrice.GetComponent<RectTransform>().localPosition = new Vector2(-25, -25);
                    yield return null;
                }
                break;

            case Cook2Network.Gacha2OneAbleType.Sale:
                // Sale works like FirstTimeSale but uses OneSale_Price and the DaySale sprite.
                Image_Icon1.gameObject.SetActive(true);
                // チケット
                if (Single.User.GachaTicket > 0 && m_selectedItemInfo != null && m_selectedItemInfo.TicketID == 3010000)
                {
                    Image_onePayment.sprite = Sprite_GTicket;
                    Image_OneBtn.sprite = m_Sprite.OnePrice;
                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;

                    TempTypeOne = Cook2.CGoodsType.Empty;
                    TempPriceOne = 0;
                    m_GachaOneButtonType = GachaOneButtonType.GACHA_TICKET;

                    yield return null;
                }
                // 通常
                else
                {
                    if (m_selectedItemInfo != null)
                    {
                        Text_OnePrice.text =  m_selectedItemInfo.OneSale_Price.ToString();
                        Image_OneBtn.sprite = m_Sprite.DaySale;

                        TempTypeOne = m_selectedItemInfo.MoneyType;
                        TempPriceOne = m_selectedItemInfo.OneSale_Price;
                    }
                    yield return null;
                }
                break;

            case Cook2Network.Gacha2OneAbleType.Ticket:

                if (m_selectedItemInfo != null)
                {
                    Image_OneBtn.sprite = m_Sprite.OnePrice;
                }
                // チケット
                if (Single.User.GachaTicket > 0 && m_selectedItemInfo != null && m_selectedItemInfo.TicketID == 3010000)
                {
                    Image_onePayment.sprite = Sprite_GTicket;
                    // The result panels copied Image_onePayment.sprite before this switch, so they
                    // are updated again here after the icon changes to the ticket.
                    if (bOneClicked == true)
                    {
                        Panel_GachaGetOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
                        Panel_OmakeOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
                        Panel_PecoriOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
                    }
                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;
                    TempTypeOne = Cook2.CGoodsType.Empty;
                    TempPriceOne = 0;
                    m_GachaOneButtonType = GachaOneButtonType.GACHA_TICKET;

                    yield return null;
                }
                // 通常
                else
                {
                    // ルビーガチャ
                    if (m_selectedItemInfo != null && m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Ruby)
                    {
                        Image_onePayment.sprite = Sprite_RubyOne;

                    }
                    // コインガチャ
                    if (m_selectedItemInfo != null && m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Coin)
                    {
                        Image_onePayment.sprite = Sprite_CoinOne;

                    }
                    // ペコリメダルガチャ
                    if (m_selectedItemInfo != null && m_selectedItemInfo.MoneyType == Cook2.CGoodsType.PekoriMedal)
                    {
                        Image_onePayment.sprite = Sprite_PecoriOne;

                    }
                    if (m_selectedItemInfo != null)
                    {
                        // The price and the recorded cost come from OnePrice, whichever currency
                        // icon was chosen above.
                        Text_OnePrice.text = m_selectedItemInfo.OnePrice.ToString();

                        TempTypeOne = m_selectedItemInfo.MoneyType;
                        TempPriceOne = m_selectedItemInfo.OnePrice;
                    }
                    yield return null;

                    // 特別なガチャ
                    if (m_selectedItemInfo != null && m_selectedItemInfo.MoneyType == 0)
                    {
                        Image_onePayment.sprite = Sprite_GBlackTicket;
                        TempTypeOne = Cook2.CGoodsType.Empty;
                        TempPriceOne = 0;
                        m_GachaOneButtonType = GachaOneButtonType.BLACK_GACHA_TICKET;

                    }
                }
                break;
        }

        if (bOneClicked == true)
        {
            // The final one-pull and ten-pull texts are mirrored into the result panels, but only
            // for the button that was clicked.
            Panel_GachaGetOne.Text_Price.text = Text_OnePrice.text;
            Panel_OmakeOne.Text_Price.text = Text_OnePrice.text;
            Panel_PecoriOne.Text_Price.text = Text_OnePrice.text;
        }
        if (bTenClicked == true)
        {
            Panel_GachaGetTen.Text_Price.text = Text_TenPrice.text;
            Panel_OmakeTen.Text_Price.text = Text_TenPrice.text;
            Panel_PecoriTen.Text_Price.text = Text_TenPrice.text;
        }
        yield return null;

        // ブラックガチャは10連表示しない
        if (m_selectedItemInfo != null && m_selectedItemInfo.TicketID != 3020000)
        {
            // For 3020000 eggs this whole block is skipped, so the ten-pull text, position and
            // Temp ten values keep their previous state. Otherwise the text is reset to x 55.
            Text_TenPrice.GetComponent<RectTransform>().localPosition = new Vector2(55, -25);
            switch (_info.TenAbleType)
            {
                case Cook2Network.Gacha2TenAbleType.Default:
                    // ルビーガチャ
                    if (m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Ruby)
                    {
                        // Ruby and medal eggs reuse their one-pull sprites for the ten-pull icon.
                        Image_tenPayment.sprite = Sprite_RubyOne;
                    }
                    // コインガチャ
                    if (m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Coin)
                    {
                        Image_tenPayment.sprite = Sprite_CoinTen;
                    }
                    // ペコリメダルガチャ
                    if (m_selectedItemInfo.MoneyType == Cook2.CGoodsType.PekoriMedal)
                    {
                        Image_tenPayment.sprite = Sprite_PecoriOne;
                    }

					// The Default case does not set Text_TenPrice, so it keeps the TenPrice
					// written before the switch.
					TempTypeTen = m_selectedItemInfo.MoneyType;
					TempPriceTen = m_selectedItemInfo.TenPrice;
					ImageTenBtn.sprite = m_Sprite.TenPrice;
                    break;

				 case Cook2Network.Gacha2TenAbleType.FirstTimeSale:
                    Image_Icon10.gameObject.SetActive(true);
                    Text_TenPrice.text = m_selectedItemInfo.TenPrice1st.ToString();
                    // ルビーガチャ
                    if (m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Ruby)
                    {
                        Image_tenPayment.sprite = Sprite_RubyOne;
                    }
                    // コインガチャ
                    if (m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Coin)
                    {
                        Image_tenPayment.sprite = Sprite_CoinTen;
                    }
                    // ペコリメダルガチャ
                    if (m_selectedItemInfo.MoneyType == Cook2.CGoodsType.PekoriMedal)
                    {
                        Image_tenPayment.sprite = Sprite_PecoriOne;
                    }

                    TempTypeTen = m_selectedItemInfo.MoneyType;
                    TempPriceTen = m_selectedItemInfo.TenPrice1st;
                    ImageTenBtn.sprite = m_Sprite.Price_1st;
                    break;
                // 購入不可・回数制限超過なら
                case Cook2Network.Gacha2TenAbleType.Impossible:
                // The limit case still records the normal TenPrice and currency. It only hides the
                // icon, shows table string 8010011 with "0", moves the text to x -25 and raises
                // GACHA_LIMIT.
                case Cook2Network.Gacha2TenAbleType.RestrictionCountOver:
                    TempTypeTen = m_selectedItemInfo.MoneyType;
                    TempPriceTen = m_selectedItemInfo.TenPrice;
                    Image_tenPayment.gameObject.SetActive(false);
                    string tempstr = Single.Table.GetString(8010011);
                    Text_TenPrice.text = tempstr.ReplaceByParameter("0");
                    m_Warning = Warning.GACHA_LIMIT;
                    ImageTenBtn.sprite = m_Sprite.TenPrice;
                    // 表示位置を調整
                    Text_TenPrice.GetComponent<RectTransform>().localPosition = new Vector2(-25, -25);
                    break;
                case Cook2Network.Gacha2TenAbleType.Sale:
                    Image_Icon10.gameObject.SetActive(true);
                    Text_TenPrice.text = m_selectedItemInfo.TenSale_Price.ToString();
                    // ルビーガチャ
                    if (m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Ruby)
                    {
                        Image_tenPayment.sprite = Sprite_RubyOne;
                    }
                    // コインガチャ
                    if (m_selectedItemInfo.MoneyType == Cook2.CGoodsType.Coin)
                    {
                        Image_tenPayment.sprite = Sprite_CoinTen;
                    }
                    // ペコリメダルガチャ
                    if (m_selectedItemInfo.MoneyType == Cook2.CGoodsType.PekoriMedal)
                    {
                        Image_tenPayment.sprite = Sprite_PecoriOne;
                    }

                    TempTypeTen = m_selectedItemInfo.MoneyType;
                    TempPriceTen = m_selectedItemInfo.TenSale_Price;
                    ImageTenBtn.sprite = m_Sprite.DaySale;
                    break;

                case Cook2Network.Gacha2TenAbleType.SecondTimeSale:
                    Image_Icon10.gameObject.SetActive(true);
                    Text_TenPrice.text = m_selectedItemInfo.TenPrice2nd.ToString();
                    // SecondTimeSale always shows the ruby icon, whatever the egg's currency.
                    Image_tenPayment.sprite = Sprite_RubyOne;

                    TempTypeTen = m_selectedItemInfo.MoneyType;
                    TempPriceTen = m_selectedItemInfo.TenPrice2nd;
                    ImageTenBtn.sprite = m_Sprite.Price_2nd;
                    break;

                default:
                    // Any other TenAbleType leaves the ten-pull button as set above.
                    break;
            }
        }
        yield return null;

        // 種別ごとにSpineのスキンを変更
        if (m_selectedItemInfo != null && m_selectedItemInfo.EggID == 10001)
        {
            // EggIDs 10001, 20001 and 30001 map to silver, gold and black. Every other egg, and a
            // null selection, gets theme.
            m_GachaEggType = GachaEggType.silver;
        }
        else if (m_selectedItemInfo != null && m_selectedItemInfo.EggID == 20001)
        {
            m_GachaEggType = GachaEggType.gold;
        }
        else if (m_selectedItemInfo != null && m_selectedItemInfo.EggID == 30001)
        {
            m_GachaEggType = GachaEggType.black;
        }
        else
        {
            m_GachaEggType = GachaEggType.theme;
        }
        yield return null;

        // The enum name becomes the skin name of exactly ten egg spine graphics, so the EGG list
        // needs at least ten entries.
        for (int i = 0; i < 10; i++)
        {
            m_dicSpineUI[SPINE_UI_TYPE.EGG][i].m_graphic.initialSkinName = m_GachaEggType.ToString();
        }

        yield return null;
        // スプライトの大きさを調整
        if (bOneClicked == true)
        {
            // After all sprite swaps, images are resized to their sprite's native pixel size.
            Panel_OmakeOne.CoinOrRubyIcon.SetNativeSize();
            Panel_GachaGetOne.CoinOrRubyIcon.SetNativeSize();
        }
        yield return null;

        Image_onePayment.SetNativeSize();
        Image_tenPayment.SetNativeSize();
        Image_OneBtn.SetNativeSize();
        ImageTenBtn.SetNativeSize();

        yield return null;

        yield return null;

        // ブラックガチャは1回ボタンを中央に配置
        if (m_selectedItemInfo != null && m_selectedItemInfo.EggID == 30001)
        {
            // Only the parent's x changes. EggID 30001 centres the one-pull button, and every
            // other egg restores the original x, so the centring does not carry over to the next
            // egg.
            Vector3 pos = Button_One.transform.parent.localPosition;
            pos.x = POS_X_ONE_BUTTON_CENTER;
            Button_One.transform.parent.localPosition = pos;
        }
        else
        {
            Vector3 pos = Button_One.transform.parent.localPosition;
            pos.x = POS_X_ONE_BUTTON_ORIGIN;
            Button_One.transform.parent.localPosition = pos;
        }

        yield return null;
        if (m_selectedItemInfo != null)
        {
        // Only calendar years are compared. With end year Y+1 the difference is 1 and the image
        // shows, while Y+2 hides it regardless of the months.
        Image_Period.gameObject.SetActive(m_selectedItemInfo.EndTime.Year - m_selectedItemInfo.StartTime.Year <= 1);
        }
        string periodText = Single.Table.GetString(1010005);
		if (m_selectedItemInfo != null)
		{
	        // Table string 1010005 receives the end year, month and day as its three parameters.
	        Text_Period.text = periodText.ReplaceByParameter(m_selectedItemInfo.EndTime.Year.ToString(), m_selectedItemInfo.EndTime.Month.ToString(), m_selectedItemInfo.EndTime.Day.ToString());
	        // The egg's resource name is turned into a poster sprite name that fills the
	        // background, and the catalogue link is applied.
	        string spriteposter = ResourcePoster(m_selectedItemInfo.Resource_Egg);
	        Image_EggBackground.sprite = GetSprite(spriteposter);
	        SetCatalogueURL(m_selectedItemInfo.CatalogLink);
		}
		yield return null;

		var btn1 = m_Btn1;
		var btn10 = m_Btn10;
		var btnCatalogue = m_BtnCatalogue;
		var btnImage1 = m_BtnImage1;
		var BtnImage10 = m_BtnImage10;
		var ImageCatalogue = m_ImageCatalogue;

        yield return null;
        ImageCatalogue.SetNativeSize();

        yield return null;
        // The ten-pull button is hidden when TenPrice is 0. With no selected item it stays
        // visible.
        if (m_selectedItemInfo != null && m_selectedItemInfo.TenPrice == 0)
        {
            ImageTenBtn.gameObject.SetActive(false);
        }
        else
        {
            ImageTenBtn.gameObject.SetActive(true);
        }

        if (bStartbringIn == true)
        {
			// bBaseAction is true only for the duration of the base onStartBringIn call and is
			// cleared right after it.
			bBaseAction = true;
			base.onStartBringIn();
			bBaseAction = false;
        }
    }

}
