/*
 * Holds part of the client's per-user state and the rules that read it. Quest checks compare the
 * quest table, the current level, the clock and PlayerPrefs "seen" keys, then start or stop
 * quest-panel and main-menu indicator animations. An alarm list and ranking entries feed the
 * ranking popups, and per-food queues hold coin amounts until DequeueFoodSales credits them. Boost
 * getters combine option lists with premium time and fever state. Challenge data is soft-deleted:
 * an ID in m_pDeleteChallengeID counts as absent for HasChallengeInfoByUniqueID until
 * DeleteChallengeList purges it, and character entries raise a chef-added event when stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using UnityEngine;

using ClientProtocol = GameProtocol;
using Cook2;
using Cook2Network;

public partial class CKUserData : CKBaseData
{
	//퀘스트가 갱신된 상태 체크(업데이트 최초 확인시 한번만 갱신처리 되기 때문에 다시 확인 필요)
	public bool CheckNewQuest( UInt32 _id, bool _all = false, QuestKind _kind = QuestKind.Empty)
	{
		// While bFisrtQuestCheck is set, the call only clears the flag and returns false without
		// checking any quest, so real checking starts from the next call.
		if( bFisrtQuestCheck == true )
		{
			bFisrtQuestCheck = false;
			return false;
		}

		// Return value in both modes; in the _all mode it is also the starting value for
		// IsNewQuest.
		bool bFindNewQuest = false;

		// Records which quest panel tabs (0 Day, 1 General, 2 Perori) were started in this pass,
		// so the stop calls below leave those tabs running.
		bool bPanelDay = false;
		bool bPanelGeneral = false;
		bool bPanelPerori = false;

		// The _all mode scans the whole table and updates UI, ignoring _id and _kind. It returns
		// bFindNewQuest, not IsNewQuest, so reward keys raise the indicator but not the return
		// value.
		if( _all == true )
		{
			Dictionary<UInt32, CQuestData> pTableQuestList = Single.Table.GetQuestDatas();
			if(pTableQuestList != null && pTableQuestList.Count > 0)
			{
				// Copies the dictionary values into a list so the loop can index them.
				List<CQuestData> pTablelist = new List<CQuestData>(pTableQuestList.Values);
				for(int i = 0; i < pTablelist.Count; i++)
				{
					//퀘스트 이벤트기간 및 일자 체크
					if(pTablelist[i].Active == 0)
						continue;
					DateTime vPresetTime;
					// Event quests are judged by the device clock and the rest by server time; the
					// chosen time drives both the expiry and the weekday test.
					if(pTablelist[i].IsEvent == 1)
						vPresetTime = DateTime.Now;
					else
						vPresetTime = ServerTime.Now;

					DayOfWeek day = vPresetTime.DayOfWeek;
					// A quest whose end time equals the current time already counts as expired and
					// is skipped.
					DateTime tEndTime = System.Convert.ToDateTime(pTablelist[i].EndTime);
					if(tEndTime <= vPresetTime)
						continue;

					// Day is compared with the DayOfWeek value (Sunday 0 to Saturday 6), and 8
					// passes on any day; e.g. Day 3 passes only on Wednesday.
					if(day != (DayOfWeek)pTablelist[i].Day && pTablelist[i].Day != 8)
						continue;

					//레벨체크 및 일반퀘스트 체크
					if(pTablelist[i].StartLevel == Level && pTablelist[i].Id != 1)
					{
						// Reached only for quests whose StartLevel equals the current Level
						// exactly and whose Id isn't 1; quests for other levels never count as new
						// here.
						int iSaveID = 0;
						// The "QUEST"+Id key holds the id once the quest was seen.
						// PlayerPrefs.GetInt returns 0 for a missing key, so quest 12 counts as
						// seen only when "QUEST12" holds 12.
						iSaveID = iSaveID = UnityEngine.PlayerPrefs.GetInt("QUEST"+pTablelist[i].Id.ToString());

						if(iSaveID == pTablelist[i].Id)
						{
							if(bFindNewQuest == false)
								bFindNewQuest = false;
						}
						else
						{
							// An unseen quest is new only if it is in the user's list for its
							// kind: kinds 1 and 5 in the Day list, 2 in General, 3 in Perori. Kind
							// 4 is new without any list check.
							if(pTablelist[i].Kind == 1 || pTablelist[i].Kind == 5)
							{
								if(Single.User.QuestIdList_Day.ContainsKey(pTablelist[i].Id))
									bFindNewQuest = true;
							}
							if(pTablelist[i].Kind == 2)
							{
								if(Single.User.QuestIdList_General.ContainsKey(pTablelist[i].Id))
									bFindNewQuest = true;
							}

							if(pTablelist[i].Kind == 3)
							{
								if(Single.User.QuestIdList_Perori.ContainsKey(pTablelist[i].Id))
									bFindNewQuest = true;
							}
							
							if(pTablelist[i].Kind == 4)
							{
								bFindNewQuest = true;
							}
						}
						//패널 버튼 체크

						if(pTablelist[i].Kind == 1 || pTablelist[i].Kind == 5)
						{
							// Tab animations use the same seen and list tests. Kinds 1 and 5 share
							// tab 0 and kind 2 uses tab 1; kind 4 starts no tab here.
							if(iSaveID != pTablelist[i].Id)
							{
								if(Single.User.QuestIdList_Day.ContainsKey(pTablelist[i].Id))
								{
									Single.UIPanel.Get<QuestPanel>().PlayAnimation(0);
									bPanelDay = true;
								}
							}
						}
						if(pTablelist[i].Kind == 2)
						{
							if(iSaveID != pTablelist[i].Id)
							{
								if(Single.User.QuestIdList_General.ContainsKey(pTablelist[i].Id))
								{
									Single.UIPanel.Get<QuestPanel>().PlayAnimation(1);
									bPanelGeneral = true;
								}
							}
						}
						if(pTablelist[i].Kind == 3)
						{
							{
								// Kind 3 drives tab 2 under the same rule.
								if(iSaveID != pTablelist[i].Id)
								{
									if(Single.User.QuestIdList_Perori.ContainsKey(pTablelist[i].Id))
									{
										Single.UIPanel.Get<QuestPanel>().PlayAnimation(2);
										bPanelPerori = true;
									}
								}
							}
						}
					}
				}

				//데이터에 존재하는지
				IsNewQuest = bFindNewQuest;

				// A non-empty reward key for any of kinds 1 to 4 forces IsNewQuest true even when
				// no unseen quest was found; GetString returns an empty string for a missing key.
				if( !string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind1Reward") ) )
				{
					IsNewQuest = true;
				}
				if( !string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind2Reward") ) )
				{
					IsNewQuest = true;
				}
				if( !string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind3Reward") ) )
				{
					IsNewQuest = true;
				}
				if( !string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind4Reward") ) )
				{
					IsNewQuest = true;
				}

				//메인UI 버튼 체크
				if(CKSingleton<CKSceneManager>.Instance.GetCurrentScene() == eSceneType.Restaurant)
				{
					// Indicators are touched only in the Restaurant scene and only when the main
					// UI indicator exists, so elsewhere just IsNewQuest changes.
					if(Single.UIRestaurant.Indicator_MainUI != null)
					{
						// Main menu animations 0 and 2 start only when there is news and
						// IsPossibleContent for quests returns 0; otherwise the else branch runs,
						// even when IsNewQuest is true.
						if(IsNewQuest == true && Single.User.IsPossibleContent(LimitType.Quest) == 0)
						{
							Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(0);
							Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(2);


							// Stop first, then restart: a tab stops unless this pass started it or
							// its reward key is set, and every tab with a reward key is then
							// played. Tab 3 depends only on the kind 4 reward key.
							if( bPanelDay == false && string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind1Reward") ) )
							{
								Single.UIPanel.Get<QuestPanel>().StopAnimation(0);
							}
							if( bPanelGeneral == false && string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind2Reward") ) )
							{
								Single.UIPanel.Get<QuestPanel>().StopAnimation(1);
							}
							if( bPanelPerori == false && string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind3Reward") ) )
							{
								Single.UIPanel.Get<QuestPanel>().StopAnimation(2);
							}
							if( string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind4Reward") ) )
							{
								Single.UIPanel.Get<QuestPanel>().StopAnimation(3);
							}

							if( !string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind1Reward") ) )
								Single.UIPanel.Get<QuestPanel>().PlayAnimation(0);

							if( !string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind2Reward") ) )
								Single.UIPanel.Get<QuestPanel>().PlayAnimation(1);

							if( !string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind3Reward") ) )
								Single.UIPanel.Get<QuestPanel>().PlayAnimation(2);

							if( !string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("QUESTIsQuestKind4Reward") ) )
								Single.UIPanel.Get<QuestPanel>().PlayAnimation(3);
						}
						else
						{
							// Tabs not started in this pass stop, and tab 3 stops whatever its
							// reward key holds.
							if(bPanelDay == false)
							{
								Single.UIPanel.Get<QuestPanel>().StopAnimation(0);
							}
							if(bPanelGeneral == false)
							{
								Single.UIPanel.Get<QuestPanel>().StopAnimation(1);
							}
							if(bPanelPerori == false)
							{
								Single.UIPanel.Get<QuestPanel>().StopAnimation(2);
							}
							Single.UIPanel.Get<QuestPanel>().StopAnimation(3);

							// Main menu animation 2 stops when there is no news. Animation 0 also
							// waits on IsHelpFriend, since friend help shares that indicator.
							if(IsNewQuest == false)
							{
								Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(2);
							}
							if(IsNewQuest == false && IsHelpFriend == false)
							{
								Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(0);
							}
						}
					}
				}
			}

		}
		else	//1개씩조회
		{
			// Single mode changes no UI. It returns true only for an active, unexpired quest valid
			// today whose StartLevel equals Level, whose kind matches _kind and which is not
			// marked seen; Id 1 is not excluded here.
			CQuestData stTempData = Single.Table.GetQuestData(_id);

			//퀘스트 이벤트기간 및 일자 체크
			if(stTempData.Active == 1)
			{
				DateTime vPresetTime;
				if(stTempData.IsEvent == 1)
					vPresetTime = DateTime.Now;
				else
					vPresetTime = ServerTime.Now;

				DayOfWeek day = vPresetTime.DayOfWeek;
				DateTime tEndTime = System.Convert.ToDateTime(stTempData.EndTime);
				if(tEndTime > vPresetTime)
				{
					//일반퀘스트 체크
					if(day == (DayOfWeek)stTempData.Day || stTempData.Day == 8)
					{
					}
					else
						return bFindNewQuest;

					//레벨체크 및 일반퀘스트 체크
					if(stTempData.StartLevel == Level)
					{
						// Kind 5 quests answer a query for QuestKind.Day as well as their own
						// kind. With the default QuestKind.Empty, a quest matches only if its Kind
						// equals that enum's value.
						if(stTempData.Kind == (int)_kind || (stTempData.Kind == 5 && _kind == QuestKind.Day))
						{
							int iSaveID = UnityEngine.PlayerPrefs.GetInt("QUEST"+stTempData.Id.ToString());
							if(iSaveID == stTempData.Id)
								bFindNewQuest = false;
							else
								bFindNewQuest = true;
						}
					}
				}
			}
		}
		
		return bFindNewQuest;
	}

	//알람정보 리스트에 정보 추가
	public  void AddAlramInfoList(AlramType type, string data = "")
	{
		//우선 이미존재하는지 체크
		for(int i = 0; i < m_AlramInfoList.Count; i++)
		{
			// Only one entry per AlramType is kept; a later add of the same type is dropped, and
			// the first entry's data stays.
			if( m_AlramInfoList[i].m_AlramType == type )
			{
				if(SelectServerSetting.m_ShowLog) Debug.Log("Already exist same data -> AlramType : "+type);
				return;
			}
		}
		
		AlramInfo temp = new AlramInfo();
		temp.m_AlramType = type;
		temp.m_Data = data;
		m_AlramInfoList.Add(temp);
	}
	//불릴수 있는 알람 UI 설정
	public void CheckRankingShow(AlramType _type)
	{
		// Defaults mean an alarm type not listed below resets Sales entries with size Empty. E.g.
		// StartRankingCollectionQuantity maps to Collection with size Quantity.
		RankingType type = RankingType.Sales;
		RankingSizeType size = RankingSizeType.Empty;
		switch ( _type )
		{
			//이벤트 전환
			case AlramType.StartEventChallenge:
			{
				type = RankingType.Challenge;
			}
			break;
			//랭킹 전환
			case AlramType.StartRankingCollectionMaxSize:
			case AlramType.StartRankingCollectionQuantity:
			case AlramType.StartRankingCollectionTotalSize:
			case AlramType.StartRankingDelivery:
			case AlramType.StartRankingSales:
			{
				// Inner switch picks type and size for the five ranking alarms grouped above.
				switch ( _type )
				{
					case AlramType.StartRankingCollectionMaxSize:
					{
						type = RankingType.Collection; size = RankingSizeType.MaxSize;
					}
					break;
					case AlramType.StartRankingCollectionQuantity:
					{
						type = RankingType.Collection; size = RankingSizeType.Quantity;
					}
					break;
					case AlramType.StartRankingCollectionTotalSize:
					{
						type = RankingType.Collection; size = RankingSizeType.TotalSize;
					}
					break;
					case AlramType.StartRankingDelivery:
					{
						type = RankingType.Delivery;
					}
					break;
					case AlramType.StartRankingSales:
					{
						type = RankingType.Sales;
					}
					break;
				}
			}
			break;
		}
		// Clears bAlreadyShow on matching ranking entries. Non-Collection entries match on type
		// alone; Collection entries must also match the size type. Each changed entry is stored
		// back under its RankingUniqueId.
		Dictionary<ulong, RankingPecoriData> pCheckList = Single.User.m_pRankingPecoriData;
		if(pCheckList != null && pCheckList.Count > 0)
		{
			List<RankingPecoriData> pTempList = new List<RankingPecoriData>(pCheckList.Values);
			for( int i = 0; i < pTempList.Count; ++i )
			{
				//노말&챌린지
				if( pTempList[i].RankingType == type )
				{
					if( pTempList[i].RankingType != Cook2Network.RankingType.Collection )	//컬렉션은 뒤에서 체크
					{
						pTempList[i].bAlreadyShow = false;
						//꺼내서 다시 넣어주는 행위는 참조참조라서 안넣어줘도 적용된다는데 왜인지 안됨..
						if( Single.User.m_pRankingPecoriData.ContainsKey(pTempList[i].RankingUniqueId) )
						{
							Single.User.m_pRankingPecoriData[ pTempList[i].RankingUniqueId ] = pTempList[i];
						}
					}
				}
				//컬렉션
				if( pTempList[i].RankingType == type )
				{
					if( pTempList[i].RankingType == RankingType.Collection )
					{
						if( pTempList[i].RankingSizeType == size )
						{
							pTempList[i].bAlreadyShow = false;
							//꺼내서 다시 넣어주는 행위는 참조참조라서 안넣어줘도 적용된다는데 왜인지 안됨..
							if( Single.User.m_pRankingPecoriData.ContainsKey(pTempList[i].RankingUniqueId) )
							{
								Single.User.m_pRankingPecoriData[ pTempList[i].RankingUniqueId ] = pTempList[i];
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// True as soon as any ranking start or event challenge alarm is queued; bExist stays false, so
	/// an empty list returns false.
	/// </summary>
	public bool CheckAlarmExist_Ranking()
	{
		bool bExist = false;
		for(int i = 0; i < m_AlramInfoList.Count; i++)
		{
			if( m_AlramInfoList[i].m_AlramType == AlramType.StartRankingCollectionMaxSize ||
			    m_AlramInfoList[i].m_AlramType == AlramType.StartRankingCollectionQuantity ||
			    m_AlramInfoList[i].m_AlramType == AlramType.StartRankingCollectionTotalSize ||
			    m_AlramInfoList[i].m_AlramType == AlramType.StartRankingDelivery ||
			    m_AlramInfoList[i].m_AlramType == AlramType.StartRankingSales ||
			    m_AlramInfoList[i].m_AlramType == AlramType.StartEventChallenge )
			{
				return true;
			}
		}
		return bExist;
	}

	public void ClearModeFromPecoriMode()
	{
		bLayoutPrevent = false;
		bTownSignPrevent = false;
		bWarpPrevent = false;
		bChefModePrevent = false;
	}
	
	/// <summary>
	/// Sets the same four flags that ClearModeFromPecoriMode resets to false.
	/// </summary>
	public void PreventModeFromPecoriMode()
	{
		bLayoutPrevent = true;
		bTownSignPrevent = true;
		bWarpPrevent = true;
		bChefModePrevent = true;
	}

	/// <summary>
	/// Each food UID keeps a FIFO queue of coin amounts. Skills are queued only when not None, so
	/// two calls of 100 and 50 with a skill only on the second leave coins [100, 50] but a single
	/// skill.
	/// </summary>
	public void EnqueueFoodSales(ulong _foodUID, int _gaincoin, WaiterSkill _skill = WaiterSkill.None)
	{
		if(!FoodSalesDic.ContainsKey(_foodUID))
		{
			//애초에, Dictionary에 key 값이 없으면 새로 만들어서 key = value 를 쌍으로 주입 후 return 한다.
			Queue<int> coinqueue = new Queue<int>();
			coinqueue.Enqueue(_gaincoin);
			FoodSalesDic.Add(_foodUID, coinqueue);
		}
		else
		{
			FoodSalesDic[_foodUID].Enqueue(_gaincoin);
		}

		if(_skill != WaiterSkill.None)
		{
			if(!WaiterSkillDic.ContainsKey(_foodUID))
			{
				Queue<WaiterSkill> skillqueue = new Queue<WaiterSkill>();
				skillqueue.Enqueue(_skill);
				WaiterSkillDic.Add(_foodUID, skillqueue);
			}
			else
			{
				WaiterSkillDic[_foodUID].Enqueue(_skill);
			}
		}
	}

	/// <summary>
	/// Drops the oldest pending coin amount without crediting it; a missing, null or empty queue is
	/// left alone.
	/// </summary>
	public void DequeueFood(ulong _foodUID)
	{
		if(Single.User.FoodSalesDic.ContainsKey(_foodUID) && Single.User.FoodSalesDic[_foodUID] != null && Single.User.FoodSalesDic[_foodUID].Count > 0)
		{
			Single.User.FoodSalesDic[_foodUID].Dequeue();
		}
	}

	/// <summary>
	/// Credits the oldest queued amount; an empty or missing queue does nothing, and the skill
	/// queue is not touched.
	/// </summary>
	public void DequeueFoodSales(ulong _foodUID)
	{
		if(Single.User.FoodSalesDic.ContainsKey(_foodUID) && Single.User.FoodSalesDic[_foodUID].Count > 0)
		{
			int gaincoin = Single.User.FoodSalesDic[_foodUID].Dequeue();

			// While CoinLack is positive it is first reduced by the full amount, e.g. 300 lack and
			// 100 gain leaves 200. In both branches bCoinLackAdd is false only around the Coin
			// increment and set true after it.
			if(Single.User.CoinLack > 0)
			{
				Single.User.CoinLack -= gaincoin;
					
				Single.User.bCoinLackAdd = false;
				Single.User.Coin += gaincoin;
				Single.User.bCoinLackAdd = true;
			}
			else
			{
				Single.User.bCoinLackAdd = false;
				Single.User.Coin += gaincoin;
				Single.User.bCoinLackAdd = true;
			}
		}
	}

	public string GetWebviewShow()
	{
		// Returns an empty string if "IsAgree" was never set.
		return UnityEngine.PlayerPrefs.GetString("IsAgree");
	}

	public void SetWebviewShow(string _value)
	{
		UnityEngine.PlayerPrefs.SetString("IsAgree", _value);
	}

	public bool IsPremiumEvent
	{
		get;
		set;
	}

	public float GetBoostFlavorAtOptionListByMainCategory(CRecipeCategory _category)
	{
		// Sums Value over every entry with the category, then scales to percent; entries 0.05 and
		// 0.1 give 15. No match gives 0.
		double fRetResult = 0.0;

		for(int i = 0; i < m_pCobjectRecipeCategory.Count; i++)
		{
			if(m_pCobjectRecipeCategory[i].Category == (uint)_category)
			{
				fRetResult += m_pCobjectRecipeCategory[i].Value;
			}
		}
		
		return (float)(fRetResult * 100.0f);
	}
	public float GetBoostFlavorAtOptionListByFoodCategory(CRecipeFoodCategory _category)
	{
		double fRetResult = 0.0;
		
		for(int i = 0; i < m_pCobjectRecipeFoodCategory.Count; i++)
		{
			if(m_pCobjectRecipeFoodCategory[i].Category == (uint)_category)
			{
				fRetResult += m_pCobjectRecipeFoodCategory[i].Value;
			}
		}
		
		return (float)(fRetResult * 100.0f);
	}
	public float GetBoostFlavorAtOptionListByTheme(int _theme_id)
	{
		// Same summing as the category getters, keyed by theme id.
		double fRetResult = 0.0;

		for(int i = 0; i < m_pCobjectThemeOption.Count; i++)
		{
			if(m_pCobjectThemeOption[i].ThemeId == _theme_id)
			{
				fRetResult += m_pCobjectThemeOption[i].Value;
			}
		}

		fRetResult *= 100;
		return (float)fRetResult;
	}
	

	
	/// <summary>
	/// Only the first option of the type is replaced, with a new object at the same index so list
	/// order holds. Only OptionType and the new Value are set; with no match nothing changes.
	/// </summary>
	public void SetBoostValueAtOptionListByBoostType(BoostType eType, double new_value)
	{
		int iIndex = -1;
		for(int i = 0; i < m_pCobjectOption.Count; i++)
		{
			if(m_pCobjectOption[i].OptionType == (uint)eType)
			{
				iIndex = i;
				break;
			}
		}

		if(iIndex >= 0)
		{
			ClientProtocol.NCobjectOption temp = new ClientProtocol.NCobjectOption();
			temp.OptionType = m_pCobjectOption[iIndex].OptionType;
			temp.Value = new_value;

			m_pCobjectOption.RemoveAt(iIndex);
			m_pCobjectOption.Insert(iIndex, temp);
		}
	}

	public double GetBoostValueAtOptionListByBoostType(BoostType eType)
	{
		// Empty returns the combined cook speed multiplier: 0.9 premium times 0.5 fever gives
		// 0.45, or 1.0 when neither is on. BoostFlavor returns only the premium flavor and skips
		// the option list.
		if(eType == BoostType.Empty)
		{
			return PremiumBoostCookSpeed * FeverBoostCookSpeed;
		}
        else if (eType == BoostType.BoostFlavor)
        {
            return PremiumBoostFlavor;
        }
		double fRetResult = 0.0;

		for(int i = 0; i < m_pCobjectOption.Count; i++)
		{
			if(m_pCobjectOption[i].OptionType == (uint)eType)
			{
				// Only option types listed in this switch add their Value; other types add nothing
				// from the list.
				switch(m_pCobjectOption[i].OptionType)
				{
                    case (int)Cook2.BoostType.BoostFlavor:// 맛보너스
				        {
							fRetResult += m_pCobjectOption[i].Value;
					    }
				        break;
				    case (int)Cook2.BoostType.BoostReputation:// 별판매개수 보너스
				        {
							fRetResult += m_pCobjectOption[i].Value;
					    }
				        break;
					case (int)Cook2.BoostType.BoostEventFood:// 이벤트음식 보너스
				        {
							fRetResult += m_pCobjectOption[i].Value;
					    }
				        break;
				    case (int)Cook2.BoostType.BoostEventTicket:// 이벤트티켓 보너스
				        {
							fRetResult += m_pCobjectOption[i].Value;
							// The 60 cap applies after each addition, so 40 then 30 ends at 60.
							fRetResult = Mathf.Min((float)fRetResult, 60.0f);//60%이상 적용될수 없다.
					    }
				        break;
					case (int)Cook2.BoostType.BoostCookPoint:
					case (int)Cook2.BoostType.BoostVitalPoint:
						{
							fRetResult += m_pCobjectOption[i].Value;
						}
						break;
				}
			}
		}

		
		// Adjusts the list sum by type: vital and cook points add the premium bonus, cook speed is
		// scaled by the premium multiplier, and reputation is scaled by 50 (0.02 becomes 1.0).
		switch(eType)
		{
			case BoostType.BoostVitalPoint:
				{
					fRetResult += this.PremiumBoostBodyPoint;
				}
				break;
			case BoostType.BoostCookPoint:
				{
					fRetResult += this.PremiumBoostCookPoint;
				}
				break;
			case BoostType.BoostCookSpeed:
				{
					fRetResult *= this.PremiumBoostCookSpeed;
				}
				break;
			case BoostType.BoostReputation:	//판매 별 부스터 효과 2배이므로 50을 곱해준다
				{
					fRetResult *= 50.0f;
				}
				break;
		}

		return fRetResult;
	}

	public bool IsPercentVital
	{
		get;
		set;
	}
	public int PremiumAddBodyPoint
	{
		// With IsPercentVital, the stored value is a percent of the current level's MaxVital,
		// truncated: 10 with MaxVital 150 gives 15. Otherwise the stored value is returned as is.
		get
		{
			if(IsPercentVital)
			{
				float body = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital * (_premiumAddBodyPoint / 100.0f);
				return (int)body;
			}
			return _premiumAddBodyPoint;
		}
		set
		{
			_premiumAddBodyPoint = value;
		}
	}
	public int PremiumBoostBodyPoint
	{
		get
		{
			// The body point bonus applies only while premium time remains, else 0.
			if(GetPremiumRemainTimeForSec() > 0)
			{
				return PremiumAddBodyPoint;
			}
			return 0;
		}
	}


	public bool IsPercentCookPoint
	{
		get;
		set;
	}
	public int PremiumAddCookPoint
	{
		// With IsPercentCookPoint, the stored value is a percent of the level's MaxCooking,
		// truncated to int.
		get
		{
			if(IsPercentCookPoint)
			{
				float cook = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking * (_premiumAddCookPoint / 100.0f);
				return (int)cook;
			}
			return _premiumAddCookPoint;
		}
		set
		{
			_premiumAddCookPoint = value;
		}
	}
	public int PremiumBoostCookPoint
	{
		get
		{
			// The cook point bonus is 0 once premium time runs out.
			if(GetPremiumRemainTimeForSec() > 0)
			{
				return PremiumAddCookPoint;
			}
			return 0;
		}
	}
	private float PremiumBoostCookSpeed
	{
		get
		{
			// A multiplier of 0.9 while premium time remains and 1.0 otherwise.
			if(GetPremiumRemainTimeForSec() > 0)
			{
				return 0.9f;
			}
			return 1.0f;
		}
	}
    private float PremiumBoostFlavor
    {
        get
        {
            if (GetPremiumRemainTimeForSec() > 0)
            {
                return 0.1f;
            }
            return 0.0f;
        }
    }
	/// <summary>
	/// Fever halves the cook speed multiplier; it combines with premium only in the BoostType.Empty
	/// case.
	/// </summary>
	private float FeverBoostCookSpeed
	{
		get
		{
			if(GetFeverMode())
			{
				return 0.5f;
			}
			return 1.0f;
		}
	}

	//! 챌린지 정보 전체 관련

	//챌린지 정보 추가
	public void  SetChallengeInfo( CUserChallengeInfo pInfo )
	{
		// Stores under the info's own ID through ChangeChallengeInfoByUniqueID, which also clears
		// any pending deletion of that ID.
		ChangeChallengeInfoByUniqueID(pInfo, pInfo.ChallengeUniqueID);
	}
	public bool AddChallengeInfo( CUserChallengeInfo pInfo )
	{
		// Returns false for a visible entry. If the key is stored but marked for deletion, the
		// value is overwritten and false returned, and the mark stays so the entry stays hidden.
		if( HasChallengeInfoByUniqueID(pInfo.ChallengeUniqueID) == true )
			return false;

		if(m_dicChallengeInfo.ContainsKey(pInfo.ChallengeUniqueID))
		{
			//DS인벤에 로딩 중에 발생되는 에러로, GetAndAddChallengeInfoList가 그것이다.
			m_dicChallengeInfo[pInfo.ChallengeUniqueID] = pInfo;
			return false;
		}

		m_dicChallengeInfo.Add(pInfo.ChallengeUniqueID, pInfo);
		return true;
	}
	
	public void ChangeChallengeInfoByUniqueIDWithOriginUniqueID( CUserChallengeInfo _info, UInt64 _changeuniqueID, UInt64 _originuniqueID )
	{
		//이전에 로컬인벤에 있던 내역 삭제 및 이전 리스트처리 비우기
		if(HasChallengeInfoByUniqueID(_originuniqueID))
		 {
			m_dicChallengeInfo.Remove(_originuniqueID);
		}

		if(m_pDeleteChallengeID.Contains(_originuniqueID))
		 {
			m_pDeleteChallengeID.Remove(_originuniqueID);
		}

		// The panel is told only when the new ID isn't already visible; otherwise _info is not
		// stored.
		if(!HasChallengeInfoByUniqueID(_changeuniqueID))
		{
			m_dicChallengeInfo.Add(_changeuniqueID, _info);
			Single.UIPanel.Get<ChallengePanel>().SetChallengeInfo(_info);
		}
	}

	public void ChangeChallengeInfoByUniqueID( CUserChallengeInfo _info, UInt64 _uniqueID )
	{
		// Replaces the entry and unmarks the ID, so it counts as visible again.
		if(HasChallengeInfoByUniqueID(_uniqueID))
		{
			m_dicChallengeInfo.Remove(_uniqueID);
		}

		if(m_pDeleteChallengeID.Contains(_uniqueID))
		{
			m_pDeleteChallengeID.Remove(_uniqueID);
		}

		if(!HasChallengeInfoByUniqueID(_uniqueID))
		{
			m_dicChallengeInfo.Add(_uniqueID, _info);
		}
	}

	public void ChangeChallengeInfoListByMaxHunterPoint( UInt64 _uniqueid, Int64 _maxhunterpoint)
	{
		// Reads the entry, updates HungryPoint and stores it back under the same key; an unknown
		// ID is ignored and the deletion mark isn't checked.
		if(!m_dicChallengeInfo.ContainsKey(_uniqueid))
			return;

		CUserChallengeInfo data = m_dicChallengeInfo[_uniqueid];
		data.HungryPoint = _maxhunterpoint;
		m_dicChallengeInfo[_uniqueid] = data;
	}

	public void ChangeChallengeInfoListByReward( UInt64 _uniqueid, bool _brewarded)
	{
		// Same read, update and store-back for the rewarded flag.
		if(!m_dicChallengeInfo.ContainsKey(_uniqueid))
			return;

		CUserChallengeInfo data = m_dicChallengeInfo[_uniqueid];
		data.bRewarded = _brewarded;
		m_dicChallengeInfo[_uniqueid] = data;
	}

	/// <summary>
	/// 챌린지 정보에 모든 정보 삭제
	/// </summary>
	public bool RemoveAllChallengeInfo()
	{
		// Clears the deletion marks too, unlike ClearChallengeInfo below.
		m_pDeleteChallengeID.Clear();
		m_dicChallengeInfo.Clear();
		return true;
	}
	
	/// <summary>
	/// 챌린지 정보 삭제
	/// </summary>
	public bool RemoveChallengeInfoByUniqueID( UInt64 _uniqueID )
	{
		if( HasChallengeInfoByUniqueID(_uniqueID) == false )
			return false;

		//챌린지를 거절하는 행동을 했을때 다른 유저는 해당 챌린지를 모르는 상태에서 ui를 갱신했을때 지워지는 문제로 인해
		//리스트 처리하여 로비에 진입하면 해당 데이터를 지우는 프로세스는 유지 (단순 갱신만 있을때는 잘못된 문제 발생)
		m_pDeleteChallengeID.Add(_uniqueID);

		return m_dicChallengeInfo.Remove(_uniqueID);
	}

	/// <summary>
	/// 챌린지 정보 비우기
	/// </summary>
	public void ClearChallengeInfo()
	{
		// Leaves m_pDeleteChallengeID intact, so marks still hide IDs added later.
		m_dicChallengeInfo.Clear();
	}
	
	/// <summary>
	/// 챌린지가 존재하는지 
	/// </summary>
	public bool HasChallengeInfoByUniqueID( UInt64 ulUID )
	{
		//리스트에 지워져야할 대상이 잡혀있다면 잘못된데이터
		if(m_pDeleteChallengeID.Contains(ulUID))
			return false;

		// A deletion mark wins over presence in the dictionary.
		return true == m_dicChallengeInfo.ContainsKey(ulUID);
	}

	/// <summary>
	/// UID로 챌린지 정보 가져오기
	/// </summary>
	public CUserChallengeInfo GetChallengeInfo( UInt64 ulUID )
	{
		// Ignores deletion marks; an unknown ID gets a newly constructed empty info.
		if( m_dicChallengeInfo.ContainsKey(ulUID) == false )
			return new CUserChallengeInfo();

		return m_dicChallengeInfo[ulUID];
	}

	// 목록 반환
	public List<CUserChallengeInfo> GetChallengeInfoList()
	{		
		List<CUserChallengeInfo> list = new List<CUserChallengeInfo>();
		
		foreach(KeyValuePair<UInt64, CUserChallengeInfo> pair in m_dicChallengeInfo)
		{
			//0=  광고, 보상 등등, -1 = 보상 만 주는 시스템 입니다.!, 그리고 나 빼고
			if(pair.Value.UserId == 0 || pair.Value.UserId == Single.User.ID)
			{
				list.Add(pair.Value);
				continue;
			}
			
			if(pair.Value.State != ChallengeState.Fail && pair.Value.State != ChallengeState.Complete)
				continue;
			
			list.Add(pair.Value);		
		}
		
		return list;
	}

	/// <summary>
	/// 챌린지 정보 중, 상대의 것만 추려서 반환
	/// </summary>
	public List<CUserChallengeInfo> GetChallengeFriendInfoList()
	{		
		List<CUserChallengeInfo> list = new List<CUserChallengeInfo>();
		
		foreach(KeyValuePair<UInt64, CUserChallengeInfo> pair in m_dicChallengeInfo)
		{
			// Lists every other user's entry in any state; GetFriendChallengeInfoList below keeps
			// only Running ones.
			if(pair.Value.UserId == Single.User.ID)
				continue;
			
			//0=  광고, 보상 등등, -1 = 보상 만 주는 시스템 입니다.!, 그리고 나 빼고
			if(pair.Value.UserId == 0)
				continue;

			list.Add(pair.Value);
		}
		
		return list;
	}
	
	/// <summary>
	/// 챌린지 정보중에서 유니크 아이디만 추려서 반환
	/// </summary>
	public List<UInt64> GetChallengeInfoUniqueIDList()
	{		
		List<UInt64> list = new List<UInt64>();
		
		// 지워진것은 빼야한다.
		foreach(KeyValuePair<UInt64, CUserChallengeInfo> pair in m_dicChallengeInfo)
		{
			// Only Running challenges that aren't marked for deletion are listed.
			if(m_pDeleteChallengeID.Contains(pair.Key))
				continue;
			
			if(pair.Value.State != ChallengeState.Running)
				continue;
			
			list.Add(pair.Key);
		}
		
		return list;
	}

	/// <summary>
	/// 챌린지 갯수 반환하기
	/// </summary>
	public int GetChallengeInfoCount()
	{
		// Marked IDs still in the dictionary are subtracted: 5 stored entries with 2 marks, one of
		// them already removed, give 4.
		int count = m_dicChallengeInfo.Count;
		
		//삭제되어야 하는것을 빼준다.
		for(int i = 0; i < m_pDeleteChallengeID.Count; ++i)
		{
			if(m_dicChallengeInfo.ContainsKey(m_pDeleteChallengeID[i]))
				count--;
		}
		
		return count;
	}

	/// <summary>
	/// 챌린지 정보를 반환
	/// </summary>
	public CUserChallengeInfo GetChallengeInfoByUniqueID( UInt64 _uniqueID )
	{
		// A marked or unknown ID returns a zeroed info in Waiting state, Basic type and Coin
		// goods.
		if(HasChallengeInfoByUniqueID(_uniqueID) == false)
			return new CUserChallengeInfo(0, 0, 0, ChallengeState.Waiting, ChallengeType.Basic, 0, CGoodsType.Coin, 0, 0, 0, 0, 0, 0, 0, false, "", false, false, 0, 0, false);
		
		return m_dicChallengeInfo[_uniqueID];
	}
	
	/// <summary>
	/// 챌린지 정보 중, 상대의 것만 추려서 반환
	/// </summary>
	public List<CUserChallengeInfo> GetFriendChallengeInfoList()
	{		
		List<CUserChallengeInfo> list = new List<CUserChallengeInfo>();
		
		foreach(KeyValuePair<UInt64, CUserChallengeInfo> pair in m_dicChallengeInfo)
		{
			if(pair.Value.UserId == Single.User.ID)
				continue;
			
			//0=  광고, 보상 등등, -1 = 보상 만 주는 시스템 입니다.!, 그리고 나 빼고
			if(pair.Value.UserId == 0)
				continue;
			
			// Unlike GetChallengeFriendInfoList, only Running entries are kept.
			if(pair.Value.State != ChallengeState.Running)
				continue;
			
			list.Add(pair.Value);			
		}
		
		return list;
	}
	
	/// <summary>
	/// 지울 리스트 처리하기
	/// </summary>
	public void DeleteChallengeList()
	{
		// Drains the marks from the front, removing each ID from the dictionary; IDs already gone
		// are simply skipped by Dictionary.Remove.
		while(0 < m_pDeleteChallengeID.Count)
		{
			UInt64 index = m_pDeleteChallengeID[0];
			m_pDeleteChallengeID.Remove(index);
			m_dicChallengeInfo.Remove(index);
		}
	}
	
	/// <summary>
	/// 챌린지 지원자 리스트에 추가
	/// </summary>
	public void AddSupporter(ClientProtocol.NChallengeSupporter _support)
	{
		m_pChallengeSupporter.Add(_support);
	}
	
	/// <summary>
	/// 챌린지 지원자 리스트에 삭제
	/// </summary>
	public void RemoveSupporter(ClientProtocol.NChallengeSupporter _support)
	{
		// List.Remove drops only the first equal element.
		m_pChallengeSupporter.Remove(_support);
	}
	
	/// <summary>
	/// 챌린지 지원자 리스트 반환
	/// </summary>
	public List<ClientProtocol.NChallengeSupporter> GetSupporterList()
	{
		// Returns the live list, so callers' changes alter this object's supporters.
		return m_pChallengeSupporter;
	}
	
	/// <summary>
	/// 챌린지에 지원한 사람 리스트 설정
	/// </summary>
	public void SetSupporterList(List<ClientProtocol.NChallengeSupporter> supporterList)
	{
		// Clears first, then copies elements, so later changes to supporterList aren't reflected
		// here.
		ClearSupporterList();
		
		for(int i = 0; i < supporterList.Count; ++i)
			m_pChallengeSupporter.Add(supporterList[i]);
	}
	
	/// <summary>
	/// 챌린지 지원자 리스트 비우기
	/// </summary>
	public void ClearSupporterList()
	{
		m_pChallengeSupporter.Clear();
	}
	
	/// <summary>
	/// 결과패널용 챌린지 정보 설정
	/// </summary>
	public void SetCompleteChallengeInfo(CUserChallengeInfo _info)
	{
		m_pCompleteChallengeInfo = _info;
	}
	
	/// <summary>
	/// 결과패널용 챌린지 정보 반환
	/// </summary>
	public CUserChallengeInfo GetCompleteChallengeInfo()
	{
		return m_pCompleteChallengeInfo;
	}

	
	//! 캐릭터 정보 전체
	public bool SetCharacterInfo(ulong _charUID, bool _isDispose)
	{
		// Returns false for an unknown UID; otherwise sets IsDispose on the stored entry and
		// returns true.
		if(HasCharacterInfoByUniqueID(_charUID) == false)
			return false;

		UserCharRetentionInfo characterinfo = m_dicCharacterInfo[_charUID];
		
		characterinfo.IsDispose = _isDispose;

		return true;
	}
	
	/// <summary>
	/// 캐릭터 정보 추가
	/// </summary>
	public bool AddCharacterInfo(ulong _charUID, uint _charID, bool _isDispose)
	{
		return AddCharacterInfo(new UserCharRetentionInfo(_charUID, _charID, _isDispose));
	}

	bool AddCharacterInfo( UserCharRetentionInfo pInfo )
	{
		// Duplicate UIDs are rejected. After storing, the chef event fires only when the table has
		// the character and its type is Chef; a missing table entry still returns true.
		if( HasCharacterInfoByUniqueID(pInfo.CharUniqueID) == true )
			return false;

		m_dicCharacterInfo.Add( pInfo.CharUniqueID, pInfo );

		CCharacterInfo pCharacterInfo = Single.Table.GetCharacterInfo( pInfo.CharacterID );

		if( pCharacterInfo != null )
			if (pCharacterInfo.Type == Cook2.CharacterType.Chef)
				m_pEventChefAdd.CallBack(this, pInfo);

		return true;
	}

	/// <summary>
	/// 캐릭터 정보 삭제
	/// </summary>
	public bool RemoveCharacterInfo(ulong _charUID)
	{
		// Returns false for an unknown UID, else the dictionary's removal result.
		if(HasCharacterInfoByUniqueID(_charUID) == false)
			return false;

		return m_dicCharacterInfo.Remove(_charUID);
	}
	
	/// <summary>
	/// 캐릭터 정보 비우기
	/// </summary>
	public void ClearCharacterInfo()
	{
		m_dicCharacterInfo.Clear();
	}	
}
