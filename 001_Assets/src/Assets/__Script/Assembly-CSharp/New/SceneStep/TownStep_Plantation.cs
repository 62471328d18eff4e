using System;
using System.Collections.Generic;
using UnityEngine;
using Cook2.Lib;

namespace Cook2.Town
{
	//==============================================
	// comment : 농장 구역 단계 (농장, 목장, 낚시터, 숲, 광산)의 공통 부분
	//           보이면 이 구역(plantationType)의 밭들을 만들고 Plantation 상태로, 숨으면 상태를 멈춤
	//           밭 뷰(FarmPlantationView_*)는 밭 ID 로 관리 : CreatePlantation 이 같은 ID 의 뷰를 바꿔 끼움
	//           창(상점, 구매, 작업, 수확, 레벨업, 추가 보상)은 stateMachine 의 PlantationScene_* 상태가 염
	//           구역 종류는 단계 이름(TownStep_Farm -> Farm)으로 정함
	//==============================================
	public class TownStep_Plantation : ISceneStep
	{
		public enum State
		{
			Plantation,
			ShopWindow,
			OpenShopQuestion,
			BuyWindow,
			WorkWindow,
			Harvest,
			LevelUp,
			ExtraReward,
		}

		// 밭이 놓이는 간격 (가로 m_nColumn 개씩 줄을 바꿈)
		const int m_nColumn = 3;
		const float m_fSpaceX = 3.0f;
		const float m_fSpaceY = 2.0f;
		const int m_nDepthStep = 10;

		public CameraMovement m_cameraMovement;

		private CoroutineStateMachine<State> m_stateMachine;
		private Dictionary<uint, PlantationView_Object> m_dicPlantation = new Dictionary<uint, PlantationView_Object>();
		private List<uint> m_listPlantationID = new List<uint>();
		private bool m_bVisible = false;

		public CoroutineStateMachine<State> stateMachine
		{
			get
			{
				if (null == m_stateMachine)
				{
					CreateStateMachine();
				}
				return m_stateMachine;
			}
		}

		public PlantationTag plantationType
		{
			get
			{
				string strName = GetType().Name;
				if (strName.StartsWith("TownStep_"))
				{
					strName = strName.Substring("TownStep_".Length);
				}

				PlantationTag tag;
				if (Enum.TryParse<PlantationTag>(strName, out tag))
				{
					return tag;
				}
				return PlantationTag.Error;
			}
		}

		public override void SetVisible(bool visible)
		{
			base.SetVisible(visible);

			if (visible && !m_bVisible)
			{
				m_bVisible = true;
				EnterPlantation();
			}
			else if (!visible && m_bVisible)
			{
				m_bVisible = false;
				ExitPlantation();
			}
		}

		private void CreateStateMachine()
		{
			m_stateMachine = new CoroutineStateMachine<State>();
			m_stateMachine.Initialize(this);
			m_stateMachine.Register(State.Plantation, new PlantationScene_Plantation());
			m_stateMachine.Register(State.ShopWindow, new PlantationScene_ShopWindow());
			m_stateMachine.Register(State.OpenShopQuestion, new PlantationScene_OpenShopQuestionWindow());
			m_stateMachine.Register(State.BuyWindow, new PlantationScene_BuyWindow());
			m_stateMachine.Register(State.WorkWindow, new PlantationScene_WorkWindow());
			m_stateMachine.Register(State.Harvest, new PlantationScene_Harvest());
			m_stateMachine.Register(State.LevelUp, new PlantationScene_LevelUp());
			m_stateMachine.Register(State.ExtraReward, new PlantationScene_ExtraReward());
		}

		private void EnterPlantation()
		{
			if (0 == m_dicPlantation.Count)
			{
				List<PlantationModel> list = Single.User.m_pPlantationInven.GetItems(plantationType);
				for (int i = 0; i < list.Count; ++i)
				{
					CreatePlantationView(list[i]);
				}
			}

			if (null != Single.UITown.m_pExitButtons)
			{
				Single.UITown.m_pExitButtons.SetVisible(true);
			}

			stateMachine.Run(State.Plantation);
		}

		private void ExitPlantation()
		{
			if (null != m_stateMachine)
			{
				m_stateMachine.Stop();
			}

			if (null != m_cameraMovement)
			{
				m_cameraMovement.enabled = false;
			}
		}

