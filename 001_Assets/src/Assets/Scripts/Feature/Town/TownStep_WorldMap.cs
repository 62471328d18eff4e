/*
 * Drives the town world-map step, where tapping a map icon moves the player into a plantation, the
 * storage, the academy, the shop or the restaurant. On entry it refreshes the lock overlays on the
 * icons, subscribes to the plantation inventory's completion events and plays bouncing marks over
 * finished plantations. It unsubscribes from those events on exit. FixedUpdate re-runs the lock
 * check every few seconds while the step is active. Icon taps are routed to the OnClick handlers,
 * which are registered only after a delay following initialization.
 */
using UnityEngine;
using Cook2Network;
using GameProtocol;
using System;
using Cook2;

namespace Cook2.Town
{
	public class TownStep_WorldMap : ISceneStep 
	{
		public Transform mineIcon;
		public Transform ranchIcon;
		public Transform farmIcon;
		public Transform forestIcon;
		public Transform fishingIcon;
		public Transform storageIcon;
		public Transform academyIcon;
		public Transform shopIcon;
		/// <summary>
		/// Each icon is a clickable transform, and RegistIconInputEvent wires it to its own OnClick
		/// handler.
		/// </summary>
		public Transform RestaurantIcon;
		public Lib.CameraMovement CameraMovement;

		/// <summary>
		/// Lock overlays shown over an icon while IsPossibleContent does not return Success for its
		/// content; storage and restaurant have none.
		/// </summary>
		public GameObject m_MineDisable;
		public GameObject m_RanchDisable;
		public GameObject m_FarmDisable;
		public GameObject m_ForestDisable;
		public GameObject m_FishingDisable;
		public GameObject m_ShopDisable;
		public GameObject m_AcademyDisable;

		/// <summary>
		/// Label inside the matching overlay, filled by CheckLimitContent with either table string
		/// 1010144 or an "LV n" level requirement.
		/// </summary>
		public TextMesh m_TextMineDisable;
		public TextMesh m_TextRanchDisable;
		public TextMesh m_TextFarmDisable;
		public TextMesh m_TextForestDisable;
		public TextMesh m_TextFishingDisable;
		public TextMesh m_TextShopDisable;
		public TextMesh m_TextAcademyDisable;

		/// <summary>
		/// Indexed directly by the tag passed from the plantation completion events, so every tag
		/// raised must be a valid index here.
		/// </summary>
		public GameObject[] MarkList;
		/// <summary>
		/// Indexed by ProcessHarvestEventIcon as 0 Mine, 1 Pasture, 2 Farm, 3 Forest, 4 Fishing, so
		/// it needs at least five entries for the single-specialty cases.
		/// </summary>
		public GameObject[] m_ObjectEventIcon;

		/// <summary>
		/// Seconds accumulated by FixedUpdate since the last periodic CheckLimitContent.
		/// </summary>
		private float m_CurTime = 0;

		/// <summary>
		/// Delay between a plantation icon tap, which shows the loading panel, and the actual step
		/// change.
		/// </summary>
		private readonly float EntryLoadingTime = 0.5f;
		/// <summary>
		/// Period in seconds of the lock refresh in FixedUpdate.
		/// </summary>
		private float m_MaxTime = 3;

		protected override void OnInitialize() 
		{
			CameraMovement.SetTargetPos(new Vector3(1.9f, 1.16f, 0)); // Hard Code
			// Clicks are wired only after this delay (in the same units as EntryLoadingTime), so
			// the icons ignore taps while the map first appears.
			Single.Coroutine.WaitTime( () => 
			{
				RegistIconInputEvent();
			}, 2);

			// Event icons start hidden until ProcessHarvestEventIcon shows them for an active
			// event.
			for(int i = 0; i < m_ObjectEventIcon.Length; i++)
			{
				m_ObjectEventIcon[i].SetActive(false);
			}
		}

