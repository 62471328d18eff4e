/*
 * Holds the client-side state of one plantation and moves it through Uncultivate, Cultivate,
 * Planting and CompletePlant. Server requests (Open, StartPlanting, CompleteImmediately,
 * CheckHarvest) show the loading panel, and their success callbacks apply the response and then
 * call the matching Set*State method, which hides the panel. Completion comes either from the
 * shared timer registered under this plantation's ID or from a server response, and both paths go
 * through SetCompleteState. That method raises onComplete for the inventory and then onStateChange
 * for views. The chef and tool are looked up again in the user's inventories by ID each time
 * instead of being held from the request.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using Cook2.MVC;
using GameProtocol;

namespace Cook2.Town
{
	[System.Serializable]
	public class PlantationModel : IModel
	{
		public class HarvestEvent : UnityEvent<List<MaterialModel>> {}
		public class CompleteEvent : UnityEvent<PlantationModel> {}

		[SerializeField] PlantationData m_data;
		[SerializeField] PlantationState m_state = PlantationState.Uncultivate;
		/// <summary>
		/// Worked out from the ID in the constructor, separate from the table's openState used by
		/// IsEventPlantation.
		/// </summary>
		public Cook2Network.PlantationType plantationType = Cook2Network.PlantationType.None;
		public Cook2Network.PlantSpecialtyType currentEventSpecialty = Cook2Network.PlantSpecialtyType.Type_1;
		public Cook2Network.PlantationType currentEventplantationType = Cook2Network.PlantationType.None;
		
		private int m_rubyCostForComplete = 0;

		public bool dirtyFlag = false;

		/// <summary>
		/// Holds the caller's success callback between StartPlanting and its server response, and
		/// is cleared after one use.
		/// </summary>
		System.Action OnSuccessStartPlanting = null;

		public HarvestEvent onHarvest = new HarvestEvent();
		public CompleteEvent onComplete = new CompleteEvent();
		public System.Action onStateChange{get;set;}

		public System.Action onEndPlantationEvent{get;set;}

		/// <summary>
		/// Looked up from the timer manager on every access using the plantation ID, so it is
		/// shared by everything that uses that ID.
		/// </summary>
		public Timer timer{get{return TimerManager.GetTimer((int)GetID());}}

		public PlantationState state { get { return m_state; } private set { m_state = value;}}

		public ChefModel chef {get;private set;}
		public ToolModel tool {get;private set;}

		public bool isPersonalityEffect {get;private set;}

		public bool isJackpot {get;set;}

		public PlantationModel(uint plantationID)
		{
			m_data = Single.Table.GetPlantationData(plantationID);

			// Only the last two decimal digits choose the type: for example, 1201 % 100 = 1 gives
			// DefaultOpen, 1211 gives 11 and so Event, and 1205 gives Normal.
			UInt32 remainderPlantationID = plantationID % 100;

			if(remainderPlantationID == 1)
			{
				plantationType = Cook2Network.PlantationType.DefaultOpen;
			}
			else if(remainderPlantationID == 11)
			{
				plantationType = Cook2Network.PlantationType.Event;
			}
			else
			{
				plantationType = Cook2Network.PlantationType.Normal;
			}
		}

		public uint GetID()
		{
			return m_data.id;
		}

		public PlantationTag GetTag()
		{
			return m_data.type;
		}

		public int GetLevelLimit()
		{
			return m_data.levelLimit;
		}

		public int GetRubyCostForComplete()
		{
			return m_rubyCostForComplete;
		}

		public int GetPrice()
		{
			return m_data.price;
		}

		public bool IsEventPlantation()
		{
			return m_data.openState == PlantationOpenTag.Event_Open || m_data.openState == PlantationOpenTag.Event_Close;
		}

		public PlantationOpenTag GetPlantationOpenState()
		{
			return m_data.openState;
		}

		public SkeletonDataAsset GetSpineObject()
		{
			return Single.Resource.GetSkeleton(m_data.resourceName);
		}

		public void SetCurrentEventInfo(Cook2Network.PlantSpecialtyType speciality, Cook2Network.PlantationType plantationType)
		{
			currentEventSpecialty = speciality;
			currentEventplantationType = plantationType;
			// Marks the event info as changed, and nothing in this class clears it.
			dirtyFlag = true;
		}

		public void SetRubyCostForComplete(int rubyCost)
		{
			if( m_rubyCostForComplete != rubyCost )
			{
				m_rubyCostForComplete = rubyCost;
			}
		}

		/// <summary>
		/// Removes every listener on the shared timer, not only this model's, and frees the chef by
		/// setting it ready.
		/// </summary>
		public void SetUnCultivate()
		{
			state = PlantationState.Uncultivate;

			timer.onComplete.RemoveAllListeners();

			if(chef != null)
				chef.SetReady();

			tool = null;

			// Listeners run before chef is set to null, so during the callback they can still read
			// the chef that was working.
			if(onStateChange != null)
				onStateChange();

			this.chef = null;
		}
		
		public void SetCultivate()
		{
			state = PlantationState.Cultivate;

			if(onStateChange != null)
				onStateChange();

			chef = null;
			tool = null;
		}

		/// <summary>
		/// Returns early when already Planting, so the timer is not restarted and the chef is not
		/// reassigned.
		/// </summary>
		public void SetPlantingState(ulong chefUniqueID, uint toolId, long endTick)
		{
			if(state == PlantationState.Planting)
				return;

			if(Single.User != null && Single.User.m_pTownChefInven != null)
			{
				chef = Single.User.m_pTownChefInven.GetChef(chefUniqueID);

				if(chef != null)
					chef.SetPlanting(GetTag(), endTick);
			}
			
			if(Single.User != null && Single.User.m_pToolInven != null)
			{
				tool = Single.User.m_pToolInven.GetItem(toolId);
			}

			if(timer != null)
			{
				// Removing before adding keeps the handler registered once, even if this runs
				// again after a state reset.
				timer.onComplete.RemoveListener(OnCompletePlantation);

				timer.onComplete.AddListener(OnCompletePlantation);
				timer.Start(endTick);
			}

			state = PlantationState.Planting;

			if(onStateChange != null)
				onStateChange();
		}

		/// <summary>
		/// Completes only when both chef and tool were found. If either lookup failed, the timer
		/// ends without any change of state.
		/// </summary>
		void OnCompletePlantation(Timer timer)
		{
			if(chef != null && tool != null)
				SetCompleteState(chef.GetUniqueID(), tool.GetID());
		}

		/// <summary>
		/// Returns early when already complete, so a timer end and a server response arriving
		/// together raise onComplete only once.
		/// </summary>
		public void SetCompleteState(ulong chefUniqueID, uint toolId)
		{
			if(state == PlantationState.CompletePlant)
				return;

			chef = Single.User.m_pTownChefInven.GetChef(chefUniqueID);

			if(chef != null)
				chef.SetComplete();
			
			if(Single.User != null && Single.User.m_pToolInven != null)
			{
				tool = Single.User.m_pToolInven.GetItem(toolId);
			}

			timer.Stop();
			timer.onComplete.RemoveListener(OnCompletePlantation);

			state = PlantationState.CompletePlant;

			// The inventory listens to this and rechecks its completion events before the views
			// hear about the state change below.
			onComplete.Invoke(this);

			if(onStateChange != null)
				onStateChange();
		}

		
		public void Open()
		{
			Single.UIGlobal.OpenLoadingPanel();

			Single.Web.OpenPlantation(GetID(), OnSuccess_Open);
		}

		void OnSuccess_Open(Res_SetOpenPlantation result)
		{
			CKGoodsUpdater updater = new CKGoodsUpdater();
			updater.TotalGoods(result.TotalGoods);

			SetCultivate();

			Single.UIGlobal.CloseLoadingPanel();
		}

		public void StartPlanting(ChefModel chef, ToolModel tool, System.Action onSuccessStartPlanting)
		{
			Single.UIGlobal.OpenLoadingPanel();
			OnSuccessStartPlanting = onSuccessStartPlanting;
			Single.Web.SetPlantingBegin(GetID(), tool.GetID(), chef.GetUniqueID(), OnSuccess_StartPlanting);
		}

		void OnSuccess_StartPlanting(Res_SetPlantingBegin result)
		{
			// The server sends back the tool's new quantity and the chef's new data, and these are
			// applied before the state changes so that listeners see current values.
			ToolModel toolModel = Single.User.GetToolItem (result.RefreshToolInfo.ToolId);
			if (toolModel != null)
			{
				toolModel.SetQuantity (result.RefreshToolInfo.Qty);
			}

			chef = Single.User.m_pTownChefInven.GetChef(result.RefreshChefInfo.CharacterUniqueId);
			if(chef != null)
			{
				chef.SetPacketData(result.RefreshChefInfo);
				chef.isPersonalityEffect = isPersonalityEffect = result.IsPersonalityEffect;
			}

			SetPlantingState(result.RefreshChefInfo.CharacterUniqueId, result.PlantationInfo.ToolId, result.PlantationInfo.PlantingEndTimeTicks);

			// Remaining seconds come from the server's end time minus the current server time: an
			// end 90 seconds ahead gives 90, which is when the local notification is scheduled.
			TimeSpan tempSpan = TimeSpan.FromTicks(result.PlantationInfo.PlantingEndTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
			long nRemainSec = (long)tempSpan.TotalSeconds;
			if (result.PlantationInfo.PlantationId > 0)
			{
				if(OptionManager.m_HarvestTown)
				{
					Single.Audio.PlayFX("ef_ui_27");
					
					string strMessage = Single.Table.GetString(15030018);
					
					// The notification key is the plantation ID plus the COMPLETE_FARM offset, and
					// CompleteImmediately deletes it using that same key.
					SelleDorManager.Instance.SetLocalPush((int)result.PlantationInfo.PlantationId + (int)LOCAL_PUSH_TYPE.COMPLETE_FARM, nRemainSec,
					                                       strMessage, result.PlantationInfo.PlantationId, LOCAL_PUSH_TYPE.COMPLETE_FARM);

					PushListManager.AddPushHarvest((int)result.PlantationInfo.PlantationId + (int)LOCAL_PUSH_TYPE.COMPLETE_FARM, result.PlantationInfo.PlantingEndTimeTicks);
				}
			}

			// The callback runs at most once per StartPlanting call, because it is cleared right
			// after.
			if(OnSuccessStartPlanting != null)
				OnSuccessStartPlanting();

			OnSuccessStartPlanting = null;

			Single.Audio.PlayFX("ef_ui_17");

			Single.UIGlobal.CloseLoadingPanel();
		}

		public void CompletePlanting()
		{
			if(chef == null)
				return;

			if(tool == null)
				return;

			SetCompleteState(chef.GetUniqueID(), tool.GetID());
		}

		void OnSuccess_GetPlantationList(Res_GetPlantationList result)
		{
			for(int i=0;i<result.PlantationList.Count;++i)
			{
				NPlantationInfo info = result.PlantationList[i];
				if(GetID() == info.PlantationId)
				{
					TimeSpan tempSpan = TimeSpan.FromTicks(info.PlantingEndTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);

					// A plantation with more than one second left resumes as Planting. Anything
					// closer or already past, such as 0.5 seconds, is marked complete at once.
					if(tempSpan.TotalSeconds > 1)
					{
						SetPlantingState(info.CharacterUniqueId, info.ToolId, info.PlantingEndTimeTicks);
					}
					else
					{
						SetCompleteState(info.CharacterUniqueId, info.ToolId);
					}
				}
			}
			
			Single.UIGlobal.CloseLoadingPanel();
		}
		
		public void CompleteImmediately()
		{
			Single.UIGlobal.OpenLoadingPanel();
			// Sends the cost stored by SetRubyCostForComplete. This model does not compute that
			// cost itself.
			Single.Web.SetPlantingImmediatelyComplete(GetID(), GetRubyCostForComplete(), OnSuccess_CompleteImmediately);
		}

		void OnSuccess_CompleteImmediately(Res_SetPlantingImmediatelyComplete result)
		{
			CKGoodsUpdater updater = new CKGoodsUpdater();
			updater.TotalGoods(result.TotalGoods);
			Dictionary<string, string> mAttr = new Dictionary<string, string>();
			AppsFlyer.trackRichEvent( "af_total_dralanix_ruby" , mAttr );

			// Goods are updated before the state changes, so views refreshed by onStateChange show
			// the new balance.
			SetCompleteState(result.PlantationInfo.CharacterUniqueId, result.PlantationInfo.ToolId);

			if (result.PlantationInfo.PlantationId > 0)
			{
				SelleDorManager.Instance.DeleteLocalPush((int)result.PlantationInfo.PlantationId + (int)LOCAL_PUSH_TYPE.COMPLETE_FARM, (ulong)result.PlantationInfo.PlantationId);
				PushListManager.RemovePushHarvest((int)result.PlantationInfo.PlantationId + (int)LOCAL_PUSH_TYPE.COMPLETE_FARM);
			}

			Single.UIGlobal.CloseLoadingPanel();
		}
		
		public void CheckHarvest(System.Action pOKCallBack)
		{
			Single.UIGlobal.OpenLoadingPanel();
			// Sends the current isJackpot flag with the request.
			Single.Web.SetPlantingRewardCheck(m_data.id, isJackpot, (pResult) =>
			{
				if(pResult.Result != 0)
				{
					if(pResult.Result == 11010035) //Must_Upgrade_Storage
					{
						// The plantation colliders and camera movement are turned off while the
						// storage prompt is open, and the prompt's yes and no handlers on the
						// scene belong to that flow.
						TownStep_Plantation step = Single.TownStep.GetCurrent<TownStep_Plantation>();
						PlantationScene_Plantation plantationScene_Plantation = step.stateMachine.GetState<PlantationScene_Plantation>();
						plantationScene_Plantation.EnablePlantationsCollider(false);
						step.m_cameraMovement.enabled=false;
						string strMessage = Single.Table.GetString(11010014);
						Single.UIPanel.OpenYesNoWindow(strMessage, plantationScene_Plantation.OnYes_StorageUpgradeWindow, plantationScene_Plantation.OnNo_StorageUpgradeWindow);
					}
				}
				else
				{
					// The caller's callback runs only on a zero result. Other nonzero codes just
					// close the loading panel.
					pOKCallBack();
				}

				Single.UIGlobal.CloseLoadingPanel();
			});
		}
	}
}
