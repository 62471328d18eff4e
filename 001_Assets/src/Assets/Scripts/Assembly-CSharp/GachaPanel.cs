/*
 * Part of the gacha panel. SetEggUIByAbleType rebuilds the one-draw and ten-draw purchase buttons
 * for the selected egg from its able types. It stores the currency, price and ticket to pay with
 * in the Temp* fields and m_GachaOneButtonType, which keep their values after the call, and it
 * pushes the egg ID and a currency state to the global HUD. CheckBonus totals the bonus goods of
 * one type found in a received item list. PlayAnimation picks the stove and NPC from the egg type
 * and starts the draw animation. The CheckRequestSetGacha2OneOpen coroutine waits for pending web
 * sends to finish, resets the spine animations, registers a completion listener and then sends the
 * one-draw open request.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;
using System.Collections.Generic;
using System;


using Cook2;
using Cook2Network;

using GameProtocol;

public partial class GachaPanel : BasePanel
{
    /// <summary>
    /// Rebuilds the purchase UI for m_selectedItemInfo, reading only OneAbleType and TenAbleType
    /// from _info. The steps run in a fixed order: reset visibility and warnings, pick payment
    /// sprites and HUD state from the ticket ID and MoneyType, fill the price and remaining-count
    /// labels, let the two switches override values per able type, then set the egg skins and
    /// native sizes. Later steps overwrite earlier ones, so reordering them changes what is shown.
    /// </summary>
    void SetEggUIByAbleType(GachaEggInfo _info, bool _isOne = true)
    {
        // With no selected egg the UI is left exactly as it was.
        if (m_selectedItemInfo == null)
            return;

        // The sale and first-time badges start hidden. Only the FirstTimeSale and Sale cases turn
        // the one-draw badge back on, and only FirstTimeSale, Sale and SecondTimeSale turn on the
        // ten-draw badge.
        Image_Icon1.gameObject.SetActive(false);
        Image_Icon10.gameObject.SetActive(false);

        // The warning is reset on every call. Only the black-ticket shortage and the restriction
        // cases below set another value, and the last one written wins.
        m_Warning = Warning.DEFAULT;

        Image_onePayment.gameObject.SetActive(true);
        Image_OneBtn.gameObject.SetActive(true);
        ImageTenBtn.gameObject.SetActive(true);

        // Stays 0 unless a ticket branch below copies the egg's TicketID into it.
        TempTicketID = 0;

        // The first pass picks payment sprites and the HUD state. It checks, in order: a
        // ticketless gacha-point egg, then ticket 3010000 while the user holds at least one
        // GachaTicket, and otherwise falls through to MoneyType.
        if (m_selectedItemInfo.TicketID == 0 && m_selectedItemInfo.MoneyType == CGoodsType.GachaPoint)
        {
            Image_onePayment.sprite = Sprite_GPOne;
            Image_tenPayment.sprite = Sprite_GPOne;


            // The HUD chain is checked one link at a time. If any link is missing, only the
            // sprites change.
            if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
            {
                Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.GachaPoint;

            }
        }
        else if (Single.User.GachaTicket > 0 && m_selectedItemInfo.TicketID == 3010000 )
        {
            Image_onePayment.sprite = Sprite_GTicket;
            TempTicketID = m_selectedItemInfo.TicketID;

            if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
            {
                Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.GachaTicket;

            }

        }
        else
        {

            // Reached for any other egg, or for ticket 3010000 when GachaTicket is 0 or below. In
            // that case the HUD still shows the ticket state, unless a MoneyType check below
            // replaces it.
            TempTicketID = 0;

            if (m_selectedItemInfo.TicketID == 3010000 )
            {

                TempTicketID = m_selectedItemInfo.TicketID;

                if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
                {
                    Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                    Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.GachaTicket;
                }


            }

            if (m_selectedItemInfo.MoneyType == CGoodsType.Ruby)
            {
                Image_onePayment.sprite = Sprite_RubyOne;
                Image_tenPayment.sprite = Sprite_RubyOne;
            }
            else
            {
                // Ruby sprites are the fallback. The Coin and PekoriMedal checks below replace
                // them, and egg 30001 then replaces the one-draw sprite once more.
                Image_onePayment.sprite = Sprite_RubyOne;
                Image_tenPayment.sprite = Sprite_RubyOne;
            
                if (m_selectedItemInfo.MoneyType == CGoodsType.Coin)
                {
                    Image_onePayment.sprite = Sprite_CoinOne;
                    Image_tenPayment.sprite = Sprite_CoinTen;

                    if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
                    {
                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.GachaCoin;

                    }

                }

                if (m_selectedItemInfo.MoneyType == CGoodsType.PekoriMedal)
                {
                    Image_onePayment.sprite = Sprite_PecoriOne;
                    Image_tenPayment.sprite = Sprite_PecoriOne;

                    if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
                    {
                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.PecoriMedal;

                    }

                }

                // Checked after the currency branches, so egg 30001 ends with the black-ticket
                // sprite and HUD state whatever its non-Ruby MoneyType. TempTicketID takes its
                // TicketID here.
                if (m_selectedItemInfo.EggID == 30001)
                {
                    Image_onePayment.sprite = Sprite_GBlackTicket;
                    TempTicketID = m_selectedItemInfo.TicketID;


                    if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
                    {

                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GachaEggId = m_selectedItemInfo.EggID;
                        Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.BlackGacha;

                    }

                }

            }
        }

        // These price strings are provisional. The one-draw text is cleared below and rewritten by
        // the switch. The ten-draw text survives unless a ten-draw case overwrites it.
        Text_OnePrice.text = m_selectedItemInfo.OnePrice.ToString();
        Text_TenPrice.text = m_selectedItemInfo.TenPrice.ToString();

        // Each remaining-count label's parent is shown only when its limit is below 99. For
        // example, a OneRestrictionCount of 3 shows the label, while 99 keeps it hidden.
        Text_OneLeft.transform.parent.gameObject.SetActive(false);
        Text_TenLeft.transform.parent.gameObject.SetActive(false);


        if (m_selectedItemInfo.OneRestrictionCount < 99)
            Text_OneLeft.transform.parent.gameObject.SetActive(true);

        if (m_selectedItemInfo.TenRestrictionCount < 99)
            Text_TenLeft.transform.parent.gameObject.SetActive(true);

        // Both labels are filled even when hidden. The text comes from table string 8010011 with a
        // fixed literal suffix removed, and the count is passed as the single replacement
        // parameter.
        Text_OneLeft.text = StringUtility.ReplaceByParameter( Single.Table.GetString( 8010011 ).Replace("です。", string.Empty ), new string[] { m_selectedItemInfo.OneRestrictionCount.ToString() } );
        Text_TenLeft.text = StringUtility.ReplaceByParameter( Single.Table.GetString( 8010011 ).Replace("です。", string.Empty ), new string[] { m_selectedItemInfo.TenRestrictionCount.ToString() } );

        // bFlagOne decides whether the one-draw result panels show a currency icon. It is reset to
        // true here, and only the free cases clear it.
        bFlagOne = true;

        
        // Result panels are updated only if their button was already clicked, and they use the
        // sprite chosen so far. The Ticket case may swap that sprite again later.
        if( bOneClicked )
        {
            Panel_GachaGetOne.CoinOrRubyIcon.gameObject.SetActive( bFlagOne );
            Panel_GachaGetOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;

            Panel_OmakeOne.CoinOrRubyIcon.gameObject.SetActive( bFlagOne );
            Panel_OmakeOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;

            Panel_PecoriOne.CoinOrRubyIcon.gameObject.SetActive( bFlagOne );
            Panel_PecoriOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;

            // Prices on the result panels are blanked here and refilled from Text_OnePrice after
            // the switch.
            Panel_GachaGetOne.Text_Price.text = string.Empty;
            Panel_PecoriOne.Text_Price.text = string.Empty;
        }

        if( bTenClicked )
        {
            Panel_GachaGetTen.CoinOrRubyIcon.sprite = Image_tenPayment.sprite;
            Panel_OmakeTen.CoinOrRubyIcon.sprite = Image_tenPayment.sprite;
            Panel_PecoriTen.CoinOrRubyIcon.sprite = Image_tenPayment.sprite;
        }

        // Both buttons are re-enabled on every call. In this method the able type only changes
        // sprites, text and warnings, never whether a button can be clicked.
        Button_One.SetEnable( true );
        Button_Ten.SetEnable(true );


        Text_OnePrice.text = string.Empty;
        Text_OnePriceBtn.text = string.Empty;

        Button_One.GetComponent<Button>().interactable = true;

        Image_onePayment.gameObject.SetActive(true);
        Image_tenPayment.gameObject.SetActive(true);

        // Defaults to NONE. Only the free, gacha-ticket and black-ticket paths change it, so coin,
        // ruby and medal purchases leave it at NONE.
        m_GachaOneButtonType = GachaOneButtonType.NONE;

        // Default layout positions. The free and restriction cases move these, so they are reset
        // first; otherwise a previous egg's layout would stay in place.
        Image_OneBtn.transform.localPosition = new Vector3(0f, 22f, 0f);
        Text_OnePrice.GetComponent<RectTransform>().localPosition = new Vector2(72f, -25f);

        // The one-draw switch sets the button sprite, the price text and the
        // TempTypeOne/TempPriceOne pair. Able types not listed keep the defaults set above.
        switch (_info.OneAbleType)
        {

            case Cook2Network.Gacha2OneAbleType.Premium:
            case Cook2Network.Gacha2OneAbleType.DailyFree:

                // Free draws hide the currency icon, move the button down and record an Empty
                // currency with price 0.
                Image_onePayment.gameObject.SetActive(false);
                Image_OneBtn.gameObject.SetActive(true );

                Image_OneBtn.transform.localPosition = new Vector3(0f, 5f, 0f);


                Text_OnePrice.text = string.Empty;
                Text_OnePriceBtn.text = string.Empty;

                Image_OneBtn.sprite = m_Sprite.EveryDayFree;

                bFlagOne = false;

                if (bOneClicked)
                {
                    Panel_GachaGetOne.Text_Price.text = string.Empty;
                    Panel_GachaGetOne.CoinOrRubyIcon.gameObject.SetActive(bFlagOne);

                    Panel_PecoriOne.Text_Price.text = string.Empty;
                    Panel_PecoriOne.CoinOrRubyIcon.gameObject.SetActive(bFlagOne);
                }



                TempTypeOne = CGoodsType.Empty;
                TempPriceOne = 0;


                m_GachaOneButtonType = GachaOneButtonType.FREE;

                break;

            case Cook2Network.Gacha2OneAbleType.Default:

                // For ticket 3010000, a held GachaTicket takes priority over currency: the price
                // reads "1" and the currency pair is cleared.
                if (Single.User.GachaTicket > 0 && m_selectedItemInfo.TicketID == 3010000)
                {

                    Image_onePayment.sprite = Sprite_GTicket;

                    Image_OneBtn.sprite = m_Sprite.OnePrice;

                    Text_OnePrice.text = "1";

                    TempTicketID = m_selectedItemInfo.TicketID;

                    TempTypeOne = CGoodsType.Empty;
                    TempPriceOne = 0;

                    m_GachaOneButtonType = GachaOneButtonType.GACHA_TICKET;

                }
                else
                {
                    Image_OneBtn.sprite = m_Sprite.OnePrice;

                    Text_OnePrice.text = m_selectedItemInfo.OnePrice.ToString();

                    TempTypeOne = m_selectedItemInfo.MoneyType;
                    TempPriceOne = m_selectedItemInfo.OnePrice;
                }

                break;

            // A first-time sale uses OnePrice1st instead of OnePrice when no ticket is used. For
            // example, with OnePrice 300 and OnePrice1st 100, the button shows 100 and
            // TempPriceOne stores 100.
            case Cook2Network.Gacha2OneAbleType.FirstTimeSale:

                Image_Icon1.gameObject.SetActive(true);


                if (Single.User.GachaTicket > 0 && m_selectedItemInfo.TicketID == 3010000)
                {
                    Image_onePayment.sprite = Sprite_GTicket;

                    Image_OneBtn.sprite = m_Sprite.OnePrice;

                    Text_OnePrice.text = "1";

                    TempTicketID = m_selectedItemInfo.TicketID;

                    TempTypeOne = CGoodsType.Empty;
                    TempPriceOne = 0;

                    m_GachaOneButtonType = GachaOneButtonType.GACHA_TICKET;

                }
                else
                {
                    Image_OneBtn.sprite = m_Sprite.Price_1st;

                    Text_OnePrice.text = m_selectedItemInfo.OnePrice1st.ToString();

                    TempTypeOne = m_selectedItemInfo.MoneyType;
                    TempPriceOne = m_selectedItemInfo.OnePrice1st;
                }

                break;

            case Cook2Network.Gacha2OneAbleType.Impossible:
            case Cook2Network.Gacha2OneAbleType.RestrictionCountOver:

                Image_OneBtn.sprite = m_Sprite.OnePrice;


                // For ticket 3020000 this check and the next split on BlackGachaTicket. Zero or
                // less raises BLACK_GACHA_LACK; more than zero keeps DEFAULT. Both show price 1
                // and select the black-ticket button type, and because the conditions exclude each
                // other, at most one runs.
                if ( m_selectedItemInfo.TicketID == 3020000  && Single.User.BlackGachaTicket <= 0)
                {
                    m_Warning = Warning.BLACK_GACHA_LACK;


                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;


                    TempTypeOne = CGoodsType.Empty;
                    TempPriceOne = 0;

                    m_GachaOneButtonType = GachaOneButtonType.BLACK_GACHA_TICKET;

                }

                if(m_selectedItemInfo.TicketID == 3020000  && Single.User.BlackGachaTicket > 0)
                {
                    m_Warning = Warning.DEFAULT;
                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;


                    TempTypeOne = CGoodsType.Empty;
                    TempPriceOne = 0;

                    m_GachaOneButtonType = GachaOneButtonType.BLACK_GACHA_TICKET;
                    
                }
                
                // For any other ticket ID, the icon is hidden, the price slot shows the
                // remaining-count string with 0, GACHA_LIMIT is raised and the text moves left.
                if ( m_selectedItemInfo.TicketID != 3020000 )
                {
                    Image_onePayment.gameObject.SetActive(false);

                    string _countRemaining = Single.Table.GetString( 8010011 );

                    Text_OnePrice.text = StringUtility.ReplaceByParameter( _countRemaining, new string[] { "0" } );

                    m_Warning = Warning.GACHA_LIMIT;

                    Text_OnePrice.GetComponent<RectTransform>().localPosition = new Vector2(-25f, -25f);

                }

               
                break;

            // When no ticket is used, the sale price OneSale_Price replaces OnePrice and is shown
            // with the DaySale sprite.
            case Cook2Network.Gacha2OneAbleType.Sale:

                Image_Icon1.gameObject.SetActive(true);


                if (Single.User.GachaTicket > 0 && m_selectedItemInfo.TicketID == 3010000)
                {
                    Image_onePayment.sprite = Sprite_GTicket;
                    Image_OneBtn.sprite = m_Sprite.OnePrice;


                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;

                    TempTypeOne = CGoodsType.Empty;
                    TempPriceOne = 0;

                    m_GachaOneButtonType = GachaOneButtonType.GACHA_TICKET;
                }
                else
                {
                    Text_OnePrice.text = m_selectedItemInfo.OneSale_Price.ToString();
                    Image_OneBtn.sprite = m_Sprite.DaySale;

                    TempTypeOne = m_selectedItemInfo.MoneyType;
                    TempPriceOne = m_selectedItemInfo.OneSale_Price;
                }

                break;

            // Without a usable 3010000 ticket, the sprite follows MoneyType. A MoneyType of None
            // takes the black-ticket path and clears the currency pair.
            case Cook2Network.Gacha2OneAbleType.Ticket:

                Image_OneBtn.sprite = m_Sprite.OnePrice;

                if (Single.User.GachaTicket > 0  && m_selectedItemInfo.TicketID == 3010000)
                {
                    Image_onePayment.sprite = Sprite_GTicket;

                    // The ticket sprite is applied to the clicked result panels again because the
                    // earlier update ran before this case changed the sprite.
                    if( bOneClicked )
                    {
                        Panel_GachaGetOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
                        Panel_OmakeOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
                        Panel_PecoriOne.CoinOrRubyIcon.sprite = Image_onePayment.sprite;
                    }

                    Text_OnePrice.text = "1";
                    TempTicketID = m_selectedItemInfo.TicketID;

                    TempTypeOne = CGoodsType.Empty;
                    TempPriceOne = 0;

                    m_GachaOneButtonType = GachaOneButtonType.GACHA_TICKET;
                }
                else
                {
                    if (m_selectedItemInfo.MoneyType == CGoodsType.Ruby)
                    {
                        Image_onePayment.sprite = Sprite_RubyOne;
                    }

                    if (m_selectedItemInfo.MoneyType == CGoodsType.Coin)
                    {
                        Image_onePayment.sprite = Sprite_CoinOne;
                    }
               
                    if (m_selectedItemInfo.MoneyType == CGoodsType.PekoriMedal)
                    {
                        Image_onePayment.sprite = Sprite_PecoriOne;
                    }


                    Text_OnePrice.text = m_selectedItemInfo.OnePrice.ToString();

					TempTypeOne = m_selectedItemInfo.MoneyType;
					TempPriceOne = m_selectedItemInfo.OnePrice;

                    if (m_selectedItemInfo.MoneyType == CGoodsType.None)
                    {
                        Image_onePayment.sprite = Sprite_GBlackTicket;
                        TempTypeOne = CGoodsType.Empty;
                        TempPriceOne = 0;

                        m_GachaOneButtonType = GachaOneButtonType.BLACK_GACHA_TICKET;
                    }
                    

                }


                break;

        }

        // The final price text is copied to the result panels after the switch, so they match the
        // button.
        if (bOneClicked)
        {
            Panel_GachaGetOne.Text_Price.text = Text_OnePrice.text;
            Panel_OmakeOne.Text_Price.text = Text_OnePrice.text;
            Panel_PecoriOne.Text_Price.text = Text_OnePrice.text;
        }

        if (bTenClicked)
        {
            Panel_GachaGetTen.Text_Price.text = Text_TenPrice.text;
            Panel_OmakeTen.Text_Price.text = Text_TenPrice.text;
            Panel_PecoriTen.Text_Price.text = Text_TenPrice.text;
        }


        // Eggs with ticket 3020000 skip the ten-draw setup entirely and keep whatever ten-draw
        // sprite and text the code above left.
        if( m_selectedItemInfo.TicketID != 3020000 )
        {
            //뽑기 10회 구매 부분
            Text_TenPrice.GetComponent<RectTransform>().localPosition = new Vector2(55f, -25f);

            // The ten-draw switch mirrors the one-draw switch using TempTypeTen/TempPriceTen, but
            // it has no ticket path. By able type, the price comes from TenPrice, TenPrice1st,
            // TenSale_Price or TenPrice2nd.
            switch( _info.TenAbleType )
            {
                case Cook2Network.Gacha2TenAbleType.Default:

                    if (m_selectedItemInfo.MoneyType == CGoodsType.Ruby)
                    {
                        Image_tenPayment.sprite = Sprite_RubyOne;
                    }

                    if (m_selectedItemInfo.MoneyType == CGoodsType.Coin)
                    {
                        Image_tenPayment.sprite = Sprite_CoinTen;
                    }

                    if (m_selectedItemInfo.MoneyType == CGoodsType.PekoriMedal)
                    {
                        Image_tenPayment.sprite = Sprite_PecoriOne;
                    }



                    // Text_TenPrice still holds the TenPrice written earlier, which matches the
                    // price stored here.
                    TempTypeTen = m_selectedItemInfo.MoneyType;
                    TempPriceTen = m_selectedItemInfo.TenPrice;

                    ImageTenBtn.sprite = m_Sprite.TenPrice;
                    break;

                case Cook2Network.Gacha2TenAbleType.FirstTimeSale:

                    Image_Icon10.gameObject.SetActive(true);

                    Text_TenPrice.text = m_selectedItemInfo.TenPrice1st.ToString();

                    if (m_selectedItemInfo.MoneyType == CGoodsType.Ruby)
                    {
                        Image_tenPayment.sprite = Sprite_RubyOne;
                    }

                    if (m_selectedItemInfo.MoneyType == CGoodsType.Coin)
                    {
                        Image_tenPayment.sprite = Sprite_CoinTen;
                    }

                    if (m_selectedItemInfo.MoneyType == CGoodsType.PekoriMedal)
                    {
                        Image_tenPayment.sprite = Sprite_PecoriOne;
                    }




                    TempTypeTen = m_selectedItemInfo.MoneyType;
                    TempPriceTen = m_selectedItemInfo.TenPrice1st;

                    ImageTenBtn.sprite = m_Sprite.Price_1st;

                    break;

                case Cook2Network.Gacha2TenAbleType.Impossible:
                case Cook2Network.Gacha2TenAbleType.RestrictionCountOver:
                    // At the limit, the currency type and full price are still stored while the
                    // icon is hidden and the label shows the remaining-count string with 0. For
                    // example, a TenPrice of 3000 is stored but not shown.
                    TempTypeTen = m_selectedItemInfo.MoneyType;
                    TempPriceTen = m_selectedItemInfo.TenPrice;

                    Image_tenPayment.gameObject.SetActive( false );

                    string _countRemaining = Single.Table.GetString( 8010011 );

                    Text_TenPrice.text = StringUtility.ReplaceByParameter( _countRemaining, new string[] { "0" } );

                    m_Warning = Warning.GACHA_LIMIT;

                    Text_TenPrice.GetComponent<RectTransform>().localPosition = new Vector2(-25f, -25f);


                    ImageTenBtn.sprite = m_Sprite.TenPrice;

                    break;

                case Cook2Network.Gacha2TenAbleType.Sale:

                    Image_Icon10.gameObject.SetActive(true);

                    Text_TenPrice.text = m_selectedItemInfo.TenSale_Price.ToString();

                    if (m_selectedItemInfo.MoneyType == CGoodsType.Ruby)
                    {
                        Image_tenPayment.sprite = Sprite_RubyOne;
                    }

                    if (m_selectedItemInfo.MoneyType == CGoodsType.Coin)
                    {
                        Image_tenPayment.sprite = Sprite_CoinTen;
                    }

                    if (m_selectedItemInfo.MoneyType == CGoodsType.PekoriMedal)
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
                    // The ruby sprite is used whatever the MoneyType, while TempTypeTen still
                    // takes MoneyType.
                    Image_tenPayment.sprite = Sprite_RubyOne;


                    TempTypeTen = m_selectedItemInfo.MoneyType;
                    TempPriceTen = m_selectedItemInfo.TenPrice2nd;

                    ImageTenBtn.sprite = m_Sprite.Price_2nd;


                    break;
            }
        }

       
            // Egg IDs 10001, 20001 and 30001 map to fixed skins, and any other ID gets the theme
            // skin. The enum value's name becomes the Spine skin name.
            if (m_selectedItemInfo.EggID == 10001)
                m_GachaEggType = GachaEggType.silver;
            else if (m_selectedItemInfo.EggID == 20001)
                m_GachaEggType = GachaEggType.gold;
             else if (m_selectedItemInfo.EggID == 30001)
                m_GachaEggType = GachaEggType.black;
            else
                m_GachaEggType = GachaEggType.theme;

            // Sets the skin on ten EGG graphics. The list under SPINE_UI_TYPE.EGG must hold at
            // least ten entries, or indexing throws.
            for (int iCount = 0; iCount < 10; iCount++)
            {
                m_dicSpineUI[SPINE_UI_TYPE.EGG][iCount].m_graphic.initialSkinName = m_GachaEggType.ToString();
            }

            if (bOneClicked)
            {
                Panel_OmakeOne.CoinOrRubyIcon.SetNativeSize();
                Panel_GachaGetOne.CoinOrRubyIcon.SetNativeSize();
            }

            
            
            // Runs after every sprite swap so each image is sized to the sprite finally chosen.
            Image_onePayment.SetNativeSize();
            Image_tenPayment.SetNativeSize();
           
        Image_OneBtn.SetNativeSize();
        ImageTenBtn.SetNativeSize();
    }

    /// <summary>
    /// Sums Count over entries whose ItemId is the one the switch pairs with _good (for example,
    /// 1020000 for Coin) and whose Exception is 103 or 101. A null list, or a goods type outside
    /// the five cases, gives 0. For Coin with entries {1020000, 101, 50}, {1020000, 102, 20} and
    /// {1020000, 103, 5}, the result is 55. The total is summed as int and cast to uint.
    /// </summary>
    uint CheckBonus(CGoodsType _good, List<NItemInfo> _infolist)
    {
        int iCount = 0;

        if (_infolist != null)
        {
            for (int i = 0; i < _infolist.Count; i++)
            {
                switch (_good)
                {

                    
                    case CGoodsType.PekoriMedal:
                            if (_infolist[i].ItemId == 1050000)
                            {
                                if (_infolist[i].Exception == 103 || _infolist[i].Exception == 101)
                                {
                                    iCount += (int)_infolist[i].Count;
                                }
                            }
                            break;
                    case CGoodsType.Coin:

                            if (_infolist[i].ItemId == 1020000)
                            {
                                if (_infolist[i].Exception == 103 || _infolist[i].Exception == 101)
                                {
                                    iCount += (int)_infolist[i].Count;

                                }
                            }
                            break;
                    case CGoodsType.GachaPoint:
                            if (_infolist[i].ItemId == 1030000)
                            {
                                if (_infolist[i].Exception == 103 || _infolist[i].Exception == 101)
                                {
                                    iCount += (int)_infolist[i].Count;
                                }
                            }
                            break;
                    case CGoodsType.PiyoStamp:
                            if (_infolist[i].ItemId == 1040000)
                            {
                                if (_infolist[i].Exception == 103 || _infolist[i].Exception == 101)
                                {
                                    iCount += (int)_infolist[i].Count;

                                }
                            }
                            break;
                    case CGoodsType.Ruby:
                            if (_infolist[i].ItemId == 1010000)
                            {
                                if (_infolist[i].Exception == 103 || _infolist[i].Exception == 101)
                                {
                                    iCount += (int)_infolist[i].Count;

                                }
                            }
                            break;
                }
            }
        }
        return (uint)iCount;
    }

    /// <summary>
    /// Starts the draw sequence. It shows the animation button, sets bStartAnimation, picks the
    /// stove skin and the NPC from the two Check*FromEggType helpers, hides the shine, and plays
    /// the NPC and stove using the states already stored in m_NPCAnimationState and
    /// m_StoveAnimationState.
    /// </summary>
    public void PlayAnimation()
    {
      
        Button_AnimationGacha.gameObject.SetActive(true);

        if (SelectServerSetting.m_ShowLog)
        Debug.Log("<color=yellow>Play Gacha Animation</color>");

        Single.Orca.ShowFloatIcon("GachaEffect");

        bStartAnimation = true;

        bSkipBackTen = false;

        
        // Skip is hidden first and shown again at the end only for ten draws.
        Button_Skip.gameObject.SetActive(false);

        int iStoveKind = CheckStoveKindFromEggType();

        // A result of 0 selects the normal stove skin; any other value selects gold. The skin is
        // set only if the STOVE key exists.
        if (iStoveKind == 0)
        {
            if ( m_dicSpineUI.ContainsKey( SPINE_UI_TYPE.STOVE ) )
                    m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].m_graphic.initialSkinName = StoveKind.normal.ToString();
        }
        else
        {            
            if ( m_dicSpineUI.ContainsKey( SPINE_UI_TYPE.STOVE ) )
                    m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].m_graphic.initialSkinName = StoveKind.gold.ToString();
        }


        int iShefKind = CheckShefKindFromEggType();

        // A result of 0 plays the NPC entry as Cook; any other value plays NPC_RARE as Pecori.
        // m_ShefKind records which one was chosen.
        if (iShefKind == 0)
        {
            m_ShefKind = ShefKind.Cook;
            PlayAnimation(m_NPCAnimationState.ToString(), SPINE_UI_TYPE.NPC, false, false);
        }
         else
        {
            m_ShefKind = ShefKind.Pecori;
            PlayAnimation(m_NPCAnimationState.ToString(), SPINE_UI_TYPE.NPC_RARE, false, false);
        }
       
        if(m_dicSpineUI.ContainsKey( SPINE_UI_TYPE.SHINE ))
        {
            m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].m_graphic.gameObject.SetActive( false );
        }

        
        PlayAnimation(m_StoveAnimationState.ToString(), SPINE_UI_TYPE.STOVE, false, false);

       
        if ( m_ClickType == ClickType.TEN )
        {
            Button_Skip.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the gacha ID and able type in fields, then waits one frame at a time until no web
    /// sends are pending. It then prepares the animation and sends the one-draw open request.
    /// </summary>
    private IEnumerator CheckRequestSetGacha2OneOpen(uint _gachaid, uint _ticketid, NTotalGoods _goods, Gacha2OneAbleType _abletype)
    {
        _tempgachaid = _gachaid;
        _temptype = _abletype;

        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        // Only an exact pending count of 0 lets the setup and request go ahead.
        if (Single.Web.GetServerSendCount() == 0)
        {
            Button_AnimationGacha.GetComponent<Image>().enabled = true;
            Button_AnimationGacha.enabled = true;
            Button_AnimationGacha.gameObject.SetActive(true);

            HideGraphic();

            {
                // Both animations restart from fl_start, so a later PlayAnimation plays the
                // opening states.
                m_NPCAnimationState = NPCAnimationState.fl_start;
            }
            {
                m_StoveAnimationState = StoveAnimationState.fl_start;
            }

            // The stove stops catching raycasts, and RepeatCount is reset on the first entry of
            // each spine type. The dictionary must hold EGG, NPC, NPC_RARE, STOVE and SHINE at
            // this point, or the lookup throws.
            m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].m_graphic.raycastTarget = false;
            m_dicSpineUI[SPINE_UI_TYPE.EGG][0].RepeatCount = 0;
            m_dicSpineUI[SPINE_UI_TYPE.NPC][0].RepeatCount = 0;
            m_dicSpineUI[SPINE_UI_TYPE.NPC_RARE][0].RepeatCount = 0;
            m_dicSpineUI[SPINE_UI_TYPE.STOVE][0].RepeatCount = 0;
            m_dicSpineUI[SPINE_UI_TYPE.SHINE][0].RepeatCount = 0;
            
           
            // The completion listener is registered before the request is sent, so it is in place
            // when the web layer reports completion.
            Single.Web.AddEventListener("common web complete", onCompleteSetGacha2OpenOne);
            Single.Web.RequestSetGacha2OneOpen(Single.Web.GetProtocolSeq(), _gachaid,_ticketid, _goods, _abletype);
        }
    }
}