		protected override void OnEnter() 
		{
			if(Single.UITown.m_pExitButtons != null)
			{
				Single.UITown.m_pExitButtons.SetVisible(false);
			}

			Single.TownSound.PlayMainBGM();
			CameraMovement.enabled = true;

			// Lock overlays are refreshed before the player can interact, so the icons never show
			// a state left over from the last visit.
			CheckLimitContent();

			// All five plantation kinds share one handler, which tells them apart by the tag it
			// receives.
			Single.User.m_pPlantationInven.onCompleteFarm.AddListener(OnCompletePlantation);
			Single.User.m_pPlantationInven.onCompleteRanch.AddListener(OnCompletePlantation);
			Single.User.m_pPlantationInven.onCompleteFishing.AddListener(OnCompletePlantation);
			Single.User.m_pPlantationInven.onCompleteForest.AddListener(OnCompletePlantation);
			Single.User.m_pPlantationInven.onCompleteMine.AddListener(OnCompletePlantation);
			// Runs after the listeners are attached, so that any completion events this check
			// raises already reach OnCompletePlantation.
			Single.User.m_pPlantationInven.CheckCompletePlantation();

			// 가이드 퀘스트
			SingletonWithEventDispatch<GuideQuestManager>.Instance.ProcessGuideQuest();

			CKGameInfo.SetMultiTouchState(true);
			
			if(SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogScreen("Town : Enter Town");
			}
		}

		protected override void OnExit() 
		{
			// Mirrors the five subscriptions in OnEnter, so each Enter/Exit pair leaves no
			// listener behind and repeated visits do not stack handlers.
			Single.User.m_pPlantationInven.onCompleteFarm.RemoveListener(OnCompletePlantation);
			Single.User.m_pPlantationInven.onCompleteRanch.RemoveListener(OnCompletePlantation);
			Single.User.m_pPlantationInven.onCompleteFishing.RemoveListener(OnCompletePlantation);
			Single.User.m_pPlantationInven.onCompleteForest.RemoveListener(OnCompletePlantation);
			Single.User.m_pPlantationInven.onCompleteMine.RemoveListener(OnCompletePlantation);
		}

		/// <summary>
		/// Maps a plantation's completion state to its mark: true starts the looping bounce, false
		/// hides the mark and cancels the bounce. The tag is used as the MarkList index.
		/// </summary>
		private void OnCompletePlantation(int tag, bool isComplete)
		{
			if(isComplete)
			{
				PlayAnimation(tag);
			}
			else
			{
				StopAnimation(tag);
			}
		}

