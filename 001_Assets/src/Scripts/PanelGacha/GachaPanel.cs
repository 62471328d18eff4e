/*
 * Handles the gacha panel's button presses and the loading and selection of gacha eggs.
 * onSelectedButton routes each press by the DispatcherObject that was hit. The catalogue button
 * opens a web view, the animation button skips the draw animation, and the single and ten-draw
 * buttons check level range, funds and able type before showing a warning or starting a request
 * coroutine. CheckRequestGetGacha2List requests the egg list, and the response flows through
 * onCompleteGetGacha2List into a coroutine that fills, sorts and selects entries in
 * m_GachaScrollRect. CheckLackofMoneyKind writes m_Warning, and the click handler then reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

using GameProtocol;
using Cook2;
using Cook2Network;

public partial class GachaPanel : BasePanel
{
    /// <summary>
    /// Branch order makes the catalogue, animation-skip and draw buttons mutually exclusive for one
    /// press. Paths that return early leave m_Warning as it is, while paths that fall through reset
    /// it to DEFAULT at the end.
    /// </summary>
    void onSelectedButton(BaseEvent _event)
	{
		// Presses made while more than one touch is active are dropped before any state changes.
		if(Input.touchCount > 1)
		{
			return;
		}
		
		if(SelectServerSetting.m_ShowLog) Debug.Log("OnSelectedButton");
		// A target without a DispatcherObject gives null, and the handler then only resets
		// m_Warning.
		DispatcherObject _object = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

		if(_object != null)
		{
			// Both draw buttons set bClickURLPreventPanel, so once a draw has started this branch
			// is skipped and a catalogue press falls through to the later checks.
			if(_object == Button_Catalogue && !bClickURLPreventPanel)
			{
				// While the shop panel is open, the catalogue and both draw buttons ignore
				// presses.
				if(Single.User.bOpenShopPanel)
					return ;

				Single.UIPanel.OpenPopup<WebViewPanel>(w =>{
					// The URL is read in the open callback from the value stored by
					// SetCatalogueURL when an egg was selected.
					w.URL = GetCatalogueURL();
				});  
				return;
			}
			else if(_object == Button_AnimationGacha && bStartAnimation)
			{
				// For a single draw the skip always fires. For ten draws it fires only when no
				// ten-card skip stage is pending and the post-skip lock has expired.
				// bStartAnimation is cleared in both cases, so the next press is tested against
				// the following branch.
				if(m_ClickType == ClickType.ONE)
				{
					SkipGacha(false);
				}
				else
				{
					if(!bSkipTen && !bSkipBackTen && !bLockClickAfterSkip)
					{
						SkipGacha(false);
					}
				}
				bStartAnimation = false;
			}
			else if(_object == Button_AnimationGacha && bSkipTen && !bLockClickAfterSkip)
			{
				// This is the second stage of the ten-draw skip: it hides the ten-result panel and
				// skips with true, then clears bSkipTen so the stage runs once.
				Panel_GachaGetOne_Ten.Hide();
				SkipGacha(true);
				bSkipTen = false;
			}
			else if(_object == Button_One && !bClickOnceButton)
			{
				if(Single.User.bOpenShopPanel)
					return;

				if(Button_AnimationGacha.gameObject.activeSelf)
				{
					Button_AnimationGacha.gameObject.SetActive(false);
				}
				// The level window applies only when both bounds are non-zero. With StartLevel 10
				// and EndLevel 20, user levels 9 and 21 are rejected with message 8010030; a 0 in
				// either bound disables the check.
				if (GachaContentobj.eggInfo.StartLevel != 0 && GachaContentobj.eggInfo.EndLevel !=0) {
					if (Single.User.Level < GachaContentobj.eggInfo.StartLevel ||
						Single.User.Level > GachaContentobj.eggInfo.EndLevel) {
						Single.UIPanel.OpenOkWindow(Single.Table.GetString(8010030), null);
						return ;
					}
				}
				// The draw is committed before funds are checked, because CheckLackofMoneyKind
				// reads m_ClickType and itself calls PreventDoubleClick(false) when funds are
				// short.
				bClickURLPreventPanel = true;
				bOneClicked = true;

				bSetResult = false;
				m_ClickType = ClickType.ONE;
				PreventDoubleClick(true);

				// True means a lack warning was set, or an Empty-currency black ticket was used
				// for a single draw. False forces DEFAULT, overwriting any earlier value.
				bool _ret = CheckLackofMoneyKind(TempTypeOne, TempPriceOne);

				if(!_ret)
				{
					// 引いても大丈夫な通貨の場合
					m_Warning = Warning.DEFAULT;
				}

				// _getInfo comes from GetSelectedItemInfo, while the able-type test below reads
				// m_selectedItemInfo; both are used further down.
				var _getInfo = GetSelectedItemInfo();
				// Default and RestrictionCountOver types stop the single draw with message 8010011
				// filled with "0". A BLACK_GACHA_LACK warning is the exception and falls through
				// to its own case below.
				if(m_selectedItemInfo.OneAbleType == Gacha2OneAbleType.Default ||
				   m_selectedItemInfo.OneAbleType == Gacha2OneAbleType.RestrictionCountOver)
				{
					if(m_Warning != Warning.BLACK_GACHA_LACK)
					{
						string _str = Single.Table.GetString(8010011);
						_str = StringUtility.ReplaceByParameter( _str, new string[] { "0" });
						Panel_Warning.SetMessage(_str, true);
						Panel_Warning.BringIn(null);
						return ;
					}
				}


				string _text = string.Empty;
				switch(m_Warning)
				{
				case Warning.GACHA_LIMIT://ガチャの上限解放 8010010
					
					_text = Single.Table.GetString(8010010);//"獲得したカケラが多くて受けとりきれないよ。増やしたカケラは図鑑で使ってね。";
					Panel_Warning.SetMessage(_text, true);
					Panel_Warning.BringIn(null);
					return;
				case Warning.GACHA_POINT_LACK:
					_text = Single.Table.GetString(8010004);//"ガチャポイントが足りないよ";
					Panel_Warning.SetMessage(_text, true);
					Panel_Warning.BringIn(null);
					return;
				case Warning.RUBY_LACK:
					_text = Single.Table.GetString(1010008);//"ルビーが足りないよ";
					Panel_Warning.SetMessage(_text, false);
					Panel_Warning.BringIn(null);
					return;
				case Warning.PECORI_MEDAL_LACK:
					_text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010010), new string[] { Single.Table.GetString(9070005) });//"ペコリメダルが足りないよ";
					Panel_Warning.SetMessage(_text, true);
					Panel_Warning.BringIn(null);
					return;
				case Warning.BLACK_GACHA_LACK:
					_text = Single.Table.GetString(8010008);//"ダークガチャ券が足りないよ";
					Panel_Warning.SetMessage(_text, true);
					Panel_Warning.BringIn(null);
					return;
				case Warning.DEFAULT:
					// Premium eggs show message 8010025 and stop. History gacha asks yes/no first.
					// Other eggs either show a ruby or ticket message or send the request
					// directly.
					if(_getInfo.OneAbleType == Gacha2OneAbleType.Premium)
					{
						Panel_Warning.SetMessage(Single.Table.GetString(8010025), false);
						Panel_Warning.BringIn(null);
						return;
					}
					else if(m_selectedItemInfo != null && m_selectedItemInfo.EggID == (uint)GachaType.HISTORY_GACHA) {
						string str1 = StringUtility.ReplaceByParameter(Single.Table.GetString(8010028), new string[] { "1" });
						Single.UIPanel.OpenYesNoWindow(
							str1,
							(UnityAction)delegate() {

							// On yes, CheckTicketUse runs before the coroutine is started, which
							// receives TempTicketID and TempTotalGoods. On no,
							// CoPreventDoubleClick is started.
							CheckTicketUse();
							Panel_Warning.Dismiss();
							Single.GameScene.RequestServing(false);
							Single.UIGlobal.OpenLoadingPanel();
							StartCoroutine(CheckRequestSetGacha2OneOpen(_getInfo.EggID, TempTicketID, TempTotalGoods, m_selectedItemInfo.OneAbleType));
						},(UnityAction)delegate() {
							StartCoroutine( CoPreventDoubleClick() );
						});
						return;
					}
					else
					{
						// This case covers a non-ticket ruby egg that has a ticket ID while the
						// user holds no tickets. The message shows the price picked by the
						// one-able type; for example, FirstTimeSale shows OnePrice1st. The branch
						// has no return, so it reaches break and the final m_Warning reset.
						if (_getInfo.OneAbleType != Gacha2OneAbleType.Ticket &&
							_getInfo.MoneyType == CGoodsType.Ruby &&
							_getInfo.TicketID != 0 &&
							Single.User.GachaTicket <= 0)
						{
							_text = Single.Table.GetString(STRING_USE_RUBY);

							var okan = ReturnPriceByOneAbleChance(_getInfo.OneAbleType, _getInfo);
							string _str1 = StringUtility.ReplaceByParameter(_text, new string[] { okan });

							Panel_Warning.SetMessage(_str1, false);
							Panel_Warning.BringIn(null);
						}
						else if (_getInfo.OneAbleType == Gacha2OneAbleType.Default &&
								 _getInfo.MoneyType == CGoodsType.Ruby &&
								 _getInfo.TicketID == 0)
						{
							// A ruby egg with no ticket ID shows OnePrice for the Default type.
							_text = Single.Table.GetString(STRING_USE_RUBY);
							var okan = m_selectedItemInfo.OnePrice.ToString();
							string _str1 = StringUtility.ReplaceByParameter(_text, new string[] { okan });
							Panel_Warning.SetMessage(_str1, false);
							Panel_Warning.BringIn(null);
							return;
						}
						else if (_getInfo.OneAbleType == Gacha2OneAbleType.Ticket &&
								 _getInfo.MoneyType == CGoodsType.Ruby &&
								 _getInfo.TicketID != 0 &&
								 Single.User.GachaTicket <= 0)
						{
							// A ticket-type egg with no tickets left shows OnePrice as the ruby
							// cost.
							_text = Single.Table.GetString(STRING_USE_RUBY);
							var okan = m_selectedItemInfo.OnePrice.ToString();
							string _str1 = StringUtility.ReplaceByParameter(_text, new string[] { okan });
							Panel_Warning.SetMessage(_str1, false);
							Panel_Warning.BringIn(null);
							return;
						}
						else if (_getInfo.OneAbleType == Gacha2OneAbleType.Ticket &&
								 (_getInfo.MoneyType == CGoodsType.Ruby || _getInfo.MoneyType == CGoodsType.Empty) &&
								 _getInfo.TicketID != 0 &&
								 Single.User.GachaTicket > 0)
						{
							// When tickets are held, the cost fields are filled and CheckTicketUse
							// runs before message 8010024 is shown with "1". No request is started
							// here.
							_text = Single.Table.GetString(8010024);
							TempTotalGoods.GoodsType = (int)TempTypeOne;
							TempTotalGoods.Resource = TempPriceOne;
							CheckTicketUse();
							string _str1 = StringUtility.ReplaceByParameter(_text, new string[] { "1" });
							Panel_Warning.SetMessage(_str1, false);
							Panel_Warning.BringIn(null);
							return;
						}
						else
						{
							// TempTotalGoods carries the single-draw cost into the request
							// coroutine.
							TempTotalGoods.GoodsType = (int)TempTypeOne;
							TempTotalGoods.Resource = TempPriceOne;
							
							if(m_selectedItemInfo != null && m_selectedItemInfo.EggID == (uint)GachaType.HISTORY_GACHA) 
							{
								string str1 = StringUtility.ReplaceByParameter(Single.Table.GetString(8010028), new string[] { "1" });
								Single.UIPanel.OpenYesNoWindow(
									str1,
									(UnityAction)delegate() {

									CheckTicketUse();
									Panel_Warning.Dismiss();
									Single.GameScene.RequestServing(false);
									Single.UIGlobal.OpenLoadingPanel();
									StartCoroutine(CheckRequestSetGacha2OneOpen(_getInfo.EggID, TempTicketID, TempTotalGoods, m_selectedItemInfo.OneAbleType));
								},(UnityAction)delegate() {
									StartCoroutine( CoPreventDoubleClick() );
								});
							}
							else
							{
								// CheckTicketUse runs before the coroutine is started with
								// TempTicketID, and the loading panel is opened first.
								CheckTicketUse();
								Panel_Warning.Dismiss();
								Single.GameScene.RequestServing(false);
								Single.UIGlobal.OpenLoadingPanel();
								StartCoroutine(CheckRequestSetGacha2OneOpen(_getInfo.EggID, TempTicketID, TempTotalGoods, m_selectedItemInfo.OneAbleType));
							}
						}
					}
					break;
				}
			}
			else if(_object == Button_Ten && !bClickOnceButton)
			{
				if(Single.User.bOpenShopPanel)
					return;
				
				if(Button_AnimationGacha.gameObject.activeSelf)
				{
					Button_AnimationGacha.gameObject.SetActive(false);
				}
				if (GachaContentobj.eggInfo.StartLevel != 0 && GachaContentobj.eggInfo.EndLevel !=0) {
					if (Single.User.Level < GachaContentobj.eggInfo.StartLevel ||
						Single.User.Level > GachaContentobj.eggInfo.EndLevel) {
						Single.UIPanel.OpenOkWindow(Single.Table.GetString(8010030), null);
						return ;
					}
				}
				bClickURLPreventPanel = true;
				bTenClicked = true;
				// For the ten draw, the cards are shuffled and the skip button hidden before any
				// validation, so a rejected press still leaves the cards shuffled.
				ShuffleTenCards();
				Button_Skip.gameObject.SetActive(false);
				bInitOnceSkip = true;
				
				bSetResult = false;
				m_ClickType = ClickType.TEN;
				PreventDoubleClick(true);

				string _text = string.Empty;
				bool _ret = CheckLackofMoneyKind(TempTypeTen, TempPriceTen);
				if(!_ret)
				{
					// 引いても大丈夫な通貨の場合
					m_Warning = Warning.DEFAULT;
				}
				// Unlike the single draw, Default and RestrictionCountOver ten-able types always
				// stop here, with no warning-based exception.
				if(m_selectedItemInfo.TenAbleType == Gacha2TenAbleType.Default ||
				   m_selectedItemInfo.TenAbleType == Gacha2TenAbleType.RestrictionCountOver)
				{
					string _str = Single.Table.GetString(8010011);
					_str = StringUtility.ReplaceByParameter( _str, new string[] { "0" });
					Panel_Warning.SetMessage(_str, true);
					Panel_Warning.BringIn(null);
					return ;
				}

				// The ten draw has no GACHA_LIMIT or BLACK_GACHA_LACK case, so those values match
				// nothing and fall to the end.
				switch(m_Warning)
				{
				case Warning.GACHA_POINT_LACK:
					_text = Single.Table.GetString(8010004);//"ガチャポイントが足りないよ";
					Panel_Warning.SetMessage(_text, true);
					Panel_Warning.BringIn(null);
					return;
				case Warning.RUBY_LACK:
					_text = Single.Table.GetString(1010008);//"ルビーが足りないよ";
					Panel_Warning.SetMessage(_text, false);
					Panel_Warning.BringIn(null);
					return;
				case Warning.PECORI_MEDAL_LACK:
					_text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010010), new string[] { Single.Table.GetString(9070005) });//"ペコリメダルが足りないよ";
					Panel_Warning.SetMessage(_text, true);
					Panel_Warning.BringIn(null);
					return;
				case Warning.DEFAULT:
					var _getInfo = GetSelectedItemInfo();
					// A ruby egg with a ticket ID only shows the price for its ten-able type (for
					// example, SecondTimeSale shows TenPrice2nd) and sends no request.
					if (_getInfo.MoneyType == CGoodsType.Ruby &&
						_getInfo.TicketID != 0)
					{
						_text = Single.Table.GetString(STRING_USE_RUBY);

						var okan = ReturnPriceByTenAbleChance(_getInfo.TenAbleType, _getInfo);
						string _str1 = StringUtility.ReplaceByParameter(_text, new string[] { okan });

						Panel_Warning.SetMessage(_str1, false);
						Panel_Warning.BringIn(null);
					}
					else
					{
						// Otherwise the ten-draw cost is stored and the request started without
						// the ticket check or loading panel used by the single draw.
						TempTotalGoods.GoodsType = (int)TempTypeTen;
						TempTotalGoods.Resource = TempPriceTen;
						Panel_Warning.Dismiss();
						StartCoroutine(CheckRequestSetGacha2TenOpen(_getInfo.EggID, TempTotalGoods, m_selectedItemInfo.TenAbleType));
					}
					break;
				}
			}
		}
		// Reached only by paths that did not return early.
		m_Warning = Warning.DEFAULT;
	}

	/// <summary>
	/// After SKIP_LOCK_TIME seconds this clears the lock that blocks ten-draw skips on the
	/// animation button.
	/// </summary>
	IEnumerator UnLockSkip()
	{
		yield return new WaitForSeconds(SKIP_LOCK_TIME);
		bLockClickAfterSkip = false;
	}
	public void SetPanelEnable(bool _enable)
	{
		SetEnable(_enable);
	}

	/// <summary>
	/// Maps a single-draw able type to the price string shown in the ruby message. DailyFree,
	/// Impossible, Ticket and any unlisted type give an empty string.
	/// </summary>
	string ReturnPriceByOneAbleChance(Gacha2OneAbleType _type, GachaEggInfo _egginfo)
    {
        string _str = string.Empty;
        switch (_type)
        {
            case Gacha2OneAbleType.DailyFree:

                break;

            case Gacha2OneAbleType.Default:
                _str = _egginfo.OnePrice.ToString();
                break;
            case Gacha2OneAbleType.FirstTimeSale:
                _str = _egginfo.OnePrice1st.ToString();
                break;
            case Gacha2OneAbleType.Impossible:

                break;
            case Gacha2OneAbleType.Sale:
                _str = _egginfo.OneSale_Price.ToString();
                break;

            case Gacha2OneAbleType.Ticket:

                break;
        }

        return _str;
    }

    /// <summary>
    /// Ten-draw counterpart: Default gives TenPrice, and Impossible or any unlisted type gives an
    /// empty string.
    /// </summary>
    string ReturnPriceByTenAbleChance(Gacha2TenAbleType _type, GachaEggInfo _egginfo)
    {
        string _str = string.Empty;
        switch (_type)
        {
            case Gacha2TenAbleType.Default:
                _str = _egginfo.TenPrice.ToString();
                break;
            case Gacha2TenAbleType.FirstTimeSale:
                _str = _egginfo.TenPrice1st.ToString();
                break;
            case Gacha2TenAbleType.Impossible:

                break;
            case Gacha2TenAbleType.Sale:
                _str = _egginfo.TenSale_Price.ToString();
                break;
            case Gacha2TenAbleType.SecondTimeSale:
                _str = _egginfo.TenPrice2nd.ToString();
                break;
        }
        return _str;
    }

	void onSelectGTButton(BaseEvent _event)
	{
		// Unregisters itself from "close" with a new EventListener wrapping this method, so it
		// runs once, then opens the shop on the Point tab.
		Single.UIPanel.RemoveEventListener("close", new EventListener(onSelectGTButton));
		Single.UIPanel.OpenShopPanel(CShopMenuTabType.Point, null);
	}

	void onSelectSpecialGachaButton(BaseEvent _event)
	{
		Single.UIPanel.RemoveEventListener("close", new EventListener(onSelectSpecialGachaButton));
	}

	IEnumerator CheckRequestGetGacha2List()
	{
		// Polls once per frame until no server send is pending, then registers for the shared
		// "common web complete" event and sends the list request with the next protocol sequence.
		while(Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if(Single.Web.GetServerSendCount()==0)
		{
			Single.Web.AddEventListener("common web complete", new EventListener(onCompleteGetGacha2List));
			Single.Web.RequestGetGacha2List(Single.Web.GetProtocolSeq());
			yield break;
		}
	}

	void onCompleteGetGacha2List(BaseEvent _event)
	{
		// 結果受け取り
		string resultCode = Single.Web.GetStringResultData(PROTODEF.GetGacha2List);
		Res_GetGacha2List res = GameReceivePacket.ResponsePacketData<Res_GetGacha2List>(resultCode);

		// A null response, a non-zero Result or an empty result string is treated as failure, and
		// nothing is updated. The listener is removed on both paths so later web completions do
		// not reach this handler.
		if(res == null || res.Result != 0 || string.IsNullOrEmpty(resultCode))
		{
			Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteGetGacha2List));
			return ;
		}
		// データを解析し、情報を更新する
		Single.Web.RemoveEventListener("common web complete", new EventListener(onCompleteGetGacha2List));
		StartCoroutine(CoonCompleteGetGacha2List(res));
	}

	IEnumerator CoonCompleteGetGacha2List(Res_GetGacha2List resultData)
	{
		// Each server entry's able types, bonus types and counts are copied onto the table's
		// GachaEggInfo for its ID. Eggs with EggID 0 or 1 are left out. The coroutine yields a
		// frame per entry.
		isLoaded = true;
		//DataおよびUI情報の更新
		m_GachaEggInfoList.Clear();
		m_GachaScrollRect.RemoveSelectedListener(new EventListener(onSelectedContents));
		yield return null;
		// For a null or empty list, m_GachaEggInfoList stays cleared and the selection listener
		// stays removed.
		if(resultData.GachaList != null && resultData.GachaList.Count > 0)
		{
			// Eggをテーブルと照らし合わせ、UIに反映していく
			for(int i = 0; i < resultData.GachaList.Count; ++i)
			{
				GachaEggInfo _info = Single.Table.GetGachaEggInfo(resultData.GachaList[i].GachaId);
				_info.OneAbleType = (Gacha2OneAbleType)resultData.GachaList[i].OneAbleType;
				_info.TenAbleType = (Gacha2TenAbleType)resultData.GachaList[i].TenAbleType;
				_info.OneAbleBonusType = (Gacha2BonusAbleType)resultData.GachaList[i].OneBonusAbleType;
				_info.TenAbleBonusType = (Gacha2BonusAbleType)resultData.GachaList[i].TenBonusAbleType;

				_info.OneRestrictionCount = resultData.GachaList[i].OneAbleCount;
				_info.TenRestrictionCount = resultData.GachaList[i].TenAbleCount;
				if(_info.EggID != 0 && _info.EggID != 1)
				{
					m_GachaEggInfoList.Add(_info);
				}
				yield return null;
			}
			List<GachaEggInfo> _infolist = new List<GachaEggInfo>();

			for(int i = 0; i < m_GachaEggInfoList.Count; ++i)
			{
				_infolist.Add(m_GachaEggInfoList[i]);
				yield return null;
			}
			// 並び替え
			m_GachaEggInfoList.Sort(new Sorter.SortGachaEggInfoListByOrder());
			yield return null;
			m_GachaScrollRect.SetEggList(m_GachaEggInfoList);
			yield return null;
			m_GachaScrollRect.AddSelectedListener(new EventListener(onSelectedContents));
			m_GachaScrollRect.SelectGachaEgg(SelectGachaEggIndex);		
			yield return null;
			// SelectGachaEggIndex must fall within List_GachaContents of the new list, or the
			// indexing throws.
			GachaContentobj = m_GachaScrollRect.List_GachaContents[SelectGachaEggIndex];
			StartCoroutine(CoUpdateSeledtedContents(GachaContentobj));
			yield return null;
		}
	}

	IEnumerator CoUpdateSeledtedContents(GachaContent obj)
	{
		// The egg is stored, then one frame later SetEggUIByAbleTypeFirst is started with a null
		// second argument.
		m_selectedItemInfo = obj.eggInfo;
		yield return null;
		StartCoroutine( SetEggUIByAbleTypeFirst(m_selectedItemInfo, null, true) );
	}

	void onSelectedContents(BaseEvent _event)
	{
		// The pressed entry's index is found by reference and stored in SelectGachaEggIndex, and
		// only that entry shows its selection image.
		GachaContentobj = (_event.GetTarget() as GameObject).GetComponent<GachaContent>();
		for(int i = 0; i < m_GachaScrollRect.List_GachaContents.Length; i++ )
		{
			if(GachaContentobj == m_GachaScrollRect.List_GachaContents[i])
			{
				SelectGachaEggIndex = i;
				m_GachaScrollRect.List_GachaContents[i].Image_Selected.gameObject.SetActive(true);
			}
			else
			{
				m_GachaScrollRect.List_GachaContents[i].Image_Selected.gameObject.SetActive(false);
			}
		}
				
		UpdateSeledtedContents(GachaContentobj);
	}

	void UpdateSeledtedContents(GachaContent obj)
	{
		// Tap-time counterpart of CoUpdateSeledtedContents: it applies the able-type UI at once,
		// then places buttons and sets the period, poster and catalogue link.
		m_selectedItemInfo = obj.eggInfo;

		SetEggUIByAbleType(m_selectedItemInfo, true);

		if(m_selectedItemInfo.EggID == (uint)GachaType.HISTORY_GACHA)
		{
			var _vec = Button_One.transform.parent.localPosition;
			_vec.x = POS_X_ONE_BUTTON_CENTER;
			Button_One.transform.parent.localPosition = _vec;

		}
		else
		{
			var _vec = Button_One.transform.parent.localPosition;
			_vec.x = POS_X_ONE_BUTTON_ORIGIN;
			Button_One.transform.parent.localPosition = _vec;
		}

		
		// The period image shows unless the end year exceeds the start year by more than one; for
		// example, start year Y with end year Y+1 shows it, and Y+2 hides it.
		Image_Period.gameObject.SetActive(!(m_selectedItemInfo.EndTime.Year - m_selectedItemInfo.StartTime.Year > 1));
		string _str = Single.Table.GetString(1010005);// { /"期間：\n{0}年{1}月{2}日"};
		Text_Period.text = StringUtility.ReplaceByParameter(_str, new string[] {m_selectedItemInfo.EndTime.Year.ToString(), m_selectedItemInfo.EndTime.Month.ToString(), m_selectedItemInfo.EndTime.Day.ToString()});

		// For example, "GachaEgg5" becomes "Poster_Egg5", since every "Gacha" is removed before
		// the prefix is added.
		string _posterName = ResourcePoster(m_selectedItemInfo.Resource_Egg);
		Image_EggBackground.sprite = GetSprite(_posterName);

		SetCatalogueURL(m_selectedItemInfo.CatalogLink);

		Button_Catalogue.GetComponent<Image>().SetNativeSize();
        //物によるけど Default, 期間限定のとき 十連ボタンを消すか押せなくする
        if (m_selectedItemInfo.TenPrice <= 0)
        {
			// A non-positive TenPrice hides the ten button and centres the one button. The
			// OnePrice check runs next, so if both prices are non-positive, the ten button ends
			// shown and the one button hidden.
			TenBtnTransform.gameObject.SetActive(false);
            OneBtnTransform.gameObject.SetActive(true);
			var _vec = OneBtnTransform.localPosition;
			_vec.x = POS_X_ONE_BUTTON_CENTER;
			OneBtnTransform.localPosition = _vec;

		}
		if(m_selectedItemInfo.OnePrice <= 0)
		{
			OneBtnTransform.gameObject.SetActive(false);
			TenBtnTransform.gameObject.SetActive(true);
			var _vec = TenBtnTransform.localPosition;
			_vec.x = POS_X_ONE_BUTTON_CENTER;
			TenBtnTransform.localPosition = _vec;
		}
	
		if(m_selectedItemInfo.TenPrice > 0 &&
           m_selectedItemInfo.OnePrice > 0) {

			// When both prices are positive, both buttons are shown at fixed positions, overriding
			// any centring from the selection before.
			TenBtnTransform.gameObject.SetActive(true);
			OneBtnTransform.gameObject.SetActive(true);
			TenBtnTransform.localPosition = new Vector3(300f, -260f, 0);
			OneBtnTransform.localPosition = new Vector3(56f, -260f, 0);
        }
	}

	string ResourcePoster(string _str)
	{
		return "Poster_" + _str.Replace("Gacha", string.Empty);
	}

	string ResourceID(string _str)
	{
		_str = _str.Replace("Gacha", string.Empty);
		return _str;
	}

	bool CheckLackofMoneyKind(CGoodsType _type, int _money)
	{
		// Returns true when the price cannot be paid. Each lack case sets its m_Warning, hides the
		// once-more buttons on both single-result panels and calls PreventDoubleClick(false). The
		// Empty case returns true only for a black gacha ticket on a single draw and leaves
		// m_Warning unchanged.
		bool _ret = false;
		switch(_type)
		{
		case CGoodsType.Empty:
			if(m_GachaOneButtonType == GachaOneButtonType.BLACK_GACHA_TICKET && m_ClickType == ClickType.ONE)
			{
				_ret = true;
			}
				break;

		case CGoodsType.GachaPoint:
			uint _point = (uint)Single.User.GachaPoint;

			if(_point < _money)
			{
				m_Warning = Warning.GACHA_POINT_LACK;

                Panel_GachaGetOne.Button_OnceMore.gameObject.SetActive(false);
                Panel_OmakeOne.Button_OnceMore.gameObject.SetActive(false);

				_ret = true;
				PreventDoubleClick(false);
			}
		break;
		case CGoodsType.Ruby:
			if(Single.User.Ruby < _money)
			{
				m_Warning = Warning.RUBY_LACK;

                Panel_GachaGetOne.Button_OnceMore.gameObject.SetActive(false);
                Panel_OmakeOne.Button_OnceMore.gameObject.SetActive(false);

				_ret = true;
				PreventDoubleClick(false);
			}
		break;
		case CGoodsType.PekoriMedal:
			int _medal = Single.User.PecoriMedal;
			
			if(_medal < _money)
			{
				m_Warning = Warning.PECORI_MEDAL_LACK;

                Panel_GachaGetOne.Button_OnceMore.gameObject.SetActive(false);
                Panel_OmakeOne.Button_OnceMore.gameObject.SetActive(false);

				_ret = true;
				PreventDoubleClick(false);
			}
		break;
		}

		return _ret;
	}
}