		// 밭 상태와 심은 도구에 맞는 뷰와 컨트롤러
		private void CreatePlantationView(PlantationModel model)
		{
			PlantTypeInfo typeInfo = (null != model.tool) ? Single.Table.GetPlantationTypeInfo(model.tool.GetID()) : null;
			bool isEmpty = (null == typeInfo
				|| model.state == PlantationState.None
				|| model.state == PlantationState.Empty
				|| model.state == PlantationState.Uncultivate
				|| model.state == PlantationState.Cultivate);

			if (isEmpty)
			{
				CreatePlantationView<FarmPlantationView_Empty>(model, new FarmPlantationController_Empty());
				return;
			}

			switch (typeInfo.type)
			{
				case PlantationTag.Farm:
					CreatePlantationView<FarmPlantationView_Farm>(model, new FarmPlantationController_Farm());
					break;
				case PlantationTag.Fishing:
					CreatePlantationView<FarmPlantationView_Fishing>(model, new FarmPlantationController_Fishing());
					break;
				case PlantationTag.Forest:
					CreatePlantationView<FarmPlantationView_Forest>(model, new FarmPlantationController_Forest());
					break;
				case PlantationTag.Mine:
					CreatePlantationView<FarmPlantationView_Mine>(model, new FarmPlantationController_Mine());
					break;
				case PlantationTag.Ranch:
					CreatePlantationView<FarmPlantationView_Ranch>(model, new FarmPlantationController_Ranch());
					break;
				default:
					CreatePlantationView<FarmPlantationView_Empty>(model, new FarmPlantationController_Empty());
					break;
			}
		}

		private void CreatePlantationView<T>(PlantationModel model, Cook2.MVC.IController controller) where T : PlantationView_Object
		{
			T view = ObjectPool.GetObject<T>(typeof(T).Name);
			if (null == view)
			{
				return;
			}
			CreatePlantation(model.GetID(), view);
			view.Initialize(model, controller);
		}

		// 밭 ID 자리에 뷰를 놓음 (그 자리에 있던 뷰는 풀어서 돌려 놓음)
		public void CreatePlantation(uint plantationID, PlantationView_Object view)
		{
			int index = m_listPlantationID.IndexOf(plantationID);
			if (index < 0)
			{
				index = m_listPlantationID.Count;
				m_listPlantationID.Add(plantationID);
			}

			PlantationView_Object old;
			if (m_dicPlantation.TryGetValue(plantationID, out old) && old != view)
			{
				m_dicPlantation.Remove(plantationID);
				if (null != old)
				{
					old.SetParentView(null);
					old.Release();
					ObjectPool.Release(old.gameObject);
				}
			}

			view.plantationID = plantationID;
			view.depth = (index + 1) * m_nDepthStep;
			view.m_pCameraMovement = m_cameraMovement;
			view.transform.SetParent(transform, false);
			view.SetParentView(this);
			view.position = transform.position + new Vector3((index % m_nColumn) * m_fSpaceX, -(index / m_nColumn) * m_fSpaceY, 0.0f);
			view.SetVisible(true);

			m_dicPlantation[plantationID] = view;
		}

		public PlantationView_Object GetPlantation(uint plantationID)
		{
			PlantationView_Object view;
			return m_dicPlantation.TryGetValue(plantationID, out view) ? view : null;
		}

		public void DoPlantations(Action<PlantationView_Object> action)
		{
			List<PlantationView_Object> list = new List<PlantationView_Object>(m_dicPlantation.Values);
			for (int i = 0; i < list.Count; ++i)
			{
				if (null != list[i])
				{
					action(list[i]);
				}
			}
		}

		public void OpenNoticeWindow(string text)
		{
			if (null != m_cameraMovement)
			{
				m_cameraMovement.enabled = false;
			}
			DoPlantations(v => v.EnableCollider(false));
			Single.UIPanel.OpenOkWindow(text, () => stateMachine.Run(State.Plantation));
		}

		public void OpenBuyWindow(string text, MONEY money, Action onBuy)
		{
			PlantationScene_BuyWindow state = stateMachine.GetState<PlantationScene_BuyWindow>();
			state.text = text;
			state.money = money;
			state.onBuy = onBuy;
			stateMachine.Run(State.BuyWindow);
		}

		public void OpenShopWindow(CShopMenuTabType menuTab)
		{
			stateMachine.GetState<PlantationScene_ShopWindow>().menuTab = menuTab;
			stateMachine.Run(State.ShopWindow);
		}

		public void OpenShopQuestionWindow(CShopMenuTabType menuTab)
		{
			stateMachine.GetState<PlantationScene_OpenShopQuestionWindow>().menuTab = menuTab;
			stateMachine.Run(State.OpenShopQuestion);
		}

		public void OpenWorkWindow(PlantationModel plantation, Action onCancel)
		{
			PlantationScene_WorkWindow state = stateMachine.GetState<PlantationScene_WorkWindow>();
			state.plantation = plantation;
			state.onCancel = onCancel;
			stateMachine.Run(State.WorkWindow);
		}

		public void OpenHarvest(PlantationView_Object view)
		{
			stateMachine.GetState<PlantationScene_Harvest>().plantationView = view;
			stateMachine.Run(State.Harvest);
		}

		public void LevelUpScene(ChefModel chef, bool isRewardByChefLevelUp, bool isRewardByHarvest)
		{
			PlantationScene_LevelUp state = stateMachine.GetState<PlantationScene_LevelUp>();
			state.chef = chef;
			state.IsRewardByChefLevelUp = isRewardByChefLevelUp;
			state.IsRewardByHarvest = isRewardByHarvest;
			stateMachine.Run(State.LevelUp);
		}

		public void ExtraRewardScene()
		{
			stateMachine.Run(State.ExtraReward);
		}
	}
}