		/// <summary>
		/// Repeats the same decision for six contents. Success hides the overlay. LimitDate shows
		/// the overlay with table string 1010144. Any other result shows the overlay with the level
		/// from GetLimitContentInfo, but only when the returned info is for the same content;
		/// otherwise the label is left empty. For example, a farm that needs level 10 reads "LV
		/// 10". This runs on entry and again every m_MaxTime seconds from FixedUpdate.
		/// </summary>
		public void CheckLimitContent()
		{
			var result = Single.User.IsPossibleContent(LimitType.TownPlantFarm);
			if (result == LimitContentReturn.Success) 
			{
				m_FarmDisable.SetActive(false);
			} 
			else 
			{
				m_FarmDisable.SetActive(true);
				if (result == LimitContentReturn.LimitDate) 
				{
					m_TextFarmDisable.text = Single.Table.GetString(1010144);
				} 
				else 
				{
					var limitInfo = Single.User.GetLimitContentInfo(LimitType.TownPlantFarm);
					if (limitInfo.ContentType == (int)LimitType.TownPlantFarm) 
					{
						m_TextFarmDisable.text = string.Format("LV {0}",limitInfo.LimitLevel);
					}
					else
					{
                        m_TextFarmDisable.text = string.Empty;
					}
				}
			}

			result = Single.User.IsPossibleContent(LimitType.TownPlantPasture);
			if (result == LimitContentReturn.Success) 
			{
				m_RanchDisable.SetActive(false);
			} 
			else 
			{
				m_RanchDisable.SetActive(true);
				if (result == LimitContentReturn.LimitDate) 
				{
					m_TextRanchDisable.text = Single.Table.GetString(1010144);
				} 
				else 
				{
					var limitInfo = Single.User.GetLimitContentInfo(LimitType.TownPlantPasture);
					if (limitInfo.ContentType == (int)LimitType.TownPlantPasture) 
					{
						m_TextRanchDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
					}
					else
					{
                        m_TextRanchDisable.text = string.Empty;
					}
				}
			}

			result = Single.User.IsPossibleContent(LimitType.TownPlantFishing);
			if (result == LimitContentReturn.Success) 
			{
				m_FishingDisable.SetActive(false);
			} 
			else 
			{
				m_FishingDisable.SetActive(true);
				if (result == LimitContentReturn.LimitDate) 
				{
					m_TextFishingDisable.text = Single.Table.GetString(1010144);
				} 
				else 
				{
					var limitInfo = Single.User.GetLimitContentInfo(LimitType.TownPlantFishing);
					if (limitInfo.ContentType == (int)LimitType.TownPlantFishing) 
					{
						m_TextFishingDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
					}
					else
					{
                        m_TextFishingDisable.text = string.Empty;
					}
				}
			}

			result = Single.User.IsPossibleContent(LimitType.TownPlantForest);
			if (result == LimitContentReturn.Success) 
			{
				m_ForestDisable.SetActive(false);
			} 
			else 
			{
				m_ForestDisable.SetActive(true);
				if (result == LimitContentReturn.LimitDate) 
				{
					m_TextForestDisable.text = Single.Table.GetString(1010144);
				} 
				else 
				{
					var limitInfo = Single.User.GetLimitContentInfo(LimitType.TownPlantForest);
					if (limitInfo.ContentType == (int)LimitType.TownPlantForest) 
					{
						m_TextForestDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
					}
					else
					{
                        m_TextForestDisable.text = string.Empty;
					}
				}
			}

			result = Single.User.IsPossibleContent(LimitType.TownPlantMine);
			if (result == LimitContentReturn.Success) 
			{
				m_MineDisable.SetActive(false);
			} 
			else 
			{
				m_MineDisable.SetActive(true);
				if (result == LimitContentReturn.LimitDate) 
				{
					m_TextMineDisable.text = Single.Table.GetString(1010144);
				} 
				else 
				{
					var limitInfo = Single.User.GetLimitContentInfo(LimitType.TownPlantMine);
					if (limitInfo.ContentType == (int)LimitType.TownPlantMine) 
					{
						m_TextMineDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
					}
					else
					{
                        m_TextMineDisable.text = string.Empty;
					}
				}
			}

			result = Single.User.IsPossibleContent(LimitType.TownPiyopiStore);
			if (result == LimitContentReturn.Success) 
			{
				m_ShopDisable.SetActive(false);
			} 
			else 
			{
				m_ShopDisable.SetActive(true);
				if (result == LimitContentReturn.LimitDate) 
				{
					m_TextShopDisable.text = Single.Table.GetString(1010144);
				} 
				else 
				{
					var limitInfo = Single.User.GetLimitContentInfo(LimitType.TownPiyopiStore);
					if (limitInfo.ContentType == (int)LimitType.TownPiyopiStore) 
					{
						m_TextShopDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
					}
					else
					{
                        m_TextShopDisable.text = string.Empty;
					}
				}
			}

			result = Single.User.IsPossibleContent(LimitType.InAcademy);
			if (result == LimitContentReturn.Success) 
			{
				m_AcademyDisable.SetActive(false);
			} 
			else 
			{
				m_AcademyDisable.SetActive(true);
				if (result == LimitContentReturn.LimitDate) 
				{
					m_TextAcademyDisable.text = Single.Table.GetString(1010144);
				} 
				else 
				{
					var limitInfo = Single.User.GetLimitContentInfo(LimitType.InAcademy);
					if (limitInfo.ContentType == (int)LimitType.InAcademy) 
					{
						m_TextAcademyDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
					}
					else
					{
                        m_TextAcademyDisable.text = string.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Gate used by the click handlers. Expired content and a too-low level each open an OK
		/// popup and return false. Any other result returns true, including Success.
		/// </summary>
		public bool IsPossibleContent(LimitType limitType)
		{
			if (Single.User.IsPossibleContent(limitType) == LimitContentReturn.LimitDate) 
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010146), null);//기간이 만료되었습니다.
				return false;
			}
			if (Single.User.IsPossibleContent(limitType) == LimitContentReturn.LimitLevel) 
			{	
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010145), null);//레벨이 부족합니다.	
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each plantation handler applies its guards in the same order: exit panel open,
		/// restaurant transition pending, OK window open, then the content lock. Only after all of
		/// them pass does it show the loading panel and schedule the step change.
		/// </summary>
		public void OnClick_Mine()
		{
			if(Single.UIGlobal.IsExitPanelOpened())
			{
				return;
			}
			
			if(Single.TownStep.m_goRestaurant)
			{
				return;
			}
			
			if (Single.UITown.IsOKWindowOpened ()) 
			{
				return;
			}
			if (!IsPossibleContent (LimitType.TownPlantMine)) 
			{
				return;
			}

			Single.UIGlobal.OpenLoadingPanel();
        	
			// The click sound, the step change and the closing of the loading panel all run
			// together after EntryLoadingTime, so the panel covers the wait.
			Single.Coroutine.WaitTime(() => 
			{
				Single.TownSound.PlaySFX_ButtonClick();
            	Single.TownStep.GoTo(eTownStep.Mine, CShopMenuTabType.Item);
            	Single.UIGlobal.CloseLoadingPanel();
			}, this.EntryLoadingTime);

			// Logged right away when the tap is accepted, before the delayed step change has run.
			if(SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogScreen("Town : Enter Town Mine");
			}
		}

		/// <summary>
		/// Same flow as OnClick_Mine, for the ranch, which is gated by the pasture limit.
		/// </summary>
		public void OnClick_Ranch()
		{
			if(Single.UIGlobal.IsExitPanelOpened())
			{
				return;
			}
			
			if(Single.TownStep.m_goRestaurant)
			{
				return;
			}
			
			if (Single.UITown.IsOKWindowOpened ()) 
			{
				return;
			}
			if (!IsPossibleContent (LimitType.TownPlantPasture)) 
			{
				return;
			}

			Single.UIGlobal.OpenLoadingPanel();
        	
			Single.Coroutine.WaitTime(() => 
			{
				Single.TownSound.PlaySFX_ButtonClick();
            	Single.TownStep.GoTo(eTownStep.Ranch, CShopMenuTabType.Item);
            	Single.UIGlobal.CloseLoadingPanel();
			}, this.EntryLoadingTime);

			if(SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogScreen("Town : Enter Town Ranch");
			}
		}

		/// <summary>
		/// Same flow as OnClick_Mine, for the farm.
		/// </summary>
		public void OnClick_Farm()
		{
			if(Single.UIGlobal.IsExitPanelOpened())
			{
				return;
			}
			
			if(Single.TownStep.m_goRestaurant)
			{
				return;
			}
			
			if (Single.UITown.IsOKWindowOpened ()) 
			{
				return;
			}
			if (!IsPossibleContent (LimitType.TownPlantFarm)) 
			{
				return;
			}

			Single.UIGlobal.OpenLoadingPanel();
        	
			Single.Coroutine.WaitTime(() => 
			{
				Single.TownSound.PlaySFX_ButtonClick();
            	Single.TownStep.GoTo(eTownStep.Farm, CShopMenuTabType.Item);
            	Single.UIGlobal.CloseLoadingPanel();
			}, this.EntryLoadingTime);

			if(SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogScreen("Town : Enter Town Farm");
			}
		}

		/// <summary>
		/// Same flow as OnClick_Mine, for the forest.
		/// </summary>
		public void OnClick_Forest()
		{
			if(Single.UIGlobal.IsExitPanelOpened())
			{
				return;
			}
			
			if(Single.TownStep.m_goRestaurant)
			{
				return;
			}
			
			if (Single.UITown.IsOKWindowOpened ()) 
			{
				return;
			}
			if (!IsPossibleContent (LimitType.TownPlantForest)) 
			{
				return;
			}

			Single.UIGlobal.OpenLoadingPanel();
        	
			Single.Coroutine.WaitTime(() => 
			{
				Single.TownSound.PlaySFX_ButtonClick();
            	Single.TownStep.GoTo(eTownStep.Forest, CShopMenuTabType.Item);
            	Single.UIGlobal.CloseLoadingPanel();
			}, this.EntryLoadingTime);

			if(SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogScreen("Town : Enter Town Forest");
			}
		}

		/// <summary>
		/// Same flow as OnClick_Mine, for fishing.
		/// </summary>
		public void OnClick_Fishing()
		{
			if(Single.UIGlobal.IsExitPanelOpened())
			{
				return;
			}
			
			if(Single.TownStep.m_goRestaurant)
			{
				return;
			}
			
			if (Single.UITown.IsOKWindowOpened ()) 
			{
				return;
			}
			if (!IsPossibleContent (LimitType.TownPlantFishing)) 
			{
				return;
			}

			Single.UIGlobal.OpenLoadingPanel();
			Single.Coroutine.WaitTime(() => 
			{
				Single.TownSound.PlaySFX_ButtonClick();
            	Single.TownStep.GoTo(eTownStep.Fishing, CShopMenuTabType.Item);
            	Single.UIGlobal.CloseLoadingPanel();
			}, this.EntryLoadingTime);

			if(SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogScreen("Town : Enter Town Fishing");
			}
		}

		/// <summary>
		/// Applies a plantation list response to the local inventory. For each entry the remaining
		/// time is the end ticks minus the current server ticks. Any time left keeps the entry
		/// planting; for example, an end 10 s ahead gives 10 s. Zero or negative time marks it
		/// complete. Entries that are not planting are reset to cultivate. The loading panel closes
		/// only after every entry is applied.
		/// </summary>
		private void OnSuccess_GetPlantationList(Res_GetPlantationList result)
		{
			for(int i = 0; i < result.PlantationList.Count; i++)
			{
				NPlantationInfo planInfo = result.PlantationList[i];
				PlantationModel data = Single.User.m_pPlantationInven.GetItem(planInfo.PlantationId);
				if(planInfo.IsPlanting)
				{
					TimeSpan gab = TimeSpan.FromTicks(planInfo.PlantingEndTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
					if(gab.TotalSeconds > 0)
					{
						data.SetPlantingState(planInfo.CharacterUniqueId, planInfo.ToolId, planInfo.PlantingEndTimeTicks);
					}
					else
					{
						data.SetCompleteState(planInfo.CharacterUniqueId, planInfo.ToolId);
					}
				}
				else
				{
					data.SetCultivate();
				}
			}
			Single.UIGlobal.CloseLoadingPanel();
		}

		/// <summary>
		/// Storage has no content lock and no loading delay: after the common guards, it switches
		/// steps immediately with multi-touch turned off.
		/// </summary>
		public void OnClick_Storage()
		{
			if(Single.UIGlobal.IsExitPanelOpened())
			{
				return;
			}
			
			if(Single.TownStep.m_goRestaurant)
			{
				return;
			}
			
			if (Single.UITown.IsOKWindowOpened ()) 
			{
				return;
			}

			CKGameInfo.SetMultiTouchState(false);
			Single.TownSound.PlaySFX_ButtonClick();
            Single.TownStep.GoTo(eTownStep.StoreHouse, CShopMenuTabType.Item);

			if(SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogScreen("Town : Enter Town Storage");
			}
		}

		/// <summary>
		/// Like OnClick_Storage, but gated by the academy's content lock first.
		/// </summary>
		public void OnClick_Academy()
		{
			if(Single.UIGlobal.IsExitPanelOpened())
			{
				return;
			}
			
			if(Single.TownStep.m_goRestaurant)
			{
				return;
			}
			
			if (Single.UITown.IsOKWindowOpened ()) 
			{
				return;
			}

			if (!IsPossibleContent (LimitType.InAcademy)) 
			{
				return;
			}
			CKGameInfo.SetMultiTouchState(false);
			Single.TownSound.PlaySFX_ButtonClick();
            Single.TownStep.GoTo(eTownStep.Academy, CShopMenuTabType.Item);

			if(SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogScreen("Town : Enter Town Academy");
			}
		}

		/// <summary>
		/// Like OnClick_Academy, gated by the shop's content lock.
		/// </summary>
		public void OnClick_Shop()
		{
			if(Single.UIGlobal.IsExitPanelOpened())
			{
				return;
			}
			
			if(Single.TownStep.m_goRestaurant)
			{
				return;
			}
			
			if (Single.UITown.IsOKWindowOpened ()) 
			{
				return;
			}

			if (!IsPossibleContent (LimitType.TownPiyopiStore)) 
			{
				return;
			}
			CKGameInfo.SetMultiTouchState(false);
			Single.TownSound.PlaySFX_ButtonClick();
            Single.TownStep.GoTo(eTownStep.PiyopiShop, CShopMenuTabType.Item);

			if(SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogScreen("Town : Enter Town Piyopi Shop");
			}
		}

		/// <summary>
		/// Leaves the town for the restaurant scene. The extra Loading-scene guard keeps it from
		/// starting while a scene load is in progress.
		/// </summary>
		public void OnClick_Restaurant()
		{
			if(Single.UIGlobal.IsExitPanelOpened())
			{
				return;
			}
			
			if(Single.TownStep.m_goRestaurant)
			{
				return;
			}
			
			if (Single.UITown.IsOKWindowOpened ()) 
			{
				return;
			}

			if(Single.Scene.GetCurrentScene() == eSceneType.Loading)
			{
				return;
			}

			// Set before the scene change. Every icon handler, this one included, returns early
			// while the flag is true, so further taps cannot start a second transition.
			Single.TownStep.m_goRestaurant = true;
			Single.TownSound.PlaySFX_ButtonClick();
			CKGameInfo.SetMultiTouchState(true);

			// The Town state is popped only when it is on top, so the state stack is not unwound
			// past another state.
			if(Cook2StateManager.Instance.CurrentState.Equals(Cook2State.Town))
			{
				Cook2StateManager.Instance.PopState();
			}
			
			Single.Scene.GoTo(eSceneType.Restaurant);
		}

		/// <summary>
		/// Each icon transform is bound to m_pCamera, which is used to detect taps on it.
		/// ReleaseIconInputEvent removes the same nine bindings.
		/// </summary>
		public void RegistIconInputEvent()
		{
			InputEvent_Click.AddListener(mineIcon, m_pCamera, OnClick_Mine);
			InputEvent_Click.AddListener(ranchIcon, m_pCamera, OnClick_Ranch);
			InputEvent_Click.AddListener(farmIcon, m_pCamera, OnClick_Farm);
			InputEvent_Click.AddListener(forestIcon, m_pCamera, OnClick_Forest);
			InputEvent_Click.AddListener(fishingIcon, m_pCamera, OnClick_Fishing);
			InputEvent_Click.AddListener(storageIcon, m_pCamera, OnClick_Storage);
			InputEvent_Click.AddListener(academyIcon, m_pCamera, OnClick_Academy);
			InputEvent_Click.AddListener(shopIcon, m_pCamera, OnClick_Shop);
			InputEvent_Click.AddListener(RestaurantIcon, m_pCamera, OnClick_Restaurant);
		}

		public void ReleaseIconInputEvent()
		{
			InputEvent_Click.RemoveListener(mineIcon, OnClick_Mine);
			InputEvent_Click.RemoveListener(ranchIcon, OnClick_Ranch);
			InputEvent_Click.RemoveListener(farmIcon, OnClick_Farm);
			InputEvent_Click.RemoveListener(forestIcon, OnClick_Forest);
			InputEvent_Click.RemoveListener(fishingIcon, OnClick_Fishing);
			InputEvent_Click.RemoveListener(storageIcon, OnClick_Storage);
			InputEvent_Click.RemoveListener(academyIcon, OnClick_Academy);
			InputEvent_Click.RemoveListener(shopIcon, OnClick_Shop);
			InputEvent_Click.RemoveListener(RestaurantIcon, OnClick_Restaurant);
		}

		/// <summary>
		/// Time.deltaTime returns the fixed step inside FixedUpdate, so the lock check runs about
		/// every 3 s. For example, with a 0.02 s step it runs every 150 steps. The timer is reset
		/// to 0 rather than reduced, so any overshoot is dropped.
		/// </summary>
		void FixedUpdate()
		{
			if(this.gameObject.activeSelf)
			{
				m_CurTime += Time.deltaTime;
				if (m_CurTime >= m_MaxTime) 
				{
					m_CurTime = 0;
					
					CheckLimitContent();
				}
			}
		}

		/// <summary>
		/// Returns early while the mark is already tweening, so repeated completion events do not
		/// start a second, overlapping bounce loop.
		/// </summary>
		public void PlayAnimation(int index)
		{
			if(LeanTween.isTweening(MarkList[index]))
			{
				return;
			}

			MarkList[index].SetActive(true);
			OnStartJumpAnimation(index);
		}

		/// <summary>
		/// Starts the rise half of the loop: after 0.5 s the mark moves to local Y 0.7 over 0.3 s.
		/// The index is passed along boxed as the completion argument.
		/// </summary>
		void OnStartJumpAnimation(object val)
		{
			int Index = (int)val;
			LeanTween.moveLocalY(MarkList[Index], 0.7f, 0.3f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(OnStartLandingAnimation, val);
		}

		/// <summary>
		/// Starts the fall half: the mark drops to local Y 0.4 over 0.55 s with a bounce. It then
		/// calls the jump again, so the loop only ends through StopAnimation.
		/// </summary>
		void OnStartLandingAnimation(object val)
		{
			int Index = (int)val;
			LeanTween.moveLocalY(MarkList[Index], 0.4f, 0.55f).setEase(LeanTweenType.easeOutBounce).setOnComplete(OnStartJumpAnimation, val);
			
		}

		/// <summary>
		/// Hides the mark and cancels its tweens, which breaks the jump/land loop. The mark's Y
		/// stays wherever the tween left it.
		/// </summary>
		public void StopAnimation(int index)
		{
			MarkList[index].SetActive(false);
			LeanTween.cancel(MarkList[index]);
		}

		/// <summary>
		/// All event icons are hidden first, so a previous event's icons never linger. An event
		/// whose end ticks are already past leaves them all hidden; an end equal to now still
		/// counts as active. All shows every icon, and a single specialty shows only its own icon.
		/// Any other specialty value shows none.
		/// </summary>
		public void ProcessHarvestEventIcon(EventPlantationTimerModel model)
		{
			for(int i = 0; i < m_ObjectEventIcon.Length; i++)
			{
				m_ObjectEventIcon[i].SetActive(false);
			}
			
			if(model._endTicks < ServerTime.Now.Ticks)
			{
				return;
			}

			switch(model._specialty)
			{
			case PlantSpecialtyType.All:
				{
					for(int i = 0; i < m_ObjectEventIcon.Length; i++)
					{
						m_ObjectEventIcon[i].SetActive(true);
					}
				}
				break;
			case PlantSpecialtyType.Farm:
				{
					m_ObjectEventIcon[2].SetActive(true);
				}
				break;
			case PlantSpecialtyType.Fishing:
				{
					m_ObjectEventIcon[4].SetActive(true);
				}
				break;
			case PlantSpecialtyType.Forest:
				{
					m_ObjectEventIcon[3].SetActive(true);
				}
				break;
			case PlantSpecialtyType.Mine:
				{
					m_ObjectEventIcon[0].SetActive(true);
				}
				break;
			case PlantSpecialtyType.Pasture:
				{
					m_ObjectEventIcon[1].SetActive(true);
				}
				break;
			}
		}
	}

}
